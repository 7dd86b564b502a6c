/*
 * Represents a 4x4 matrix of doubles stored row-major in a sixteen-element array and used as an
 * affine transform: the vector product applies the upper-left 3x3 and adds column 3 as a
 * translation. It also provides matrix products, exact equality, and inversion through 2x2 minors
 * that returns an all-zero matrix for singular input. An implicit narrowing to M3 keeps only the
 * upper-left block.
 */
namespace GBMath
{
    using System;

    /// <summary>
    /// As with M3, copies share the one m_vals array, and default(M4) has none, so any member that
    /// reads it throws.
    /// </summary>
    public struct M4
    {
        private double[] m_vals;
        /// <summary>
        /// The all-zero matrix; Inverse returns an all-zero matrix when the matrix is singular.
        /// </summary>
        public static M4 ZERO = new M4(0.0);

        /// <summary>
        /// Only slots 0, 5, 10 and 15 hold diagVal, the main diagonal in row-major order; M4(1.0)
        /// is identity.
        /// </summary>
        public M4(double diagVal)
        {
            double[] values = new double[0x10];
            values[0] = diagVal;
            values[5] = diagVal;
            values[10] = diagVal;
            values[15] = diagVal;
            this.m_vals = values;
        }

        /// <summary>
        /// Copies arr into a fresh sixteen-element array; a shorter arr leaves the remaining
        /// entries zero, and a longer one makes CopyTo throw.
        /// </summary>
        public M4(double[] arr)
        {
            double[] destinationArray = new double[0x10];
            this.m_vals = destinationArray;
            arr.CopyTo(destinationArray, 0);
        }

        /// <summary>
        /// Row-major: (i, j) maps to i*4+j, so slots 3, 7 and 11 form the column-3 entries that the
        /// vector product adds as translation.
        /// </summary>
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
        /// Transforms vec as a point with an implied w of 1: each result component starts at its
        /// row's column-3 entry and adds that row's first three entries dotted with vec; row 3 is
        /// never read, so nothing is divided by w. Identity with [0,3] set to 5 maps (1,2,3) to
        /// (6,2,3).
        /// </summary>
        public static V3 operator *(M4 mat, V3 vec)
        {
            V3 v = new V3();
            int row = 0;
            double[] vals = mat.m_vals;
            do
            {
                int rowStart = row * 4;
                double translation = vals[rowStart + 3];
                switch (row)
                {
                    case 0:
                        v.m_x = translation;
                        break;

                    case 1:
                        v.m_y = translation;
                        break;

                    case 2:
                        v.m_z = translation;
                        break;
                }
                int col = 0;
                do
                {
                    int index = rowStart + col;
                    double sum = (row == 0) ? v.m_x : ((row == 1) ? v.m_y : ((row == 2) ? v.m_z : 0.0));
                    double vecComponent = (col == 0) ? vec.m_x : ((col == 1) ? vec.m_y : ((col == 2) ? vec.m_z : 0.0));
                    double newSum = (vals[index] * vecComponent) + sum;
                    switch (row)
                    {
                        case 0:
                            v.m_x = newSum;
                            break;

                        case 1:
                            v.m_y = newSum;
                            break;

                        case 2:
                            v.m_z = newSum;
                            break;
                    }
                    col++;
                }
                while (col < 3);
                row++;
            }
            while (row < 3);
            return v;
        }

        /// <summary>
        /// Full row-by-column product written into a fresh matrix; rowStart steps through 0, 4, 8
        /// and 12, and rhsIndex walks down one column of rhs in steps of 4.
        /// </summary>
        public static M4 operator *(M4 lhs, M4 rhs)
        {
            M4 m = new M4(0.0);
            double[] lhsVals = lhs.m_vals;
            double[] rhsVals = rhs.m_vals;
            double[] outVals = m.m_vals;
            int rowStart = 0;
            do
            {
                int outIndex = rowStart;
                int col = 0;
                do
                {
                    outVals[outIndex] = 0.0;
                    int k = 0;
                    int rhsIndex = col;
                    do
                    {
                        outVals[outIndex] = (lhsVals[rowStart + k] * rhsVals[rhsIndex]) + outVals[outIndex];
                        k++;
                        rhsIndex += 4;
                    }
                    while (k < 4);
                    col++;
                    outIndex++;
                }
                while (col < 4);
                rowStart += 4;
            }
            while (rowStart < 0x10);
            return m;
        }

        /// <summary>
        /// Exact comparison of all sixteen entries, stopping at the first mismatch.
        /// </summary>
        public static bool operator ==(M4 lhs, M4 rhs)
        {
            int i = 0;
            bool equal = true;
            double[] lhsVals = lhs.m_vals;
            double[] rhsVals = rhs.m_vals;
            do
            {
                if (lhsVals[i] != rhsVals[i])
                {
                    equal = false;
                    break;
                }
                i++;
            }
            while (i < 0x10);
            return equal;
        }

