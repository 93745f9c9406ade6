/*
 * Moves a selection between parameter values in a comma-separated list such as "a=1,b=2", where a
 * key=value item selects only its value. Start and Length locate the value. Next and Previous
 * return this when there is no further value, so the selection stays put at either end.
 */
namespace s_center2.ui
{
    public class ParameterSelection
    {
        public ParameterSelection(int start, int length)
        {
            Start = start;
            Length = length;
        }

        public int Start { get; }

        public int Length { get; }

        public ParameterSelection Next(string text)
        {
            // '=' is searched first. For "a=1,b=2" from Start 0, it is found at 1, so the new
            // selection starts at 2, the next ',' is at 3, and the result is (2, 1), which is "1".
            // From Start 2, '=' is at 5, giving (6, 1), "2". A comma is used only when no '='
            // follows.
            var idx = text.IndexOf('=', Start);
            if (idx == -1)
                idx = text.IndexOf(',', Start);

            if (idx == -1)
            {
                return this;
            }

            idx++;
            var nextIdx = text.IndexOf(',', idx);
            // Without a following comma, the value runs to the end of the text.
            nextIdx = nextIdx == -1 ? text.Length - idx : nextIdx - idx;
            return new ParameterSelection(idx, nextIdx);
        }
        
        public ParameterSelection Previous(string text)
        {
            // Searches from just before Start for the comma that closes the previous item. From
            // (6, 1) in "a=1,b=2" this finds 3, so idx becomes 2, the last character of the
            // previous value.
            var idx = IndexBefore(text, ',', Start - 1);
            if (idx == -1)
            {
                return this;
            }

            idx -= 1;
            // The nearer of ',' and '=' starts the value, so a key=value pair selects only its value.
            var prevIdx = System.Math.Max(IndexBefore(text, ',', idx), IndexBefore(text, '=', idx));
            if (prevIdx == -1)
            {
                return this;
            }

            // Continuing the example, prevIdx is the '=' at 1, giving (2, 1), which is "1".
            return new ParameterSelection(prevIdx + 1, idx - prevIdx);
        }

        /// <summary>
        /// Scans backwards from end inclusive and returns the position of character, or -1 if it
        /// does not occur at or before end. An end equal to the text length is clamped to the last
        /// character.
        /// </summary>
        private static int IndexBefore(string text, char character, int end)   
        {
            var idx = end == text.Length
                ? end - 1
                : end;
            while (idx >= 0 && text[idx] != character)
                idx--;
            return idx;
        }

    }
}
