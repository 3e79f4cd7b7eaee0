using System;
using System.Web;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.html.simpleparser;

namespace galrovex
{
    /// <summary>
    /// Fills page 1 of a template PDF with HTML text blocks and a logo, saves it to FileDest and
    /// streams it to the browser.
    /// </summary>
    public class Export_pdf
    {
        #region export pdf

        /// <summary>
        /// fonction d'exportation du PDF
        /// </summary>
        /// <param name="aPage">l'instance de la page</param>
        /// <param name="FileSrc">chemin du fichier modèle</param>
        /// <param name="FileDest">chemin du fichier généré</param>
        /// <param name="FileName">nom du fichier généré</param>
        /// <param name="FileLogo">chemin du logo</param>
        /// <param name="LogoPosition">positions du logo [x][y]</param>
        /// <param name="textes">tableau des textes</param>
        /// <param name="positions">tableau des positions [rectangle][x,y,w,h]</param>
        /// <param name="FontColors">couleurs des textes [rectangle][r,v,b]</param>
        public static void GeneratePdf(System.Web.UI.Page aPage, string FileSrc, string FileDest, string FileName, string FileLogo,
            int[] LogoPosition, string[] textes, float[,] positions, string[,] FontColors)
        {
            PdfReader reader = new PdfReader(FileSrc);
            // Only page 1 of the template is read, and its size with rotation is used as the
            // output page size.
            Document pdfDocument = new Document(reader.GetPageSizeWithRotation(1));

            FileStream fsExport = new FileStream(FileDest,
                                     FileMode.Create, FileAccess.Write);

            PdfWriter pdfWrite = PdfWriter.GetInstance(pdfDocument, fsExport);

            // The document has to be open before DirectContent or imported pages can be used.
            pdfDocument.Open();
            
            StyleSheet oStyles = new StyleSheet();

            oStyles.LoadTagStyle("body", "size", "9pt");
            oStyles.LoadTagStyle("body", "font-weight", "normal");
            oStyles.LoadTagStyle("body", "color", "#606060");
            oStyles.LoadTagStyle("h1", "size", "14pt");
            oStyles.LoadTagStyle("h1", "font-weight", "bold");
            // White h1 text shows only on a dark area of the template.
            oStyles.LoadTagStyle("h1", "color", "#FFFFFF");
            oStyles.LoadTagStyle("h2", "size", "12pt");
            oStyles.LoadTagStyle("h2", "font-weight", "bold");
            oStyles.LoadTagStyle("h2", "color", "#606060");
            oStyles.LoadTagStyle("h3", "size", "11pt");
            oStyles.LoadTagStyle("h3", "font-weight", "bold");
            oStyles.LoadTagStyle("h3", "color", "#606060");
            oStyles.LoadTagStyle("h4", "size", "11pt");
            oStyles.LoadTagStyle("h4", "font-weight", "bold");
            oStyles.LoadTagStyle("p", "bottommargin", "15");
            oStyles.LoadTagStyle("ul", "indent", "15");
            oStyles.LoadTagStyle("li", "padding-left", "40");
            oStyles.LoadTagStyle("li", "leftmargin", "40");
            oStyles.LoadTagStyle("li", "line-height", "14pt");
            oStyles.LoadTagStyle("ol", "indent", "15");

            PdfContentByte cb = pdfWrite.DirectContent;
            PdfImportedPage page = pdfWrite.GetImportedPage(reader, 1);
            // The template page is drawn at the origin under the page's content, so the text and
            // logo that follow appear on top of it.
            pdfWrite.DirectContentUnder.AddTemplate(page, 0, 0);
            BaseFont helv = BaseFont.CreateFont(BaseFont.HELVETICA,
                                       BaseFont.CP1252, false);
            cb.SetFontAndSize(helv, 10); 
                                   
            DisplayTextInRectangle(oStyles, cb, positions, textes, FontColors);
            DisplayLogo(pdfDocument, FileLogo, LogoPosition);

            // The document is closed before the file is streamed, otherwise OpenPDF would read an
            // unfinished file.
            pdfDocument.Close();
            fsExport.Close();
            pdfWrite.Close();
            reader.Close();
            OpenPDF(aPage, FileName, FileDest);
        }

        /// <summary>
        /// Permet d'intégrer une image dans le document en précisant les coordonnées l et h
        /// </summary>
        /// <param name="document"></param>
        /// <param name="Logo"></param>
        /// <param name="LogoPosition"></param>
        public static void DisplayLogo(Document document, string Logo, int[] LogoPosition)
        {

            iTextSharp.text.Image logo = iTextSharp.text.Image.GetInstance(Logo);


            // Keeps the aspect ratio within 120x90pt; the absolute position is the image's
            // lower-left corner.
            logo.ScaleToFit(120f, 90f);
            //position d'origine en bas à gauche.
            logo.SetAbsolutePosition(LogoPosition[0], LogoPosition[1]);
            logo.SpacingBefore = 10f;
            logo.SpacingAfter = 1f;
            logo.Alignment = iTextSharp.text.Image.ALIGN_RIGHT;

            document.Add(logo);
        }

