/*
 * Builds a labelled form field inside an outer div: a label and comment block plus one input
 * element, picked by the lowercased Type string of FormCtrl_elt. The choices are textbox,
 * textarea, checkbox, hidden, dropdownlist, richtext or button. CreateChildControls builds the
 * child tree and gives the input the ID "cCtrl". PrepareRender, DataBind, GetValue, SetValue and
 * GetSelectedText later look that child up again by the same ID and cast it according to Type. The
 * Label and Element setting objects are written to ViewState as whole objects, so the same tree
 * can be rebuilt on postback. During rendering, PrepareRender registers startup scripts for the
 * autocomplete list and the rich-text editor.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace galrovex
{
    # region Class FormCtrl
    /// <summary>
    /// Serializable, and a naming container, so the fixed child IDs "cCtrl", "lCtrl" and "cCtrlAC"
    /// are scoped to each instance; several FormCtrl on one page do not clash, and
    /// FindControl("cCtrl") resolves inside this control.
    /// </summary>
    [Serializable]
    public class FormCtrl : WebControl, INamingContainer
    {
        # region Members
        private FormCtrl_label _oLabel;
        private FormCtrl_elt _oElt;
        /// <summary>
        /// Holds the last value assigned through Value; only SetValue reads it, while reading Value
        /// asks the child control instead.
        /// </summary>
        private string _sValue;
        # endregion

        # region Properties
        public FormCtrl_label Label
        {
            get { return _oLabel; }
            set { _oLabel = value; }
        }
        public FormCtrl_elt Element
        {
            get { return _oElt; }
            set { _oElt = value; }
        }
        /// <summary>
        /// The getter returns the child's current value, or null when no "cCtrl" child is found;
        /// the setter stores the value first, then pushes it to the child if one exists.
        /// </summary>
        public string Value
        {
            get { return this.GetValue(); }
            set
            {
                _sValue = value;
                this.SetValue();
            }
        }
        /// <summary>
        /// Only dropdownlist types yield text; every other type returns null.
        /// </summary>
        public string SelectedText
        {
            get { return this.GetSelectedText(); }
        }
        # endregion

        # region Public methods
        /// <summary>
        /// The base call makes the outer tag a div; the constructor creates default label and
        /// element objects, so both are non-null before any ViewState is loaded.
        /// </summary>
        public FormCtrl() : base(HtmlTextWriterTag.Div)
        {
            _oLabel = new FormCtrl_label();
            _oElt = new FormCtrl_elt();
        }
        # endregion

        # region Protected methods
        /// <summary>
        /// After the base state loads, the label and element objects saved by SaveViewState replace
        /// the ones built in the constructor.
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            base.LoadViewState(savedState);
            _oLabel = (FormCtrl_label)ViewState["Label"];
            _oElt = (FormCtrl_elt)ViewState["Element"];
        }
        /// <summary>
        /// Both objects must be put into ViewState before base.SaveViewState runs, because the base
        /// call is what serializes ViewState; entries added afterwards would be lost.
        /// </summary>
        protected override object SaveViewState()
        {
            ViewState["Label"] = _oLabel;
            ViewState["Element"] = _oElt;
            return base.SaveViewState();
        }
        /// <summary>
        /// clear:both makes the outer div start below any floated content that comes before it.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            base.AddAttributesToRender(writer);
            writer.AddStyleAttribute("clear", "both");
        }
        /// <summary>
        /// Scripts are registered before the children render, so each field's script is queued
        /// during its own render pass.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter writer)
        {
            this.PrepareRender(writer);
            base.RenderContents(writer);
        }
        /// <summary>
        /// Emits client script for the two types that need it, naming the elements by ClientID so
        /// the script targets this instance's markup.
        /// </summary>
        protected void PrepareRender(HtmlTextWriter writer)
        {
            // Building the script from below the page
            Control cCtrl = this.FindControl("cCtrl");
            Control lCtrl = this.FindControl("lCtrl");
            // The script names cCtrl and cCtrlAC by ClientID. cCtrlAC is only created for textbox
            // and textarea types, so Autocompleter on any other type registers no script.
            Control acCtrl = this.FindControl("cCtrlAC");
            // Both conditions are needed: the flag alone does not prove the suggestion container
            // exists.
            if (_oElt.Autocompleter == true && acCtrl != null)
            {
                string script;
                // With ACNamedVar true, the script begins "var oAutocompleter = new
                // Ajax.Autocompleter('<input id>','<list div id>','<ACAjaxUrl>', {"; otherwise the
                // object is created without being assigned to a variable.
                script = (_oElt.ACNamedVar == true ? "var oAutocompleter =" : "") + " new Ajax.Autocompleter('" + cCtrl.ClientID + "','" + acCtrl.ClientID + "','" + _oElt.ACAjaxUrl + "', {";
                // Fixed options: the request parameter name 'e' and a minChars of 1.
                script += "paramName: 'e', minChars: 1";
                if (_oElt.ACIncremental == true)
                {
                    // Incremental mode adds comma and newline tokens, so several entries can be
                    // completed in one field, one per separator.
                    script += ", tokens: new Array(',', '\\n') ";
                }
                script += "} );";
                // The key is the element's ClientID, so each FormCtrl registers its own script; a
                // second registration with the same type and key is ignored by
                // ClientScriptManager.
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), cCtrl.ClientID, script, true);
            }
            // For richtext, the plain multiline textbox is turned into a nicEditor panel once the
            // DOM is loaded, using a fixed icons path; it uses the same key scheme as the
            // autocomplete script.
            if (_oElt.Type.ToLower() == "richtext")
            {
                string script = "bkLib.onDomLoaded(function() { new nicEditor({iconsPath : '/nicEdit/nicEditorIcons.gif', fullPanel : true}).panelInstance('" + cCtrl.ClientID + "'); });\n";
                this.Page.ClientScript.RegisterStartupScript(this.GetType(), cCtrl.ClientID, script, true);
            }
        }
        /// <summary>
        /// Builds wrapper div, element container and label block in order. Checkbox goes before the
        /// label, every other type after it. The tree is attached to this control, and only then is
        /// the label's for attribute set.
        /// </summary>
        protected override void CreateChildControls()
        {
            // Render everything
            HtmlGenericControl oFormCtrl = null;
            HtmlGenericControl oContainerCtrl = null;
            HtmlGenericControl oContainerLabel = null;
            HtmlGenericControl oLabelCtrl = null;
            HtmlGenericControl oCommCtrl = null;

            HtmlGenericControl oLabelLabelCtrl = null;

            TextBox oElement = null;
            HtmlInputHidden oHiddenElement = null;
            CheckBox oCheckbox = null;
            DropDownList oDropdown = null;
            LinkButton oLink = null;

            // Inner wrapper that holds the element container and label block in their final order.
            oFormCtrl = new HtmlGenericControl("div");
            // Render the container of the element
            oContainerCtrl = new HtmlGenericControl("div");
            // CssContainer defaults to "ControlContainerDefault", so the class is added unless a
            // caller set it to null.
            if (_oElt.CssContainer != null) oContainerCtrl.Attributes.Add("class", _oElt.CssContainer);

            // Render checkbox in the appropriate location
            if (_oElt.Type.ToLower() == "checkbox")
            {
                // Checkboxes are rendered BEFORE the label, it's not the common case
                // Render the element
                oCheckbox = new CheckBox();
                // Every element type uses the ID "cCtrl"; the lookups elsewhere depend on this
                // exact ID.
                oCheckbox.ID = "cCtrl";
                // CSS, readonly and disabled go on InputAttributes, which target the inner input;
                // onclick and tabindex use Attributes, which a CheckBox renders on a span around
                // the input.
                if (_oElt.CssElement != null) oCheckbox.InputAttributes.Add("class", _oElt.CssElement);
                if (_oElt.ReadOnly == true) oCheckbox.InputAttributes.Add("readonly", "readonly");
                if (_oElt.Disabled == true) oCheckbox.InputAttributes.Add("disabled", "disabled");
                if (_oElt.OnClick != null) oCheckbox.Attributes.Add("onclick", _oElt.OnClick);
                if (_oElt.TabIndex > 0) oCheckbox.Attributes.Add("tabindex", _oElt.TabIndex.ToString());
                oContainerCtrl.Controls.Add(oCheckbox);
                // Add the container to the control
                oFormCtrl.Controls.Add(oContainerCtrl);
            }

            // Render the label, if any
            if ((_oLabel.Text != null) || (_oLabel.Comment != null))
            {
                // Render the container
                oContainerLabel = new HtmlGenericControl("div");
                if (_oLabel.CssContainer != null) oContainerLabel.Attributes.Add("class", _oLabel.CssContainer);

                // Render the label itself, if needed
                if (_oLabel.Text != null)
                {
                    // Render the container
                    oLabelCtrl = new HtmlGenericControl("div");
                    oLabelLabelCtrl = new HtmlGenericControl("label");
                    oLabelLabelCtrl.InnerText = _oLabel.Text;
                    // Fixed ID "lCtrl", unique per instance because of the naming container.
                    oLabelLabelCtrl.ID = "lCtrl";
                    if (_oLabel.CssLabel != null) oLabelLabelCtrl.Attributes.Add("class", _oLabel.CssLabel);
                    oLabelCtrl.Controls.Add(oLabelLabelCtrl);
                    // Add the container to the container
                    oContainerLabel.Controls.Add(oLabelCtrl);
                }
                // Render the comment, if any
                if (_oLabel.Comment != null)
                {
                    oCommCtrl = new HtmlGenericControl("div");
                    // The comment is set as InnerHtml, so markup in it is rendered; the label text
                    // above uses InnerText and is encoded.
                    oCommCtrl.InnerHtml = _oLabel.Comment;
                    if (_oLabel.CssComment != null) oCommCtrl.Attributes.Add("class", _oLabel.CssComment);
                    oContainerLabel.Controls.Add(oCommCtrl);
                }

                // Add the container to the control
                oFormCtrl.Controls.Add(oContainerLabel);
            }

            // Render other stuff in the appropriate location
            if (_oElt.Type.ToLower() != "checkbox")
            {
                // An unrecognised type matches no case: the container stays empty, and GetValue
                // and SetValue also do nothing for it.
                switch (_oElt.Type.ToLower())
                {
                    case "textarea":
                    case "textbox":
                        // Render the element
                        oElement = new TextBox();
                        oElement.ID = "cCtrl";
                        if (_oElt.CssElement != null) oElement.CssClass = _oElt.CssElement;
                        if (_oElt.ReadOnly == true) oElement.Attributes.Add("readonly", "readonly");
                        if (_oElt.Disabled == true) oElement.Attributes.Add("disabled", "disabled");
                        if (_oElt.IsPassword == true) oElement.TextMode = TextBoxMode.Password;
                        // This runs after the password check, so a textarea with IsPassword set
                        // still ends up multiline.
                        if (_oElt.Type.ToLower() == "textarea") oElement.TextMode = TextBoxMode.MultiLine;
                        if (_oElt.OnBlur != null) oElement.Attributes.Add("onblur", _oElt.OnBlur);
                        // The browser's own autocomplete is switched off only for single-line
                        // textboxes, although the suggestion div below is created for textareas
                        // too.
                        if (_oElt.Autocompleter && _oElt.Type.ToLower() == "textbox") oElement.Attributes.Add("autocomplete", "off");
                        if (_oElt.TabIndex > 0) oElement.Attributes.Add("tabindex", _oElt.TabIndex.ToString());
                        oContainerCtrl.Controls.Add(oElement);
                        // For autocompleter only
                        if (_oElt.Autocompleter == true)
                        {
                            // Hidden div named "cCtrlAC"; PrepareRender looks for it, and the
                            // autocomplete script uses it as its suggestion list.
                            HtmlGenericControl ACContainer = new HtmlGenericControl("div");
                            ACContainer.ID = "cCtrlAC";
                            ACContainer.Attributes.Add("style", "display: none;");
                            if (_oElt.ACCssContainer != null) ACContainer.Attributes.Add("class", _oElt.ACCssContainer);
                            oContainerCtrl.Controls.Add(ACContainer);
                        }
                        break;
                    case "hidden":
                        // Hidden inputs get no CSS, tab index or script attributes.
                        oHiddenElement = new HtmlInputHidden();
                        oHiddenElement.ID = "cCtrl";
                        // Render the element
                        oContainerCtrl.Controls.Add(oHiddenElement);
                        break;
                    case "dropdownlist":
                        oDropdown = new DropDownList();
                        oDropdown.ID = "cCtrl";
                        // Render the element
                        try
                        {
                            // Binds to the second table of the DataSet (index 1). When no field
                            // names are given, the first and second columns supply value and text;
                            // for example, columns Id and Name give value Id and text Name.
                            oDropdown.DataSource = _oElt.DataSource.Tables[1].DefaultView;
                            if (_oElt.DataValueField != null)
                                oDropdown.DataValueField = _oElt.DataValueField;
                            else
                                oDropdown.DataValueField = _oElt.DataSource.Tables[1].Columns[0].ColumnName;
                            if (_oElt.DataTextField != null)
                                oDropdown.DataTextField = _oElt.DataTextField;
                            else
                                oDropdown.DataTextField = _oElt.DataSource.Tables[1].Columns[1].ColumnName;
                            // Any exception in this block, such as a null DataSource or fewer than
                            // two tables or columns, is caught, and the list is left without bound
                            // items.
                            oDropdown.DataBind();
                        }
                        catch (Exception e)
                        {
                        }
                        // The blank item is inserted at index 0 after binding, so it comes before
                        // every data row.
                        if (_oElt.StartWithEmptyLine == true) oDropdown.Items.Insert(0, new ListItem("", ""));
                        if (_oElt.CssElement != null) oDropdown.CssClass = _oElt.CssElement;
                        if (_oElt.AutoPostBack == true) oDropdown.AutoPostBack = true;
                        // A client onchange script is added only when AutoPostBack is off.
                        if (_oElt.OnChange != null && _oElt.AutoPostBack == false) oDropdown.Attributes.Add("onchange", _oElt.OnChange);
                        if (_oElt.TabIndex > 0) oDropdown.Attributes.Add("tabindex", _oElt.TabIndex.ToString());
                        oContainerCtrl.Controls.Add(oDropdown);
                        break;
                    // Richtext is a plain multiline textbox here; ReadOnly, Disabled and OnBlur
                    // are not applied, and the editor is attached later by the PrepareRender
                    // script.
                    case "richtext":
                        // Render the element
                        oElement = new TextBox();
                        oElement.ID = "cCtrl";
                        if (_oElt.CssElement != null) oElement.CssClass = _oElt.CssElement;
                        oElement.TextMode = TextBoxMode.MultiLine;
                        if (_oElt.TabIndex > 0) oElement.Attributes.Add("tabindex", _oElt.TabIndex.ToString());
                        oContainerCtrl.Controls.Add(oElement);
                        break;
                    // Button renders a LinkButton in its own div, reusing the oCommCtrl variable,
                    // with its caption taken from the element's Text.
                    case "button":
                        oCommCtrl = new HtmlGenericControl("div");
                        oLink = new LinkButton();
                        oLink.ID = "cCtrl";
                        oLink.Text = _oElt.Text;
                        if (_oElt.OnClick != null) oLink.Attributes.Add("onclick", _oElt.OnClick);
                        if (_oElt.TabIndex > 0) oLink.Attributes.Add("tabindex", _oElt.TabIndex.ToString());
                        oCommCtrl.Controls.Add(oLink);
                        oContainerCtrl.Controls.Add(oCommCtrl);
                        break;
                }
                // Add the container to the control
                oFormCtrl.Controls.Add(oContainerCtrl);
            }

            // The tree is attached before the label association below, so UniqueID reflects the
            // control's real position in the page.
            this.Controls.Add(oFormCtrl);

            // If there are both a label and an element, associate them
            if (_oElt.Type.ToLower() == "textarea" || _oElt.Type.ToLower() == "richtext" ||
                _oElt.Type.ToLower() == "textbox")
            { if (oLabelLabelCtrl != null) oLabelLabelCtrl.Attributes.Add("for", oElement.UniqueID.Replace(":", "_").Replace("$", "_")); return; }
            if (_oElt.Type.ToLower() == "checkbox")
            { if (oLabelLabelCtrl != null) oLabelLabelCtrl.Attributes.Add("for", oCheckbox.UniqueID.Replace(":", "_").Replace("$", "_")); return; }
            if (_oElt.Type.ToLower() == "dropdownlist")
            { if (oLabelLabelCtrl != null) oLabelLabelCtrl.Attributes.Add("for", oDropdown.UniqueID.Replace(":", "_").Replace("$", "_")); return; }
        }
        /// <summary>
        /// Rebinds only an existing dropdownlist child from the element's DataSource, with the same
        /// column defaults and exception handling as CreateChildControls; it does not call
        /// base.DataBind.
        /// </summary>
        public override void DataBind()
        {
            // Re-binds the data sources
            Control cCtrl = this.FindControl("cCtrl");
            if (cCtrl != null && _oElt.Type.ToLower() == "dropdownlist")
            {
                DropDownList oDropdown = (DropDownList)cCtrl;
                try
                {
                    oDropdown.DataSource = _oElt.DataSource.Tables[1].DefaultView;
                    if (_oElt.DataValueField != null)
                        oDropdown.DataValueField = _oElt.DataValueField;
                    else
                        oDropdown.DataValueField = _oElt.DataSource.Tables[1].Columns[0].ColumnName;
                    if (_oElt.DataTextField != null)
                        oDropdown.DataTextField = _oElt.DataTextField;
                    else
                        oDropdown.DataTextField = _oElt.DataSource.Tables[1].Columns[1].ColumnName;
                    oDropdown.DataBind();
                    // Binding replaces the list items, so the blank first item has to be inserted
                    // again after each rebind.
                    if (_oElt.StartWithEmptyLine == true) oDropdown.Items.Insert(0, new ListItem("", ""));
                }
                catch (Exception e)
                {
                }
            }
        }
        /// <summary>
        /// Maps each type to a string: text for the textbox-based types, the selected value for
        /// dropdowns, the hidden input's value, and "1"/"0" for checkboxes.
        /// </summary>
        protected string GetValue()
        {
            // Returns the value of the element
            string sReturn = null;
            Control cCtrl = this.FindControl("cCtrl");
            if (cCtrl != null)
            {
                switch (_oElt.Type.ToLower())
                {
                    case "textarea":
                    case "richtext":
                    case "textbox":
                        sReturn = ((TextBox)cCtrl).Text;
                        break;
                    case "checkbox":
                        // A checked box gives "1", an unchecked one "0".
                        sReturn = (((CheckBox)cCtrl).Checked == true ? "1" : "0");
                        break;
                    case "dropdownlist":
                        sReturn = ((DropDownList)cCtrl).SelectedValue;
                        break;
                    case "hidden":
                        sReturn = ((HtmlInputHidden)cCtrl).Value;
                        break;
                }
            }
            return sReturn;
        }
        /// <summary>
        /// Writes _sValue into the child found by "cCtrl", cast according to Type; nothing happens
        /// when no child is found or the type is unrecognised.
        /// </summary>
        protected void SetValue()
        {
            // Sets the value of the element
            Control cCtrl = this.FindControl("cCtrl");
            if (cCtrl != null)
            {
                switch (_oElt.Type.ToLower())
                {
                    case "textarea":
                    case "richtext":
                    case "textbox":
                        // A TextBox in Password mode does not render its Text, so password values
                        // are written to the value attribute instead.
                        if (_oElt.IsPassword == true)
                            ((TextBox)cCtrl).Attributes.Add("value", _sValue);
                        else
                            ((TextBox)cCtrl).Text = _sValue;
                        break;
                    case "checkbox":
                        ((CheckBox)cCtrl).Checked = (_sValue == "1");
                        break;
                    case "dropdownlist":
                        // Setting SelectedValue to a value that is not among the items throws; the
                        // exception is caught, and the current selection is left unchanged.
                        try { ((DropDownList)cCtrl).SelectedValue = _sValue; }
                        catch (Exception e) { }
                        break;
                    case "hidden":
                        ((HtmlInputHidden)cCtrl).Value = _sValue;
                        break;
                }
            }
        }
        /// <summary>
        /// Looks up the "cCtrl" child and returns the text of the dropdown's selected item; other
        /// types return null.
        /// </summary>
        protected string GetSelectedText()
        {
            // Returns the SELECTED TEXT of the element
            if (_oElt.Type.ToLower() == "dropdownlist")
            {
                return ((DropDownList)this.FindControl("cCtrl")).SelectedItem.Text;
            }
            return null;
        }
        # endregion
    }
    # endregion Class FormCtrl

    # region Class FormCtrl_label
    /// <summary>
    /// Label settings; serializable because FormCtrl stores the whole object in ViewState.
    /// </summary>
    [Serializable]
    public class FormCtrl_label
    {
        # region Members
        private string _sText;
        private string _sComment;
        private string _sCssContainer;
        private string _sCssLabel;
        private string _sCssComment;
        # endregion

        # region Properties
        public string Text
        {
            get { return _sText; }
            set { _sText = value; }
        }
        public string Comment
        {
            get { return _sComment; }
            set { _sComment = value; }
        }
        public string CssContainer
        {
            get { return _sCssContainer; }
            set { _sCssContainer = value; }
        }
        public string CssLabel
        {
            get { return _sCssLabel; }
            set { _sCssLabel = value; }
        }
        public string CssComment
        {
            get { return _sCssComment; }
            set { _sCssComment = value; }
        }
        # endregion

        #region Constructor
        /// <summary>
        /// Default CSS class names, so the class attributes are rendered unless a caller sets them
        /// to null.
        /// </summary>
        public FormCtrl_label()
        {
            this._sCssContainer = "LabelContainerDefault";
            this._sCssLabel = "LabelDefault";
            this._sCssComment = "LabelCommentDefault";
        }
        #endregion
    }
    # endregion Class FormCtrl_label

    # region Class FormCtrl_elt
    /// <summary>
    /// Element settings, stored whole in ViewState by FormCtrl; which fields matter depends on
    /// Type.
    /// </summary>
    [Serializable]
    public class FormCtrl_elt
    {
        # region Members
        /// <summary>
        /// Compared in lowercase by FormCtrl against textbox, textarea, checkbox, hidden,
        /// dropdownlist, richtext and button.
        /// </summary>
        private string _sType;
        private string _sCssContainer;
        private string _sCssElt;
        private bool _bReadOnly;
        private bool _bDisabled;
        private bool _bIsPassword;
        private string _sDataTextField;
        private string _sDataValueField;
        /// <summary>
        /// Only Tables[1] of this DataSet is read when binding a dropdown.
        /// </summary>
        private DataSet _oDataSource;
        private bool _bStartWithEmptyLine;
        private bool _bAutoPostBack;
        private bool _bAutocompleter;
        private bool _bACIncremental;
        private bool _bACNamedVar;
        private string _sACAjaxUrl;
        private string _sACCssContainer;
        private string _sOnChange;
        private string _sOnClick;
        private string _sOnBlur;
        private string _sText;
        /// <summary>
        /// Starts at -1; only values above zero are rendered, so 0 and negative numbers leave
        /// tabindex out.
        /// </summary>
        private int _nTabIndex = -1;
        # endregion

        # region Properties
        public string Type
        {
            get { return _sType; }
            set { _sType = value; }
        }
        public string CssContainer
        {
            get { return _sCssContainer; }
            set { _sCssContainer = value; }
        }
        public string CssElement
        {
            get { return _sCssElt; }
            set { _sCssElt = value; }
        }
        public bool ReadOnly
        {
            get { return _bReadOnly; }
            set { _bReadOnly = value; }
        }
        public bool Disabled
        {
            get { return _bDisabled; }
            set { _bDisabled = value; }
        }
        public bool IsPassword
        {
            get { return _bIsPassword; }
            set { _bIsPassword = value; }
        }
        public DataSet DataSource
        {
            get { return _oDataSource; }
            set { _oDataSource = value; }
        }
        public string DataTextField
        {
            get { return _sDataTextField; }
            set { _sDataTextField = value; }
        }
        public string DataValueField
        {
            get { return _sDataValueField; }
            set { _sDataValueField = value; }
        }
        public bool StartWithEmptyLine
        {
            get { return _bStartWithEmptyLine; }
            set { _bStartWithEmptyLine = value; }
        }
        public bool AutoPostBack
        {
            get { return _bAutoPostBack; }
            set { _bAutoPostBack = value; }
        }
        public bool Autocompleter
        {
            get { return _bAutocompleter; }
            set { _bAutocompleter = value; }
        }
        public string ACAjaxUrl
        {
            get { return _sACAjaxUrl; }
            set { _sACAjaxUrl = value; }
        }
        public string ACCssContainer
        {
            get { return _sACCssContainer; }
            set { _sACCssContainer = value; }
        }
        public bool ACIncremental
        {
            get { return _bACIncremental; }
            set { _bACIncremental = value; }
        }
        public bool ACNamedVar
        {
            get { return _bACNamedVar; }
            set { _bACNamedVar = value; }
        }
        public string OnChange
        {
            get { return _sOnChange; }
            set { _sOnChange = value; }
        }
        public string OnClick
        {
            get { return _sOnClick; }
            set { _sOnClick = value; }
        }
        public string OnBlur
        {
            get { return _sOnBlur; }
            set { _sOnBlur = value; }
        }
        public string Text
        {
            get { return _sText; }
            set { _sText = value; }
        }
        public int TabIndex
        {
            get { return _nTabIndex; }
            set { _nTabIndex = value; }
        }
        # endregion

        # region Public methods
        public FormCtrl_elt()
        {
            // The default "Textbox" matches the "textbox" case because every comparison lowercases
            // Type.
            this._sType = "Textbox";
            this._sCssContainer = "ControlContainerDefault";
            this._sCssElt = "ControlDefault";
        }
        # endregion
    }
    # endregion Class FormCtrl_elt

}
