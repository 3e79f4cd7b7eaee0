/*
 * Adds a cursor to List<T>. CurrentIndex clamps the stored index into 0..Count-1 on every read and
 * writes the clamped value back, and the element accessors read through it. MoveNext and
 * MovePrevious shift the raw index first, so at the ends they return the last or first element
 * again instead of throwing.
 */
using System.Collections.Generic;
using System.Web;

namespace galrovex
{
    public class NavigationList<T> : List<T>
    {
        private int _currentIndex;

        public int CurrentIndex
        {
            get
            {
                // With Count 3 and a stored 5, the index becomes 2. With Count 0, it becomes -1
                // and then 0, and indexing then throws.
                if (_currentIndex > this.Count - 1)
                    _currentIndex = this.Count - 1;

                if (_currentIndex < 0)
                    _currentIndex = 0;

                return _currentIndex;
            }
            set { _currentIndex = value; }
        }

        public T MoveNext
        {
            get
            {
                _currentIndex += 1;
                return this[CurrentIndex];
            }
        }

        public T MovePrevious
        {
            get
            {
                _currentIndex -= 1;
                return this[CurrentIndex];
            }
        }

        public bool HasNext
        {
            // These read the raw field without clamping, so an out-of-range stored index makes
            // them report true.
            get { return !(_currentIndex == this.Count - 1); }
        }

        public bool HasPrevious
        {
            get { return (_currentIndex != 0); }
        }

        public T GetPrevious
        {
            get
            {
                if (CurrentIndex > 0)
                    return this[CurrentIndex - 1];
                else
                    return this[CurrentIndex];
            }
        }

        public T GetNext
        {
            get
            {
                // At the last index this reads past the end and throws
                // ArgumentOutOfRangeException.
                return this[CurrentIndex + 1];
            }
        }

        public T Current
        {
            get { return this[CurrentIndex]; }
        }
    }
}
