// Stand-in for SharpLibrary.WinControls' HFloatSkinnedSlider: a labelled horizontal slider over
// a float range. It holds its value within FloatMin..FloatMax and raises ValueChange when the
// value changes, by the user's drag or by code.
using System;
using System.Windows.Forms;

namespace SharpLibrary.WinControls
{
    /// <summary>
    /// Maps a float value onto a 0–1000 TrackBar under a label: setting FloatValue clamps it to
    /// FloatMin..FloatMax, moves the track and raises ValueChange only on a real change; m_setting
    /// keeps the track's own event from feeding back.
    /// </summary>
    public class HFloatSkinnedSlider : UserControl
    {
        private const int Steps = 1000;

        private Label m_label;
        private TrackBar m_track;
        private double m_floatMin;
        private double m_floatMax = 1.0;
        private double m_floatValue;
        private bool m_setting;

        public event EventHandler ValueChange;

        public HFloatSkinnedSlider()
        {
            m_label = new Label();
            m_label.Dock = DockStyle.Top;
            m_label.Height = 16;
            m_track = new TrackBar();
            m_track.Dock = DockStyle.Fill;
            m_track.Minimum = 0;
            m_track.Maximum = Steps;
            m_track.TickStyle = TickStyle.None;
            m_track.ValueChanged += new EventHandler(Track_ValueChanged);
            Controls.Add(m_track);
            Controls.Add(m_label);
        }

        public string SliderLabel
        {
            get { return m_label.Text; }
            set { m_label.Text = value; }
        }

        public double FloatRange { get; set; }

        public int Zoom { get; set; }

        public double FloatMin
        {
            get { return m_floatMin; }
            set { m_floatMin = value; FloatValue = m_floatValue; }
        }

        public double FloatMax
        {
            get { return m_floatMax; }
            set { m_floatMax = value; FloatValue = m_floatValue; }
        }

        public double FloatValue
        {
            get { return m_floatValue; }
            set
            {
                double v = Math.Max(m_floatMin, Math.Min(m_floatMax, value));
                bool changed = v != m_floatValue;
                m_floatValue = v;
                m_setting = true;
                m_track.Value = m_floatMax > m_floatMin ? (int)Math.Round((v - m_floatMin) / (m_floatMax - m_floatMin) * Steps) : 0;
                m_setting = false;
                if (changed && ValueChange != null)
                    ValueChange(this, EventArgs.Empty);
            }
        }

        private void Track_ValueChanged(object sender, EventArgs e)
        {
            if (!m_setting)
                FloatValue = m_floatMin + (m_floatMax - m_floatMin) * m_track.Value / Steps;
        }
    }
}
