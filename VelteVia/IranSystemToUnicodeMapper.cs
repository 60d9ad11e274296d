/*
 * Converts between a Unicode string and a single-byte encoding in which many letters have a
 * separate code for each position in a word. GetIranSystemByteArray first flags which chars start
 * or end a word, using the NextIsInitial and PreviousIsFinal sets. It then takes each byte from
 * the Isolated, Initial, Final or Middle table and stores the bytes in reverse order.
 * GetUnicodeString reads bytes through IranSystemToUnicode and prepends each char, which undoes
 * that reversal, so letters survive a round trip but their chosen shapes do not.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelteVia
{
    public class IranSystemToUnicodeMapper
    {
        public static byte[] GetIranSystemByteArray(string UnicodeString)
        {
            // A null string throws here; an empty one gives an empty array, as every loop below is
            // skipped.
            int len = UnicodeString.Length;
            bool[] IsStartOfWord = new bool[len];
            bool[] IsEndOfWord = new bool[len];
            byte[] bytearr = new byte[len];
            for (int i = 0; i < len; i++)
            {
                IsStartOfWord[i] = false;
                IsEndOfWord[i] = false;
            }
            for (int i = 0; i < len; i++)
            {
                // The first char always starts a word and the last ends one; a single char does
                // both.
                if (i == 0) IsStartOfWord[i] = true;
                if (i == len - 1) IsEndOfWord[i] = true;
                // A char in NextIsInitial does not join to what follows, so the next char begins a
                // new shape; e.g. in "دب" the 'ب' is flagged as a start, and being last it also
                // ends, so it takes Isolated 0x92.
                if (i < len - 1)
                    if (NextIsInitial.Contains(UnicodeString[i]))
                        IsStartOfWord[i + 1] = true;
                // A char in PreviousIsFinal closes the char before it; space is in both sets, so
                // it cuts words on both sides.
                if (i > 0)
                    if (PreviousIsFinal.Contains(UnicodeString[i]))
                        IsEndOfWord[i - 1] = true;
            }
            // Char i goes to index len-1-i, so the array holds the text reversed. E.g. "با": 'ب'
            // only starts, giving Initial 0x93, and 'ا' only ends, giving Final 0x91, so the
            // result is {0x91, 0x93}.
            for (int i = 0; i < len; i++)
            {
                // A char missing from the chosen table makes the lookup throw
                // KeyNotFoundException, which the catch below turns into the fallback.
                try
                {
                    // Start and end together means isolated; this test must come first, as either
                    // branch below would also match.
                    if (IsStartOfWord[i] && IsEndOfWord[i])
                        bytearr[len - 1 - i] = Isolated[UnicodeString[i]];
                    else if (IsStartOfWord[i])
                        bytearr[len - 1 - i] = Initial[UnicodeString[i]];
                    else if (IsEndOfWord[i])
                        bytearr[len - 1 - i] = Final[UnicodeString[i]];
                    else
                        bytearr[len - 1 - i] = Middle[UnicodeString[i]];
                }
                catch
                {
                    // Unmapped chars below 130 are written as they are, at the reversed index too;
                    // chars of 130 or above stay zero.
                    if (UnicodeString[i] < 130)
                        bytearr[len - 1 - i] = (byte)UnicodeString[i];
                }
            }
            return bytearr;
        }
        public static string GetUnicodeString(byte[] IranSystemBA)
        {
            string UnicodeString = "";
            // A byte that is not in the table is the char of the same code, as
            // GetIranSystemByteArray writes an unmapped char.
            try
            {
                // A null array throws inside the try, so the method returns an empty string
                // instead of failing.
                for (int i = 0; i < IranSystemBA.Length; i++)
                {
                    char c;
                    if (!IranSystemToUnicode.TryGetValue(IranSystemBA[i], out c)) c = (char)IranSystemBA[i];
                    // Prepending reverses the byte order back; e.g. {0x91, 0x93} gives "ا", then
                    // "با".
                    UnicodeString = c + UnicodeString;
                }
            }
            catch { }
            return UnicodeString;
        }
        /// <summary>
        /// Chars after which the next char takes its Initial or Isolated shape: some non-joining
        /// letters, digits, space and some punctuation.
        /// </summary>
        private static string NextIsInitial = "ادذرزژو. 0123456789 آء-؟";
        /// <summary>
        /// Chars before which the previous char takes its Final or Isolated shape.
        /// </summary>
        private static string PreviousIsFinal = "0123456789. ,؟";
        /// <summary>
        /// Codes for a char that starts a word but does not end it. Many entries, such as digits,
        /// space and 'د', have one code in all four tables; they differ for letters such as 'ب',
        /// 'ا' or 'ع' whose shape changes.
        /// </summary>
        private static Dictionary<char, byte>
        Initial = new Dictionary<char, byte>() {
            {'0', 0x80 }, {'1', 0x81 }, {'2', 0x82 }, {'3', 0x83 }, {'4', 0x84 }, {'5', 0x85 }, {'6', 0x86 }, {'7', 0x87 }, {'8', 0x88 }, {'9', 0x89 }, 
            {'،', 0x8A }, {'-', 0x8B }, {'؟', 0x8C }, {'آ', 0x8D }, {'ﺋ', 0x8E },{'ء', 0x8F }, {'ا', 0x90 }, {'ب', 0x93 }, {'پ', 0x95 }, {'ت', 0x97 },
            {'ث', 0x99 }, {'ج', 0x9B }, {'چ', 0x9D }, {'ح', 0x9F }, {'خ', 0xA1 }, {'د', 0xA2 }, {'ذ', 0xA3 }, {'ر', 0xA4 }, {'ز', 0xA5 }, {'ژ', 0xA6 },
            {'س', 0xA8 }, {'ش', 0xAA }, {'ص', 0xAC }, {'ض', 0xAE }, {'ط', 0xAF }, {'ظ', 0xE0 }, {'ع', 0xE4 }, {'غ', 0xE8 }, {'ف', 0xEA }, {'ق', 0xEC },
            {'ک', 0xEE }, {'گ', 0xF0 }, {'ل', 0xF3 }, {'م', 0xF5 }, {'ن', 0xF7 }, {'و', 0xF8 }, {'ه', 0xFB }, {'ی', 0xFE }, {' ', 0x20 }, };
        /// <summary>
        /// Codes for a char with neighbours on both sides, used when neither start nor end is
        /// flagged.
        /// </summary>
        private static Dictionary<char, byte>
        Middle = new Dictionary<char, byte>() {
            {'0', 0x80 }, {'1', 0x81 }, {'2', 0x82 }, {'3', 0x83 }, {'4', 0x84 }, {'5', 0x85 }, {'6', 0x86 }, {'7', 0x87 }, {'8', 0x88 }, {'9', 0x89 }, 
            {'،', 0x8A }, {'-', 0x8B }, {'؟', 0x8C }, {'آ', 0x8D }, {'ﺋ', 0x8E },{'ء', 0x8F }, {'ا', 0x91 }, {'ب', 0x93 }, {'پ', 0x95 }, {'ت', 0x97 },
            {'ث', 0x99 }, {'ج', 0x9B }, {'چ', 0x9D }, {'ح', 0x9F }, {'خ', 0xA1 }, {'د', 0xA2 }, {'ذ', 0xA3 }, {'ر', 0xA4 }, {'ز', 0xA5 }, {'ژ', 0xA6 },
            {'س', 0xA8 }, {'ش', 0xAA }, {'ص', 0xAC }, {'ض', 0xAE }, {'ط', 0xAF }, {'ظ', 0xE0 }, {'ع', 0xE3 }, {'غ', 0xE7 }, {'ف', 0xEA }, {'ق', 0xEC },
            {'ک', 0xEE }, {'گ', 0xF0 }, {'ل', 0xF3 }, {'م', 0xF5 }, {'ن', 0xF7 }, {'و', 0xF8 }, {'ه', 0xFA }, {'ی', 0xFE }, {' ', 0x20 }, };
        /// <summary>
        /// Codes for a char that both starts and ends a word, such as a lone letter or a last char
        /// following a non-joining one.
        /// </summary>
        private static Dictionary<char, byte>
        Isolated = new Dictionary<char, byte>() {
            {'0', 0x80 }, {'1', 0x81 }, {'2', 0x82 }, {'3', 0x83 }, {'4', 0x84 }, {'5', 0x85 }, {'6', 0x86 }, {'7', 0x87 }, {'8', 0x88 }, {'9', 0x89 }, 
            {'،', 0x8A }, {'-', 0x8B }, {'؟', 0x8C }, {'آ', 0x8D }, {'ﺋ', 0x8E },{'ء', 0x8F }, {'ا', 0x90 }, {'ب', 0x92 }, {'پ', 0x94 }, {'ت', 0x96 },
            {'ث', 0x98 }, {'ج', 0x9A }, {'چ', 0x9C }, {'ح', 0x9E }, {'خ', 0xA0 }, {'د', 0xA2 }, {'ذ', 0xA3 }, {'ر', 0xA4 }, {'ز', 0xA5 }, {'ژ', 0xA6 },
            {'س', 0xA7 }, {'ش', 0xA9 }, {'ص', 0xAB }, {'ض', 0xAD }, {'ط', 0xAF }, {'ظ', 0xE0 }, {'ع', 0xE1 }, {'غ', 0xE5 }, {'ف', 0xE9 }, {'ق', 0xEB }, 
            {'ک', 0xED }, {'گ', 0xEF }, {'ل', 0xF1 }, {'م', 0xF4 }, {'ن', 0xF6 }, {'و', 0xF8 }, {'ه', 0xF9 }, {'ی', 0xFD }, {' ', 0x20 }, };
        /// <summary>
        /// Codes for a char that ends a word but does not start it.
        /// </summary>
        private static Dictionary<char, byte>
        Final = new Dictionary<char, byte>() {
            {'0', 0x80 }, {'1', 0x81 }, {'2', 0x82 }, {'3', 0x83 }, {'4', 0x84 }, {'5', 0x85 }, {'6', 0x86 }, {'7', 0x87 }, {'8', 0x88 }, {'9', 0x89 }, 
            {'،', 0x8A }, {'-', 0x8B }, {'؟', 0x8C }, {'آ', 0x8D }, {'ﺋ', 0x8E },{'ء', 0x8F }, {'ا', 0x91 }, {'ب', 0x92 }, {'پ', 0x94 }, {'ت', 0x96 },
            {'ث', 0x98 }, {'ج', 0x9A }, {'چ', 0x9C }, {'ح', 0x9E }, {'خ', 0xA0 }, {'د', 0xA2 }, {'ذ', 0xA3 }, {'ر', 0xA4 }, {'ز', 0xA5 }, {'ژ', 0xA6 }, 
            {'س', 0xA7 }, {'ش', 0xA9 }, {'ص', 0xAB }, {'ض', 0xAD }, {'ط', 0xAF }, {'ظ', 0xE0 }, {'ع', 0xE2 }, {'غ', 0xE6 }, {'ف', 0xE9 }, {'ق', 0xEB }, 
            {'ک', 0xED }, {'گ', 0xEF }, {'ل', 0xF1 }, {'م', 0xF4 }, {'ن', 0xF6 }, {'و', 0xF8 }, {'ه', 0xF9 }, {'ی', 0xFC }, {' ', 0x20 }, };
        /// <summary>
        /// Reverse table for GetUnicodeString; several shape codes give one letter, e.g. 0xE1 to
        /// 0xE4 all give 'ع', and both 0xFF and 32 give a space.
        /// </summary>
        private static Dictionary<byte, char>
        IranSystemToUnicode = new Dictionary<byte, char>() {
            {0x80, '0'} , {0x81, '1'} , {0x82, '2'} , {0x83, '3'} , {0x84, '4'} , {0x85, '5'} , {0x86, '6'} , {0x87, '7'} , {0x88, '8'} , {0x89, '9'} ,
             {0x8A, '،'} , {0x8B, '-'} , {0x8C, '؟'} , {0x8D, 'آ'} , {0x8E, 'ﺋ'} , {0x8F, 'ء'} , {0x90, 'ا'} , {0x91, 'ا'} , {0x92, 'ب'} , {0x93, 'ب'} , 
             {0x94, 'پ'} , {0x95, 'پ'} , {0x96, 'ت'} , {0x97, 'ت'} , {0x98, 'ث'} , {0x99, 'ث'} , {0x9A, 'ج'} , {0x9B, 'ج'} , {0x9C, 'چ'} , {0x9D, 'چ'} , 
             {0x9E, 'ح'} , {0x9F, 'ح'} , {0xA0, 'خ'} , {0xA1, 'خ'} , {0xA2, 'د'} , {0xA3, 'ذ'} , {0xA4, 'ر'} , {0xA5, 'ز'} , {0xA6, 'ژ'} , {0xA7, 'س'} , 
             {0xA8, 'س'} , {0xA9, 'ش'} , {0xAA, 'ش'} , {0xAB, 'ص'} , {0xAC, 'ص'} , {0xAD, 'ض'} , {0xAE, 'ض'} , {0xAF, 'ط'} , {0xE0, 'ظ'} , {0xE1, 'ع'} , 
             {0xE2, 'ع'} , {0xE3, 'ع'} , {0xE4, 'ع'} , {0xE5, 'غ'} , {0xE6, 'غ'} , {0xE7, 'غ'} , {0xE8, 'غ'} , {0xE9, 'ف'} , {0xEA, 'ف'} , {0xEB, 'ق'} , 
             {0xEC, 'ق'} , {0xED, 'ک'} , {0xEE, 'ک'} , {0xEF, 'گ'} , {0xF0, 'گ'} , {0xF1, 'ل'} , {0xF2, 'ﻻ'} , {0xF3, 'ل'} , {0xF4, 'م'} , {0xF5, 'م'} , 
             {0xF6, 'ن'} , {0xF7, 'ن'} , {0xF8, 'و'} , {0xF9, 'ه'} , {0xFA, 'ه'} , {0xFB, 'ه'} , {0xFC, 'ی'} , {0xFD, 'ی'} , {0xFE, 'ی'} , {0xFF, ' '} , 
             {32 , ' '} , 
        };
    }
}
