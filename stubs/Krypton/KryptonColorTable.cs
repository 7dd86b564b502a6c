// Stand-in for Krypton's KryptonColorTable: the toolbar colours of a palette that the program
// reads. They start at Windows Forms' professional colours (the text at ControlText) and can be set.
using System.Drawing;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Toolkit
{
    public class KryptonColorTable
    {
        static ProfessionalColorTable m_professional = new ProfessionalColorTable();

        public Color ButtonSelectedBorder { get; set; } = m_professional.ButtonSelectedBorder;
        public Color ButtonSelectedGradientBegin { get; set; } = m_professional.ButtonSelectedGradientBegin;
        public Color ButtonSelectedGradientEnd { get; set; } = m_professional.ButtonSelectedGradientEnd;
        public Color GripDark { get; set; } = m_professional.GripDark;
        public Color RaftingContainerGradientBegin { get; set; } = m_professional.RaftingContainerGradientBegin;
        public Color RaftingContainerGradientEnd { get; set; } = m_professional.RaftingContainerGradientEnd;
        public Color ToolStripGradientBegin { get; set; } = m_professional.ToolStripGradientBegin;
        public Color ToolStripGradientEnd { get; set; } = m_professional.ToolStripGradientEnd;
        public Color ToolStripText { get; set; } = SystemColors.ControlText;
    }
}
