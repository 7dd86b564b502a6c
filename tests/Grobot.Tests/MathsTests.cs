/*
 * Checks the turtle's moves and turns, 3×3 and 4×4 matrix inversion, axis-angle conversion and
 * RGB/HSV colour against results worked out by hand. Near compares doubles within 1e-9.
 */
using System;
using GBMath;
using GBUtil;
using Xunit;

namespace Grobot.Tests
{
    public class MathsTests
    {
        /// <summary>
        /// An absolute tolerance of 1e-9 absorbs rounding from the trigonometry and from inversion.
        /// </summary>
        private static void Near(double expected, double actual)
        {
            Assert.True(Math.Abs(expected - actual) < 1e-9, "expected " + expected + ", got " + actual);
        }

        [Fact]
        public void TurtleTurnedPitchedAndMovedLandsWhereTheMathsSays()
        {
            Turtle t = new Turtle();
            t.m_right = new V3(1, 0, 0);
            t.m_up = new V3(0, 1, 0);
            t.m_dir = new V3(0, 0, 1);
            // Trace from the origin: Move 2 gives (0,0,2), Move 3 along (1,0,0) gives (3,0,2), and
            // Move 1 along (0,-1,0) gives (3,-1,2). Pitching about right (0,0,-1) carries up
            // (0,1,0) to (1,0,0).
            t.Move(2.0);
            t.Turn(Math.PI / 2);        // about up: dir (0,0,1) goes to (1,0,0)
            t.Move(3.0);
            t.Pitch(Math.PI / 2);       // about right (now (0,0,-1)): dir (1,0,0) goes to (0,-1,0)
            t.Move(1.0);
            Near(3.0, t.m_pos.m_x);
            Near(-1.0, t.m_pos.m_y);
            Near(2.0, t.m_pos.m_z);
            Near(-1.0, t.m_dir.m_y);
            Near(1.0, t.m_up.m_x);
        }

        [Fact]
        public void M3AndM4InverseGiveTheIdentityBack()
        {
            M3 a = new M3(new double[] { 2, 1, 0, 0, 3, 1, 1, 0, 4 });
            M3 p = a * a.Inverse();
            M4 b = new M4(new double[] { 2, 0, 1, 5, 1, 3, 0, -2, 0, 1, 4, 7, 0, 0, 0, 1 });
            M4 q = b * b.Inverse();
            for (int i = 0; i < 4; i++)
                for (int j = 0; j < 4; j++)
                {
                    if (i < 3 && j < 3)
                        Near(i == j ? 1.0 : 0.0, p[i, j]);
                    // Only the 4×4 product fills all sixteen entries. The 3×3 product is checked
                    // where i and j are both below 3.
                    Near(i == j ? 1.0 : 0.0, q[i, j]);
                }
            // A singular matrix has no inverse: a zero matrix, equal to ZERO.
            Assert.True(new M3(0.0).Inverse() == M3.ZERO);
            Assert.True(new M4(0.0).Inverse() == M4.ZERO);
        }

        [Fact]
        public void AxisAngleRoundTrip()
        {
            V3 n = new V3(1, 2, 2);
            n.Normalize();
            M3 r = new M3(0.0);
            r.FromAxisAngle(n, 0.7);
            V3 axis = new V3();
            double angle = 0;
            r.ToAxisAngle(ref axis, ref angle);
            Near(0.7, angle);
            Near(n.m_x, axis.m_x);
            Near(n.m_y, axis.m_y);
            Near(n.m_z, axis.m_z);

            // The identity has angle 0 and the x axis.
            new M3(1.0).ToAxisAngle(ref axis, ref angle);
            Near(0.0, angle);
            Near(1.0, axis.m_x);
            Near(0.0, axis[2]);

            // A trace that rounding has pushed just past 3 is still angle 0, not NaN.
            new M3(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1.0000000000000004 }).ToAxisAngle(ref axis, ref angle);
            // A trace of 3.0000000000000004 makes (trace - 1) / 2 slightly more than 1, where
            // Math.Acos returns NaN. Angle 0 shows that this case is still read as no rotation.
            Near(0.0, angle);
        }

        [Fact]
        public void ColorRgbToHsvAndBack()
        {
            Color c = new Color();
            c.SetRGB(255, 128, 0);
            // Hue is 60 × (G - B) / (max - min) = 60 × 128 / 255 ≈ 30.12, hence the range 30 to
            // 30.2. SetRGB takes 0–255, while Red, Greeen and Blue read back in 0–1.
            Assert.InRange(c.Hue, 30.0, 30.2);
            Near(1.0, c.Saturation);
            Near(1.0, c.Brightness);
            // With saturation and brightness both 1, hue 240 is pure blue.
            c.Hue = 240.0;
            Near(0.0, c.Red);
            Near(0.0, c.Greeen);
            Near(1.0, c.Blue);
            c.Brightness = 0.5;
            // Halving brightness halves the only non-zero channel.
            Near(0.5, c.Blue);
        }
    }
}
