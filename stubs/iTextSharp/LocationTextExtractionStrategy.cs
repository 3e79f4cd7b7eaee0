/*
 * Stand-in for iTextSharp 5's location-aware text extraction strategy (iTextSharp.text.pdf.parser),
 * which the served iTextSharp.LGPLv2.Core lacks. A text run's location orders it in reading order:
 * line by line from the top, left to right within a line.
 */
using System;

namespace iTextSharp.text.pdf.parser
{
    /// <summary>
    /// Where a text run lies: its baseline, measured along and across its direction.
    /// </summary>
    public interface ITextChunkLocation : IComparable<ITextChunkLocation>
    {
        Vector StartLocation { get; }

        bool SameLine(ITextChunkLocation other);

        /// <summary>
        /// True when the gap since the end of the previous run is wide enough for a space.
        /// </summary>
        bool IsAtWordBoundary(ITextChunkLocation previous);
    }

    public interface ITextChunkLocationStrategy
    {
        ITextChunkLocation CreateLocation(TextRenderInfo renderInfo, LineSegment baseline);
    }

    public interface ITextChunkFilter
    {
        bool Accept(LocationTextExtractionStrategy.TextChunk textChunk);
    }

    public class TextChunkLocationStrategyDefaultImp : ITextChunkLocationStrategy
    {
        public ITextChunkLocation CreateLocation(TextRenderInfo renderInfo, LineSegment baseline)
        {
            return new TextChunkLocationDefaultImp(baseline.GetStartPoint(), baseline.GetEndPoint(), renderInfo.SingleSpaceWidth);
        }
    }

    internal class TextChunkLocationDefaultImp : ITextChunkLocation
    {
        private readonly float _nSpaceWidth;
        // Direction of the baseline as an angle, the baseline's distance from the origin across
        // that direction, and where the run starts and ends along it.
        private readonly int _nDirection;
        private readonly int _nAcross;
        private readonly float _nAlongStart;
        private readonly float _nAlongEnd;

        public TextChunkLocationDefaultImp(Vector pStart, Vector pEnd, float pSpaceWidth)
        {
            StartLocation = pStart;
            _nSpaceWidth = pSpaceWidth;

            float dx = pEnd[Vector.I1] - pStart[Vector.I1];
            float dy = pEnd[Vector.I2] - pStart[Vector.I2];
            float length = (float)Math.Sqrt(dx * dx + dy * dy);
            if (length == 0)
            {
                dx = 1;
                dy = 0;
                length = 1;
            }
            dx /= length;
            dy /= length;

            _nDirection = (int)Math.Round(Math.Atan2(dy, dx) * 1000);
            _nAcross = (int)Math.Round(pStart[Vector.I1] * dy - pStart[Vector.I2] * dx);
            _nAlongStart = pStart[Vector.I1] * dx + pStart[Vector.I2] * dy;
            _nAlongEnd = pEnd[Vector.I1] * dx + pEnd[Vector.I2] * dy;
        }

        public Vector StartLocation { get; private set; }

        public bool SameLine(ITextChunkLocation other)
        {
            TextChunkLocationDefaultImp oOther = (TextChunkLocationDefaultImp)other;
            return _nDirection == oOther._nDirection && _nAcross == oOther._nAcross;
        }

        public bool IsAtWordBoundary(ITextChunkLocation previous)
        {
            float gap = _nAlongStart - ((TextChunkLocationDefaultImp)previous)._nAlongEnd;
            return gap < -_nSpaceWidth || gap > _nSpaceWidth / 2;
        }

        public int CompareTo(ITextChunkLocation other)
        {
            TextChunkLocationDefaultImp oOther = (TextChunkLocationDefaultImp)other;
            if (_nDirection != oOther._nDirection) return _nDirection.CompareTo(oOther._nDirection);
            if (_nAcross != oOther._nAcross) return _nAcross.CompareTo(oOther._nAcross);
            return _nAlongStart.CompareTo(oOther._nAlongStart);
        }
    }

    /// <summary>
    /// A strategy that keeps the text runs itself derives from this; the base keeps none.
    /// </summary>
    public class LocationTextExtractionStrategy : ITextExtractionStrategy
    {
        public virtual void RenderText(TextRenderInfo renderInfo)
        {
        }

        protected bool IsChunkAtWordBoundary(TextChunk chunk, TextChunk previousChunk)
        {
            return chunk.Location.IsAtWordBoundary(previousChunk.Location);
        }

        public class TextChunk : IComparable<TextChunk>
        {
            public TextChunk(string text, ITextChunkLocation location)
            {
                Text = text;
                Location = location;
            }

            public string Text { get; private set; }
            public ITextChunkLocation Location { get; private set; }

            public bool SameLine(TextChunk other)
            {
                return Location.SameLine(other.Location);
            }

            public int CompareTo(TextChunk other)
            {
                return Location.CompareTo(other.Location);
            }
        }
    }
}
