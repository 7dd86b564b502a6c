namespace GBMath
{
    using System;

    /// <summary>
    /// Row-major 3x3 matrix over a flat array of nine doubles, element (i, j) at index i*3+j. Being
    /// a struct, copies share the same array, so writing through one copy changes the other.
    /// </summary>
    public struct M3
    {
        /// <summary>
        /// The all-zero matrix; Inverse returns an all-zero matrix for a singular one, which
        /// compares equal to it.
        /// </summary>
        public static M3 ZERO = new M3(0.0);
        public double[] m_vals;

        /// <summary>
        /// Builds diagVal times the identity; M3(0.0) gives the all-zero matrix that the other
        /// methods fill in.
        /// </summary>
        public M3(double diagVal)
        {
            double[] a = {
                diagVal, 0.0, 0.0, 0.0, diagVal, 0.0, 0.0, 0.0, diagVal
            };
            this.m_vals = a;
        }

        /// <summary>
        /// Copies into a fresh nine-element array, so later changes to arr are not seen. An arr
        /// longer than nine elements throws, and a shorter one leaves the tail at zero.
        /// </summary>
        public M3(double[] arr)
        {
            double[] numArray = new double[9];
            this.m_vals = numArray;
            arr.CopyTo(numArray, 0);
        }

        /// <summary>
        /// No bounds check on i and j themselves: (0, 4) reads the same slot as (1, 1), and only an
        /// index outside 0..8 throws.
        /// </summary>
        public double this[int i, int j]
        {
            get
            {
                return this.m_vals[(i * 3) + j];
            }
            set
            {
                this.m_vals[(i * 3) + j] = value;
            }
        }

        /// <summary>
        /// Row-by-column product lhs*rhs; index walks the start of each lhs row (0, 3, 6) and num5
        /// walks down column i of rhs in steps of 3.
        /// </summary>
        public static M3 operator *(M3 lhs, M3 rhs)
        {
            M3 m = new M3(0.0);
            double[] b = lhs.m_vals;
            double[] numArray2 = rhs.m_vals;
            double[] numArray3 = m.m_vals;
            int index = 0;
            do
            {
                int num2 = index;
                int i = 0;
                do
                {
                    numArray3[num2] = 0.0;
                    int num4 = 0;
                    int num5 = i;
                    do
                    {
                        numArray3[num2] = (b[index + num4] * numArray2[num5]) + numArray3[num2];
                        num4++;
                        num5 += 3;
                    }
                    while (num4 < 3);
                    i++;
                    num2++;
                }
                while (i < 3);
                index += 3;
            }
            while (index < 9);
            return m;
        }

        /// <summary>
        /// Treats vec as a column vector: each output component is the dot product of one matrix
        /// row with vec.
        /// </summary>
        public static V3 operator *(M3 mat, V3 vec)
        {
            V3 v = new V3();
            int num = 0;
            double[] b = mat.m_vals;
            do
            {
                switch (num)
                {
                    case 0:
                        v.m_x = 0.0;
                        break;

                    case 1:
                        v.m_y = 0.0;
                        break;

                    case 2:
                        v.m_z = 0.0;
                        break;
                }
                int num2 = 0;
                int num3 = num * 3;
                do
                {
                    int index = num3 + num2;
                    // Reads back the running sum for the component being built, which was zeroed
                    // by the switch above.
                    double a = (num == 0) ? v.m_x : ((num == 1) ? v.m_y : ((num == 2) ? v.m_z : 0.0));
                    double num6 = (num2 == 0) ? vec.m_x : ((num2 == 1) ? vec.m_y : ((num2 == 2) ? vec.m_z : 0.0));
                    double num7 = (b[index] * num6) + a;
                    switch (num)
                    {
                        case 0:
                            v.m_x = num7;
                            break;

                        case 1:
                            v.m_y = num7;
                            break;

                        case 2:
                            v.m_z = num7;
                            break;
                    }
                    num2++;
                }
                while (num2 < 3);
                num++;
            }
            while (num < 3);
            return v;
        }

        /// <summary>
        /// Exact element-wise comparison with no tolerance, so results that differ only by rounding
        /// compare unequal.
        /// </summary>
        public static bool operator ==(M3 lhs, M3 rhs)
        {
            int i = 0;
            bool flag = true;
            double[] b = lhs.m_vals;
            double[] numArray2 = rhs.m_vals;
            do
            {
                if (b[i] != numArray2[i])
                {
                    flag = false;
                    break;
                }
                i++;
            }
            while (i < 9);
            return flag;
        }

        public static bool operator !=(M3 lhs, M3 rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Inverse by adjugate divided by determinant. Writes only into a new matrix, so this one
        /// is left unchanged.
        /// </summary>
        public M3 Inverse()
        {
            double[] m_vals = this.m_vals;
            M3 zero = new M3(0.0);
            double[] numArray2 = zero.m_vals;
            numArray2[0] = (m_vals[8] * m_vals[4]) - (m_vals[7] * m_vals[5]);
            numArray2[1] = (m_vals[7] * m_vals[2]) - (m_vals[8] * m_vals[1]);
            numArray2[2] = (m_vals[5] * m_vals[1]) - (m_vals[4] * m_vals[2]);
            numArray2[3] = (m_vals[6] * m_vals[5]) - (m_vals[8] * m_vals[3]);
            numArray2[4] = (m_vals[8] * m_vals[0]) - (m_vals[6] * m_vals[2]);
            numArray2[5] = (m_vals[3] * m_vals[2]) - (m_vals[5] * m_vals[0]);
            numArray2[6] = (m_vals[7] * m_vals[3]) - (m_vals[6] * m_vals[4]);
            numArray2[7] = (m_vals[6] * m_vals[1]) - (m_vals[7] * m_vals[0]);
            numArray2[8] = (m_vals[4] * m_vals[0]) - (m_vals[3] * m_vals[1]);
            // Determinant expanded along the first row, reusing the cofactors already stored in
            // slots 0, 3 and 6.
            double x = ((numArray2[3] * m_vals[1]) + (numArray2[0] * m_vals[0])) + (numArray2[6] * m_vals[2]);
            // A near-singular matrix (|det| at or below 5e-8) returns a zero matrix rather than a
            // matrix with huge entries; a fresh one, so writing into it leaves ZERO as it is.
            if (Math.Abs(x) <= 5E-08)
            {
                return new M3(0.0);
            }
            double num2 = 1.0 / x;
            int index = 0;
            do
            {
                int num4 = index;
                uint num5 = 3;
                do
                {
                    numArray2[num4] *= num2;
                    num4++;
                    num5--;
                }
                while (num5 > 0);
                index = num4;
            }
            while (index < 9);
            return zero;
        }

        /// <summary>
        /// Reads a rotation matrix back into axis and angle, with angle in radians within 0..pi.
        /// For the identity the trace is 3, giving cos = (3-1)/2 = 1 and angle 0.
        /// </summary>
        public void ToAxisAngle(ref V3 axis, ref double angle)
        {
            double num5;
            double num10;
            double[] m_vals = this.m_vals;
            // cos(angle) = (trace - 1) / 2. Rounding can push this slightly outside [-1, 1], so it
            // is clamped before Acos, which would return NaN.
            double num = (((m_vals[4] + m_vals[0]) + m_vals[8]) - 1.0) * 0.5;
            double num2 = Math.Acos(Math.Max(-1.0, Math.Min(1.0, num)));
            angle = num2;
            if (num2 > 0.0)
            {
                if (num2 < 3.1415926535897931)
                {
                    m_vals = this.m_vals;
                    // The antisymmetric part gives the axis scaled by 2 sin(angle), which is why
                    // it is normalized afterwards.
                    axis.m_x = m_vals[7] - m_vals[5];
                    axis.m_y = m_vals[2] - m_vals[6];
                    axis.m_z = m_vals[3] - m_vals[1];
                    axis.Normalize();
                }
                else
                {
                    double num4;
                    double num9;
                    double[] numArray2 = this.m_vals;
                    // At angle pi the antisymmetric part vanishes, so the axis comes from the
                    // largest diagonal entry to avoid dividing by a value near zero.
                    if (numArray2[0] >= numArray2[4])
                    {
                        if (numArray2[0] >= numArray2[8])
                        {
                            num10 = Math.Sqrt(((numArray2[0] - numArray2[4]) - numArray2[8]) + 1.0) * 0.5;
                            axis.m_x = num10;
                            double num11 = 0.5 / num10;
                            m_vals = this.m_vals;
                            double num13 = m_vals[1] * num11;
                            axis.m_y = num13;
                            double num12 = m_vals[2] * num11;
                            axis.m_z = num12;
                            return;
                        }
                        num9 = Math.Sqrt(((numArray2[8] - numArray2[0]) - numArray2[4]) + 1.0) * 0.5;
                        axis.m_z = num9;
                        double num14 = 0.5 / num9;
                        m_vals = this.m_vals;
                        double num16 = m_vals[2] * num14;
                        axis.m_x = num16;
                        double num15 = m_vals[5] * num14;
                        axis.m_y = num15;
                        return;
                    }
                    if (numArray2[4] >= numArray2[8])
                    {
                        num5 = Math.Sqrt(((numArray2[4] - numArray2[0]) - numArray2[8]) + 1.0) * 0.5;
                        axis.m_y = num5;
                        double num17 = 0.5 / num5;
                        m_vals = this.m_vals;
                        double num19 = m_vals[1] * num17;
                        axis.m_x = num19;
                        double num18 = m_vals[5] * num17;
                        axis.m_z = num18;
                        return;
                    }
                    num4 = Math.Sqrt(((numArray2[8] - numArray2[0]) - numArray2[4]) + 1.0) * 0.5;
                    axis.m_z = num4;
                    double num20 = 0.5 / num4;
                    m_vals = this.m_vals;
                    double num22 = m_vals[2] * num20;
                    axis.m_x = num22;
                    double num21 = m_vals[5] * num20;
                    axis.m_y = num21;
                }
            }
            else
            {
                // With a zero angle any axis will do, so the x axis is returned.
                axis.m_x = 1.0;
                axis.m_y = 0.0;
                axis[2] = 0.0;
            }
        }

        /// <summary>
        /// Overwrites this matrix with the rotation of a radians about n (Rodrigues form). n is
        /// expected to be unit length, since nothing here normalizes it. The matrix must already
        /// own its array, as M3(0.0) does; default(M3) has none and throws.
        /// </summary>
        public void FromAxisAngle(V3 n, double a)
        {
            double num = Math.Cos(a);
            double num2 = Math.Sin(a);
            double num3 = 1.0 - num;
            double number = n.m_x;
            double num5 = n.m_x;
            double num6 = num5 * number;
            double num7 = n.m_y;
            double num8 = n.m_y;
            double num9 = num8 * num7;
            double num10 = n.m_z;
            double num11 = n.m_z;
            double num12 = num11 * num10;
            double num13 = n.m_x;
            double num14 = n.m_y;
            double num15 = (num14 * num13) * num3;
            double num16 = n.m_x;
            double num17 = n.m_z;
            double num18 = (num17 * num16) * num3;
            double num19 = n.m_y;
            double num20 = n.m_z;
            double num21 = (num20 * num19) * num3;
            double num22 = n.m_x;
            double num23 = num22 * num2;
            double num24 = n.m_y;
            double num25 = num24 * num2;
            double num26 = n.m_z;
            double num27 = num26 * num2;
            double[] m_vals = this.m_vals;
            m_vals[0] = (num6 * num3) + num;
            m_vals[1] = num15 - num27;
            m_vals[2] = num25 + num18;
            m_vals[3] = num27 + num15;
            m_vals[4] = (num9 * num3) + num;
            m_vals[5] = num21 - num23;
            m_vals[6] = num18 - num25;
            m_vals[7] = num23 + num21;
            m_vals[8] = (num12 * num3) + num;
        }

        /// <summary>
        /// Places this matrix in the upper-left 3x3 block of an identity M4, so the result has no
        /// translation and its last row is 0 0 0 1.
        /// </summary>
        public static implicit operator M4(M3 RHS)
        {
            M4 m = new M4(1.0);
            int num = 0;
            int num2 = 0;
            do
            {
                int num3 = 0;
                do
                {
                    m[num, num3] = RHS.m_vals[num2 + num3];
                    num3++;
                }
                while (num3 < 3);
                num++;
                num2 += 3;
            }
            while (num2 < 9);
            return m;
        }

    }
}
