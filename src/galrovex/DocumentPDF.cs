/*
 * Writes PDF files with iTextSharp, in one of two ways. Create turns a list of HTML strings into
 * an A4 document, one string per page. It builds the document in memory and then copies it to a
 * file. The two RewritePdf overloads instead open an existing PDF and draw text over its first
 * page, writing the result to a new file. The tuple overload places centred single lines. The
 * object overload reads each entry's settings by reflection and either splits long text into lines
 * or lays it out in a fixed column.
 */
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using iTextSharp.tool.xml;
using System;
using System.Collections.Generic;
using System.IO;

namespace galrovex
{
    public class DocumentPDF
    {
        /// <summary>
        /// Returns path + filename. With no StyleSheet, pages go through the XML worker with
        /// built-in CSS; otherwise they go through the simple HTML worker with the given styles.
        /// </summary>
        public static String Create(List<String> pages, String path, String filename, StyleSheet styles = null, bool landscape = false)
        {
            // Plain concatenation, so path must already end with a directory separator.
            String outputPathFile = path + filename;
            Document document = null;

            if (landscape)
            {
                // Rotate swaps the A4 width and height, giving a landscape page.
                document = new Document(PageSize.A4.Rotate());
            }
            else
            {
                document = new Document(PageSize.A4);
            }

            // ITextEventsPIF's header row starts 30pt below the page top and the text 110pt below
            // it, so a logo up to 80pt tall once scaled to its cell's width stays clear of the
            // text; a taller one, such as a square logo, covers the first line.
            document.SetMargins(36, 36, 110, 36);

            MemoryStream memStream = new MemoryStream();

            // The page event is set before Open so that it applies from the first page on.
            PdfWriter writer = PdfWriter.GetInstance(document, memStream);
            writer.PageEvent = new ITextEventsPIF();

            document.Open();
            document.NewPage();

            string css = String.Empty;

            // This CSS string is only passed to the XML worker, which is used only when no
            // StyleSheet is supplied.
            if (styles == null)
            {
                css += "body {size : 9pt; font-weight :normal; color : #443159}";
                css += "h1 {size : 12pt; font-weight :bold; color : #ff5959}";
                css += "h2 {size : 11pt; font-weight :bold; color : #ff5959}";
                css += "h3 {size : 10pt; font-weight :bold; color : #ff5959}";
                css += "h4 {size : 10pt; font-weight :bold;}";
                css += "ol, ul {indent : 15;}";
                css += "span {size : 10pt;}";
            }

            foreach (String page in pages)
            {
                var objects = styles != null ? HTMLWorker.ParseToList(new StringReader(page), styles) : XMLWorkerHelper.ParseToElementList(page, css);
                
                foreach (var o in objects)
                {
                    // Leading is 0 fixed plus 1 times the font size, so spacing follows the text
                    // size; for example, 9pt body text gets 9pt leading.
                    if (o is Paragraph)
                    {
                        ((Paragraph)o).Alignment = Element.ALIGN_JUSTIFIED;
                        ((Paragraph)o).SetLeading(0, 1);
                    }

                    document.Add(o);
                }

                // Each list entry starts on a page of its own.
                document.NewPage();
            }
                        
            document.Close();

            // Closing the document finishes the writer's output. ToArray still returns the bytes
            // after the memory stream has been closed.
            var memStreamContent = new MemoryStream(memStream.ToArray());

            // FileMode.Create replaces any existing file at that path.
            using (var fileStream = new FileStream(outputPathFile, FileMode.Create, FileAccess.Write))
            {
                memStreamContent.WriteTo(fileStream);
                fileStream.Close();
            }

            return outputPathFile;
        }


        /// <summary>
        /// Each tuple is (text, x, y, font size) and is stamped on page 1 only. Any exception
        /// during reading, stamping or writing leads to an empty string being returned instead of
        /// the path.
        /// </summary>
        public static String RewritePdf(String FileSrc, String pathDestination, String filename, List<Tuple<String, int, int, int>> parameters)
        {  
            string outputPathFile = "";

            try
            {
                outputPathFile = pathDestination + filename;
                
                using (FileStream fileSrc = new FileStream(FileSrc, FileMode.Open))
                {
                    using (FileStream fileDest = new FileStream(outputPathFile, FileMode.Create))
                    {  
                        PdfStamper pdfStamper = new PdfStamper(new PdfReader(fileSrc), fileDest);

                        PdfContentByte content = pdfStamper.GetOverContent(1);

                        // A single non-embedded Helvetica in the CP1252 encoding is created once
                        // and reused for every tuple.
                        BaseFont baseFont = BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false);

                        content.BeginText();

                        foreach (var p in parameters)
                        {
                            content.SetFontAndSize(baseFont, p.Item4);
                            // The text is centred on x, with its baseline at y and no rotation.
                            // For example, ("Total", 300, 500, 12) is drawn in 12pt with its
                            // middle at x = 300, y = 500.
                            content.ShowTextAligned(Element.ALIGN_CENTER, p.Item1, p.Item2, p.Item3, 0);
                        }

                        content.EndText();
                        
                        // close the stamper
                        pdfStamper.Close();
                    }
                }
            }
            catch (Exception)
            {
                // Nothing usable was written, so no path is returned.
                outputPathFile = "";
            }

            return outputPathFile;
        }


