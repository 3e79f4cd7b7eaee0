<%@ Page Language="C#" Inherits="galrovex.SPage" %>
welcome=<%= GetLocString("WELCOME") %>
languages=<%= GetLocString("LANGUAGES") %>
missing=<%= GetLocString("NO_SUCH_KEY") %>
culture=<%= CultureName %>|<%= Language %>
versions=<%= CssVersion %>|<%= JsVersion %>
skin=<%= Skin %>|<%= CssFolder %>|<%= ImgFolder %>
