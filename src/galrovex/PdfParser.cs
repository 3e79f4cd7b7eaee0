/*
 * Finds where a search string is drawn on the last page of a PDF and stamps an image or a line of
 * text over that spot. The nested extraction strategy records every rendered text run with its
 * rectangle. GetPlaceHolderCordinate returns the first run containing the string, and its
 * RectAndText is what both replace methods take, so the lookup runs first. Each replace method
 * draws on the last page's over-content layer and writes to a temporary file. That file is then
 * moved over the original path.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.pdf.parser;

namespace galrovex
{
    public static class PdfParser
    {
        /// <summary>
        /// Keeps its own record of each text run alongside the base class's extraction: a TextChunk
        /// list for grouping runs into lines, and a rectangle list in myPoints.
        /// </summary>
        public class LocationTextExtractionStrategyWithPosition : LocationTextExtractionStrategy
        {
            /// <summary>
            /// Builds each chunk's location from its render info and baseline; the parameterless
            /// constructor uses the library's default implementation.
            /// </summary>
            private readonly ITextChunkLocationStrategy tclStrat;
            public LocationTextExtractionStrategyWithPosition() : this(new TextChunkLocationStrategyDefaultImp()) { }
            public LocationTextExtractionStrategyWithPosition(ITextChunkLocationStrategy strat)
            {
                tclStrat = strat;
            }
            /// <summary>
            /// Chunks in render order until GetLocations sorts this same list in place.
            /// </summary>
            private readonly List<TextChunk> locationalResult = new List<TextChunk>();
            /// <summary>
            /// Empty text counts as neither starting nor ending with a space, so GetLocations may
            /// still insert a space next to it.
            /// </summary>
            private bool StartsWithSpace(string str)
            {
                if (str.Length == 0) return false;
                return str[0] == ' ';
            }

            private bool EndsWithSpace(string str)
            {
                if (str.Length == 0) return false;
                return str[str.Length - 1] == ' ';
            }

            /// <summary>
            /// One entry per rendered text run, in render order; it is only complete after
            /// GetTextFromPage has finished with this strategy.
            /// </summary>
            public List<RectAndText> myPoints = new List<RectAndText>();



            /// <summary>
            /// A null filter returns the very list passed in, not a copy; otherwise a new list
            /// holds only the accepted chunks.
            /// </summary>
            private List<TextChunk> filterTextChunks(List<TextChunk> textChunks, ITextChunkFilter filter)
            {
                if (filter == null) { return textChunks; }

                List<TextChunk> filtered = new List<TextChunk>();
                foreach (TextChunk textChunk in textChunks)
                {
                    if (filter.Accept(textChunk))
                    {
                        filtered.Add(textChunk);
                    }
                }
                return filtered;
            }

            /// <summary>
            /// The base call keeps the base class's own text result intact while this override
            /// records positions.
            /// </summary>
            public override void RenderText(TextRenderInfo renderInfo)
            {
                base.RenderText(renderInfo);
                locationalResult.Add(new TextChunk(renderInfo.GetText(), tclStrat.CreateLocation(renderInfo, renderInfo.GetBaseline())));

                // The descent line's start and the ascent line's end give lower-left and
                // upper-right corners for horizontal text; e.g. (100, 698) and (160, 710) make a
                // 60 by 12 rectangle from x 100 to 160 and y 698 to 710.
                var start = renderInfo.GetDescentLine().GetStartPoint();
                var topRight = renderInfo.GetAscentLine().GetEndPoint();

                var rect = new Rectangle(start[Vector.I1], start[Vector.I2], topRight[Vector.I1], topRight[Vector.I2]);
                myPoints.Add(new RectAndText(rect, renderInfo.GetText()));
            }

            /// <summary>
            /// Joins the sorted chunks into one TextLocation per line, with the start point of the
            /// line's first chunk. E.g. "Sign" and "here" on one line with a word gap between them
            /// become "Sign here".
            /// </summary>
            public IList<TextLocation> GetLocations()
            {
                // With a null filter this is locationalResult itself, so the Sort below reorders
                // that field.
                List<TextChunk> filteredTextChunks = filterTextChunks(locationalResult, null);
                filteredTextChunks.Sort();

                TextChunk lastChunk = null;
                var locations = new List<TextLocation>();

                foreach (TextChunk chunk in filteredTextChunks)
                {

                    if (lastChunk == null)
                    {
                        locations.Add(new TextLocation() { Text = chunk.Text, X = chunk.Location.StartLocation[Vector.I1], Y = chunk.Location.StartLocation[Vector.I2] });
                    }
                    else
                    {
                        // Only the previous chunk is compared, so any line change starts a new
                        // TextLocation.
                        if (chunk.SameLine(lastChunk))
                        {
                            // we only insert a blank space if the trailing character of the previous string wasn't a space, and the leading character of the current string isn't a space
                            if (IsChunkAtWordBoundary(chunk, lastChunk) && !StartsWithSpace(chunk.Text) && !EndsWithSpace(lastChunk.Text))
                                locations[locations.Count - 1].Text += ' ';
                            locations[locations.Count - 1].Text += chunk.Text;
                        }
                        else
                        {
                            locations.Add(new TextLocation() { Text = chunk.Text, X = chunk.Location.StartLocation[Vector.I1], Y = chunk.Location.StartLocation[Vector.I2] });
                        }
                    }
                    lastChunk = chunk;
                }

                return locations;
            }
        }


        /// <summary>
        /// One line of text from GetLocations, with the start point of its first chunk in PDF
        /// user-space units.
        /// </summary>
        public class TextLocation
        {
            public float X { get; set; }
            public float Y { get; set; }
            public string Text { get; set; }
        }

        /// <summary>
        /// A single rendered text run and its rectangle as recorded in RenderText.
        /// </summary>
        public class RectAndText
        {
            public Rectangle Rect;
            public String Text;
            public RectAndText(Rectangle rect, String text)
            {
                this.Rect = rect;
                this.Text = text;
            }
        }

        /// <summary>
        /// Parses only the last page, so a placeholder on any other page is not found. Any
        /// exception, such as a missing or unreadable file, returns null, the same result as no
        /// match.
        /// </summary>
        public static RectAndText GetPlaceHolderCordinate(string FilePath, string searchString)
        {
            try
            {
                LocationTextExtractionStrategyWithPosition strategy = new LocationTextExtractionStrategyWithPosition();

                using (PdfReader reader = new PdfReader(FilePath))
                {

                    // The returned text is ignored; the call is made only to feed the strategy's
                    // lists.
                    PdfTextExtractor.GetTextFromPage(reader,
                        reader.NumberOfPages, strategy);

                }

                // Matching is a case-sensitive substring test inside one run, so a placeholder
                // drawn as several runs does not match.
                return strategy.myPoints.Where(p => p.Text.Contains(searchString)).FirstOrDefault();
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Base64Image must hold a comma, as in a data URI; only the part after the first comma is
        /// decoded, and with no comma the index throws.
        /// </summary>
        public static void replacePlaceHolderWithImage(string FilePath, RectAndText position, string Base64Image)
        {
            // The temporary path inserts the Utils.GenerateTimeStamp value before each ".pdf" in
            // the path, e.g. "doc.pdf" becomes "doc" + stamp + ".pdf".
            String tempPdfPath = FilePath.Replace(".pdf", Utils.GenerateTimeStamp() + ".pdf");

            byte[] bytes = Convert.FromBase64String(Base64Image.Split(',')[1]);

            using (Stream inputStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (Stream imageStream = new MemoryStream(bytes))
                {
                    using (Stream outputStream = new FileStream(tempPdfPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        PdfReader reader = new PdfReader(inputStream);
                        PdfStamper stamper = new PdfStamper(reader, outputStream);
                        // Over-content draws above the existing content of the same last page that
                        // GetPlaceHolderCordinate searched.
                        PdfContentByte pdfContentByte = stamper.GetOverContent(reader.NumberOfPages);
                        iTextSharp.text.Image image = iTextSharp.text.Image.GetInstance(imageStream);
                        // The image is fixed at 70x70 points. It is centred horizontally on the
                        // placeholder and vertically on its bottom edge: the placeholder's x
                        // centre is Right minus half its width.
                        image.ScaleAbsolute(70, 70);
                        // E.g. a placeholder with Right 160, Width 60 and Bottom 700 has centre x
                        // 130, so the image is placed at (95, 665) and spans 95 to 165 across and
                        // 665 to 735 up.
                        image.SetAbsolutePosition(position.Rect.Right - position.Rect.Width / 2 - (image.ScaledWidth / 2), position.Rect.Bottom - (image.ScaledHeight / 2));
                        pdfContentByte.AddImage(image);
                        // Closing the stamper finishes writing the PDF to the temporary file,
                        // which has to happen before that file replaces the original.
                        stamper.Close();

                        // A null backup name means the original is overwritten with no copy kept;
                        // the temporary file is gone afterwards.
                        File.Replace(tempPdfPath, FilePath, null);



                    }
                }
            }
        }

        /// <summary>
        /// Writes Text in black non-embedded Helvetica, centred on the placeholder with its
        /// baseline on the rectangle's bottom edge. With a null position nothing is drawn, but the
        /// file is still rewritten.
        /// </summary>
        public static void replacePlaceHolderWithText(string FilePath, RectAndText position, string Text, int fontSize = 8)
        {
            String tempPdfPath = FilePath.Replace(".pdf", Utils.GenerateTimeStamp() + ".pdf");

            using (Stream inputStream = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                using (Stream outputStream = new FileStream(tempPdfPath, FileMode.Create, FileAccess.Write, FileShare.None))
                {


                    PdfReader reader = new PdfReader(inputStream);
                    PdfStamper stamper = new PdfStamper(reader, outputStream);
                    PdfContentByte pdfContentByte = stamper.GetOverContent(reader.NumberOfPages);
                    var baseFont = BaseFont.CreateFont("Helvetica", BaseFont.CP1252, BaseFont.NOT_EMBEDDED);
                    pdfContentByte.SetColorFill(BaseColor.Black);
                    pdfContentByte.SetFontAndSize(baseFont, fontSize);
                    pdfContentByte.BeginText();
                    // E.g. Right 160, Width 60 and Bottom 700 centre the text on (130, 700) with
                    // no rotation.
                    if(position != null)
                    pdfContentByte.ShowTextAligned(Element.ALIGN_CENTER, Text, position.Rect.Right - position.Rect.Width / 2, position.Rect.Bottom, 0);



                    pdfContentByte.EndText();
                    // Closing the stamper completes the temporary file before it replaces the
                    // original.
                    stamper.Close();

                    File.Replace(tempPdfPath, FilePath, null);



                }
            }
        }
    }

}
