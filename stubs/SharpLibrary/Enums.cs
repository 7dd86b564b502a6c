// Stand-in for the enumerations of SharpLibrary.WinControls, with the values the program uses.
namespace SharpLibrary.WinControls
{
    /// <summary>
    /// Option values for the stubbed controls' style, tab, drop-down and orientation properties.
    /// </summary>
    public enum VisualStyle
    {
        Flat,
        FlatExtended,
        OneNote,
        Office,
        Office2007,
        Office2007Blue,
        SweepGreen,
        VisualStudio,
        VisualStudio2010
    }

    public enum StockImage
    {
        None,
        DownArrow
    }

    public enum TabsStyle
    {
        Simple,
        OneNote,
        OneNote2003
    }

    public enum TabsFitting
    {
        Shrink,
        Minimize
    }

    public enum TabsLocation
    {
        Top,
        Left
    }

    public enum DropDownCloseMode
    {
        MouseLeave
    }

    public enum ListViewComboBoxDisplayMode
    {
        Columns
    }

    public enum Orientation
    {
        Horizontal,
        Vertical
    }
}