        /// <summary>
        /// Reads fontSize, x, y, value, font, red, green, blue and alignementPosition from each
        /// object by name. wrap chooses between column layout and manual line splitting. Unlike the
        /// tuple overload, exceptions are not caught here.
        /// </summary>
        public static String RewritePdf(String pathSource, String pathDestination, String filename, List<Object> parameters, bool wrap, int maxRowLength = 0)
        {
            float size;
            float x;
            float y;

            int r = 0;
            int g = 0;
            int b = 0;

            int alignement = 0;

            string fonttype;

            string value = "";

            string outputPathFile = "";

            outputPathFile = pathDestination + filename;

            using (FileStream fileSrc = new FileStream(pathSource, FileMode.Open))
            {
                using (FileStream fileDest = new FileStream(outputPathFile, FileMode.Create))
                {
                    PdfStamper pdfStamper = new PdfStamper(new PdfReader(fileSrc), fileDest);

                    PdfContentByte content = pdfStamper.GetOverContent(1);

                    // ColumnText formatting (e.g. setting multi line row content width/strentch)
                    ColumnText ct = new ColumnText(content);

                    // A column lays out its own text blocks, so one is opened here only for lines.
                    if (!wrap) content.BeginText();

                    // If a property is missing, the null-conditional yields null, TryParse fails
                    // and the value becomes 0. An entry without fontSize is therefore drawn at
                    // size 0.
                    foreach (dynamic param in parameters)
                    {
                        float.TryParse(param.GetType().GetProperty("fontSize")?.GetValue(param, null).ToString(), out size);

                        float.TryParse(param.GetType().GetProperty("x")?.GetValue(param, null).ToString(), out x);

                        float.TryParse(param.GetType().GetProperty("y")?.GetValue(param, null).ToString(), out y);

                        value = param.GetType().GetProperty("value")?.GetValue(param, null);

                        fonttype = param.GetType().GetProperty("font")?.GetValue(param, null);

                        int.TryParse(param.GetType().GetProperty("red")?.GetValue(param, null).ToString(), out r);

                        int.TryParse(param.GetType().GetProperty("blue")?.GetValue(param, null).ToString(), out b);

                        int.TryParse(param.GetType().GetProperty("green")?.GetValue(param, null).ToString(), out g);

                        // The default is centred. It only changes when the object has an
                        // alignementPosition property, and a value that fails to parse becomes 0
                        // (left).
                        alignement = Element.ALIGN_CENTER;

                        if (param.GetType().GetProperty("alignementPosition") != null)
                        {
                            int.TryParse(param.GetType().GetProperty("alignementPosition")?.GetValue(param, null).ToString(), out alignement);
                        }

                        // Any blank or absent font name falls back to Helvetica.
                        fonttype = string.IsNullOrWhiteSpace(fonttype) ? "Helvetica" : fonttype;

                        // Each entry is drawn in its own colour, black when it gives none.
                        content.SetRgbColorFill(r, g, b);

                        if (!wrap)
                        {
                            BaseFont baseFont = BaseFont.CreateFont(fonttype, BaseFont.CP1252, false);

                            content.SetFontAndSize(baseFont, size);

                            //Default maxRowLength
                            if (maxRowLength == 0)
                            {
                                maxRowLength = 22;
                            }

                            // With limit 22, "The quick brown fox jumps over the lazy dog" splits
                            // at the last space within 22 characters. This gives "The quick brown
                            // fox", then " jumps over the lazy", then " dog".
                            if (value.Length > maxRowLength)
                            {
                                // A cut of 0 or -1 means there is no usable space, so the text is
                                // cut hard at maxRowLength.
                                int cut = value.Substring(0, maxRowLength).LastIndexOf(" ");
                                string sub = value.Substring(0, cut > 0 ? cut : maxRowLength);
                                List<string> lines = new List<string>() { sub };
                                string nextSub = value.Substring(sub.Length, value.Length - sub.Length);
                                while (nextSub.Length > maxRowLength)
                                {
                                    cut = nextSub.Substring(0, maxRowLength).LastIndexOf(" ");
                                    sub = nextSub.Substring(0, cut > 0 ? cut : maxRowLength);
                                    lines.Add(sub);
                                    nextSub = nextSub.Substring(sub.Length, nextSub.Length - sub.Length);
                                }

                                lines.Add(nextSub);
                                int lineSpacing = 150;
                                // Up to three lines are stepped 150 units down from y; four or
                                // more lines are stepped 100 units.
                                if (lines.Count > 3) lineSpacing = 100;
                                foreach (var line in lines)
                                {
                                    // Trim drops the leading space that each later piece keeps
                                    // from the split.
                                    content.ShowTextAligned(alignement, line.Trim(), x, y, 0);
                                    y -= lineSpacing;
                                }
                            }
                            else
                            {
                                content.ShowTextAligned(alignement, value, x, y, 0);
                            }
                        }
                        else
                        {
                            // The column spans from x to x + 300 horizontally and from y - 150 to
                            // y vertically, with 20pt leading and the entry's alignment.
                            ct.SetSimpleColumn(new Phrase(new Chunk(value, FontFactory.GetFont(fonttype, size, Font.NORMAL))), x + 300, y, x, y - 150, 20, alignement);

                            // Go lays out the phrase inside this box and draws the part that fits.
                            ct.Go();
                        }
                    }

                    // Closes the text block that was opened for line mode only.
                    if (!wrap) content.EndText();

                    // close the stamper
                    pdfStamper.Close();
                }
            }

            return outputPathFile;
        }
    }
}
