namespace GBMath
{
    using System;

    /// <summary>
    /// Row-major 4x4 matrix, element (i, j) at index i*4+j. Like M3, copies share the array.
    /// </summary>
    public struct M4
    {
        private double[] m_vals;
        /// <summary>
        /// The all-zero matrix; Inverse returns an all-zero matrix when the matrix is singular.
        /// </summary>
        public static M4 ZERO = new M4(0.0);

        public M4(double diagVal)
        {
            double[] numArray = new double[0x10];
            numArray[0] = diagVal;
            numArray[5] = diagVal;
            numArray[10] = diagVal;
            numArray[15] = diagVal;
            this.m_vals = numArray;
        }

        public M4(double[] arr)
        {
            double[] destinationArray = new double[0x10];
            this.m_vals = destinationArray;
            arr.CopyTo(destinationArray, 0);
        }

        public double this[int i, int j]
        {
            get
            {
                return this.m_vals[(i * 4) + j];
            }
            set
            {
                this.m_vals[(i * 4) + j] = value;
            }
        }

        /// <summary>
        /// Transforms vec as a point with an implied w of 1: the translation column (index 3 of
        /// each row) starts each sum. The bottom row is ignored, so there is no perspective divide.
        /// </summary>
        public static V3 operator *(M4 mat, V3 vec)
        {
            V3 v = new V3();
            int num = 0;
            double[] b = mat.m_vals;
            do
            {
                int index = num * 4;
                double num2 = b[index + 3];
                switch (num)
                {
                    case 0:
                        v.m_x = num2;
                        break;

                    case 1:
                        v.m_y = num2;
                        break;

                    case 2:
                        v.m_z = num2;
                        break;
                }
                int num3 = 0;
                do
                {
                    int num4 = index + num3;
                    double number = (num == 0) ? v.m_x : ((num == 1) ? v.m_y : ((num == 2) ? v.m_z : 0.0));
                    double num6 = (num3 == 0) ? vec.m_x : ((num3 == 1) ? vec.m_y : ((num3 == 2) ? vec.m_z : 0.0));
                    double num7 = (b[num4] * num6) + number;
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
                    num3++;
                }
                while (num3 < 3);
                num++;
            }
            while (num < 3);
            return v;
        }

