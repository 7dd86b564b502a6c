/*
 * Represents a 3x3 matrix of doubles stored row-major in one nine-element array, with the
 * operations used for rotations: matrix and vector products, exact equality, inversion by adjugate
 * and determinant, and conversion between a rotation matrix and an axis plus angle. FromAxisAngle
 * fills an existing matrix in place, so a caller first builds one, as Turtle does with M3(0.0),
 * and then rotates vectors with the matrix-vector product. The implicit conversion to M4 places
 * the matrix in the upper-left block of a 4x4 identity.
 */
namespace GBMath
{
    using System;

    /// <summary>
    /// Being a struct with an array field, a copy shares m_vals with its source, so writes through
    /// the indexer or FromAxisAngle show up in every copy; default(M3) has a null array, and any
    /// member that reads it throws.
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
        /// Builds diagVal times identity: M3(1.0) is identity and M3(0.0) is all zero.
        /// </summary>
        public M3(double diagVal)
        {
            double[] values = {
                diagVal, 0.0, 0.0, 0.0, diagVal, 0.0, 0.0, 0.0, diagVal
            };
            this.m_vals = values;
        }

        /// <summary>
        /// Copies arr into a fresh nine-element array; a shorter arr leaves the remaining entries
        /// zero, and a longer one makes CopyTo throw.
        /// </summary>
        public M3(double[] arr)
        {
            double[] values = new double[9];
            this.m_vals = values;
            arr.CopyTo(values, 0);
        }