        /// <summary>
        /// fonction d'inclusion du texte dans le PDF en fonction des rectangles positionnés par l'utilisateur
        /// permet l'utilisation de balises HTML dans la cb.ColumnText
        /// </summary>
        /// <param name="oStyles">styles HTML</param>
        /// <param name="cb">la cb</param>
        /// <param name="positions">tableau des positions des rectangles</param>
        /// <param name="textes">tableau des textes</param>
        /// <param name="FontColors">tableau des couleurs des textes</param>
        public static void DisplayTextInRectangle(StyleSheet oStyles, PdfContentByte cb, float[,] positions, string[] textes, string[,] FontColors)
        {
            // One block per row of positions; textes and FontColors need at least that many rows
            // or indexing throws.
            int iLen = positions.GetUpperBound(0) + 1;
            for (int i = 0; i < iLen; i++)
            {
                float x1 = positions[i, 0];
                float y1 = positions[i, 1];
                float x2 = positions[i, 2];
                float y2 = positions[i, 3];
                // Each colour part is pasted in as given, so every part needs two hex digits:
                // "FF","00","80" gives "#FF0080".
                string fColor = "#" + FontColors[i,0].ToString() + FontColors[i,1].ToString() + FontColors[i,2].ToString();
                // This overwrites the body colour in the shared stylesheet, so a block without its
                // own colour gets the previous one.
                oStyles.LoadTagStyle("body", "color", fColor);

                // (x1,y1) and (x2,y2) are opposite corners in points, measured from the
                // bottom-left of the page.
                ColumnText ct = new ColumnText(cb);
                ct.SetSimpleColumn(x1, y1, x2, y2);

                foreach (IElement iE in iTextSharp.text.html.simpleparser.HTMLWorker.ParseToList(new StringReader(textes[i]), oStyles))
                {
                    ct.AddElement(iE);
                    // An empty phrase with 10pt leading adds a gap after each parsed element.
                    ct.AddElement(new Phrase(10));
                    // Go writes what fits and keeps the text that overflows the column; that
                    // overflow is never drawn.
                    ct.Go();
                }

            }

        }

        /// <summary>
        /// fonction d'inclusion du texte dans le PDF en fonction des positions prédéfinies par l'utilisateur
        /// Evitera certainement l'inclusion de balise html... Utilisaiton de la cb.ShowTextAligned
        /// </summary>
        /// <param name="cb">la cb</param>
        /// <param name="parameters">tableaux des texte à afficher</param>
        /// <param name="position">tableaux des positions</param>
        public static void Write(PdfContentByte cb, string[] parameters, int[,] position)
        {
            // Rows come from position; parameters needs at least as many entries.
            for (int i = 0; i < position.GetLength(0); i++)
            {
                WriteText(cb, parameters[i], position[i,0], position[i,1]);
            }
        }
        /// <summary>
        /// envoie au reader de PDF le fichier contenant des valeurs après un Set
        /// </summary>
        /// <param name="page"></param>
        /// <param name="FileName"></param>
        /// <param name="filePath"></param>
        public static void OpenPDF(System.Web.UI.Page page, string FileName, string filePath)
        {
            byte[] Buffer = new Byte[10000];
            Stream iStream = null;
            try
            {

                iStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);

                //--Leture
                int length;
                long dataToRead = iStream.Length;

                page.Response.ContentType = "application/pdf";

             page.Response.AddHeader("Content-Disposition", "attachment;filename=" + FileName);
            
                // Streams in 10000-byte chunks and flushes each one, so the whole file is never
                // held in memory.
                while (dataToRead > 0)
                    if (page.Response.IsClientConnected)
                    {
                        length = iStream.Read(Buffer, 0, 10000);
                        page.Response.OutputStream.Write(Buffer, 0, length);
                        page.Response.Flush();
                        Buffer = new Byte[10000];
                        dataToRead = dataToRead - length;
                    }
                    else
                    {
                        // If the client has gone, the loop stops and the request ends.
                        dataToRead = -1;
                        if (iStream != null) iStream.Close();
                        page.Response.End();
                    }
                // The file is sent whole, so the page's own output is not appended to it.
                page.Response.SuppressContent = true;
                return;
            }
            catch (Exception ex)
            {
                // Headers have already been set, so this text can end up inside a response that
                // was declared as a PDF.
                page.Response.Write("Une erreur est survenue lors du téléchargement du document");
                page.Response.Write("<p>" + ex.Message + "</p>");
                return;
            }
            finally
            {
                if (iStream != null) iStream.Close();
            }
        }

        /// <summary>
        /// Fonction d'inclusion du texte par ColumnText
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="texte"></param>
        /// <param name="dx"></param>
        /// <param name="dy"></param>
        public static void WriteText(PdfContentByte cb, string texte, float dx, float dy)
        {
            cb.BeginText();
            cb.ShowTextAligned(Element.ALIGN_CENTER, texte, dx, dy, 0);
            cb.EndText();
        }
        #endregion

    }
}
