namespace GBMath
{
    using System;

    /// <summary>
    /// A 3D vector of doubles. Being a struct, a default V3 is the zero vector.
    /// </summary>
    public struct V3
    {
        public double m_x;
        public double m_y;
        public double m_z;

        public V3(double x, double y, double z)
        {
            this.m_x = x;
            this.m_y = y;
            this.m_z = z;
        }

        /// <summary>
        /// Component i: 0 is x, 1 is y, 2 is z.
        /// </summary>
        public double this[int i]
        {
            get
            {
                switch (i)
                {
                    case 0: return this.m_x;
                    case 1: return this.m_y;
                    case 2: return this.m_z;
                }
                throw new IndexOutOfRangeException();
            }
            set
            {
                switch (i)
                {
                    case 0: this.m_x = value; return;
                    case 1: this.m_y = value; return;
                    case 2: this.m_z = value; return;
                }
                throw new IndexOutOfRangeException();
            }
        }

        /// <summary>
        /// Scales this vector to unit length in place; the zero vector stays as it is.
        /// </summary>
        public void Normalize()
        {
            double len = Math.Sqrt(this.m_x * this.m_x + this.m_y * this.m_y + this.m_z * this.m_z);
            if (len > 0.0)
            {
                this.m_x /= len;
                this.m_y /= len;
                this.m_z /= len;
            }
        }

        public static V3 operator *(double s, V3 v)
        {
            return new V3(s * v.m_x, s * v.m_y, s * v.m_z);
        }

        public static V3 operator +(V3 a, V3 b)
        {
            return new V3(a.m_x + b.m_x, a.m_y + b.m_y, a.m_z + b.m_z);
        }
    }
}
