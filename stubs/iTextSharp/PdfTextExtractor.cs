/*
 * Stand-in for iTextSharp 5's text extraction (iTextSharp.text.pdf.parser), which the served
 * iTextSharp.LGPLv2.Core lacks. PdfPig reads the page; each text-showing operation becomes one
 * TextRenderInfo with its baseline, ascent and descent lines, handed to the strategy.
 */
using System.Collections.Generic;
using System.Linq;
using iTextSharp.text.pdf;
using PigDocument = UglyToad.PdfPig.PdfDocument;
using UglyToad.PdfPig.Content;

namespace iTextSharp.text.pdf.parser
{
    public interface ITextExtractionStrategy
    {
        void RenderText(TextRenderInfo renderInfo);

        string GetResultantText();
    }

    public static class PdfTextExtractor
    {
        /// <summary>
        /// Sends every text run of the page (numbered from 1) to the strategy and returns the
        /// strategy's text.
        /// </summary>
        public static string GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            RandomAccessFileOrArray oFile = reader.SafeFile;
            oFile.ReOpen();
            byte[] content = new byte[oFile.Length];
            oFile.Seek(0);
            oFile.ReadFully(content);
            oFile.Close();

            using (PigDocument oDocument = PigDocument.Open(content))
            {
                foreach (IGrouping<int, Letter> oRun in oDocument.GetPage(pageNumber).Letters.GroupBy(l => l.TextSequence))
                {
                    strategy.RenderText(CreateRenderInfo(oRun.ToList()));
                }
            }

            return strategy.GetResultantText();
        }

        /// <summary>
        /// The baseline runs from the first letter's start to the last letter's end; the ascent
        /// and descent lines lie parallel to it through the top and bottom of the glyph boxes.
        /// </summary>
        private static TextRenderInfo CreateRenderInfo(List<Letter> pLetters)
        {
            Letter oFirst = pLetters[0];
            Letter oLast = pLetters[pLetters.Count - 1];
            float startX = (float)oFirst.StartBaseLine.X, startY = (float)oFirst.StartBaseLine.Y;
            float endX = (float)oLast.EndBaseLine.X, endY = (float)oLast.EndBaseLine.Y;
            float ascent = (float)pLetters.Max(l => l.BoundingBox.Top) - startY;
            float descent = (float)pLetters.Min(l => l.BoundingBox.Bottom) - startY;

            Letter oSpace = pLetters.FirstOrDefault(l => l.Value == " ");
            float spaceWidth = oSpace != null ? (float)oSpace.Width : (float)oFirst.PointSize / 4;

            return new TextRenderInfo(string.Concat(pLetters.Select(l => l.Value)),
                new LineSegment(new Vector(startX, startY, 1), new Vector(endX, endY, 1)),
                new LineSegment(new Vector(startX, startY + ascent, 1), new Vector(endX, endY + ascent, 1)),
                new LineSegment(new Vector(startX, startY + descent, 1), new Vector(endX, endY + descent, 1)),
                spaceWidth);
        }
    }

    /// <summary>
    /// One text run of a page: its text and the lines it sits on, in page units.
    /// </summary>
    public class TextRenderInfo
    {
        private readonly string _sText;
        private readonly LineSegment _oBaseline;
        private readonly LineSegment _oAscentLine;
        private readonly LineSegment _oDescentLine;

        internal TextRenderInfo(string pText, LineSegment pBaseline, LineSegment pAscentLine, LineSegment pDescentLine, float pSpaceWidth)
        {
            _sText = pText;
            _oBaseline = pBaseline;
            _oAscentLine = pAscentLine;
            _oDescentLine = pDescentLine;
            SingleSpaceWidth = pSpaceWidth;
        }

        internal float SingleSpaceWidth { get; private set; }

        public string GetText() { return _sText; }

        public LineSegment GetBaseline() { return _oBaseline; }

        public LineSegment GetAscentLine() { return _oAscentLine; }

        public LineSegment GetDescentLine() { return _oDescentLine; }
    }

    public class LineSegment
    {
        private readonly Vector _oStart;
        private readonly Vector _oEnd;

        public LineSegment(Vector startPoint, Vector endPoint)
        {
            _oStart = startPoint;
            _oEnd = endPoint;
        }

        public Vector GetStartPoint() { return _oStart; }

        public Vector GetEndPoint() { return _oEnd; }
    }

    /// <summary>
    /// A point in page space; I1 indexes x and I2 y.
    /// </summary>
    public class Vector
    {
        public const int I1 = 0;
        public const int I2 = 1;
        public const int I3 = 2;

        private readonly float[] _values;

        public Vector(float x, float y, float z)
        {
            _values = new[] { x, y, z };
        }

        public float this[int index]
        {
            get { return _values[index]; }
        }
    }
}
