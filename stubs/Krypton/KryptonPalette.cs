// Stand-in for Krypton's KryptonPalette: a palette whose colours the program sets. It holds a
// colour table and two border or back colours for each style and state; a colour not set is
// Color.Empty. Setting colours raises PalettePaint, as a changed palette asks for a repaint.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonPalette : IPalette
    {
        KryptonColorTable m_colorTable = new KryptonColorTable();
        Dictionary<Tuple<Enum, PaletteState>, Color[]> m_colors = new Dictionary<Tuple<Enum, PaletteState>, Color[]>();

        public event EventHandler<PaletteLayoutEventArgs> PalettePaint;

        public KryptonColorTable ColorTable
        {
            get { return m_colorTable; }
        }

        public Color GetBorderColor1(PaletteBorderStyle style, PaletteState state)
        {
            return GetColors(style, state)[0];
        }

        public Color GetBorderColor2(PaletteBorderStyle style, PaletteState state)
        {
            return GetColors(style, state)[1];
        }

        public Color GetBackColor1(PaletteBackStyle style, PaletteState state)
        {
            return GetColors(style, state)[0];
        }

        public Color GetBackColor2(PaletteBackStyle style, PaletteState state)
        {
            return GetColors(style, state)[1];
        }

        public void SetBorderColors(PaletteBorderStyle style, PaletteState state, Color color1, Color color2)
        {
            SetColors(style, state, color1, color2);
        }

        public void SetBackColors(PaletteBackStyle style, PaletteState state, Color color1, Color color2)
        {
            SetColors(style, state, color1, color2);
        }

        Color[] GetColors(Enum style, PaletteState state)
        {
            Color[] colors;

            if (!m_colors.TryGetValue(Tuple.Create(style, state), out colors))
                colors = new Color[2];

            return colors;
        }

        void SetColors(Enum style, PaletteState state, Color color1, Color color2)
        {
            m_colors[Tuple.Create(style, state)] = new Color[] { color1, color2 };

            if (PalettePaint != null)
                PalettePaint(this, new PaletteLayoutEventArgs());
        }
    }
}
