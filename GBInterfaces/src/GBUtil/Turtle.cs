using GBMath;

namespace GBUtil
{
    public struct Turtle
    {
        /// <summary>
        /// Translation only changes m_pos; the three orientation vectors stay as they are.
        /// </summary>
        public V3 m_pos;   // current position of the turtle (where to continue a shape)

        // all three vectors should be unit length and orthogonal as you
        // turn the turtle it rotates around these.
        public V3 m_right;     // vector to the right of the turtle.
        public V3 m_up;        // vector up of the turtle 
        public V3 m_dir;       // vector towards which the turtle is facing

        // Turn the turtle right.  Use a negative angle to turn to the
        // left.  Note that 'right' is relative to the turtle.
        public void Turn(double angle)
        {
            // Rotates about the turtle's own up vector, so m_up stays fixed. Rounding over many
            // turns can drift the three vectors away from orthonormal.
            M3 xform = new M3(0.0);
            xform.FromAxisAngle(m_up, angle);
            m_right = xform * m_right;
            m_dir = xform * m_dir;
        }

        // Pitch the turtle up.  Use a negative angle to pitch down.
        // Note that 'up' is relative to the turtle.
        public void Pitch(double angle)
        {
            M3 xform = new M3(0.0);
            xform.FromAxisAngle(m_right, angle);
            m_up = xform * m_up;
            m_dir = xform * m_dir;
        }

        // Roll the turtle clockwise (when flying forward).
        // This is relative to the turtle.  
        public void Roll(double angle)
        {
            M3 xform = new M3(0.0);
            xform.FromAxisAngle(m_dir, angle);
            m_right = xform * m_right;
            m_up = xform * m_up;
        }

        // Move the position forward by the given amount.
        public void Move(double delta)
        {
            // Moves along m_dir, so the distance equals delta only while m_dir is unit length.
            m_pos = m_pos + delta * m_dir;
        }
    }
}
