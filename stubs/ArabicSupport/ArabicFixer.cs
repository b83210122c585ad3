// Replacement for the ArabicSupport text library: shapes Arabic and Urdu letters into their joined
// presentation forms and puts the text in visual order, for a renderer with no right-to-left support.
using System.Collections.Generic;
using System.Text;

namespace ArabicSupport
{
    public static class ArabicFixer
    {
        const char ZeroWidthNonJoiner = '\u200C';
        const char Tatweel = '\u0640';
        const char Lam = '\u0644';

        // Each letter with its isolated form and how many forms follow it in order (isolated, final,
        // initial, medial): 1 never joins, 2 joins only to the right, 4 joins both ways.
        static readonly int[] table =
        {
            0x0621, 0xFE80, 1, 0x0622, 0xFE81, 2, 0x0623, 0xFE83, 2, 0x0624, 0xFE85, 2, 0x0625, 0xFE87, 2,
            0x0626, 0xFE89, 4, 0x0627, 0xFE8D, 2, 0x0628, 0xFE8F, 4, 0x0629, 0xFE93, 2, 0x062A, 0xFE95, 4,
            0x062B, 0xFE99, 4, 0x062C, 0xFE9D, 4, 0x062D, 0xFEA1, 4, 0x062E, 0xFEA5, 4, 0x062F, 0xFEA9, 2,
            0x0630, 0xFEAB, 2, 0x0631, 0xFEAD, 2, 0x0632, 0xFEAF, 2, 0x0633, 0xFEB1, 4, 0x0634, 0xFEB5, 4,
            0x0635, 0xFEB9, 4, 0x0636, 0xFEBD, 4, 0x0637, 0xFEC1, 4, 0x0638, 0xFEC5, 4, 0x0639, 0xFEC9, 4,
            0x063A, 0xFECD, 4, 0x0641, 0xFED1, 4, 0x0642, 0xFED5, 4, 0x0643, 0xFED9, 4, 0x0644, 0xFEDD, 4,
            0x0645, 0xFEE1, 4, 0x0646, 0xFEE5, 4, 0x0647, 0xFEE9, 4, 0x0648, 0xFEED, 2, 0x0649, 0xFEEF, 4,
            0x064A, 0xFEF1, 4, 0x0679, 0xFB66, 4, 0x067E, 0xFB56, 4, 0x0686, 0xFB7A, 4, 0x0688, 0xFB88, 2,
            0x0691, 0xFB8C, 2, 0x0698, 0xFB8A, 2, 0x06A9, 0xFB8E, 4, 0x06AF, 0xFB92, 4, 0x06BA, 0xFB9E, 4,
            0x06BE, 0xFBAA, 4, 0x06C1, 0xFBA6, 4, 0x06CC, 0xFBFC, 4, 0x06D2, 0xFBAE, 2
        };

        static readonly Dictionary<char, int> letters = new Dictionary<char, int>();

        static ArabicFixer()
        {
            for (int i = 0; i < table.Length; i += 3)
                letters[(char)table[i]] = i;
        }

        public static string Fix(string str)
        {
            return Fix(str, true, false);
        }

        public static string Fix(string str, bool showTashkeel, bool useHinduNumbers)
        {
            StringBuilder kept = new StringBuilder();
            bool arabic = false;
            foreach (char c in str)
            {
                if (!showTashkeel && c >= '\u064B' && c <= '\u0652')
                    continue;
                kept.Append(useHinduNumbers && c >= '0' && c <= '9' ? (char)('\u0660' + c - '0') : c);
                arabic |= letters.ContainsKey(c);
            }
            return arabic ? Reorder(Shape(kept.ToString())) : kept.ToString();
        }

        // Harakat and direction marks sit between letters without breaking their join.
        static bool Transparent(char c)
        {
            return (c >= '\u064B' && c <= '\u0652') || c == '\u200E' || c == '\u200F';
        }

        static int Forms(char c)
        {
            return c == Tatweel ? 4 : letters.ContainsKey(c) ? table[letters[c] + 2] : 0;
        }

        // The nearest letter before (step -1) or after (step 1) position i, skipping transparent marks.
        static char Neighbour(string s, int i, int step)
        {
            for (i += step; i >= 0 && i < s.Length; i += step)
                if (!Transparent(s[i]))
                    return s[i];
            return ZeroWidthNonJoiner;
        }

        static bool IsAlef(char c)
        {
            return c == '\u0622' || c == '\u0623' || c == '\u0625' || c == '\u0627';
        }

        static string Shape(string s)
        {
            StringBuilder shaped = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                int forms = Forms(c);
                if (forms == 0 || c == Tatweel)
                {
                    shaped.Append(c);
                    continue;
                }
                bool joinsBefore = forms > 1 && Forms(Neighbour(s, i, -1)) == 4;
                char next = Neighbour(s, i, 1);
                if (c == Lam && IsAlef(next))
                {
                    // Lam-alef ligatures: isolated and final forms, in the alef order above.
                    int ligature = 0xFEF5 + 2 * (next == '\u0622' ? 0 : next == '\u0623' ? 1 : next == '\u0625' ? 2 : 3);
                    shaped.Append((char)(ligature + (joinsBefore ? 1 : 0)));
                    while (s[i] != next)
                        i++;
                    continue;
                }
                bool joinsAfter = forms == 4 && Forms(next) > 1;
                int form = joinsBefore ? (joinsAfter ? 3 : 1) : (joinsAfter ? 2 : 0);
                int isolated = table[letters[c] + 1];
                if (c == '\u0649' && form > 1)
                    shaped.Append((char)(0xFBE8 + form - 2));
                else if (c == '\u06BA' && form > 1)
                    shaped.Append(c);
                else
                    shaped.Append((char)(isolated + form));
            }
            return shaped.ToString();
        }

        static bool LeftToRight(char c)
        {
            return char.IsDigit(c) || (char.IsLetter(c) && c < '\u0590');
        }

        // Reverses the text, keeping each run of Latin letters and digits (with the marks inside it)
        // in its own order.
        static string Reorder(string s)
        {
            StringBuilder visual = new StringBuilder();
            int i = s.Length - 1;
            while (i >= 0)
            {
                if (!LeftToRight(s[i]))
                {
                    visual.Append(s[i--]);
                    continue;
                }
                int end = i;
                int start = i;
                while (i >= 0 && (LeftToRight(s[i]) || (!char.IsLetter(s[i]) && !char.IsWhiteSpace(s[i]) && i > 0 && LeftToRight(s[i - 1]))))
                {
                    if (LeftToRight(s[i]))
                        start = i;
                    i--;
                }
                i = start - 1;
                visual.Append(s, start, end - start + 1);
            }
            return visual.ToString();
        }
    }
}