        public static bool operator !=(M4 lhs, M4 rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Inverse from 2x2 sub-determinants: top01..top23 come from rows 0-1 and bottom01..bottom23
        /// from rows 2-3. The determinant is the sum of their signed products.
        /// </summary>
        public M4 Inverse()
        {
            M4 m = new M4(0.0);
            double[] m_vals = this.m_vals;
            double top01 = (m_vals[5] * m_vals[0]) - (m_vals[4] * m_vals[1]);
            double top02 = (m_vals[6] * m_vals[0]) - (m_vals[4] * m_vals[2]);
            double top03 = (m_vals[7] * m_vals[0]) - (m_vals[4] * m_vals[3]);
            double top12 = (m_vals[6] * m_vals[1]) - (m_vals[5] * m_vals[2]);
            double top13 = (m_vals[7] * m_vals[1]) - (m_vals[5] * m_vals[3]);
            double top23 = (m_vals[7] * m_vals[2]) - (m_vals[6] * m_vals[3]);
            double bottom01 = (m_vals[13] * m_vals[8]) - (m_vals[12] * m_vals[9]);
            double bottom02 = (m_vals[14] * m_vals[8]) - (m_vals[12] * m_vals[10]);
            double bottom03 = (m_vals[15] * m_vals[8]) - (m_vals[12] * m_vals[11]);
            double bottom12 = (m_vals[14] * m_vals[9]) - (m_vals[13] * m_vals[10]);
            double bottom13 = (m_vals[15] * m_vals[9]) - (m_vals[13] * m_vals[11]);
            double bottom23 = (m_vals[15] * m_vals[10]) - (m_vals[14] * m_vals[11]);
            // For 2 times identity, top01 and bottom23 are both 4 and every other minor is 0, so
            // det is 16.
            double det = (((((((bottom23 * top01) - (bottom13 * top02)) + (bottom12 * top03)) + (bottom03 * top12)) - (bottom02 * top13)) + (bottom01 * top23)));
            // The cutoff here is 1e-8, tighter than the 5e-8 in M3.Inverse; the all-zero m
            // returned is a fresh matrix, not ZERO itself.
            if (Math.Abs(det) <= 1E-08)
            {
                return m;
            }
            m_vals = this.m_vals;
            double[] invVals = m.m_vals;
            // Columns 0 and 1 of the adjugate hold the cofactors of rows 0 and 1, each a 3x3
            // determinant expanded along the other top row with the bottom minors; columns 2 and 3
            // do the same for rows 2 and 3 using the top minors.
            invVals[0] = ((m_vals[5] * bottom23) - (m_vals[6] * bottom13)) + (m_vals[7] * bottom12);
            invVals[4] = ((m_vals[6] * bottom03) - (m_vals[4] * bottom23)) - (m_vals[7] * bottom02);
            invVals[8] = ((m_vals[4] * bottom13) - (m_vals[5] * bottom03)) + (m_vals[7] * bottom01);
            invVals[12] = ((m_vals[5] * bottom02) - (m_vals[4] * bottom12)) - (m_vals[6] * bottom01);
            invVals[1] = ((m_vals[2] * bottom13) - (m_vals[1] * bottom23)) - (m_vals[3] * bottom12);
            invVals[5] = ((m_vals[0] * bottom23) - (m_vals[2] * bottom03)) + (m_vals[3] * bottom02);
            invVals[9] = ((m_vals[1] * bottom03) - (m_vals[0] * bottom13)) - (m_vals[3] * bottom01);
            invVals[13] = ((m_vals[0] * bottom12) - (m_vals[1] * bottom02)) + (m_vals[2] * bottom01);
            invVals[2] = ((((m_vals[13] * top23) - (m_vals[14] * top13)) + (m_vals[15] * top12))) ;
            invVals[6] = ((((m_vals[14] * top03) - (m_vals[12] * top23)) - (m_vals[15] * top02)));
            invVals[10] = ((((m_vals[12] * top13) - (m_vals[13] * top03)) + (m_vals[15] * top01))) ;
            invVals[14] = ((((m_vals[13] * top02) - (m_vals[12] * top12)) - (m_vals[14] * top01)));
            invVals[3] = ((((m_vals[10] * top13) - (m_vals[9] * top23)) - (m_vals[11] * top12)));
            invVals[7] = ((((m_vals[8] * top23) - (m_vals[10] * top03)) + (m_vals[11] * top02)));
            invVals[11] = ((((m_vals[9] * top03) - (m_vals[8] * top13)) - (m_vals[11] * top01)));
            invVals[15] = ((((m_vals[8] * top12) - (m_vals[9] * top02)) + (m_vals[10] * top01)));
            // Every entry is then divided by det, so for 2 times identity each diagonal cofactor
            // of 8 becomes 0.5.
            double invDet = 1.0 / det;
            int rowStart = 0;
            do
            {
                int index = rowStart;
                uint remaining = 4;
                do
                {
                    invVals[index] *= invDet;
                    index++;
                    remaining--;
                }
                while (remaining > 0);
                rowStart = index;
            }
            while (rowStart < 0x10);
            return m;
        }

        /// <summary>
        /// Takes the upper-left 3x3 block. The source index (index+i) skips one element of the source
        /// per row, so row r reads M4 slots 4r..4r+2.
        /// </summary>
        public static implicit operator M3(M4 RHS)
        {
            // The translation column and row 3 are dropped, so widening back to M4 gives identity
            // values in those slots rather than the originals.
            M3 m = new M3(0.0);
            int i = 0;
            double[] m_vals = RHS.m_vals;
            double[] outVals = m.m_vals;
            int rowStart = 0;
            do
            {
                int index = rowStart;
                uint remaining = 3;
                do
                {
                    outVals[index] = m_vals[index + i];
                    index++;
                    remaining--;
                }
                while (remaining > 0);
                i++;
                rowStart = index;
            }
            while (rowStart < 9);
            return m;
        }
    }
}
