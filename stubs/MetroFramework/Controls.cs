// Stand-in for MetroFramework (MetroModernUI): the Metro controls the TexMiLAB forms use, as plain subclasses of the
// WinForms controls; the Metro style/theme/size settings only choose colours and fonts.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    /// <summary>
    /// A flat WinForms button here, unlike the library's custom-painted tile. Style sets the back
    /// colour unless UseCustomBackColor is set, and Theme, UseSelectable and UseStyleColors are
    /// kept but change nothing.
    /// </summary>
    public class MetroTile : Button, IContainerControl
    {
        private Image tileImage;
        private bool useTileImage;
        private ContentAlignment tileImageAlign = ContentAlignment.TopLeft;
        private MetroColorStyle style = MetroColorStyle.Blue;
        private MetroTileTextSize textSize = MetroTileTextSize.Medium;
        private MetroTileTextWeight textWeight = MetroTileTextWeight.Light;

        public MetroTile()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            ForeColor = Color.White;
            BackColor = MetroStyle.StyleColor(style);
            TextAlign = ContentAlignment.BottomLeft;
            applyFont();
        }

        public Control ActiveControl { get; set; }
        public bool ActivateControl(Control active) { ActiveControl = active; return true; }

        public MetroColorStyle Style
        {
            get { return style; }
            set { style = value; if (!UseCustomBackColor) { BackColor = MetroStyle.StyleColor(value); } }
        }

        public MetroThemeStyle Theme { get; set; }
        public bool UseSelectable { get; set; }
        public bool UseStyleColors { get; set; }
        public bool UseCustomBackColor { get; set; }
        public bool UseCustomForeColor { get; set; }

        public Image TileImage
        {
            get { return tileImage; }
            set { tileImage = value; applyImage(); }
        }

        public ContentAlignment TileImageAlign
        {
            get { return tileImageAlign; }
            set { tileImageAlign = value; applyImage(); }
        }

        public bool UseTileImage
        {
            get { return useTileImage; }
            set { useTileImage = value; applyImage(); }
        }

        public MetroTileTextSize TileTextFontSize
        {
            get { return textSize; }
            set { textSize = value; applyFont(); }
        }

        public MetroTileTextWeight TileTextFontWeight
        {
            get { return textWeight; }
            set { textWeight = value; applyFont(); }
        }

        void applyImage()
        {
            Image = useTileImage ? tileImage : null;
            ImageAlign = tileImageAlign;
        }

        void applyFont()
        {
            Font = MetroStyle.Font((int)textSize, (int)textWeight);
        }
    }

    /// <summary>
    /// Theme and Style are stored but ignored, where the library paints the button in the chosen
    /// theme and colour style. The same holds for the other controls below, except MetroTile's
    /// Style.
    /// </summary>
    public class MetroButton : Button
    {
        private MetroButtonSize fontSize = MetroButtonSize.Small;
        private MetroButtonWeight fontWeight = MetroButtonWeight.Bold;

        public MetroButton()
        {
            FlatStyle = FlatStyle.Flat;
            BackColor = Color.FromArgb(238, 238, 238);
            Font = MetroStyle.Font((int)fontSize, (int)fontWeight);
        }

        public MetroButtonSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public MetroButtonWeight FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroLabel : Label
    {
        private MetroLabelSize fontSize = MetroLabelSize.Medium;
        private MetroLabelWeight fontWeight = MetroLabelWeight.Light;

        public MetroLabel()
        {
            Font = MetroStyle.Font((int)fontSize, (int)fontWeight);
        }

        public MetroLabelSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public MetroLabelWeight FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool UseCustomForeColor { get; set; }
        public bool UseCustomBackColor { get; set; }
    }

    /// <summary>
    /// Derives from TextBox directly, unlike the library's control, which wraps an inner text box.
    /// WaterMark, its colour and its font are stored but no prompt text is ever drawn, whereas the
    /// library shows it while the box is empty.
    /// </summary>
    public class MetroTextBox : TextBox
    {
        private MetroTextBoxSize fontSize = MetroTextBoxSize.Small;
        private MetroTextBoxWeight fontWeight = MetroTextBoxWeight.Regular;

        public MetroTextBox()
        {
            CustomButton = new MetroTextButton();
            Font = MetroStyle.Font((int)fontSize, (int)fontWeight);
        }

        /// <summary>The button Metro puts inside a text box; the forms keep it hidden.</summary>
        [Browsable(false)]
        public MetroTextButton CustomButton { get; private set; }

        public MetroTextBoxSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public MetroTextBoxWeight FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public Color WaterMarkColor { get; set; }
        public Font WaterMarkFont { get; set; }
        public string WaterMark { get; set; }

        public class MetroTextButton : Button
        {
            public bool UseSelectable { get; set; }
            public MetroColorStyle Style { get; set; }
            public MetroThemeStyle Theme { get; set; }
        }
    }

    public class MetroComboBox : ComboBox
    {
        private MetroComboBoxSize fontSize = MetroComboBoxSize.Medium;
        private MetroComboBoxWeight fontWeight = MetroComboBoxWeight.Regular;

        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Font = MetroStyle.Font((int)fontSize, (int)fontWeight);
        }

        public MetroComboBoxSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public MetroComboBoxWeight FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroCheckBox : CheckBox
    {
        private MetroCheckBoxSize fontSize = MetroCheckBoxSize.Small;
        private MetroCheckBoxWeight fontWeight = MetroCheckBoxWeight.Regular;

        public MetroCheckBoxSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public MetroCheckBoxWeight FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroRadioButton : RadioButton
    {
        private MetroCheckBoxSize fontSize = MetroCheckBoxSize.Small;
        private MetroCheckBoxWeight fontWeight = MetroCheckBoxWeight.Regular;

        public MetroCheckBoxSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public MetroCheckBoxWeight FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    /// <summary>An on/off switch: a check box drawn as a push button.</summary>
    public class MetroToggle : CheckBox
    {
        public MetroToggle()
        {
            Appearance = Appearance.Button;
        }

        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        /// <summary>
        /// Stored only; the toggle is a push-button check box, where the library draws a sliding
        /// switch with on/off text when this is set.
        /// </summary>
        public bool DisplayStatus { get; set; }
    }

    public class MetroPanel : Panel
    {
        /// <summary>
        /// The scrollbar settings are stored only. The panel keeps the standard Windows scrollbars,
        /// where the library draws its own.
        /// </summary>
        public bool HorizontalScrollbar { get; set; }
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbar { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool UseCustomBackColor { get; set; }
    }

    public class MetroTabControl : TabControl
    {
        private MetroTabControlSize fontSize = MetroTabControlSize.Medium;
        private MetroTabControlWeight fontWeight = MetroTabControlWeight.Light;

        public MetroTabControlSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public MetroTabControlWeight FontWeight
        {
            get { return fontWeight; }
            set { fontWeight = value; Font = MetroStyle.Font((int)fontSize, (int)fontWeight); }
        }

        public ContentAlignment TextAlign { get; set; }
        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroTabPage : TabPage
    {
        public bool HorizontalScrollbarBarColor { get; set; }
        public bool HorizontalScrollbarHighlightOnWheel { get; set; }
        public int HorizontalScrollbarSize { get; set; }
        public bool VerticalScrollbarBarColor { get; set; }
        public bool VerticalScrollbarHighlightOnWheel { get; set; }
        public int VerticalScrollbarSize { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroContextMenu : ContextMenuStrip
    {
        public MetroContextMenu(IContainer container) : base(container) { }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroGrid : DataGridView
    {
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool UseSelectable { get; set; }
    }

    public class MetroProgressBar : ProgressBar
    {
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroLink : LinkLabel
    {
        private MetroLinkSize fontSize = MetroLinkSize.Small;

        public MetroLinkSize FontSize
        {
            get { return fontSize; }
            set { fontSize = value; Font = MetroStyle.Font((int)fontSize, 1); }
        }

        public bool UseSelectable { get; set; }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public bool UseCustomForeColor { get; set; }
    }
}

namespace MetroFramework.Components
{
    /// <summary>
    /// Stores Style and Theme and applies them to nothing, where the library's manager pushes them
    /// onto the controls of its owner form.
    /// </summary>
    public class MetroStyleManager : Component
    {
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
    }

    public class MetroToolTip : ToolTip
    {
        public MetroToolTip() { }
        public MetroToolTip(IContainer container) : base(container) { }
        public MetroColorStyle Style { get; set; }
        public MetroThemeStyle Theme { get; set; }
        public MetroStyleManager StyleManager { get; set; }
    }
}

namespace MetroFramework.Drawing.Html
{
    /// <summary>
    /// A plain ToolTip, so markup in the text is shown as written rather than rendered as HTML as
    /// in the library.
    /// </summary>
    public class HtmlToolTip : ToolTip
    {
        public HtmlToolTip() { }
        public HtmlToolTip(IContainer container) : base(container) { }
    }
}
