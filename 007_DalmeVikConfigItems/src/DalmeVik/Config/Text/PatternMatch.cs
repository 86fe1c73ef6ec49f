/*
 * Matches text against a wildcard pattern by walking pattern and text side by side and, at each
 * '*', recursively trying every split of the remaining text. A null pattern or null text is
 * treated as empty.
 */
using System;

namespace DalmeVik.Config.Text
{
    /// <summary>
    /// A wildcard pattern: '*' stands for any run of characters, '?' for any one character, every other
    /// character for itself under the given comparison. The whole text must match.
    /// </summary>
    public class PatternMatch
    {
        private string _Pattern;
        private StringComparison _Comparison;

        public PatternMatch(string pattern, StringComparison comparison)
        {
            _Pattern = (pattern != null) ? pattern : string.Empty;
            _Comparison = comparison;
        }

        public bool Match(string text)
        {
            return Match(text != null ? text : string.Empty, 0, 0);
        }

        private bool Match(string text, int textIndex, int patternIndex)
        {
            for (; patternIndex < _Pattern.Length; patternIndex++, textIndex++)
            {
                char c = _Pattern[patternIndex];
                if (c == '*')
                {
                    // The loop runs up to text.Length inclusive so that '*' can match an empty
                    // tail. For example, pattern a* on the text a tries rest = 1 and succeeds.
                    for (int rest = textIndex; rest <= text.Length; rest++)
                    {
                        if (Match(text, rest, patternIndex + 1))
                        {
                            return true;
                        }
                    }
                    return false;
                }
                if (textIndex >= text.Length)
                {
                    return false;
                }
                if (c != '?' && string.Compare(text, textIndex, _Pattern, patternIndex, 1, _Comparison) != 0)
                {
                    return false;
                }
            }
            // Once the pattern is used up, it matches only if the text is used up too, so the
            // pattern ab fails against abc.
            return textIndex == text.Length;
        }
    }
}
