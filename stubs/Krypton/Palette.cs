// Stand-in for the palette types of Component Factory's Krypton Toolkit
// (ComponentFactory.Krypton.Toolkit): IPalette, its event args and the style and state values the
// docking renderer asks it for. Only the members the program uses.
using System;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    public enum PaletteBorderStyle
    {
        ButtonForm
    }

    public enum PaletteBackStyle
    {
        ControlButtonList,
        ControlRibbonAppMenuList
    }

    public enum PaletteState
    {
        Disabled,
        Tracking
    }

    public class PaletteLayoutEventArgs : EventArgs
    {
    }

    public interface IPalette
    {
        event EventHandler<PaletteLayoutEventArgs> PalettePaint;

        KryptonColorTable ColorTable { get; }

        Color GetBorderColor1(PaletteBorderStyle style, PaletteState state);
        Color GetBorderColor2(PaletteBorderStyle style, PaletteState state);
        Color GetBackColor1(PaletteBackStyle style, PaletteState state);
        Color GetBackColor2(PaletteBackStyle style, PaletteState state);
    }
}
