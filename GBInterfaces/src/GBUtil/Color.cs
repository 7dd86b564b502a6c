/*
 * Holds one color in two forms at once: RGB channels, and hue in degrees with saturation and
 * intensity, in the ranges the field comments give. Every public setter writes one form and then
 * recomputes the other through the matching private converter, so both forms agree after each
 * single write.
 */
namespace GBUtil
{
    public struct Color
    {
        private double m_h;   // Hue [0..360]
        private double m_s;   // Saturation[0..1]
        private double m_i;   // 'intensity' [0..1]

        private double m_r;   // Red   [0..1]
        private double m_g;   // Green [0..1]
        private double m_b;   // Blue  [0..1]

        /// <summary>
        /// Scales each byte by 1/255 into [0,1], so 255 gives 1.0 and 128 about 0.502, then
        /// refreshes the HSV fields.
        /// </summary>
        public void SetRGB(byte r, byte g, byte b)
        {
            m_r = (double)r / 255.0;
            m_g = (double)g / 255.0;
            m_b = (double)b / 255.0;
            SetHSVFromRGB();
        }

        #region PropertySet

        /// <summary>
        /// Gets or sets the red.
        /// </summary>
        /// <value>
        /// The red.
        /// </value>
        public double Red
        {
            get { return m_r; }
            // Each RGB setter recomputes hue, saturation and intensity from all three channels;
            // the new value is stored as given, with no clamping.
            set { m_r = value; this.SetHSVFromRGB(); }
        }

        /// <summary>
        /// Gets or sets the greeen.
        /// </summary>
        /// <value>
        /// The greeen.
        /// </value>
        public double Greeen
        {
            get { return m_g; }
            set { m_g = value; this.SetHSVFromRGB(); }
        }

        /// <summary>
        /// Gets or sets the blue.
        /// </summary>
        /// <value>
        /// The blue.
        /// </value>
        public double Blue
        {
            get { return m_b; }
            set { m_b = value; this.SetHSVFromRGB(); }
        }

        /// <summary>
        /// Gets or sets the hue.
        /// </summary>
        /// <value>
        /// The hue.
        /// </value>
        public double Hue
        {
            get { return m_h; }
            set { m_h = value; this.SetRGBFromHSV(); }
        }

        /// <summary>
        /// Gets or sets the saturation.
        /// </summary>
        /// <value>
        /// The saturation.
        /// </value>
        public double Saturation
        {
            get { return m_s; }
            set { m_s = value; this.SetRGBFromHSV(); }
        }

        /// <summary>
        /// Gets or sets the brightness.
        /// </summary>
        /// <value>
        /// The brightness.
        /// </value>
        public double Brightness
        {
            // Brightness is the HSV value, the largest channel, not an average of the three.
            get { return m_i; }
            set { m_i = value; this.SetRGBFromHSV(); }
        }

        #endregion

        #region Private Member Functions

        /// <summary>
        /// Sets the RGB from HSV.
        /// </summary>
        private void SetRGBFromHSV()
        {
            // Below a saturation of 1e-6 the hue is ignored and the color is a grey with every
            // channel equal to intensity.
            if (m_s < 0.000001)
            {
                this.m_r = m_i;
                this.m_g = m_i;
                this.m_b = m_i;
            }
            else
            {
                // One turn of 360 is removed and written back into m_h, so 370 becomes 10.
                if (m_h >= 360.0)
                    m_h -= 360.0;

                int i;
                double f, p, q, t;

                // The hue picks one of six 60-degree sectors i and a fraction f within it; p, q
                // and t are the low, falling and rising channel values. Hue 90 with s and v of 1
                // gives i 1, f 0.5, p 0, q 0.5 and t 0.5, so red 0.5, green 1 and blue 0.
                double hue = m_h / 60.0;
                i = (int)hue;
                f = hue - i;

                double v, s;

                v = m_i;
                s = m_s;

                p = (1.0 - s) * v;
                q = (1.0 - s * f) * v;
                t = (1.0 - (1.0 - f) * s) * v;

                switch (i)
                {
                    case 0: this.m_r = v; this.m_g = t; this.m_b = p; break;
                    case 1: this.m_r = q; this.m_g = v; this.m_b = p; break;
                    case 2: this.m_r = p; this.m_g = v; this.m_b = t; break;
                    case 3: this.m_r = p; this.m_g = q; this.m_b = v; break;
                    case 4: this.m_r = t; this.m_g = p; this.m_b = v; break;
                    case 5: this.m_r = v; this.m_g = p; this.m_b = q; break;
                }
            }
        }

        /// <summary>
        /// Sets the HSV from RGB.
        /// </summary>
        private void SetHSVFromRGB()
        {
            double max, min;

            if (this.m_r > this.m_g)
            {
                max = this.m_r;
                min = this.m_g;
            }
            else
            {
                max = this.m_g;
                min = this.m_r;
            }

            if (this.m_b > max) max = this.m_b;
            if (this.m_b < min) min = this.m_b;

            // Intensity is the largest channel and saturation is the spread divided by that
            // maximum; black (max at or below 1e-6) gets saturation 0.
            m_i = max;

            if (max > 0.000001)
            {
                m_s = ((max - min) / max);
            }
            else
            {
                m_s = 0.0;
            }

            if (m_s == 0.0)
            {
                m_h = 0.0;
            }
            else
            {
                // Hue is measured from the largest channel, with offset 0 for red, 2 for green and
                // 4 for blue, then scaled to degrees; (1, 0, 0.5) gives (0-0.5)/1 = -0.5, which is
                // -30 degrees, wrapped to 330.
                double delta = max - min;
                if (m_r == max) m_h = ((m_g - m_b) / delta);
                else if (m_g == max) m_h = ((m_b - m_r) / delta + 2);
                else m_h = ((m_r - m_g) / delta + 4);

                m_h *= 60.0;

                if (m_h < 0.0) m_h += 360;
                if (m_h > 360.0) m_h = 360.0;
            }
        }

        #endregion
    }
}
