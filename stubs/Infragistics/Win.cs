// Stand-in for the third-party control suite's shared types (namespaces Infragistics.Win and
// Infragistics.Win.UltraWinTabs): the appearance object and the enums the screen's designers set.
// Written from the callers; the values only need to exist and be carried.
using System.Drawing;

namespace Infragistics.Win
{
    public enum DefaultableBoolean
    {
        Default,
        True,
        False
    }

    public enum UIElementBorderStyle
    {
        Default,
        None,
        Solid,
        Inset,
        Raised,
        Etched,
        Dashed,
        Dotted
    }

    public enum AutoCompleteMode
    {
        Default,
        None,
        Append,
        Suggest,
        SuggestAppend
    }

    public enum HAlign
    {
        Default,
        Left,
        Center,
        Right
    }

    public enum VAlign
    {
        Default,
        Top,
        Middle,
        Bottom
    }

    // Look of a control or tool; the designers set these, the stand-in controls do not draw them.
    public class Appearance
    {
        // An image or an index into an image list (the designers use indexes).
        public object Image { get; set; }
        public HAlign TextHAlign { get; set; }
        public VAlign TextVAlign { get; set; }
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
    }
}

namespace Infragistics.Win.UltraWinTabs
{
    public enum TabStyle
    {
        Default,
        Flat,
        VisualStudio
    }
}
