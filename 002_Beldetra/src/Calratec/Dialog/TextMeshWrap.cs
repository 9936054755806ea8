/*
 * Wraps text for a TextMesh by measuring how wide it actually renders. Words are added to the mesh
 * one at a time until the right edge of its renderer bounds, projected through the camera, passes
 * a share of the screen width, and each finished line ends with a newline. SentanceSplit builds on
 * this by splitting text into sentences, merging neighbours while the wrapped result stays within
 * the target line count, and padding every page with leading empty lines to exactly that count.
 * The mesh's own text serves as scratch space and is left empty.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using UnityEngine;

namespace Calratec.Dialog
{
    public class TextMeshWrap : ITextWrap
    {
        /// <summary>
        /// Titles excluded from sentence breaks through a negative lookbehind in SplitBySentance.
        /// </summary>
        private const string EXCEPTIONS = "Mr.|Dr.|Mrs.|Ms.|Miss.|Mx.";

        private Camera _camera;
        private TextMesh _textMesh;
        private float _percentageWidth;
        private float _meshLimit;
        private int _targetNumberOfLines;

        public TextMeshWrap(Camera camera, TextMesh mesh, float percentageWidth, int targetNumberOfLines)
        {
            _camera = camera;
            _textMesh = mesh;
            _percentageWidth = percentageWidth;
            _targetNumberOfLines = targetNumberOfLines;

            UpdateWidth();
        }

        public void UpdateWidth()
        {
            // Pixel limit for the right edge: a 1920-pixel-wide screen with a share of 0.8 gives
            // 1536.
            _meshLimit = Screen.width * _percentageWidth;
        }

        public string WrapText(string text)
        {
            // Recomputed on every call so a changed screen width is picked up.
            UpdateWidth();
            // The mesh must start empty for the width measurement; it is emptied again afterwards
            // so the scratch text is not left showing.
            _textMesh.text = string.Empty;
            string res = text;
            if (!string.IsNullOrEmpty(text))
            {
                res = Split(text);
            }
            _textMesh.text = string.Empty;

            return res;
        }

        public string[] WrapTextBlocks(string text)
        {
            return SentanceSplit(text);
        }

        public string[] SentanceSplit(string text)
        {
            string[] sentanceArray = SplitBySentance(text);
            List<string> stopPosList = new List<string>();
            string[] splitLines = { System.Environment.NewLine };
            List<string> cachedSentanceArray = new List<string>();

            if (sentanceArray.Length > 1)
            {
                int i = 0;
                string cachedString = sentanceArray[0];
                // Greedy merge: each next sentence is appended to the running block if the pair
                // still wraps within the target line count. Otherwise the block is emitted and
                // that sentence starts a new one.
                while (i + 1 < sentanceArray.Length)
                {
                    string possibleSentance = cachedString + " " + sentanceArray[i + 1];
                    string[] processed = WrapText(possibleSentance).Split(splitLines, System.StringSplitOptions.RemoveEmptyEntries);
                    if (processed.Length > _targetNumberOfLines)
                    {
                        cachedSentanceArray.Add(cachedString);
                        cachedString = sentanceArray[i + 1];
                    }
                    else
                    {
                        cachedString = possibleSentance;
                    }
                    i++;
                }

                cachedSentanceArray.Add(cachedString);

                sentanceArray = cachedSentanceArray.ToArray();
            }
            

            foreach (var block in sentanceArray)
            {

                string[] processed = WrapText(block).Split(splitLines, System.StringSplitOptions.RemoveEmptyEntries);

                // Short blocks are padded at the front: with a target of 3, a one-line block
                // becomes two empty strings followed by that line.
                if (processed.Length < _targetNumberOfLines)
                {
                    for (int i = 0; i < _targetNumberOfLines - processed.Length; i++)
                    {
                        stopPosList.Add(string.Empty);
                    }
                    stopPosList.AddRange(processed);
                }
                else
                {
                    // Lines are spread evenly over pages. With a target of 3, 4 lines give 2 pages
                    // of 2 lines, each padded with one empty string, and 7 lines give 3 pages of
                    // 3, 3 and 1.
                    int pages = Mathf.CeilToInt(((float)processed.Length) / (float)_targetNumberOfLines);
                    int linesPerPage = Mathf.CeilToInt((float)processed.Length / (float)pages);

                    List<string[]> perPageSplits = new List<string[]>();
                    for (int i = 0; i < pages; i++)
                    {
                        List<string> linesPerPageStr = new List<string>();
                        for (int j = 0; j < linesPerPage; j++)
                        {
                            if ((i * linesPerPage) + j < processed.Length)
                            {
                                linesPerPageStr.Add(processed[(i * linesPerPage) + j]);
                            }
                        }
                        perPageSplits.Add(linesPerPageStr.ToArray());
                    }

                    foreach (var a in perPageSplits)
                    {
                        for (int i = 0; i < _targetNumberOfLines - (a.Length); i++)
                        {
                            stopPosList.Add(string.Empty);
                        }
                        stopPosList.AddRange(a);
                    }

                }
            }
            return stopPosList.ToArray();
        }

        private string Split(string paragraph)
        {
            string result = string.Empty;

            string[] splitSpace = { " ", System.Environment.NewLine };
            string[] splitWords = paragraph.Split(splitSpace, System.StringSplitOptions.RemoveEmptyEntries);
            var count = 0;

            while (count < splitWords.Length)
            {
                // The width is checked before each word is added, so the word that crosses the
                // limit stays on the line and a line can overrun by one word. Every line begins
                // with a space.
                while ((_camera.WorldToScreenPoint(_textMesh.GetComponent<Renderer>().bounds.max).x < _meshLimit) && count < splitWords.Length)
                {
                    _textMesh.text += " ";
                    _textMesh.text += splitWords[count];
                    count++;
                }

                // When not even one word could be added, as when the empty mesh already reaches
                // past the limit, the loop ends here instead of repeating forever, and the
                // remaining words are dropped.
                if (string.IsNullOrEmpty(_textMesh.text))
                {
                    //edgecase
                    break;
                }
                result += _textMesh.text + System.Environment.NewLine;
                _textMesh.text = string.Empty;
            }

            return result;
        }

        private string[] SplitBySentance(string value)
        {
            // Splits on whitespace after ".", "!" or "?", except after the listed titles: "Hi
            // there. Mr. Smith left!" becomes "Hi there." and "Mr. Smith left!".
            return Regex.Split(value, @"(?<!" + EXCEPTIONS + @")(?<=[\.!\?])\s+");

        }

    }
}
