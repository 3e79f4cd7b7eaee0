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
    }

    public static class PdfTextExtractor
    {
        /// <summary>
        /// Sends every text run of the page (numbered from 1) to the strategy.
        /// </summary>
        public static void GetTextFromPage(PdfReader reader, int pageNumber, ITextExtractionStrategy strategy)
        {
            RandomAccessFileOrArray oFile = reader.SafeFile;
            oFile.ReOpen();
            byte[] oContent = new byte[oFile.Length];
            oFile.Seek(0);
            oFile.ReadFully(oContent);
            oFile.Close();

            using (PigDocument oDocument = PigDocument.Open(oContent))
            {
                foreach (IGrouping<int, Letter> oRun in oDocument.GetPage(pageNumber).Letters.GroupBy(l => l.TextSequence))
                {
                    strategy.RenderText(CreateRenderInfo(oRun.ToList()));
                }
            }
        }

        /// <summary>
        /// The baseline runs from the first letter's start to the last letter's end; the ascent
        /// and descent lines lie parallel to it through the top and bottom of the glyph boxes.
        /// </summary>
        private static TextRenderInfo CreateRenderInfo(List<Letter> pLetters)
        {
            Letter oFirst = pLetters[0];
            Letter oLast = pLetters[pLetters.Count - 1];
            float nStartX = (float)oFirst.StartBaseLine.X, nStartY = (float)oFirst.StartBaseLine.Y;
            float nEndX = (float)oLast.EndBaseLine.X, nEndY = (float)oLast.EndBaseLine.Y;
            float nAscent = (float)pLetters.Max(l => l.BoundingBox.Top) - nStartY;
            float nDescent = (float)pLetters.Min(l => l.BoundingBox.Bottom) - nStartY;

            Letter oSpace = pLetters.FirstOrDefault(l => l.Value == " ");
            float nSpaceWidth = oSpace != null ? (float)oSpace.Width : (float)oFirst.PointSize / 4;

            return new TextRenderInfo(string.Concat(pLetters.Select(l => l.Value)),
                new LineSegment(new Vector(nStartX, nStartY, 1), new Vector(nEndX, nEndY, 1)),
                new LineSegment(new Vector(nStartX, nStartY + nAscent, 1), new Vector(nEndX, nEndY + nAscent, 1)),
                new LineSegment(new Vector(nStartX, nStartY + nDescent, 1), new Vector(nEndX, nEndY + nDescent, 1)),
                nSpaceWidth);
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

        private readonly float[] _oValues;

        public Vector(float x, float y, float z)
        {
            _oValues = new[] { x, y, z };
        }

        public float this[int index]
        {
            get { return _oValues[index]; }
        }
    }
}