        /// <summary>
        /// Product lhs*rhs with row-major index arithmetic in steps of 4, matching the M3 version.
        /// </summary>
        public static M4 operator *(M4 lhs, M4 rhs)
        {
            M4 m = new M4(0.0);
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
                        num5 += 4;
                    }
                    while (num4 < 4);
                    i++;
                    num2++;
                }
                while (i < 4);
                index += 4;
            }
            while (index < 0x10);
            return m;
        }

        public static bool operator ==(M4 lhs, M4 rhs)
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
            while (i < 0x10);
            return flag;
        }

        public static bool operator !=(M4 lhs, M4 rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Inverse from 2x2 sub-determinants: num..num6 come from rows 0-1 and num7..num12 from
        /// rows 2-3. The determinant is the sum of their signed products.
        /// </summary>
        public M4 Inverse()
        {
            M4 m = new M4(0.0);
            double[] m_vals = this.m_vals;
            double num = (m_vals[5] * m_vals[0]) - (m_vals[4] * m_vals[1]);
            double num2 = (m_vals[6] * m_vals[0]) - (m_vals[4] * m_vals[2]);
            double num3 = (m_vals[7] * m_vals[0]) - (m_vals[4] * m_vals[3]);
            double num4 = (m_vals[6] * m_vals[1]) - (m_vals[5] * m_vals[2]);
            double num5 = (m_vals[7] * m_vals[1]) - (m_vals[5] * m_vals[3]);
            double num6 = (m_vals[7] * m_vals[2]) - (m_vals[6] * m_vals[3]);
            double num7 = (m_vals[13] * m_vals[8]) - (m_vals[12] * m_vals[9]);
            double num8 = (m_vals[14] * m_vals[8]) - (m_vals[12] * m_vals[10]);
            double num9 = (m_vals[15] * m_vals[8]) - (m_vals[12] * m_vals[11]);
            double num10 = (m_vals[14] * m_vals[9]) - (m_vals[13] * m_vals[10]);
            double num11 = (m_vals[15] * m_vals[9]) - (m_vals[13] * m_vals[11]);
            double num12 = (m_vals[15] * m_vals[10]) - (m_vals[14] * m_vals[11]);
            double number = (((((((num12 * num) - (num11 * num2)) + (num10 * num3)) + (num9 * num4)) - (num8 * num5)) + (num7 * num6)));
            // The singular threshold here is 1e-8, while M3 uses 5e-8.
            if (Math.Abs(number) <= 1E-08)
            {
                return m;
            }
            m_vals = this.m_vals;
            double[] numArray2 = m.m_vals;
            numArray2[0] = ((m_vals[5] * num12) - (m_vals[6] * num11)) + (m_vals[7] * num10);
            numArray2[4] = ((m_vals[6] * num9) - (m_vals[4] * num12)) - (m_vals[7] * num8);
            numArray2[8] = ((m_vals[4] * num11) - (m_vals[5] * num9)) + (m_vals[7] * num7);
            numArray2[12] = ((m_vals[5] * num8) - (m_vals[4] * num10)) - (m_vals[6] * num7);
            numArray2[1] = ((m_vals[2] * num11) - (m_vals[1] * num12)) - (m_vals[3] * num10);
            numArray2[5] = ((m_vals[0] * num12) - (m_vals[2] * num9)) + (m_vals[3] * num8);
            numArray2[9] = ((m_vals[1] * num9) - (m_vals[0] * num11)) - (m_vals[3] * num7);
            numArray2[13] = ((m_vals[0] * num10) - (m_vals[1] * num8)) + (m_vals[2] * num7);
            numArray2[2] = ((((m_vals[13] * num6) - (m_vals[14] * num5)) + (m_vals[15] * num4))) ;
            numArray2[6] = ((((m_vals[14] * num3) - (m_vals[12] * num6)) - (m_vals[15] * num2)));
            numArray2[10] = ((((m_vals[12] * num5) - (m_vals[13] * num3)) + (m_vals[15] * num))) ;
            numArray2[14] = ((((m_vals[13] * num2) - (m_vals[12] * num4)) - (m_vals[14] * num)));
            numArray2[3] = ((((m_vals[10] * num5) - (m_vals[9] * num6)) - (m_vals[11] * num4)));
            numArray2[7] = ((((m_vals[8] * num6) - (m_vals[10] * num3)) + (m_vals[11] * num2)));
            numArray2[11] = ((((m_vals[9] * num3) - (m_vals[8] * num5)) - (m_vals[11] * num)));
            numArray2[15] = ((((m_vals[8] * num4) - (m_vals[9] * num2)) + (m_vals[10] * num)));
            double num15 = 1.0 / number;
            int index = 0;
            do
            {
                int num17 = index;
                uint num18 = 4;
                do
                {
                    numArray2[num17] *= num15;
                    num17++;
                    num18--;
                }
                while (num18 > 0);
                index = num17;
            }
            while (index < 0x10);
            return m;
        }

        /// <summary>
        /// Takes the upper-left 3x3 block. The source index num4+i skips one element of the source
        /// per row, so row r reads M4 slots 4r..4r+2.
        /// </summary>
        public static implicit operator M3(M4 RHS)
        {
            M3 m = new M3(0.0);
            int i = 0;
            double[] m_vals = RHS.m_vals;
            double[] numArray2 = m.m_vals;
            int index = 0;
            do
            {
                int num4 = index;
                uint num5 = 3;
                do
                {
                    numArray2[num4] = m_vals[num4 + i];
                    num4++;
                    num5--;
                }
                while (num5 > 0);
                i++;
                index = num4;
            }
            while (index < 9);
            return m;
        }
    }
}
