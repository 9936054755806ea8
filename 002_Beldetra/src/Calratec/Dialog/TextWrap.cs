/*
 * Breaks text into blocks that each fit the height of a UI Text, measuring by assigning candidate
 * strings to the Text. WrapTextBlocks handles each newline-separated line on its own and keeps a
 * fitting line whole. An overflowing line goes to SentanceSplit, which groups sentences greedily
 * into blocks, and SplitBlockInHalf then cuts by words any block that still overflows. WrapText
 * returns its input unchanged, and the Text is left holding the last measured string.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;

namespace Calratec.Dialog
{
    public class TextWrap : ITextWrap
    {
        private const string EXCEPTIONS = "Mr.|Dr.|Mrs.|Ms.|Miss.|Mx.";

        private Text _text;
        private int _targetNumberOfLines;

        public TextWrap(Text mesh, int targetNumberOfLines)
        {
            _text = mesh;
            _targetNumberOfLines = targetNumberOfLines;
        }

        private bool TextOverflow(string s)
        {
            // Assigning the text is the measurement step, so it changes what the Text shows. An
            // exception while measuring is logged and treated as a fit.
            _text.text = s;
            try
            {
                float textHeight = _text.preferredHeight;
                var sizeDelta = _text.rectTransform.sizeDelta;
                return textHeight > sizeDelta.y;
            }
            catch (System.Exception e)
            {
                Debug.LogException(e);
            }

            return false;
        }

        public string WrapText(string text)
        {
            return text;
        }

        public string[] WrapTextBlocks(string text)
        {
            if (text.Contains("\n"))
            {
                // Each line is wrapped separately and the results are concatenated in order, so
                // "a\nb" yields the blocks of "a" followed by those of "b".
                string[] toWrap = text.Split('\n');
                List<string> resultList = new List<string>();
                foreach (var i in toWrap)
                {
                    resultList.AddRange(WrapTextBlocks(i));
                }
                return resultList.ToArray();
            }
            if (TextOverflow(text))
            {
                return SentanceSplit(text);
            }

            return new[] { text };

        }

        public string[] SentanceSplit(string text)
        {
            List<string> res = new List<string>();
            string[] sentanceArray = SplitBySentance(text);

            List<string> stopPosList = new List<string>();
            if (sentanceArray.Length > 1)
            {
                // Starting at -1 makes the loop begin with the first sentence; every sentence is
                // kept with a trailing space.
                int i = -1;
                string cachedString = string.Empty;
                while (i + 1 < sentanceArray.Length)
                {
                    string possibleSentance = cachedString + sentanceArray[i + 1] + " ";
                    // The length check keeps at least one sentence per block: a first sentence
                    // that overflows on its own is kept rather than an empty block being emitted.
                    // For sentences A and B where A plus B overflows, the result is "A " and "B ".
                    if (TextOverflow(possibleSentance) && cachedString.Length > 0)
                    {
                        stopPosList.Add(cachedString);
                        cachedString = (sentanceArray[i + 1] + " ");
                    }
                    else
                    {
                        cachedString = possibleSentance;
                    }
                    i++;
                }
                stopPosList.Add(cachedString);
                sentanceArray = stopPosList.ToArray();
            }
            else
            {
                // A single sentence is passed on whole.
                stopPosList.AddRange(sentanceArray);
            }

            foreach (var block in stopPosList)
            {
                // Every block goes through SplitBlockInHalf, which returns a fitting block
                // unchanged.
                res.AddRange(SplitBlockInHalf(block));
            }
            return res.ToArray();
        }

        /// <summary>
        /// Cuts once, at the first word past half of the character count, or at the latest before the
        /// last word. A single word is kept whole. Setting int.MaxValue
        /// stops further cuts at this level, and both halves are then checked again recursively.
        /// </summary>
        private string[] SplitBlockInHalf(string block)
        {
            List<string> res = new List<string>();
            if (TextOverflow(block))
            {
                string[] split = block.Split(new[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
                int halfOfLength = block.Length / 2;
                int currentSize = 0;
                int halfCounter = 0;

                string currentResult = string.Empty;

                foreach (var word in split)
                {
                    currentResult += word + " ";
                    currentSize += word.Length;
                    halfCounter++;
                    // Example: "one two three four" has 18 characters, so half is 9. The word
                    // letters add up to 3, 6 and then 11, so after "three" (11 > 9, third of four
                    // words) "one two three " is cut off and checked again. That leaves "four "
                    // for the final recursive check.
                    if (halfOfLength != int.MaxValue && halfCounter < split.Length && (currentSize > halfOfLength || halfCounter == split.Length - 1))
                    {
                        res.AddRange(SplitBlockInHalf(currentResult));
                        currentResult = string.Empty;
                        halfOfLength = int.MaxValue;
                    }


                }
                res.AddRange(halfOfLength == int.MaxValue ? SplitBlockInHalf(currentResult) : new[] { currentResult });
            }
            else
            {
                res.Add(block);
            }

            return res.ToArray();
        }

        private string[] SplitBySentance(string value)
        {
            // Same sentence split as in TextMeshWrap: whitespace after ".", "!" or "?" ends a
            // sentence unless it follows one of the titles.
            return Regex.Split(value, @"(?<!" + EXCEPTIONS + @")(?<=[\.!\?])\s+");
        }

    }
}
