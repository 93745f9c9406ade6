/*
 * Read-only view over a range of another list, made without copying. Indexing, searching, copying
 * and enumeration all add the stored offset before reading the underlying list. A slice of a slice
 * is flattened to the innermost list with summed offsets, so nesting adds no extra indirection.
 * Changes to the underlying list show through the view, while each mutating member throws.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace s_center2 {
    /// <summary>
    ///     Wraps an IList in ReadOnly elements
    /// </summary>
    public sealed class Slice<T> : IList<T> {
        private readonly IList<T> list;
        private readonly int offset;

        public Slice(IList<T> list, int offset, int count) {
            if (list == null)
                throw new ArgumentNullException();
            if (offset < 0)
                throw new ArgumentOutOfRangeException(nameof(offset));
            // For example, offset 2 with count 3 needs at least 5 items. A count of 0 at offset
            // equal to Count is allowed and gives an empty slice.
            if (count < 0 || offset + count > list.Count)
                throw new ArgumentOutOfRangeException(nameof(count));

            // Count was checked against the outer slice, which keeps the flattened range inside
            // it. For example, offset 1 within a slice starting at 4 reads from index 5 of the
            // inner list.
            if (list is Slice<T> wrappedSlice) {
                this.list = wrappedSlice.list;
                this.offset = wrappedSlice.offset + offset;
            }
            else {
                this.list = list;
                this.offset = offset;
            }

            Count = count;
        }

        public int Count { get; }

        public T this[int index] {
            get => list[offset + index];
            set => throw new NotSupportedException("Slice is ReadOnly");
        }

        /// <summary>
        /// Returns the position within the slice, not within the underlying list, using the default
        /// equality comparer.
        /// </summary>
        public int IndexOf(T item) {
            for (var i = 0; i < Count; i++)
                if (EqualityComparer<T>.Default.Equals(list[offset + i], item))
                    return i;
            return -1;
        }

        public bool Contains(T item) {
            return IndexOf(item) != -1;
        }

        public IEnumerator<T> GetEnumerator() {
            return new SliceEnumerator(list, offset, Count);
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return GetEnumerator();
        }

        public void CopyTo(T[] array, int arrayIndex) {
            if (array == null)
                throw new ArgumentNullException();
            if (arrayIndex < 0 || arrayIndex > array.Length)
                throw new ArgumentOutOfRangeException(nameof(arrayIndex));
            // For example, copying Count 3 into a 5-element array at index 3 fails, since 3 + 3
            // exceeds 5.
            if (arrayIndex + Count > array.Length)
                throw new ArgumentException("Destination array has insufficient space past arrayIndex.");
            for (var i = 0; i < Count; i++)
                array[arrayIndex + i] = this[i];
        }

        public bool IsReadOnly => true;

        public void Add(T item) {
            throw new NotSupportedException("Slice is ReadOnly");
        }

        public void Insert(int index, T item) {
            throw new NotSupportedException("Slice is ReadOnly");
        }

        public bool Remove(T item) {
            throw new NotSupportedException("Slice is ReadOnly");
        }

        public void RemoveAt(int index) {
            throw new NotSupportedException("Slice is ReadOnly");
        }

        public void Clear() {
            throw new NotSupportedException("Slice is ReadOnly");
        }

        /// <summary>
        /// Walks the underlying list directly using absolute indices from offset to offset + count
        /// - 1.
        /// </summary>
        private sealed class SliceEnumerator : IEnumerator<T> {
            private readonly int count;
            private readonly IList<T> list;
            private readonly int offset;
            private int current;

            public SliceEnumerator(IList<T> list, int offset, int count) {
                this.list = list;
                this.offset = offset;
                this.count = count;
                // Starts one before the first element, because MoveNext must be called before
                // Current is first read.
                current = offset - 1;
            }

            public bool MoveNext() {
                return ++current < offset + count;
            }

            public void Reset() {
                current = offset - 1;
            }

            public T Current => list[current];

            object IEnumerator.Current => Current;

            public void Dispose() {
            }
        }
    }
}
