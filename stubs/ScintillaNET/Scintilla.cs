// Stand-in for ScintillaNET 2.x (not served here): a plain multi-line text editor with the members the GUI
// calls (Text, InsertText, IsReadOnly, ConfigurationManager.Language, Styles, Margins). Written from the
// GUI's own calls only; no syntax highlighting: the language, styles and margin widths are kept.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNET
{
    public class Scintilla : TextBox, ISupportInitialize
    {
        public Scintilla()
        {
            Multiline = true; AcceptsReturn = true; AcceptsTab = true; WordWrap = false;
            ScrollBars = ScrollBars.Both; Font = new Font(FontFamily.GenericMonospace, 9f);
            Margins = new MarginCollection();
        }

        public Configuration ConfigurationManager { get; } = new Configuration();
        public StyleCollection Styles { get; } = new StyleCollection();
        public MarginCollection Margins { get; }
        public bool IsReadOnly { get => ReadOnly; set => ReadOnly = value; }

        /// <summary>Puts the text in at the caret (replacing the selection).</summary>
        public void InsertText(string text) { SelectedText = text; Focus(); }

        public void BeginInit() { }
        public void EndInit() { }
    }

    public class Configuration
    {
        public string Language { get; set; }
    }

    public class Style
    {
        public string FontName { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }

    public class StyleCollection
    {
        public Style BraceBad { get; } = new Style();
        public Style BraceLight { get; } = new Style();
        public Style ControlChar { get; } = new Style();
        public Style Default { get; } = new Style();
        public Style IndentGuide { get; } = new Style();
        public Style LastPredefined { get; } = new Style();
        public Style LineNumber { get; } = new Style();
        public Style Max { get; } = new Style();
    }

    /// <summary>A margin (line numbers, markers): its width is kept, no margin is drawn.</summary>
    public class Margin
    {
        public int Width { get; set; }
    }

    public class MarginCollection
    {
        private readonly List<Margin> _margins = new List<Margin>();
        internal MarginCollection() { for (int i = 0; i < 5; i++) _margins.Add(new Margin()); }
        public Margin this[int index] => _margins[index];
    }
}
