/*
 * Compares two strings in natural order for use as a sort comparison. Digit runs compare by
 * numeric value, listed punctuation compares by a fixed rank, and other characters compare
 * case-insensitively. A StringPointer acts as a cursor that converts implicitly to bool
 * (characters remain), char (current character) and string (the rest).
 */
using System;
using System.Text;

namespace Melvibex.PCLController
{
    public class NumericSorter
    {
        // http://www.terrainformatica.com/2008/02/natural-sort-order-case-insensitive/
        // a가 b보다 먼저 오면 -1, a가 b보다 나중에 오면 1, 같으면 0
        public static int Sort(string a, string b)
        {
            StringPointer pa = new StringPointer(a);
            StringPointer pb = new StringPointer(b);

            // An empty string sorts before any other, and two empty strings are equal.
            if (pa && pb) // both not empty
            {
                while (pa)
                {
                    if (!pb) // pb is empty
                    {
                        // pb ran out while pa still has characters, so the longer string sorts
                        // after.
                        return 1;
                    }

                    if (Char.IsDigit(pa)) // number-sort if both are numbers
                    {
                        if (!Char.IsDigit(pb))
                        {
                            // A digit sorts before a non-digit at the same position, so "a1" comes
                            // before "ab"; the mirror case below returns 1.
                            return -1;
                        }
                        // The implicit string conversion passes on the rest of each string, so
                        // these read the whole digit run. For "a2" against "a10" they give "2" and
                        // "10", and 2 < 10 returns -1.
                        string pnuma = GetNumberPart(pa);
                        string pnumb = GetNumberPart(pb);
                        long la = NumberStrToInt64(pnuma);
                        long lb = NumberStrToInt64(pnumb);

                        if (la < lb)
                        {
                            return -1;
                        }
                        if (la > lb)
                        {
                            return 1;
                        }

                        // Equal values with equal run lengths: skip both runs and keep comparing
                        // what follows.
                        if (pnuma.Length == pnumb.Length)
                        {
                            // ++ moves the shared cursor and the result converts to char, so each
                            // loop stops on the first non-digit, or on '\0' at the end.
                            while (Char.IsDigit(++pa)) { }
                            while (Char.IsDigit(++pb)) { };
                            continue;
                        }
                        // Equal values written with different lengths: the longer run, with more
                        // leading zeros, sorts first, so "01" comes before "1".
                        if (pnuma.Length > pnumb.Length)
                        {
                            return -1;
                        }
                        return 1;
                    }

                    // left if not digit
                    if (Char.IsDigit(pb))
                    {
                        return 1;
                    }
                    int cmpWeight = CompareChar(pa, pb);
                    if (cmpWeight > 0)
                        return 1;
                    if (cmpWeight < 0)
                        return -1;
                    ++pa; ++pb;
                }
                // left is empty but right is not empty
                if(pb)
                {
                    // pa ran out first with pb left over, so the shorter string sorts before.
                    return -1;
                }
            }
            else if (pa || pb)
            {
                return pa ? 1 : -1;
            }

            return 0;
        }

        /// <summary>
        /// Ranks punctuation by position, with weight equal to index plus one: apostrophe is 1,
        /// space is 2 and '-' is 30. Characters that are not listed get weight 0.
        /// </summary>
        static char[] weightTable =
        {
            '\'', ' ' ,'!' ,'"', '#', '$', '%', '&', '(', ')', '*', ',', '.', '/', ':', ';', '?', '@', '[', '\\', ']', '^', '_', '{', '}', '+', '<', '=', '>', '-'
        };

        static string GetNumberPart(string text)
        {
            // 앞부분의 숫자를 StringBuilder에 모아두고 리턴한다.
            StringBuilder sb = new StringBuilder();

            foreach(var ch in text)
            {
                if (!Char.IsDigit(ch))
                    break;

                sb.Append(ch);
            }
            return sb.ToString();
        }

        static long NumberStrToInt64(String str)
        {
            long ret = 0;
            foreach (var ch in str)
            {
                ret *= 10;
                ret += ch - '0';
            }
            return ret;
        }

        static int WeightOfChar(char ch)
        {
            for(int i = 0; i < weightTable.Length; ++i)
            {
                if (weightTable[i] == ch)
                    return i + 1;
            }
            return 0;
        }

        static int WeightCompareChar(char a, char b)
        {
            int aw = WeightOfChar(a);
            int bw = WeightOfChar(b);
            // Weights decide only when both characters are listed; otherwise 0 makes CompareChar
            // fall back to text comparison. Space against '-' gives 2 - 30 = -28.
            if (aw == 0 || bw == 0)
                return 0;
            return aw - bw;
        }

        static int CompareChar(char a, char b)
        {
            var ret = WeightCompareChar(a, b);
            if (ret != 0)
                return ret;
            return String.Compare(a.ToString(), b.ToString(), StringComparison.InvariantCultureIgnoreCase);
        }

        /// <summary>
        /// Mutable cursor over a string; ++ changes the instance itself and returns it, so pre- and
        /// post-increment both move the same shared position.
        /// </summary>
        public class StringPointer
        {
            string str;
            int index = 0;

            public StringPointer(string str)
            {
                this.str = str;
            }

            public int Length
            {
                get
                {
                    return str.Length - index;
                }
            }

            public static StringPointer operator ++(StringPointer item)
            {
                item.index++;
                return item;
            }

            public static implicit operator bool(StringPointer p)
            {
                return p.index < p.str.Length;
            }

            public static implicit operator char(StringPointer p)
            {
                if (p.index < p.str.Length)
                    return p.str[p.index];
                // Returning '\0' past the end makes Char.IsDigit false, which ends the
                // digit-skipping loops.
                return '\0';
            }

            public static implicit operator string(StringPointer p)
            {
                if (p.index > 0)
                    return p.str.Substring(p.index);
                return p.str;
            }

            public char this[int i]
            {
                get
                {
                    return this.str[index + i];
                }
            }
        }
    }
}
