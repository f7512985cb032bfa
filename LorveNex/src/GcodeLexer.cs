// **************************************************************************
// Gcode lexer uses what's known as the Container Lexer.
// Documentation: https://scintillanet.codeplex.com/wikipage?title=ContainerLexer&referringTitle=Documentation
//

using ScintillaNET;
using System.Drawing;
using System;

namespace LorveNex
{
    /// <summary>
    /// Container lexer: each StyleNeeded call builds a new instance that styles one line. It starts
    /// at range.Start and spans the length of the range's first line.
    /// </summary>
    internal sealed class GcodeLexer
    {
        // Constants **************************************************************

        #region Constants

        /// <summary>
        /// Returned by Read when the index is past the end of the text.
        /// </summary>
        private const Int32 EOL = -1;

        /// <summary>
        /// A default style.
        /// </summary>
        private const Int32 DEFAULT_STYLE = 32;

        /// <summary>
        /// StartStyling is called with mask 31, so only the low five bits of a style are written;
        /// styles set here must stay below 32.
        /// </summary>
        private const Int32 GMCODE_STYLE = 11;
        private const Int32 ADVANTECHCODE_STYLE = 12;
        private const Int32 LINENUMBER_STYLE = 13;
        private const Int32 COMMENT_STYLE = 14;

        #endregion


        // Static Methods *********************************************************

        #region Static Methods

        /// <summary>
        /// Initializes the Scintilla control for Gcode lexing.
        /// </summary>
        /// <param name="scintilla">The <see cref="Scintilla" /> instance.</param>
        public static void Init(Scintilla scintilla)
        {
            scintilla.Indentation.SmartIndentType = SmartIndent.None;
            scintilla.ConfigurationManager.Language = string.Empty;

            // Start styling the document
            scintilla.Lexing.LexerName = "container";
            scintilla.Lexing.Lexer = ScintillaNET.Lexer.Container;

            scintilla.Styles[GMCODE_STYLE].ForeColor = Color.Orange;

            scintilla.Styles[ADVANTECHCODE_STYLE].ForeColor = Color.Blue;

            scintilla.Styles[LINENUMBER_STYLE].ForeColor = Color.OrangeRed;

            scintilla.Styles[COMMENT_STYLE].ForeColor = Color.Green;

        }
        #endregion

        // Methods ****************************************************************

        #region Methods

        /// <summary>
        /// Returns the character at the current index or EOL if index is outside the bounds of source text.
        /// </summary>
        /// <returns>The character at the current position or EOL.</returns>
        private Int32 Read()
        {
            // Returns Int32 so EOL (-1) cannot clash with a real character.
            if (_index < _text.Length)
                return _text[_index];
            else
                return EOL;
        }

        /// <summary>
        /// Each SetStyling call continues where the last one ended, so callers must advance _index
        /// by the same length or later runs land on the wrong characters. Empty runs are skipped.
        /// </summary>
        private void SetStyle(int style, int length)
        {
            if (length > 0)
                ((INativeScintilla)_scintilla).SetStyling(length, style);
        }

        private void StyleCh(int style)
        {

            SetStyle(style, 1);
            _index++;
        }

        private void StyleUntilMatch(int style, char[] chars)
        {
            int start = _index;

            while (_index < _text.Length)
                if (Array.IndexOf(chars, _text[_index]) >= 0)
                    break;
                else
                    _index++;

            if (start != _index)
                SetStyle(style, _index - start);
        }

        /// <summary>
        /// Styles the text as default until the end of the line defined by the index.
        /// </summary>
        private void StyleWhitespace()
        {
            int start = _index;

            while (_index < _text.Length)
                if (Char.IsWhiteSpace(_text[_index]))
                    _index++;
                else
                    break;

            SetStyle(DEFAULT_STYLE, _index - start);
        }

        /// <summary>
        /// Style in the Scintilla control as Gcode.
        /// <seealso cref="ScintillaNET.Lexing.StyleNeeded"/>
        /// </summary>
        /// <param name="scintilla">The <see cref="Scintilla" /> instance.</param>
        /// <param name="range">The <see cref="Range" /> to style.</param>
        public static void StyleNeeded(Scintilla scintilla, Range range)
        {
            GcodeLexer lexer = new GcodeLexer(scintilla, range.Start, range.StartingLine.Length);
            lexer.Style();
        }

        private GcodeLexer(Scintilla scintilla, int startPos, int length)
        {
            _scintilla = scintilla;
            _startPos = startPos;
            _text = scintilla.GetRange(startPos, startPos + length).Text;
            
        }

        public void Style()
        {

            ((INativeScintilla)_scintilla).StartStyling(_startPos, 31);
            // Leading whitespace is styled first so the switch sees the first non-blank character.
            StyleWhitespace();

            Int32 ch = Read();

            switch (ch)
            {
                #region Gcode

                // Try to find the beginning boundary...
                case 'G':
                case 'g':
                case 'M':
                case 'm':
                    {
                        // For "G[01] X5 ;cut", "G[01]" gets the code style, " X5 " the default
                        // style and ";cut" the comment style.
                        StyleUntilMatch(GMCODE_STYLE, new char[] { ']' });
                        StyleCh(GMCODE_STYLE);
                        StyleUntilMatch(DEFAULT_STYLE, new [] { ';' });
                        SetStyle(COMMENT_STYLE, _text.Length - _index);
                        break;
                    }
                case ';':
                    {
                        // A line starting with ';' is a comment to its end.
                        SetStyle(COMMENT_STYLE, _text.Length - _index);
                        break;
                    }
                #endregion

                #region Comments
                case '/':
                    {
                        // check for another comment character
                        if (Read() == '/')
                        {
                            SetStyle(COMMENT_STYLE, _text.Length - _index);
                        }

                        break;
                    }
                    #endregion
                // Other lines keep no style past their leading whitespace.
                default:
                    {
                        break;
                    }
            }
        }
            #endregion

        // Fields *****************************************************************
        #region Fields

        private Scintilla _scintilla;

        /// <summary>
        /// The position in the buffer to begin styling.
        /// </summary>
        private int _startPos;

        /// <summary>
        /// The position of the character we are currently checking.
        /// </summary>
        private int _index;

        private string _text;
        
        #endregion
    }
}
