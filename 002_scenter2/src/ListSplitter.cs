/*
 * Splits a list at each occurrence of a delimiter sequence and drops the delimiters. Delimiters
 * that lie strictly between a pair of group markers, as a separator inside quotes would, are
 * ignored. The result slices view the original list instead of copying it.
 */
using System.Collections.Generic;

namespace s_center2 {
    /// <summary>
    /// Split a list into multiple lists based on a split list
    /// </summary>
    public static class ListSplitter {
        /// <summary>
        /// Split into a list of list (not include the delimiter)
        /// </summary>
        /// <returns>List of list (not include the delimiter)</returns>
        public static IList<IList<T>> Split<T>(IList<T> list, IList<T> delimiter, IList<T> group) {
            IList<IList<T>> result = new List<IList<T>>();
            if (list.Count == 0) {
                return result;
            }

            var locations = LocationsOf(list, delimiter);
            // Group marker positions are paired in order, first with second and third with fourth.
            // An unpaired last marker opens no group, so delimiters after it still split.
            var groups = LocationsOf(list, group);
            for (var i = 0; i < groups.Count - 1; i += 2) {
                locations.RemoveAll(location => groups[i] < location && location < groups[i + 1]);
            }

            if (locations.Count == 0) {
                result.Add(list);
                return result;
            }

            // The list end is added as a final cut point so the loop also emits the trailing part.
            // For example, list a,b,;,c with delimiter ; gives cuts [2,4] and slices a,b and c. A
            // delimiter at the very end yields a trailing empty slice.
            locations.Add(list.Count);
            var lastLocation = 0;
            foreach (var location in locations) {
                var slice = new Slice<T>(list, lastLocation, location - lastLocation);
                result.Add(slice);
                lastLocation = location + delimiter.Count;
            }

            return result;
        }

        private static List<int> LocationsOf<T>(IList<T> list, IList<T> sequence) {
            var results = new List<int>();
            for (var i = 0; i < list.Count; ++i) {
                if (SequenceAt(list, sequence, i)) {
                    results.Add(i);
                }
            }

            return results;
        }

        /// <summary>
        /// Returns true when the sequence occurs in full starting at location. Elements are
        /// compared one by one with Equals.
        /// </summary>
        private static bool SequenceAt<T>(IList<T> list, IList<T> sequence, int location) {
            if (location + sequence.Count > list.Count) {
                return false;
            }

            for (var i = 0; i < sequence.Count; ++i) {
                if (!list[location + i].Equals(sequence[i])) {
                    return false;
                }
            }

            return true;
        }
    }
}
