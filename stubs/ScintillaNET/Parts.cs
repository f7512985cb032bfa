// Stand-in for the ScintillaNET 2.x helper objects reached through the Scintilla control (Caret,
// Lines, Styles, UndoRedo, FindReplace ...) and its event arguments, with the members 006 uses.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    public interface INativeScintilla
    {
        void StartStyling(int position, int mask);
        void SetStyling(int length, int style);
    }

    public enum CaretStyle { Invisible, Line, Block }
    public enum WhitespaceMode { Invisible, VisibleAlways, VisibleAfterIndent }
    public enum LineWrappingMode { None, Word, Char }
    public enum SmartIndent { None, CPP, Simple }
    public enum Lexer { Null, Container }

    public class MarginClickEventArgs : EventArgs
    {
        public MarginClickEventArgs(int margin, int line) { Margin = margin; Line = line; }
        public int Margin { get; private set; }
        public int Line { get; private set; }
    }

    public class StyleNeededEventArgs : EventArgs
    {
        public StyleNeededEventArgs(Range range) { Range = range; }
        public Range Range { get; private set; }
    }

    public class Margin
    {
        public int Width { get; set; }
        public int AutoToggleMarkerNumber { get; set; }
        public bool IsClickable { get; set; }
    }

    public class MarginCollection
    {
        public Margin Margin0 { get; } = new Margin();
        public Margin Margin1 { get; } = new Margin();
    }

    public class Style
    {
        public Color ForeColor { get; set; } = Color.Black;
        public Color BackColor { get; set; } = SystemColors.Window;
        public float Size { get; set; } = 9F;
    }

    /// <summary>Styles by number; the named ones sit at Scintilla's predefined numbers.</summary>
    public class StyleCollection
    {
        private readonly Dictionary<int, Style> styles = new Dictionary<int, Style>();
        public Style this[int index]
        {
            get
            {
                Style style;
                if (!styles.TryGetValue(index, out style))
                    styles[index] = style = new Style();
                return style;
            }
        }
        public Style Default { get { return this[32]; } }
        public Style LineNumber { get { return this[33]; } }
        public Style BraceLight { get { return this[34]; } }
        public Style BraceBad { get { return this[35]; } }
        public Style ControlChar { get { return this[36]; } }
        public Style IndentGuide { get { return this[37]; } }
        public Style LastPredefined { get { return this[39]; } }
        public Style Max { get { return this[127]; } }
    }

    public class CaretInfo
    {
        private readonly Scintilla owner;
        private bool highlight;
        internal CaretInfo(Scintilla owner) { this.owner = owner; }

        public CaretStyle Style { get; set; } = CaretStyle.Line;

        /// <summary>The caret's line; setting it moves the caret to that line's start and scrolls
        /// it into view.</summary>
        public int LineNumber
        {
            get { return owner.GetLineFromCharIndex(owner.SelectionStart); }
            set
            {
                owner.Select(owner.LineStart(owner.Text, value), 0);
                owner.ScrollToCaret();
                if (highlight)
                    owner.HighlightCaretLine(true);
            }
        }

        public bool HighlightCurrentLine
        {
            get { return highlight; }
            set { highlight = value; owner.HighlightCaretLine(value); }
        }
    }

    public class Selection
    {
        private readonly Scintilla owner;
        internal Selection(Scintilla owner) { this.owner = owner; }
        public Color BackColor { get; set; } = SystemColors.Highlight;
        public void SelectAll() { owner.SelectAll(); }
    }

    public class UndoRedo
    {
        private readonly Scintilla owner;
        internal UndoRedo(Scintilla owner) { this.owner = owner; }
        public void Undo() { owner.Undo(false); }
        public void Redo() { owner.Undo(true); }
        public void EmptyUndoBuffer() { owner.EmptyUndoBuffer(); }
    }

    public class ClipboardCommands
    {
        private readonly Scintilla owner;
        internal ClipboardCommands(Scintilla owner) { this.owner = owner; }
        public void Cut() { owner.Cut(); }
        public void Copy() { owner.Copy(); }
        public void Paste() { owner.Paste(DataFormats.GetFormat(DataFormats.Text)); }
    }

    /// <summary>The find window: a text box and "Find Next", searching from the caret without
    /// regard to case and wrapping at the end.</summary>
    public class FindReplace
    {
        private readonly Scintilla owner;
        private Form window;
        private TextBox findText;
        internal FindReplace(Scintilla owner) { this.owner = owner; }

        public void ShowFind()
        {
            if (window == null || window.IsDisposed)
            {
                window = new Form { Text = "Find", FormBorderStyle = FormBorderStyle.FixedToolWindow, ClientSize = new Size(300, 36), ShowInTaskbar = false };
                findText = new TextBox { Location = new Point(6, 8), Width = 200 };
                Button next = new Button { Text = "Find Next", Location = new Point(212, 6), Width = 82 };
                next.Click += delegate { FindNext(findText.Text); };
                window.AcceptButton = next;
                window.Controls.Add(findText);
                window.Controls.Add(next);
            }
            window.Show(owner.FindForm());
            findText.Focus();
        }

        /// <summary>Selects the next match after the selection; false when there is none.</summary>
        public bool FindNext(string what)
        {
            if (string.IsNullOrEmpty(what))
                return false;
            string text = owner.Text;
            int from = Math.Min(owner.SelectionStart + owner.SelectionLength, text.Length);
            int at = text.IndexOf(what, from, StringComparison.OrdinalIgnoreCase);
            if (at < 0)
                at = text.IndexOf(what, 0, StringComparison.OrdinalIgnoreCase);
            if (at < 0)
                return false;
            owner.Select(at, what.Length);
            owner.ScrollToCaret();
            return true;
        }
    }

    public class Whitespace
    {
        /// <summary>
        /// This is only stored in this stub. In ScintillaNET it changes how whitespace is drawn.
        /// </summary>
        public WhitespaceMode Mode { get; set; }
    }

    public class LineWrapping
    {
        private readonly Scintilla owner;
        internal LineWrapping(Scintilla owner) { this.owner = owner; }
        public LineWrappingMode Mode
        {
            // Char reads back as Word in this stub, since only WordWrap is kept. ScintillaNET
            // returns the mode that was set.
            get { return owner.WordWrap ? LineWrappingMode.Word : LineWrappingMode.None; }
            set { owner.WordWrap = value != LineWrappingMode.None; }
        }
    }

    public class EndOfLine
    {
        /// <summary>
        /// This is only stored in this stub. ScintillaNET draws line-end marks when it is true.
        /// </summary>
        public bool IsVisible { get; set; }
    }

    public class Scrolling
    {
        public int HorizontalWidth { get; set; }
    }

    public class Indentation
    {
        public SmartIndent SmartIndentType { get; set; }
    }

    public class ConfigurationManager
    {
        public string Language { get; set; }
    }

    /// <summary>Setting Lexer to Container makes the control raise StyleNeeded.</summary>
    public class Lexing
    {
        private readonly Scintilla owner;
        private Lexer lexer;
        internal Lexing(Scintilla owner) { this.owner = owner; }
        public string LexerName { get; set; }
        public Lexer Lexer
        {
            get { return lexer; }
            set { lexer = value; owner.RestyleAll(); }
        }
    }

    public class LineCollection
    {
        private readonly Scintilla owner;
        internal LineCollection(Scintilla owner) { this.owner = owner; }

        /// <summary>Line ends plus one: a text ending in a line end has an empty last line.</summary>
        public int Count
        {
            get
            {
                string text = owner.Text;
                int count = 1;
                // Only '\n' ends a line in this stub, whereas Scintilla also ends a line at a lone
                // '\r'.
                foreach (char c in text)
                    if (c == '\n')
                        count++;
                return count;
            }
        }

        public Line this[int index] { get { return new Line(owner, index); } }
    }

    public class Line
    {
        private readonly Scintilla owner;
        internal Line(Scintilla owner, int number) { this.owner = owner; Number = number; }

        public int Number { get; private set; }
        /// <summary>Length including the line end.</summary>
        public int Length { get { return Text.Length; } }

        /// <summary>Gets the line with its line end; setting replaces the line up to, not
        /// including, its line end.</summary>
        public string Text
        {
            get
            {
                string text = owner.Text;
                int start = owner.LineStart(text, Number);
                int end = text.IndexOf('\n', start);
                return text.Substring(start, (end < 0 ? text.Length : end + 1) - start);
            }
            set
            {
                string text = owner.Text;
                int start = owner.LineStart(text, Number);
                int end = text.IndexOf('\n', start);
                owner.Select(start, (end < 0 ? text.Length : end) - start);
                owner.SelectedText = (value ?? "").Replace("\r\n", "\n");
            }
        }
    }

    public class Range
    {
        private readonly Scintilla owner;
        internal Range(int start, int end, Scintilla owner)
        {
            this.owner = owner;
            Start = start;
            End = end;
        }

        public int Start { get; private set; }
        public int End { get; private set; }

        public string Text
        {
            get
            {
                string text = owner.Text;
                int start = Math.Max(0, Math.Min(Start, text.Length));
                int end = Math.Max(start, Math.Min(End, text.Length));
                return text.Substring(start, end - start);
            }
        }

        public Line StartingLine { get { return new Line(owner, owner.GetLineFromCharIndex(Start)); } }
    }
}
