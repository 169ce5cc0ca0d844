#region

using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

#endregion

namespace CyneMex
{
    public class CppRichTextBox : RichTextBox
    {
        public bool bChangTextMy = false;

        /// <summary>
        /// This counts how many times highlighting has actually run.
        /// </summary>
        private int nKolikrat = 0;

        #region Events

// ReSharper disable once InconsistentNaming
        private int FOldPosition = 0;
// ReSharper disable once InconsistentNaming
        private int FOldSelectionLength = 0;

        protected void SavePositions()
        {
            FOldPosition = SelectionStart;
            FOldSelectionLength = SelectionLength;
        }

        protected void RestorePositions()
        {
            SelectionStart = FOldPosition;
            SelectionLength = FOldSelectionLength;
        }

// ReSharper disable once InconsistentNaming
        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;

                PerformHighlight();

                // Assigning Text always puts the caret at the end of the new text.
                SelectionStart = Text.Length;
            }
        }


        /// <summary>
        ///     Higlight XML tags
        /// </summary>
        /// <param name="match"></param>
        protected void HighlightTag(Match match)
        {
            Group grp = match.Groups["tag"];

            Select(grp.Index, grp.Length);
            SelectionColor = Color.Green;
        }


        /// <summary>
        ///     Highlights comments
        /// </summary>
        /// <param name="match"></param>
        protected void HighlightComent(Match match, int n)
        {
            Select(n, match.Length);
            SelectionColor = Color.Green;
        }


        /// <summary>
        ///     Highlights text ""
        /// </summary>
        /// <param name="match"></param>
        protected void HighlightString(Match match, int n)
        {
            Select(n, match.Length);
            SelectionColor = Color.Red;
        }


        /// <summary>
        ///     Higlights include <-> na oranzovo
        /// </summary>
        /// <param name="match"></param>
        /// <param name="n"></param>
        protected void HighlightInclude(Match match, int n)
        {
            Select(n, match.Length);
            SelectionColor = Color.FromArgb(255, 128, 0);
        }

        /// <summary>
        ///     Highlights text inside quote (")
        /// </summary>
        /// <param name="match"></param>
        protected void HighlightUvozovky(Match match)
        {
            Group grp = match.Groups["1"];

            Select(grp.Index, grp.Length);
            SelectionColor = Color.Red;
        }


        /// <summary>
        /// Empty, so attributes get no colour of their own.
        /// </summary>
        protected void HighlightAttribute(int startIndex, Match match)
        {
        }
        #endregion

        /// <summary>
        ///     Performs syntax highlighting
        /// </summary>
        protected void PerformHighlight()
        {
            // Highlighting runs only while bChangTextMy is set, and it is cleared at the end, so
            // each recolouring needs the flag set again before the text changes.
            if (bChangTextMy)
            {
                nKolikrat++;

                SuspendLayout();
                // Disabling the control takes its focus away, so only a control that had the
                // focus gets it back at the end.
                bool bHadFocus = Focused;
                // The control stays disabled while the selection jumps around during colouring.
                Enabled = false;

                // Every Select below moves the user's selection, so it is saved here and restored
                // after colouring.
                SavePositions();

                //Color
                SelectAll();
                // Everything is reset to black regular text first, so text that no longer matches
                // loses its old colour.
                SelectionColor = Color.Black;
                SelectionFont = new Font(Font, FontStyle.Regular);


                // The .* is greedy and does not cross a newline, so it spans from the first to the
                // last quote on a line. For example, in "a" + "b" the whole run is red.
                string uvozovky2 = @"[\""].*[\""]";
                // This matches from "//" to the end of the line and stops before the newline.
                string komentarJ2 = @"/\/[^\n]*";
                // With Multiline, ^ matches at the start of every line, so only a # in the first
                // column counts.
                string includeC2 = @"^#\w+";
                // The words are coloured only as whole words, not inside longer identifiers, and
                // every digit is coloured on its own.
                string strKeywords =
                    @"(\b(bool|case|if|return|break|BEGIN|END|static|for|while|int)\b|[0-9])";
                MatchCollection keywordMatches = Regex.Matches(Text, strKeywords, RegexOptions.Multiline | RegexOptions.Compiled);

                // Later passes overwrite earlier colours, so the order matters. Keywords go first,
                // then preprocessor lines, then strings, and comments last, so a comment wins over
                // anything inside it.
                foreach (Match match in keywordMatches)
                {
                    // A match at index 0 is coloured too, in this loop and in the three below.
                    if (match.Index >= 0)
                    {
                        Select(match.Index, match.Length);
                        SelectionColor = Color.Blue;
                    }
                }


                MatchCollection includeMatches = Regex.Matches(Text, includeC2, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

                foreach (Match match in includeMatches)
                {
                    if (match.Index >= 0)
                    {
                        HighlightInclude(match, match.Index);
                    }
                }

                MatchCollection stringMatches = Regex.Matches(Text, uvozovky2, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

                foreach (Match match in stringMatches)
                {
                    if (match.Index >= 0)
                    {
                        HighlightString(match, match.Index);
                    }
                }

                MatchCollection commentMatches = Regex.Matches(Text, komentarJ2, RegexOptions.IgnoreCase | RegexOptions.Multiline | RegexOptions.Compiled);

                foreach (Match match in commentMatches)
                {
                    if (match.Index >= 0)
                    {
                        HighlightComent(match, match.Index);
                    }
                }


                // A block comment runs from "/*" to the first "*/" after it, or to the end of the
                // text when none follows; a "*/" before any "/*" opens nothing.
                int nStart = 0, nEnd = 0;
                nStart = Text.IndexOf(@"/*", nStart);
                nEnd = (nStart == -1) ? -1 : Text.IndexOf(@"*/", nStart + 2);
                while (nStart != -1 || nEnd != -1)
                {
                    if (nStart != -1)
                    {
                        if (nEnd == -1) nEnd = Text.Length - 2;
                        Select(nStart, nEnd - nStart + 2);
                        SelectionColor = Color.Green;
                        nStart = Text.IndexOf("/*", nEnd + 2);
                        nEnd = (nStart == -1) ? -1 : Text.IndexOf("*/", nStart + 2);

                        if (nStart != -1 && nEnd == -1)
                        {
                            int nDelka = Text.Length;
                            Select(nStart, nDelka - nStart);
                            SelectionColor = Color.Green;
                            break;
                        }
                    }
                    else
                        break;
                }
                SelectionLength = 0;

                RestorePositions();

                Enabled = true;

                if (bHadFocus) Focus();
                ResumeLayout();

                bChangTextMy = false;
            }
        }

        /// <summary>
        ///     On text changed peform highlight
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);

            PerformHighlight();
        }
    }
}
