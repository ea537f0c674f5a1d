// Stand-in for MetroFramework (MetroModernUI): the style enums the TexMiLAB designers set.
namespace MetroFramework
{
    /// <summary>
    /// Six colour styles only; MetroFramework also has Lime, Teal, Orange, Brown, Pink, Magenta,
    /// Purple, Red and Yellow.
    /// </summary>
    public enum MetroColorStyle { Default, Black, White, Silver, Blue, Green }
    public enum MetroThemeStyle { Default, Light, Dark }
    public enum MetroTileTextSize { Small, Medium, Tall }
    public enum MetroTileTextWeight { Light, Regular, Bold }
    public enum MetroTabControlSize { Small, Medium, Tall }
    public enum MetroTabControlWeight { Light, Regular, Bold }
    public enum MetroTextBoxSize { Small, Medium, Tall }
    public enum MetroTextBoxWeight { Light, Regular, Bold }
    public enum MetroButtonSize { Small, Medium, Tall }
    public enum MetroButtonWeight { Light, Regular, Bold }
    public enum MetroCheckBoxSize { Small, Medium, Tall }
    public enum MetroCheckBoxWeight { Light, Regular, Bold }
    public enum MetroComboBoxSize { Small, Medium, Tall }
    public enum MetroComboBoxWeight { Light, Regular, Bold }
    public enum MetroLabelSize { Small, Medium, Tall }
    public enum MetroLabelWeight { Light, Regular, Bold }
    public enum MetroLinkSize { Small, Medium, Tall }
}
