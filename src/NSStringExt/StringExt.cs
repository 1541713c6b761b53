/*
 * Wraps one replaceable string and cuts it around the first or last occurrence of a character;
 * SetString lets one instance be reused for successive cuts, as the module parser does. When the
 * character is absent, every Get...After and Get...Before method returns the whole string, and the
 * GetPos methods return its length.
 */
using System;
using System.Collections.Generic;

namespace NSStringExt
{
    public class StringExt
    {
        private string str;

        public StringExt() { str = ""; }
        public StringExt(string input) { str = input; }

        public void SetString(string input) { str = input; }
        public string GetString() { return str; }
        
        /// <summary>
        /// Scans the whole string, keeping the last match: "a\b\c" with '\\' gives 3.
        /// </summary>
        public int GetPosLast(char search_chr)
        {
            char[] chars = str.ToCharArray();
            int pos = str.Length;
            int counter = 0;

            foreach (char chr in chars)
            {
                if (chr.Equals(search_chr))
                {
                    pos = counter;
                }

                counter++;
            }

            return pos;
        }

        public int GetPosFirst(char search_chr)
        {
            char[] chars = str.ToCharArray();
            int pos = str.Length;
            int counter = 0;

            foreach (char chr in chars)
            {
                if (chr.Equals(search_chr))
                {
                    pos = counter;
                    break;
                }

                counter++;
            }

            return pos;
        }

        /// <summary>
        /// pos ends one past the last match, so the separator is dropped: "a\b\c" gives "c".
        /// </summary>
        public string GetAfterLast(char search_chr)
        {
            int counter = 0;
            int pos = 0;

            char[] chars = str.ToCharArray();

            foreach (char chr in chars)
            {
                if (chr.Equals(search_chr))
                {
                    pos = counter;
                    pos++;
                }

                counter++;
            }

            return str.Remove(0, pos);
        }

        /// <summary>
        /// Stops at the first match: "k = v w" with '=' gives " v w".
        /// </summary>
        public string GetAfterFirst(char search_chr)
        {
            int counter = 0;
            int pos = 0;

            char[] chars = str.ToCharArray();

            foreach (char chr in chars)
            {
                if (chr.Equals(search_chr))
                {
                    pos = counter;
                    pos++;
                    break;
                }

                counter++;
            }

            return str.Remove(0, pos);
        }

        /// <summary>
        /// Removes from the last match on, separator included: "a\b\c" gives "a\b".
        /// </summary>
        public string GetBeforeLast(char search_chr)
        {
            int counter = 0;
            int pos = str.Length;

            char[] chars = str.ToCharArray();

            foreach (char chr in chars)
            {
                if (chr.Equals(search_chr))
                {
                    pos = counter;
                }

                counter++;
            }

            return str.Remove(pos, str.Length - pos);
        }

        /// <summary>
        /// Same cut at the first match: "a\b\c" gives "a".
        /// </summary>
        public string GetBeforeFirst(char search_chr)
        {
            int counter = 0;
            int pos = str.Length;

            char[] chars = str.ToCharArray();

            foreach (char chr in chars)
            {
                if (chr.Equals(search_chr))
                {
                    pos = counter;
                    break;
                }

                counter++;
            }

            return str.Remove(pos, str.Length - pos);
        }
    }
}
