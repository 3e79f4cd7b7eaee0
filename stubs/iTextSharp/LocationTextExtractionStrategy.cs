/*
 * Stand-in for iTextSharp 5's location-aware text extraction strategy (iTextSharp.text.pdf.parser),
 * which the served iTextSharp.LGPLv2.Core lacks. Text runs are kept with their baseline and put
 * back into reading order: line by line from the top, left to right within a line.
 */
using System;
using System.Collections.Generic;
using System.Text;

namespace iTextSharp.text.pdf.parser
{
    /// <summary>
    /// Where a text run lies: its baseline, measured along and across its direction.
    /// </summary>
    public interface ITextChunkLocation : IComparable<ITextChunkLocation>
    {
        Vector StartLocation { get; }
        Vector EndLocation { get; }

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
        private readonly float _spaceWidth;
        // Direction of the baseline as an angle, the baseline's distance from the origin across
        // that direction, and where the run starts and ends along it.
        private readonly int _direction;
        private readonly int _across;
        private readonly float _alongStart;
        private readonly float _alongEnd;

        public TextChunkLocationDefaultImp(Vector start, Vector end, float spaceWidth)
        {
            StartLocation = start;
            EndLocation = end;
            _spaceWidth = spaceWidth;

            float dx = end[Vector.I1] - start[Vector.I1];
            float dy = end[Vector.I2] - start[Vector.I2];
            float length = (float)Math.Sqrt(dx * dx + dy * dy);
            if (length == 0)
            {
                dx = 1;
                dy = 0;
                length = 1;
            }
            dx /= length;
            dy /= length;

            _direction = (int)Math.Round(Math.Atan2(dy, dx) * 1000);
            _across = (int)Math.Round(start[Vector.I1] * dy - start[Vector.I2] * dx);
            _alongStart = start[Vector.I1] * dx + start[Vector.I2] * dy;
            _alongEnd = end[Vector.I1] * dx + end[Vector.I2] * dy;
        }

        public Vector StartLocation { get; private set; }
        public Vector EndLocation { get; private set; }

        public bool SameLine(ITextChunkLocation other)
        {
            TextChunkLocationDefaultImp oOther = (TextChunkLocationDefaultImp)other;
            return _direction == oOther._direction && _across == oOther._across;
        }

        public bool IsAtWordBoundary(ITextChunkLocation previous)
        {
            float gap = _alongStart - ((TextChunkLocationDefaultImp)previous)._alongEnd;
            return gap < -_spaceWidth || gap > _spaceWidth / 2;
        }

        public int CompareTo(ITextChunkLocation other)
        {
            TextChunkLocationDefaultImp oOther = (TextChunkLocationDefaultImp)other;
            if (_direction != oOther._direction) return _direction.CompareTo(oOther._direction);
            if (_across != oOther._across) return _across.CompareTo(oOther._across);
            return _alongStart.CompareTo(oOther._alongStart);
        }
    }

    public class LocationTextExtractionStrategy : ITextExtractionStrategy
    {
        private readonly List<TextChunk> _oChunks = new List<TextChunk>();
        private readonly ITextChunkLocationStrategy _oLocationStrategy = new TextChunkLocationStrategyDefaultImp();

        public virtual void RenderText(TextRenderInfo renderInfo)
        {
            _oChunks.Add(new TextChunk(renderInfo.GetText(), _oLocationStrategy.CreateLocation(renderInfo, renderInfo.GetBaseline())));
        }

        /// <summary>
        /// The page's text in reading order, a line of text per line of the page.
        /// </summary>
        public virtual string GetResultantText()
        {
            List<TextChunk> oSorted = new List<TextChunk>(_oChunks);
            oSorted.Sort();

            StringBuilder sb = new StringBuilder();
            TextChunk oLast = null;
            foreach (TextChunk oChunk in oSorted)
            {
                if (oLast != null)
                {
                    if (!oChunk.SameLine(oLast))
                        sb.Append('\n');
                    else if (IsChunkAtWordBoundary(oChunk, oLast) && !oChunk.Text.StartsWith(" ") && !oLast.Text.EndsWith(" "))
                        sb.Append(' ');
                }
                sb.Append(oChunk.Text);
                oLast = oChunk;
            }
            return sb.ToString();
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
