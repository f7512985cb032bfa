// Stand-in for the ScintillaNET 2.x editor control (Scintilla) used by 006's G-code editor.
// The real control hosts a native Win32 window that Mono cannot run; this one is a RichTextBox
// with the members 006 calls. Kept from 2.x: RawText ends with a NUL byte, Lines[i].Text includes
// the line end while its setter replaces the line up to the line end, the container lexer gets
// StyleNeeded one line at a time and colours through StartStyling/SetStyling. The highlighted
// current line shows as that line selected (Mono's RichTextBox draws no background colours).
// Line ends are kept as "\n" (the RichTextBox counts positions that way); undo and redo keep
// whole-text snapshots, since Mono's RichTextBox has none.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace ScintillaNET
{
    public class Scintilla : RichTextBox, ISupportInitialize, INativeScintilla
    {
        private const int UNDO_DEPTH = 100;

        private readonly List<string> undoList = new List<string>();
        private readonly List<string> redoList = new List<string>();
        private string lastText = "";
        private bool quiet;              // true while styling or restoring text
        private int endStyled;           // text before this position is styled
        private int stylingPos;

        public Scintilla()
        {
            WordWrap = false;
            HideSelection = false;
            Font = new Font(FontFamily.GenericMonospace, 9F);
            Encoding = Encoding.UTF8;
            Margins = new MarginCollection();
            Styles = new StyleCollection();
            Caret = new CaretInfo(this);
            Selection = new Selection(this);
            UndoRedo = new UndoRedo(this);
            Clipboard = new ClipboardCommands(this);
            FindReplace = new FindReplace(this);
            Whitespace = new Whitespace();
            LineWrapping = new LineWrapping(this);
            EndOfLine = new EndOfLine();
            Scrolling = new Scrolling();
            Indentation = new Indentation();
            ConfigurationManager = new ConfigurationManager();
            Lexing = new Lexing(this);
            Lines = new LineCollection(this);
        }

        public event EventHandler<MarginClickEventArgs> MarginClick;
        public event EventHandler<StyleNeededEventArgs> StyleNeeded;

        public MarginCollection Margins { get; private set; }
        public StyleCollection Styles { get; private set; }
        public CaretInfo Caret { get; private set; }
        public Selection Selection { get; private set; }
        public UndoRedo UndoRedo { get; private set; }
        public ClipboardCommands Clipboard { get; private set; }
        public FindReplace FindReplace { get; private set; }
        public Whitespace Whitespace { get; private set; }
        public LineWrapping LineWrapping { get; private set; }
        public EndOfLine EndOfLine { get; private set; }
        public Scrolling Scrolling { get; private set; }
        public Indentation Indentation { get; private set; }
        public ConfigurationManager ConfigurationManager { get; private set; }
        public Lexing Lexing { get; private set; }
        public new LineCollection Lines { get; private set; }
        public Encoding Encoding { get; set; }
        public int Zoom { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = (value ?? "").Replace("\r\n", "\n"); }
        }

        /// <summary>The document in Encoding, followed by one NUL byte.</summary>
        public byte[] RawText
        {
            get
            {
                byte[] text = Encoding.GetBytes(Text);
                byte[] raw = new byte[text.Length + 1];
                Array.Copy(text, raw, text.Length);
                return raw;
            }
        }

        public new void AppendText(string text)
        {
            base.AppendText((text ?? "").Replace("\r\n", "\n"));
        }

        /// <summary>Inserts at the caret; the caret ends after the inserted text.</summary>
        public void InsertText(string text)
        {
            SelectionLength = 0;
            SelectedText = (text ?? "").Replace("\r\n", "\n");
        }

        public Range GetRange(int startPosition, int endPosition)
        {
            return new Range(startPosition, endPosition, this);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }

        void INativeScintilla.StartStyling(int position, int mask)
        {
            stylingPos = position;
            stylingMask = mask;
        }
        private int stylingMask = 31;

        void INativeScintilla.SetStyling(int length, int style)
        {
            int start = Math.Max(0, Math.Min(stylingPos, TextLength));
            int len = Math.Max(0, Math.Min(length, TextLength - start));
            stylingPos += length;
            // line ends show no colour, and Mono's RichTextBox throws on colouring a range that
            // ends with one before an empty line: the range is coloured without them
            len = Text.Substring(start, len).TrimEnd('\n').Length;
            if (len == 0)
                return;
            Select(start, len);
            SelectionColor = Styles[style & stylingMask].ForeColor;
        }

        internal int LineStart(string text, int line)
        {
            int pos = 0;
            for (int i = 0; i < line && pos >= 0; i++)
            {
                pos = text.IndexOf('\n', pos);
                if (pos >= 0) pos++;
            }
            return pos < 0 ? text.Length : pos;
        }

        /// <summary>Runs an edit that is not the user's (styling), keeping the
        /// selection, the Modified flag and the undo history as they were.</summary>
        private void Quietly(Action action)
        {
            if (quiet)
                return;
            quiet = true;
            int selStart = SelectionStart, selLength = SelectionLength;
            bool modified = Modified;
            try { action(); }
            finally
            {
                Select(selStart, selLength);
                Modified = modified;
                quiet = false;
            }
        }

        internal void Restore(string text)
        {
            quiet = true;
            try { Text = text; lastText = Text; }
            finally { quiet = false; }
            endStyled = 0;
            StyleVisible();
            Modified = true;
        }

        internal bool Undo(bool redo)
        {
            List<string> from = redo ? redoList : undoList, to = redo ? undoList : redoList;
            if (from.Count == 0)
                return false;
            to.Add(Text);
            string text = from[from.Count - 1];
            from.RemoveAt(from.Count - 1);
            Restore(text);
            return true;
        }

        internal void EmptyUndoBuffer()
        {
            undoList.Clear();
            redoList.Clear();
            lastText = Text;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            if (!quiet)
            {
                string text = Text;
                if (text != lastText)
                {
                    undoList.Add(lastText);
                    if (undoList.Count > UNDO_DEPTH)
                        undoList.RemoveAt(0);
                    redoList.Clear();
                    int same = 0, n = Math.Min(text.Length, lastText.Length);
                    while (same < n && text[same] == lastText[same])
                        same++;
                    int lineStart = same == 0 ? 0 : text.LastIndexOf('\n', same - 1) + 1;
                    endStyled = Math.Min(endStyled, lineStart);
                    lastText = text;
                }
                StyleVisible();
            }
            base.OnTextChanged(e);
        }

        /// <summary>Ctrl+Z and Ctrl+Y undo and redo, as in the real editor.</summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.Z) || keyData == (Keys.Control | Keys.Y))
            {
                Undo(keyData == (Keys.Control | Keys.Y));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnVScroll(EventArgs e)
        {
            base.OnVScroll(e);
            StyleVisible();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            StyleVisible();
        }

        internal void RestyleAll()
        {
            endStyled = 0;
            StyleVisible();
        }

        /// <summary>Raises StyleNeeded (container lexer only) for each unstyled line up to the last
        /// visible one; each event's range starts at a line start and runs to the end.</summary>
        private void StyleVisible()
        {
            if (quiet || StyleNeeded == null || Lexing == null || Lexing.Lexer != Lexer.Container || !IsHandleCreated)
                return;
            string text = Text;
            int last = GetCharIndexFromPosition(new Point(ClientSize.Width - 1, ClientSize.Height - 1));
            if (endStyled > last || endStyled >= text.Length)
                return;
            Quietly(delegate
            {
                while (endStyled <= last && endStyled < text.Length)
                {
                    int start = endStyled;
                    int eol = text.IndexOf('\n', start);
                    endStyled = eol < 0 ? text.Length : eol + 1;
                    StyleNeeded(this, new StyleNeededEventArgs(new Range(start, text.Length, this)));
                }
            });
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            StyleVisible();
        }

        /// <summary>Shows the caret's line as highlighted by selecting it (Mono's RichTextBox
        /// draws no background colours); with on == false the selection shrinks to the caret.</summary>
        internal void HighlightCaretLine(bool on)
        {
            string text = Text;
            int pos = Math.Min(SelectionStart, text.Length);
            int start = pos == 0 ? 0 : text.LastIndexOf('\n', pos - 1) + 1;
            int end = text.IndexOf('\n', start);
            Select(start, on ? (end < 0 ? text.Length : end) - start : 0);
        }
    }
}
