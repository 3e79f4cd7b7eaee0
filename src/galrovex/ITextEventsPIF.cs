/*
 * Page event handler for iTextSharp that stamps each finished page with a "p N/" footer and a
 * header table holding up to two logos whose paths come from app settings. OnOpenDocument must run
 * first because it creates the font and templates that the other two handlers use. The total page
 * count is unknown while pages are written, so each footer places a shared template that
 * OnCloseDocument fills in once at the end. Exceptions in OnOpenDocument are swallowed, which
 * leaves the fields null, and the later handlers would then fail on them.
 */
using System;
using System.Web;
using System.Web.Configuration;
using System.IO;

using iTextSharp.text;
using iTextSharp.text.pdf;


namespace galrovex
{
    public class ITextEventsPIF : PdfPageEventHelper
    {
        private PdfContentByte oContentByte;
        private PdfTemplate oHeaderTemplate;
        private PdfTemplate oFooterTemplate;
        private BaseFont oBaseFont;
        private DateTime oPrintTime = DateTime.Now;
        
        private string _header;
        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }


        public override void OnOpenDocument(PdfWriter pWriter, Document pDocument)
        {
            try
            {
                
                oPrintTime = DateTime.Now;

                this.oBaseFont = BaseFont.CreateFont(BaseFont.HELVETICA,
                    BaseFont.CP1252, false);
                
                this.oContentByte = pWriter.DirectContent;

                this.oHeaderTemplate = oContentByte.CreateTemplate(100, 100);
                // The same footer template object is placed on every page, so text written into it
                // once at close appears on all of them.
                this.oFooterTemplate = oContentByte.CreateTemplate(50, 50);

                
            }
            catch (DocumentException )
            { }
            catch (IOException)
            { }
        }
        

        public override void OnEndPage(PdfWriter pWriter, Document pDocument)
        {
            
            base.OnEndPage(pWriter, pDocument);
            Font oFontTitreMail = new Font(Font.HELVETICA, 10f, Font.BOLD, BaseColor.Black);
            Font oFontMail = new Font(Font.HELVETICA, 8, Font.NORMAL, BaseColor.Black);
            Font pageNoFont = new Font(Font.HELVETICA, 12f, Font.BOLD, BaseColor.Black);
            // For page 3 this gives "p 3/", and the template added right after it completes the
            // footer as, say, "p 3/7".
            string sPageN = "p " + pWriter.PageNumber.ToString() + "/";

            oContentByte.BeginText();
            oContentByte.SetFontAndSize(this.oBaseFont, 8);
            oContentByte.SetTextMatrix(pDocument.PageSize.GetRight(75),
                             pDocument.PageSize.GetBottom(30));
            oContentByte.ShowText(sPageN);
            oContentByte.EndText();

            // The prefix width at 8pt moves the template to where the text ends: its x is the
            // right edge minus 75 plus len, on the same baseline 30 points above the bottom.
            float len = this.oBaseFont.GetWidthPoint(sPageN, 8);
            
            oContentByte.AddTemplate(this.oFooterTemplate, pDocument.PageSize.GetRight(75) + len,
                            pDocument.PageSize.GetBottom(30));
            
            PdfPTable table = new PdfPTable(3);

            PdfPCell cell1 = new PdfPCell();
            var ProductCenterlogoPath = string.Empty;
            try
            {
                // AppSettings gives null for a missing key, so the IsNullOrEmpty check below
                // leaves the cell empty instead of loading an image; the key is read again on
                // every page.
                ProductCenterlogoPath = System.Configuration.ConfigurationManager.AppSettings["PIF_HEADER_LOGO_1"];
            }
            catch (Exception)
            { }
            if (!string.IsNullOrEmpty(ProductCenterlogoPath))
            {
                iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(ProductCenterlogoPath);
                cell1.AddElement(image);

            }

            PdfPCell cell2 = new PdfPCell();
            var BVlogoPath = string.Empty;
            try
            {
                BVlogoPath = System.Configuration.ConfigurationManager.AppSettings["PIF_HEADER_LOGO_2"];
            }
            catch (Exception)
            { }
            if (!string.IsNullOrEmpty(BVlogoPath))
            {
                iTextSharp.text.Image image2 = iTextSharp.text.Image.GetInstance(BVlogoPath);
                cell2.AddElement(image2);
                
            }

            // The empty middle cell keeps the three columns in place so the second logo lands on
            // the right.
            PdfPCell cell3 = new PdfPCell(new Phrase("", oFontMail));

            
            cell1.HorizontalAlignment = Element.ALIGN_LEFT;
            cell2.HorizontalAlignment = Element.ALIGN_RIGHT;
            cell1.VerticalAlignment = Element.ALIGN_TOP;
            cell2.VerticalAlignment = Element.ALIGN_TOP;
            cell1.Border = 0;
            cell2.Border = 0;
            cell3.Border = 0;
            
            table.AddCell(cell1);
            table.AddCell(cell3);
            table.AddCell(cell2);

            table.TotalWidth = pDocument.PageSize.Width - 100f;
            table.WidthPercentage = 100;
            table.HorizontalAlignment = Element.ALIGN_LEFT;
            float[] widths = new float[] { 150f, 300f, 150f };
            // These widths are relative: on a 595-point-wide page the total of 495 is split
            // 123.75, 247.5 and 123.75 points.
            table.SetWidths(widths);
            // Rows are drawn directly at x 40 with their top 30 points below the page top, outside
            // the normal document flow.
            table.WriteSelectedRows(0, -1, 40, pDocument.PageSize.Height - 30, pWriter.DirectContent);
   
            return;
        }

        public override void OnCloseDocument(PdfWriter writer, Document document)
        {
            base.OnCloseDocument(writer, document);

            this.oHeaderTemplate.BeginText();
            this.oHeaderTemplate.SetFontAndSize(this.oBaseFont, 8);
            this.oHeaderTemplate.SetTextMatrix(0, 0);
            // By the time the document closes, the writer's page number is one past the last page,
            // so subtracting one gives the total page count.
            this.oHeaderTemplate.ShowText((writer.PageNumber - 1).ToString());
            this.oHeaderTemplate.EndText();

            this.oFooterTemplate.BeginText();
            this.oFooterTemplate.SetFontAndSize(this.oBaseFont, 8);
            this.oFooterTemplate.SetTextMatrix(0, 0);
            this.oFooterTemplate.ShowText((writer.PageNumber - 1).ToString());
            this.oFooterTemplate.EndText();
        }
    }
}