        /// <summary>
        /// Row-major: element (i, j) sits at i*3+j, so [1,2] is slot 5; only the flat index is
        /// bounded by the array.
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
        /// Row-by-column product lhs*rhs; rowStart walks the start of each lhs row (0, 3, 6) and
        /// rhsIndex walks down column col of rhs in steps of 3.
        /// </summary>
        public static M3 operator *(M3 lhs, M3 rhs)
        {
            M3 m = new M3(0.0);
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
                        rhsIndex += 3;
                    }
                    while (k < 3);
                    col++;
                    outIndex++;
                }
                while (col < 3);
                rowStart += 3;
            }
            while (rowStart < 9);
            return m;
        }

        /// <summary>
        /// Treats vec as a column, so each result component is the dot product of one matrix row
        /// with vec; the switches route the running sum to m_x, m_y or m_z because V3 is addressed
        /// by field here.
        /// </summary>
        public static V3 operator *(M3 mat, V3 vec)
        {
            V3 v = new V3();
            int row = 0;
            double[] vals = mat.m_vals;
            do
            {
                switch (row)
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
                int col = 0;
                int rowStart = row * 3;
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
        /// Compares element by element with no tolerance and stops at the first difference, so
        /// results that differ only by rounding compare unequal.
        /// </summary>
        public static bool operator ==(M3 lhs, M3 rhs)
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
            while (i < 9);
            return equal;
        }

        public static bool operator !=(M3 lhs, M3 rhs)
        {
            return !(lhs == rhs);
        }

        /// <summary>
        /// Builds the adjugate (transposed cofactors) in invVals, expands the determinant along row
        /// 0 using the first column of that adjugate, then scales all nine entries by 1/det; for 2
        /// times identity each diagonal cofactor is 4, det is 8, and the result is 0.5 times
        /// identity.
        /// </summary>
        public M3 Inverse()
        {
            double[] m_vals = this.m_vals;
            M3 inverse = new M3(0.0);
            double[] invVals = inverse.m_vals;
            invVals[0] = (m_vals[8] * m_vals[4]) - (m_vals[7] * m_vals[5]);
            invVals[1] = (m_vals[7] * m_vals[2]) - (m_vals[8] * m_vals[1]);
            invVals[2] = (m_vals[5] * m_vals[1]) - (m_vals[4] * m_vals[2]);
            invVals[3] = (m_vals[6] * m_vals[5]) - (m_vals[8] * m_vals[3]);
            invVals[4] = (m_vals[8] * m_vals[0]) - (m_vals[6] * m_vals[2]);
            invVals[5] = (m_vals[3] * m_vals[2]) - (m_vals[5] * m_vals[0]);
            invVals[6] = (m_vals[7] * m_vals[3]) - (m_vals[6] * m_vals[4]);
            invVals[7] = (m_vals[6] * m_vals[1]) - (m_vals[7] * m_vals[0]);
            invVals[8] = (m_vals[4] * m_vals[0]) - (m_vals[3] * m_vals[1]);
            double det = ((invVals[3] * m_vals[1]) + (invVals[0] * m_vals[0])) + (invVals[6] * m_vals[2]);
            // A near-singular matrix (|det| at or below 5e-8) returns a zero matrix rather than a
            // matrix with huge entries; a fresh one, so writing into it leaves ZERO as it is.
            if (Math.Abs(det) <= 5E-08)
            {
                return new M3(0.0);
            }
            double invDet = 1.0 / det;
            int rowStart = 0;
            do
            {
                int index = rowStart;
                uint remaining = 3;
                do
                {
                    invVals[index] *= invDet;
                    index++;
                    remaining--;
                }
                while (remaining > 0);
                rowStart = index;
            }
            while (rowStart < 9);
            return inverse;
        }

        /// <summary>
        /// Extracts the angle (0..PI) and unit axis of a rotation matrix through the ref
        /// parameters; the 90-degree turn about z, rows (0,-1,0), (1,0,0), (0,0,1), has trace 1, so
        /// cosine is 0 and the angle is PI/2, and the off-diagonal differences give (0,0,2),
        /// normalized to (0,0,1).
        /// </summary>
        public void ToAxisAngle(ref V3 axis, ref double angle)
        {
            double axisY;
            double axisX;
            double[] m_vals = this.m_vals;
            // cos(angle) = (trace - 1) / 2. Rounding can push this slightly outside [-1, 1], so it
            // is clamped before Acos, which would return NaN.
            double cosine = (((m_vals[4] + m_vals[0]) + m_vals[8]) - 1.0) * 0.5;
            double theta = Math.Acos(Math.Max(-1.0, Math.Min(1.0, cosine)));
            angle = theta;
            // Acos yields 0..PI, so the branches below cover an angle strictly inside that range,
            // exactly PI, and exactly 0, where any axis fits and (1,0,0) is returned.
            if (theta > 0.0)
            {
                // Strictly between 0 and PI, m minus its transpose equals 2*sin(angle) times the
                // cross-product matrix of the axis, so its three independent entries give the axis
                // up to scale.
                if (theta < Math.PI)
                {
                    m_vals = this.m_vals;
                    axis.m_x = m_vals[7] - m_vals[5];
                    axis.m_y = m_vals[2] - m_vals[6];
                    axis.m_z = m_vals[3] - m_vals[1];
                    axis.Normalize();
                }
                else
                {
                    // At PI that difference vanishes and the matrix is 2*n*n^T - I, so a diagonal
                    // entry minus the other two plus 1 equals 4*n_i^2; the largest diagonal is
                    // chosen to keep the divisor n_i far from zero, and each off-diagonal
                    // 2*n_i*n_j divided by 2*n_i gives the rest, with the chosen component
                    // positive since the opposite axis is the same rotation.
                    double axisZ2;
                    double axisZ;
                    double[] vals = this.m_vals;
                    if (vals[0] >= vals[4])
                    {
                        if (vals[0] >= vals[8])
                        {
                            axisX = Math.Sqrt(((vals[0] - vals[4]) - vals[8]) + 1.0) * 0.5;
                            axis.m_x = axisX;
                            double scaleX = 0.5 / axisX;
                            m_vals = this.m_vals;
                            axis.m_y = m_vals[1] * scaleX;
                            axis.m_z = m_vals[2] * scaleX;
                            return;
                        }
                        axisZ = Math.Sqrt(((vals[8] - vals[0]) - vals[4]) + 1.0) * 0.5;
                        axis.m_z = axisZ;
                        double scaleZ = 0.5 / axisZ;
                        m_vals = this.m_vals;
                        axis.m_x = m_vals[2] * scaleZ;
                        axis.m_y = m_vals[5] * scaleZ;
                        return;
                    }
                    if (vals[4] >= vals[8])
                    {
                        axisY = Math.Sqrt(((vals[4] - vals[0]) - vals[8]) + 1.0) * 0.5;
                        axis.m_y = axisY;
                        double scaleY = 0.5 / axisY;
                        m_vals = this.m_vals;
                        axis.m_x = m_vals[1] * scaleY;
                        axis.m_z = m_vals[5] * scaleY;
                        return;
                    }
                    axisZ2 = Math.Sqrt(((vals[8] - vals[0]) - vals[4]) + 1.0) * 0.5;
                    axis.m_z = axisZ2;
                    double scaleZ2 = 0.5 / axisZ2;
                    m_vals = this.m_vals;
                    axis.m_x = m_vals[2] * scaleZ2;
                    axis.m_y = m_vals[5] * scaleZ2;
                }
            }
            else
            {
                axis.m_x = 1.0;
                axis.m_y = 0.0;
                axis[2] = 0.0;
            }
        }

        /// <summary>
        /// Overwrites this matrix in place with the Rodrigues form of a rotation by a radians about
        /// n: cos on the diagonal, plus (1-cos)*n*n^T, plus sin times the cross-product matrix of
        /// n; n must be unit length for the result to be a rotation.
        /// </summary>
        public void FromAxisAngle(V3 n, double a)
        {
            double cosine = Math.Cos(a);
            double sine = Math.Sin(a);
            double oneMinusCos = 1.0 - cosine;
            double xx = n.m_x * n.m_x;
            double yy = n.m_y * n.m_y;
            double zz = n.m_z * n.m_z;
            double xyTerm = (n.m_y * n.m_x) * oneMinusCos;
            double xzTerm = (n.m_z * n.m_x) * oneMinusCos;
            double yzTerm = (n.m_z * n.m_y) * oneMinusCos;
            double xSin = n.m_x * sine;
            double ySin = n.m_y * sine;
            double zSin = n.m_z * sine;
            double[] m_vals = this.m_vals;
            m_vals[0] = (xx * oneMinusCos) + cosine;
            m_vals[1] = xyTerm - zSin;
            m_vals[2] = ySin + xzTerm;
            m_vals[3] = zSin + xyTerm;
            m_vals[4] = (yy * oneMinusCos) + cosine;
            m_vals[5] = yzTerm - xSin;
            m_vals[6] = xzTerm - ySin;
            m_vals[7] = xSin + yzTerm;
            m_vals[8] = (zz * oneMinusCos) + cosine;
        }

        /// <summary>
        /// Widens to a 4x4 that starts as identity and takes the nine entries in its upper-left
        /// block, so the translation column is zero and [3,3] stays 1.
        /// </summary>
        public static implicit operator M4(M3 RHS)
        {
            M4 m = new M4(1.0);
            int row = 0;
            int rowStart = 0;
            do
            {
                int col = 0;
                do
                {
                    m[row, col] = RHS.m_vals[rowStart + col];
                    col++;
                }
                while (col < 3);
                row++;
                rowStart += 3;
            }
            while (rowStart < 9);
            return m;
        }

    }
}
