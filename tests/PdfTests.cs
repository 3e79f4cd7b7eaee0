/*
 * Builds PDFs through DocumentPDF, PdfParser and Export_pdf, which write with iTextSharp, then
 * reopens them with PdfPig to check text, positions, sizes, colours and images. Each test instance
 * gets its own temporary folder, created in the constructor and deleted with the logo settings in
 * Dispose, so tests never share files or leave logos on for each other. Find, CenterX and Rgb turn
 * PdfPig words into plain numbers, and most position asserts compare at zero decimal places, so a
 * point off by less than 0.5 still passes. PDF coordinates grow upward, so a higher point on the
 * page has a larger Y.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using iTextSharp.text;
using iTextSharp.text.html.simpleparser;
using iTextSharp.text.pdf;
using UglyToad.PdfPig.Content;
using Xunit;
using PigDocument = UglyToad.PdfPig.PdfDocument;

namespace galrovex.Tests
{
    public class PdfTests : IDisposable
    {
        /// <summary>An 8x4 blue PNG, for the header logos and the placeholder image.</summary>
        internal const string Png = "iVBORw0KGgoAAAANSUhEUgAAAAgAAAAEAQMAAACJA+yzAAAAA1BMVEUzZpk7I4HSAAAAC0lEQVQI12NggAAAAAgAAS8g3TEAAAAASUVORK5CYII=";

        /// <summary>
        /// Ends in "/" because paths are built by concatenation, and DocumentPDF is expected to
        /// return exactly _dir plus the file name.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "galrovex-pdf-" + Guid.NewGuid().ToString("N")) + "/";

        public PdfTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            // Dispose runs even after a failed assert, so the logos set by one test never reach
            // the next.
            TestSettings.Set("PIF_HEADER_LOGO_1", null);
            TestSettings.Set("PIF_HEADER_LOGO_2", null);
            Directory.Delete(_dir, true);
        }

        private static Word Find(Page page, string text)
        {
            // Single throws both when the word is absent and when it occurs twice, so every Find
            // also checks the word is unique on the page.
            return page.GetWords().Single(w => w.Text == text);
        }

        private static double CenterX(Word word)
        {
            // The midpoint of the left and right edges; edges at 90 and 110 give 100.
            return (word.BoundingBox.Left + word.BoundingBox.Right) / 2;
        }

        private static double[] Rgb(Word word)
        {
            // Reads only the first letter's colour and rounds to two places, so green 128 of 255
            // (0.502) compares equal to 0.5.
            var rgb = word.Letters[0].Color.ToRGBValues();
            return new[] { Math.Round(rgb.r, 2), Math.Round(rgb.g, 2), Math.Round(rgb.b, 2) };
        }

        private string Template()
        {
            // Two pages, so tests can check that stamps land on page one and leave page two alone.
            return DocumentPDF.Create(new List<string> { "<p>Template one</p>", "<p>Template two</p>" }, _dir, "template.pdf");
        }

        [Fact]
        public void CreateRendersHtmlPagesWithStylesHeaderLogosAndPageNumbers()
        {
            // The logo settings take file paths, so the PNG is written to disk first.
            File.WriteAllBytes(_dir + "logo.png", Convert.FromBase64String(Png));
            TestSettings.Set("PIF_HEADER_LOGO_1", _dir + "logo.png");
            TestSettings.Set("PIF_HEADER_LOGO_2", _dir + "logo.png");
            var pages = new List<string>
            {
                "<h1>Sheet &amp; notes</h1><p>Body <b>text</b></p><ul><li>First</li><li>Second</li></ul>",
                "<h2>Second</h2><p>More</p><table><tr><td>Measure</td><td>Value</td></tr><tr><td>Weight</td><td>12 kg</td></tr></table>"
            };

            string file = DocumentPDF.Create(pages, _dir, "sheet.pdf");

            Assert.Equal(_dir + "sheet.pdf", file);
            using (PigDocument pdf = PigDocument.Open(file))
            {
                Page first = pdf.GetPage(1);
                // One page per HTML string, each footed with "p n/total".
                Assert.Equal(2, pdf.NumberOfPages);
                Assert.Contains("Sheet & notes", first.Text);
                Assert.Contains("p 1/2", first.Text);
                Assert.Contains("p 2/2", pdf.GetPage(2).Text);
                // A table keeps its cells side by side.
                Word measure = Find(pdf.GetPage(2), "Measure"), cell = Find(pdf.GetPage(2), "Value");
                // Same baseline to the nearest unit, and the second cell starts over 100 units
                // right of the first.
                Assert.Equal(measure.Letters[0].StartBaseLine.Y, cell.Letters[0].StartBaseLine.Y, 0);
                Assert.True(cell.BoundingBox.Left > measure.BoundingBox.Right + 100);
                // 595 units is the width of a portrait A4 page.
                Assert.Equal(595, Math.Round(first.Width));

                Word heading = Find(first, "Sheet");
                Assert.Contains("Bold", heading.Letters[0].FontName);
                Assert.Equal(12, heading.Letters[0].PointSize, 1);
                // The default heading style is bold, 12 points and the colour (1, 0.35, 0.35);
                // paragraphs are 9 points.
                Assert.Equal(new[] { 1, 0.35, 0.35 }, Rgb(heading));
                Assert.Equal(9, Find(first, "Body").Letters[0].PointSize, 1);
                // The list is indented and its items sit below the header logos.
                Assert.True(Find(first, "First").BoundingBox.Left > Find(first, "Body").BoundingBox.Left + 15);
                Assert.Equal(2, first.GetImages().Count());
                // The lowest logo edge is still above the heading's top, so the logos sit above
                // the body text.
                Assert.True(first.GetImages().Min(i => i.Bounds.Bottom) > heading.BoundingBox.Top);
            }

            // A given StyleSheet takes the place of the default styles.
            var styles = new StyleSheet();
            styles.LoadTagStyle("p", "size", "15pt");
            styles.LoadTagStyle("p", "color", "#0000ff");
            // With the given sheet, paragraphs turn 15-point blue, and the true argument gives an
            // 842-unit-wide page, A4 on its side.
            using (PigDocument wide = PigDocument.Open(DocumentPDF.Create(pages, _dir, "wide.pdf", styles, true)))
            {
                Assert.Equal(842, Math.Round(wide.GetPage(1).Width));
                Assert.Equal(15, Find(wide.GetPage(1), "Body").Letters[0].PointSize, 1);
                Assert.Equal(new double[] { 0, 0, 1 }, Rgb(Find(wide.GetPage(1), "Body")));
            }
        }

        [Fact]
        public void RewritePdfStampsTupleTextsCentredOnPageOneOfTheTemplate()
        {
            // Each tuple is text, x, y and font size; the text is centred on x with its baseline
            // at y.
            string result = DocumentPDF.RewritePdf(Template(), _dir, "stamped.pdf",
                new List<Tuple<string, int, int, int>> { Tuple.Create("Stamped", 300, 500, 14) });

            Assert.Equal(_dir + "stamped.pdf", result);
            using (PigDocument pdf = PigDocument.Open(result))
            {
                Word word = Find(pdf.GetPage(1), "Stamped");
                Assert.Equal(300, CenterX(word), 0);
                Assert.Equal(500, word.Letters[0].StartBaseLine.Y, 0);
                Assert.Equal(14, word.Letters[0].PointSize, 1);
                Assert.Contains("Template", pdf.GetPage(1).Text);
                Assert.DoesNotContain("Stamped", pdf.GetPage(2).Text);
            }

            // A missing template gives no path, and nothing is written.
            Assert.Equal("", DocumentPDF.RewritePdf(_dir + "missing.pdf", _dir, "none.pdf", new List<Tuple<string, int, int, int>>()));
            // The failed call returns an empty string and creates no output file.
            Assert.False(File.Exists(_dir + "none.pdf"));
        }

        [Fact]
        public void RewritePdfStampsObjectsWithTheirFontColourAndAlignmentInLinesOrInAColumn()
        {
            // Entries are anonymous objects read by property name; colour channels, font and
            // alignementPosition are optional. alignementPosition 0 puts the left edge on x, 2 the
            // right edge, and an entry without it is centred.
            var values = new List<object>
            {
                new { value = "Red", x = 100, y = 600, fontSize = 12, red = 255, alignementPosition = 0 },
                new { value = "Blue", x = 500, y = 560, fontSize = 12, blue = 255, alignementPosition = 2 },
                new { value = "A long value that is broken into several lines", x = 300, y = 450, fontSize = 10, font = "Times-Roman" }
            };

            // With false, long text is cut into lines; "A long value that is" has 20 characters
            // and adding " broken" would pass 22, so the next line starts at "broken", 150 units
            // lower.
            using (PigDocument pdf = PigDocument.Open(DocumentPDF.RewritePdf(Template(), _dir, "lines.pdf", values, false)))
            {
                Page page = pdf.GetPage(1);
                Assert.Equal(100, Find(page, "Red").BoundingBox.Left, 0);
                Assert.Equal(new double[] { 1, 0, 0 }, Rgb(Find(page, "Red")));
                Assert.Equal(500, Find(page, "Blue").BoundingBox.Right, 0);
                Assert.Equal(new double[] { 0, 0, 1 }, Rgb(Find(page, "Blue")));
                // 22 characters a line at most, cut at a space, 150 units apart, each centred.
                Assert.Equal(450, Find(page, "long").Letters[0].StartBaseLine.Y, 0);
                Assert.Equal(300, Find(page, "broken").Letters[0].StartBaseLine.Y, 0);
                Assert.Equal(150, Find(page, "lines").Letters[0].StartBaseLine.Y, 0);
                Assert.Equal(300, CenterX(Find(page, "lines")), 0);
                Assert.Contains("Times", Find(page, "lines").Letters[0].FontName);
                // An entry without a colour is black, not the colour of the one before it.
                Assert.Equal(new double[] { 0, 0, 0 }, Rgb(Find(page, "lines")));
            }

            var column = new List<object>
            {
                new { value = "Column text that wraps inside a box three hundred points wide", x = 100, y = 400, fontSize = 12, green = 128, alignementPosition = 0 },
                new { value = "Plain", x = 100, y = 200, fontSize = 12 }
            };
            // With true, each entry is laid out in a box; the asserts expect words between x 100
            // and 400 and tops between 250 and 400.
            using (PigDocument pdf = PigDocument.Open(DocumentPDF.RewritePdf(Template(), _dir, "column.pdf", column, true)))
            {
                // The eleven words from "Column" to "wide" make up the first entry.
                var words = pdf.GetPage(1).GetWords().SkipWhile(w => w.Text != "Column").Take(11).ToList();
                Assert.Equal("wide", words.Last().Text);
                Assert.All(words, w => Assert.InRange(w.BoundingBox.Left, 99.5, 400));
                Assert.All(words, w => Assert.InRange(w.BoundingBox.Top, 250, 400));
                // The last word lies wholly below the first, so the text wrapped onto more than
                // one line.
                Assert.True(words.Last().BoundingBox.Top < words.First().BoundingBox.Bottom);
                Assert.Equal(new[] { 0, 0.5, 0 }, Rgb(words[0]));
                // The second entry has no colour, so it is black rather than green like the entry
                // before it.
                Assert.Equal(new double[] { 0, 0, 0 }, Rgb(Find(pdf.GetPage(1), "Plain")));
                // Each column closes its own text block; none is opened inside another.
                Assert.DoesNotContain("BTBT", string.Concat(pdf.GetPage(1).Operations.Select(o => o.Operator).Where(o => o == "BT" || o == "ET")));
            }
        }

        [Fact]
        public void PlaceholderOnTheLastPageIsFoundAndReplacedByAnImageAndByText()
        {
            // SIGNHERE appears on both pages, and the line found must be the one on the last page.
            string file = DocumentPDF.Create(new List<string>
            {
                "<p>Not here SIGNHERE</p>",
                "<p>Signature: SIGNHERE</p><p>Date: DATEHERE</p>"
            }, _dir, "contract.pdf");

            PdfParser.RectAndText sign = PdfParser.GetPlaceHolderCordinate(file, "SIGNHERE");
            // The result holds the whole text line around the placeholder, starting at the 36-unit
            // left margin.
            Assert.Equal("Signature: SIGNHERE", sign.Text);
            Assert.Equal(36, sign.Rect.Left, 0);
            Assert.True(sign.Rect.Top - sign.Rect.Bottom > 8);
            Assert.Null(PdfParser.GetPlaceHolderCordinate(file, "ABSENT"));
            File.WriteAllText(_dir + "broken.pdf", "not a pdf");
            // A file that is not a PDF gives null rather than an exception.
            Assert.Null(PdfParser.GetPlaceHolderCordinate(_dir + "broken.pdf", "SIGNHERE"));
            File.Delete(_dir + "broken.pdf");

            // Both replacements edit the file in place; the image comes as a base64 data URI.
            PdfParser.replacePlaceHolderWithImage(file, sign, "data:image/png;base64," + Png);
            PdfParser.RectAndText date = PdfParser.GetPlaceHolderCordinate(file, "DATEHERE");
            PdfParser.replacePlaceHolderWithText(file, date, "18/12/2026", 12);

            // Only the original file remains, so no copy or temporary PDF is left beside it.
            Assert.Equal(new[] { file }, Directory.GetFiles(_dir, "*.pdf"));
            using (PigDocument pdf = PigDocument.Open(file))
            {
                Page page = pdf.GetPage(2);
                IPdfImage image = page.GetImages().Single();
                // The image is 70 units wide, centred on the placeholder, its bottom 35 units
                // below the placeholder's bottom.
                Assert.Equal(70, image.Bounds.Width, 0);
                Assert.Equal((sign.Rect.Left + sign.Rect.Right) / 2, (image.Bounds.Left + image.Bounds.Right) / 2, 0);
                Assert.Equal(sign.Rect.Bottom - 35, image.Bounds.Bottom, 0);
                Word stamped = Find(page, "18/12/2026");
                Assert.Equal((date.Rect.Left + date.Rect.Right) / 2, CenterX(stamped), 0);
                // The stamped date is centred on its placeholder with its baseline on the
                // placeholder's bottom edge.
                Assert.Equal(date.Rect.Bottom, stamped.Letters[0].StartBaseLine.Y, 0);
                Assert.Empty(pdf.GetPage(1).GetImages());
            }

            // The strategy gathers one entry per text line with its position, read after iText has
            // parsed page two.
            var strategy = new PdfParser.LocationTextExtractionStrategyWithPosition();
            using (var reader = new PdfReader(file))
            {
                iTextSharp.text.pdf.parser.PdfTextExtractor.GetTextFromPage(reader, 2, strategy);
            }
            IList<PdfParser.TextLocation> lines = strategy.GetLocations();
            Assert.Equal("Signature: SIGNHERE", lines[0].Text);
            // StartsWith, since the stamped date may join this line's text.
            Assert.StartsWith("Date: DATEHERE", lines[1].Text);
            Assert.Equal("p 2/2", lines.Last().Text);
            Assert.Contains(lines, l => l.Text.Contains("18/12/2026"));
            Assert.Equal(36, lines[0].X, 0);
            // The first line is higher on the page, so its Y is greater.
            Assert.True(lines[0].Y > lines[1].Y);
        }

        [Fact]
        public void ExportWriteCentresEachTextOnItsPoint()
        {
            var document = new Document(iTextSharp.text.PageSize.A4);
            using (var stream = new FileStream(_dir + "write.pdf", FileMode.Create))
            {
                PdfWriter writer = PdfWriter.GetInstance(document, stream);
                document.Open();
                PdfContentByte cb = writer.DirectContent;
                cb.SetFontAndSize(BaseFont.CreateFont(BaseFont.HELVETICA, BaseFont.CP1252, false), 10);
                // Row i of the array is the x and y for text i; the font is already set on cb
                // before the call.
                Export_pdf.Write(cb, new[] { "Left", "Right" }, new int[,] { { 100, 700 }, { 400, 650 } });
                document.Close();
            }

            using (PigDocument pdf = PigDocument.Open(_dir + "write.pdf"))
            {
                Page page = pdf.GetPage(1);
                Assert.Equal(100, CenterX(Find(page, "Left")), 0);
                Assert.Equal(700, Find(page, "Left").Letters[0].StartBaseLine.Y, 0);
                Assert.Equal(400, CenterX(Find(page, "Right")), 0);
                Assert.Equal(650, Find(page, "Right").Letters[0].StartBaseLine.Y, 0);
            }
        }
    }
}
