// Stands in for DevComponents DotNetBar: its enums (own code written from the project's calls).
// They only choose looks; the stand-in keeps them as plain values.
using System;

namespace DevComponents.DotNetBar
{
    [Flags] public enum eBorderSide { None = 0, Left = 1, Right = 2, Top = 4, Bottom = 8, All = 15 }
    public enum eBorderType { None, SingleLine, DoubleLine, Raised, Sunken, Etched, Bump, RaisedInner }
    public enum eButtonStyle { Default, TextOnlyAlways, ImageAndText }
    public enum eImagePosition { Left, Right, Top, Bottom }
    public enum eCollapseDirection { LeftToRight, RightToLeft, TopToBottom, BottomToTop }
    public enum eColorSchemePart
    {
        None, BarBackground, BarBackground2, BarDockedBorder, BarDockedText, ItemBackground, ItemBackground2,
        ItemPressedBackground, ItemText, PanelBackColor, PanelBackColor2, PanelBackground, PanelBackground2, PanelBorder, PanelText
    }
    public enum eCornerType { Inherit, Square, Rounded, Diagonal }
    public enum eDockSide { None, Left, Right, Top, Bottom, Document }
    public enum eDotNetBarStyle { OfficeXP, Office2003, VS2005, Office2007, Office2010, Windows7, StyleManagerControlled, Metro }
    public enum eGrabHandleStyle { None, Single, Double, Office2003, Office2003SingleDot, Caption, ResizeHandle, Titled }
    public enum eMenuVisibility { VisibleAlways, VisibleIfRecentlyUsed }
    public enum eStyleBorderType { None, Solid, Dash, Dot, DashDot, DashDotDot, Double, Etched }
    public enum eStyleTextAlignment { Near, Center, Far }
    public enum eTabLayoutType { FitContainer, FixedWithNavigationBox, MultilineWithNavigationBox, MultilineNoNavigationBox }
    public enum eTabStripStyle
    {
        Flat, Office2003, OneNote, VS2005, VS2005Document, VS2005Dock, Office2007Dock, Office2007Document,
        SimulatedTheme, Metro, Office2010Backstage
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    // frmMain parses its saved theme name into this enum, so the names are the ones it stores.
    public enum eOffice2007ColorScheme { Blue, Black, Silver, VistaGlass }
}

namespace DevComponents.Editors
{
    public enum eHorizontalAlignment { Left, Center, Right }
}

// Namespaces the project's files name in using lines without using a type from them.
namespace DevComponents.DotNetBar.Metro { internal static class NamespaceMarker { } }
namespace DevComponents.Editors.DateTimeAdv { internal static class NamespaceMarker { } }
namespace DevComponents.AdvTree { internal static class NamespaceMarker { } }
namespace DevComponents.Tree { internal static class NamespaceMarker { } }
