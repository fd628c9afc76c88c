using System;
using System.Runtime.InteropServices;
using System.Runtime;

namespace ZalveTia.Data
{
    /// <summary>
    /// Sequential layout keeps the three doubles in declaration order, x then y then z, so the
    /// struct can be passed by value to native code that expects that layout.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct BELMEVANVec3d
    {
        #region profile members

        private double m_x;

        /// <summary>
        /// The x component.
        /// The x component of a vec3 is number of "steps" (where one step = 1 unit) between two points on the x-axis, where these two points are the source and target of the vec3.
        /// </summary>
        /// <value><c>X</c></value>
        public double X
        {
            get { return m_x; }
            set { m_x = value; }
        }

        private double m_y;

        /// <summary>
        /// The y component.
        /// The y component of a vec3 is number of "steps" (where one step = 1 unit) between two points on the y-axis, where these two points are the source and target of the vec3;
        /// </summary>
        /// <value><c>Y</c></value>
        public double Y
        {
            get { return m_y; }
            set { m_y = value; }
        }

        private double m_z;

        /// <summary>
        /// The z component.
        /// The z component of a vec3 is number of "steps" (where one step = 1 unit) between two points on the z-axis, where these two points are the source and target of the vec3.
        /// </summary>
        /// <value><c>Z</c></value>
        public double Z
        {
            get { return m_z; }
            set { m_z = value; }
        }

        #endregion


        #region constructions

        static BELMEVANVec3d()
        {
            
        }

        /// <summary>
        /// Gives the displacement from ptStart to ptEnd. For example, (1,2,3) to (4,6,3) yields
        /// (3,4,0), whose length is 5.
        /// </summary>
        public BELMEVANVec3d(BELMEVANPoint3d ptStart, BELMEVANPoint3d ptEnd)
        {
            m_x = ptEnd.X - ptStart.X;
            m_y = ptEnd.Y - ptStart.Y;
            m_z = ptEnd.Z - ptStart.Z;
        }
        
        public BELMEVANVec3d(double x, double y, double z)
        {
            m_x = x;
            m_y = y;
            m_z = z;
        }

        #endregion


        #region methods

        /// <summary>
        ///  This method calculates the length of the vector.
        /// </summary>
        /// <returns>The length of this instance.</returns>
        public double Length()
        {
            // The components are squared without any scaling, so very large components can
            // overflow to infinity even when the true length is representable.
            return Math.Sqrt(m_x * m_x + m_y * m_y + m_z * m_z);
        }

        /// <summary>
        /// To normalize a vector, divide each of its component by its length,
        /// every component will be between 0 and 1 and its length will be 1,
        /// which is called unit length.
        /// </summary>
        public void Normalize()
        {
            // Normalizes in place. Because this is a struct, calling it on a copy such as a
            // property getter's result does not change the original.
            double fLen = Length();

            // A zero vector is left unchanged rather than divided by zero, so after this call the
            // length is either 1 or 0.
            if (Math.Abs(fLen) > 0)
            {
                m_x = m_x / fLen;
                m_y = m_y / fLen;
                m_z = m_z / fLen;
            }
        }

        /// <summary>
        /// This method calculates the cross product of the vector with other vector.
        /// </summary>
        /// <param name="vec">The other vector.</param>
        /// <returns>The cross product of two vectors.</returns>
        public BELMEVANVec3d CrossProduct(BELMEVANVec3d vec)
        {
            // Computes this × vec, so the order of the operands sets the sign. For example,
            // (1,0,0) × (0,1,0) gives (0,0,1).
            BELMEVANVec3d vecResult = new BELMEVANVec3d();

            vecResult.m_x = vec.m_z * m_y - vec.m_y * m_z;
            vecResult.m_y = vec.m_x * m_z - m_x * vec.m_z;
            vecResult.m_z = m_x * vec.m_y - vec.m_x * m_y;

            return vecResult;
        }

        /// <summary>
        /// This method calculates the dot product of the vector with other vector.
        /// </summary>
        /// <param name="vec">The other vector.</param>
        /// <returns>The dot product of two vectors.</returns>
        public double DotProduct(BELMEVANVec3d vec)
        {
            // The terms are summed in y, x, z order. Reordering them can change the last bits of a
            // floating-point result.
            double fResult = m_y * vec.m_y + m_x * vec.m_x + m_z * vec.m_z;

            return fResult;
        }

        #endregion


        #region operators

        public static BELMEVANVec3d operator +(BELMEVANVec3d vec1, BELMEVANVec3d vec2)
        {
            BELMEVANVec3d vecResult = new BELMEVANVec3d();

            vecResult.m_x = vec1.m_x + vec2.m_x;
            vecResult.m_y = vec1.m_y + vec2.m_y;
            vecResult.m_z = vec1.m_z + vec2.m_z;

            return vecResult;
        }
        
        public static BELMEVANVec3d operator -(BELMEVANVec3d vec1, BELMEVANVec3d vec2)
        {
            BELMEVANVec3d vecResult = new BELMEVANVec3d();

            vecResult.m_x = vec1.m_x - vec2.m_x;
            vecResult.m_y = vec1.m_y - vec2.m_y;
            vecResult.m_z = vec1.m_z - vec2.m_z;

            return vecResult;
        }

        public static BELMEVANVec3d operator *(BELMEVANVec3d vec, double fScale)
        {
            BELMEVANVec3d vecResult = new BELMEVANVec3d();

            vecResult.m_x = vec.m_x * fScale;
            vecResult.m_y = vec.m_y * fScale;
            vecResult.m_z = vec.m_z * fScale;

            return vecResult;
        }

        public static BELMEVANVec3d operator /(BELMEVANVec3d vec, double fScale)
        {
            // Divisors whose magnitude is below 1e-10, including zero and negative values near
            // zero, give the zero vector instead of infinities or NaN.
            if (Math.Abs(fScale) < 1.0E-010)
            {
                BELMEVANVec3d zeroVector = new BELMEVANVec3d();
                zeroVector.X = 0;
                zeroVector.Y = 0;
                zeroVector.Z = 0;

                return zeroVector;
                
            }

            BELMEVANVec3d vecResult = new BELMEVANVec3d();

            vecResult.m_x = vec.m_x / fScale;
            vecResult.m_y = vec.m_y / fScale;
            vecResult.m_z = vec.m_z / fScale;

            return vecResult;
        }

        #endregion

    }
}
