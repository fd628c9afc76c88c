using System;
using System.Runtime.InteropServices;

namespace ZalveTia.Data
{
    /// <summary>
    ///  飞行路点。
    /// </summary>
    public struct BELMEVANRoutePoint
    {
        ////属性-----------------------
		/// <summary>
        /// 属性set方法: x 或者 属性get方法 x，获取或设置飞行路点的X坐标。
        /// </summary>
        public double X
        {
            get { return this.m_x; }
            set { this.m_x = value; }
        }
		/// <summary>
        /// 属性set方法: y 或者 属性get方法 y，获取或设置飞行路点的Y坐标。
        /// </summary>
        public double Y
        {
            get { return this.m_y; }
            set { this.m_y = value; }
        }
		/// <summary>
        /// 属性set方法: z 或者 属性get方法 z，获取或设置飞行路点的Z坐标。
        /// </summary>
        public double Z
        {
            get { return this.m_z; }
            set { this.m_z = value; }
        }
		/// <summary>
        /// 属性set方法: Speed 或者 属性get方法 Speed，获取或设置飞行路点的飞行速度。
        /// </summary>
        public double Speed
        {
            get { return this.m_dSpeed; }
            set { this.m_dSpeed = value; }
        }
		/// <summary>
        /// 属性set方法: SpeedAcceleration 或者 属性get方法 SpeedAcceleration，获取或设置飞行路点的加速度。
        /// </summary>
        public double SpeedAcceleration
        {
            get { return this.m_dSpeedAcceleration; }
            set { this.m_dSpeedAcceleration = value; }
        }
		/// <summary>
        /// 属性set方法: RotateSpeed 或者 属性get方法  RotateSpeed，获取或设置飞行路点的旋转速度。
        /// </summary>
        public double RotateSpeed
        {
            get { return this.m_dRotateSpeed; }
            set { this.m_dRotateSpeed = value; }
        }
		/// <summary>
        ///  静态operator==方法，（直接重载操作符 '=='）判定两个飞行路点是否相等。
        /// </summary>
		/// <param name="left">BELMEVANRoutePoint 型值,运算符左数值</param>
		/// <param name="right">BELMEVANRoutePoint 型值,运算符右数值</param>
		/// <returns>
        /// 一个 System.Boolean 型值。
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator ==(BELMEVANRoutePoint left, BELMEVANRoutePoint right)
        {
            // Uses the tolerant Equals below, so == does not mean bit-for-bit equality.
            return (left.Equals(right));
        }
		/// <summary>
        ///  静态operator!=方法，（直接重载操作符 '!='）判定两个飞行路点是否不相等。
        /// </summary>
		/// <param name="left">BELMEVANRoutePoint 型值,运算符左数值</param>
		/// <param name="right">BELMEVANRoutePoint 型值,运算符右数值</param>
		/// <returns>
        /// 一个 System.Boolean 型值。
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public static bool operator !=(BELMEVANRoutePoint left, BELMEVANRoutePoint right)
        {
            return (!left.Equals(right));
        }
		/// <summary>
        /// IsEmpty 判定当前飞行路点是否为空。
        /// </summary>
		/// <returns>
        /// 如果 为空则返回 true，否则返回 false。
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsEmpty()
        {
            // Empty marks every field with double.MinValue. A field counts as empty if it is
            // within 1e-16 of that value for coordinates, or within 1e-10 for the three speed
            // fields.
            if (((this.m_x - double.MinValue) < 0.0000000000000001d)
                && ((this.m_x - double.MinValue) > -0.0000000000000001d))
            {
                if (((this.m_y - double.MinValue) < 0.0000000000000001d)
                    && ((this.m_y - double.MinValue) > -0.0000000000000001d))
                {
                    if (((this.m_z - double.MinValue) < 0.0000000000000001d)
                        && ((this.m_z - double.MinValue) > -0.0000000000000001d))
                    {
                        // The speed fields use the looser tolerance of 1e-10, while coordinates
                        // use 1e-16.
                        if (((this.m_dSpeed - double.MinValue) < 0.0000000001d)
                            && ((this.m_dSpeed - double.MinValue) > -0.0000000001d))
                        {
                            if (((this.m_dSpeedAcceleration - double.MinValue) < 0.0000000001d)
                                && ((this.m_dSpeedAcceleration - double.MinValue) > -0.0000000001d))
                            {
                                if (((this.m_dRotateSpeed - double.MinValue) < 0.0000000001d)
                                    && ((this.m_dRotateSpeed - double.MinValue) > -0.0000000001d))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// IsZero 判定当前飞行路点是否全为零。 
        /// </summary>
		/// <returns>
        /// 如果全为零，则返回 true；否则返回 false。
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsZero()
        {
            // The tolerance is strict on each side. A coordinate of 1e-17 counts as zero, but
            // 1e-16 does not. Speeds allow anything below 1e-10 in magnitude.
            if ((this.m_x < 0.0000000000000001d) && (this.m_x > -0.0000000000000001d))
            {
                if ((this.m_y < 0.0000000000000001d) && (this.m_y > -0.0000000000000001d))
                {
                    if ((this.m_z < 0.0000000000000001d) && (this.m_z > -0.0000000000000001d))
                    {
                        if ((this.m_dSpeed < 0.0000000001d) && (this.m_dSpeed > -0.0000000001d))
                        {
                            if ((this.m_dSpeedAcceleration < 0.0000000001d) && (this.m_dSpeedAcceleration > -0.0000000001d))
                            {
                                if ((this.m_dRotateSpeed < 0.0000000001d) && (this.m_dRotateSpeed > -0.0000000001d))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// 重载方法: Equals。 判定当前飞行路点与obj是否相等。
        /// </summary>
		/// <param name="obj">
        /// 需要判定的实例数。
        /// </param>
		/// <returns>
        /// 如果 相等则返回 true，否则返回 false。
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            // Needs the exact type, so a boxed BELMEVANRoutePoint matches but any other type returns
            // false.
            if (obj.GetType() != typeof(BELMEVANRoutePoint))
            {
                return false;
            }
            return this.Equals((BELMEVANRoutePoint)obj);
        }

        /// <summary>
        /// 重载方法：Equals。判定当前飞行路点与另一GSORoutePoint 是否相等。
        /// </summary>
		/// <param name="pt">
        /// 需要判定的实例数。
        /// </param>
		/// <returns>
        /// 如果 相等则返回 true，否则返回 false。
        /// </returns>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool Equals(BELMEVANRoutePoint pt)
        {
            double rotateSpeedDelta;
            // Differences are compared one field at a time with a tolerance, so the comparison is
            // not transitive. For example, a speed of 0 equals 0.6e-10, which equals 1.2e-10, yet
            // 0 does not equal 1.2e-10.
            if (((this.m_x - pt.m_x) < 0.0000000000000001d) && ((this.m_x - pt.m_x) > -0.0000000000000001d))
            {
                if (((this.m_y - pt.m_y) < 0.0000000000000001d) && ((this.m_y - pt.m_y) > -0.0000000000000001d))
                {
                    if (((this.m_z - pt.m_z) < 0.0000000000000001d) && ((this.m_z - pt.m_z) > -0.0000000000000001d))
                    {
                        if (((this.m_dSpeed - pt.m_dSpeed) < 0.0000000001d) && ((this.m_dSpeed - pt.m_dSpeed) > -0.0000000001d))
                        {
                            if (((this.m_dSpeedAcceleration - pt.m_dSpeedAcceleration) < 0.0000000001d)
                                && ((this.m_dSpeedAcceleration - pt.m_dSpeedAcceleration) > -0.0000000001d))
                            {
                                // rotateSpeedDelta holds the rotate-speed difference so it is computed
                                // once and used for both bounds.
                                if (((rotateSpeedDelta = this.m_dRotateSpeed - pt.m_dRotateSpeed) < 0.0000000001d) && (rotateSpeedDelta > -0.0000000001d))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
		/// <summary>
        ///  重载ToString() 方法，取得飞行路点的文本描述。
        /// </summary>
        /// <returns>
        /// 飞行路点两个坐标的文本描述。
        /// </returns>
        public override string ToString()
        {
            // Only X and Y are written out, using the current culture's number format, so the
            // decimal separator can differ between machines.
            return ("{X=" + this.m_x.ToString(System.Globalization.CultureInfo.CurrentCulture) + ",Y="
                + this.m_y.ToString(System.Globalization.CultureInfo.CurrentCulture)) + "}";
        }
		/// <summary>
        ///  重载GetHashCode() 方法，取得飞行路点的HashCode。
        /// </summary>
        /// <returns>
        ///  飞行路点的HashCode。
        /// </returns>
        public override int GetHashCode()
        {
            // Only X and Y go into the hash. Points that differ only in Z or speed values hash
            // alike.
            return this.m_x.GetHashCode() ^ this.m_y.GetHashCode();
        }
		/// <summary>
        /// SetValue方法，设置飞行路点的各项值。
        /// </summary>
		/// <param name="x">
        /// 飞行路点的X坐标。
        /// </param>
		/// <param name="y">
        /// 飞行路点的Y坐标。
        /// </param>
		/// <param name="z">
        /// 飞行路点的Z坐标。
        /// </param>
		/// <param name="dSpeed">
        /// 飞行路点的飞行速度。
        /// </param>
		/// <param name="dSpeedAcceleration">
        /// 飞行路点的加速度。
        /// </param>
		/// <param name="dRotateSpeed">
        /// 飞行路点的旋转速度。
        /// </param>
        public void SetValue(double x, double y, double z, double dSpeed, double dSpeedAcceleration, double dRotateSpeed)
        {
            this.m_x = x;
            this.m_y = y;
            this.m_z = z;
            this.m_dSpeed = dSpeed;
            // The assignment order here is independent of the parameter order, because each field
            // is set from its own argument.
            this.m_dRotateSpeed = dRotateSpeed;
            this.m_dSpeedAcceleration = dSpeedAcceleration;
        }

        /// <summary>
        /// 飞行路点的X坐标。
        /// </summary>
        private double m_x;
        /// <summary>
        /// 飞行路点的Y坐标。
        /// </summary>
        private double m_y;
        /// <summary>
        /// 飞行路点的Z坐标。
        /// </summary>
        private double m_z;
        /// <summary>
        /// 飞行路点的飞行速度。
        /// </summary>
        private double m_dSpeed;
        /// <summary>
        /// 飞行路点的加速度系数。
        /// </summary>
        private double m_dSpeedAcceleration;
        /// <summary>
        /// 飞行路点的旋转速度
        /// </summary>
        private double m_dRotateSpeed;
		/// <summary>
        /// 一个空的飞行路点结构。
        /// </summary>
        public static readonly BELMEVANRoutePoint Empty;
		/// <summary>
        /// 一个全为零的飞行路点结构。
        /// </summary>
        public static readonly BELMEVANRoutePoint Zero;

        /// <summary>
        /// 静态构造函数
        /// </summary>
        static BELMEVANRoutePoint()
        {
            BELMEVANRoutePoint point;
            BELMEVANRoutePoint empty;
            // double.MinValue marks the Empty point, which IsEmpty later tests for with a
            // tolerance.
            empty.m_x = double.MinValue;
            empty.m_y = double.MinValue;
            empty.m_z = double.MinValue;
            empty.m_dSpeed = double.MinValue;
            empty.m_dSpeedAcceleration = double.MinValue;
            empty.m_dRotateSpeed = double.MinValue;
            Empty = empty;
            // Zero sets every field to 0d, which is also the default value of the struct.
            point.m_x = 0d;
            point.m_y = 0d;
            point.m_z = 0d;
            point.m_dSpeed = 0d;
            point.m_dSpeedAcceleration = 0d;
            point.m_dRotateSpeed = 0d;
            Zero = point;
        }

        /// <summary>
        /// 使用指定的值创建飞行路点。
        /// </summary>
		/// <param name="x">
        /// 飞行路点的X坐标。
        /// </param>
		/// <param name="y">
        /// 飞行路点的Y坐标。
        /// </param>
		/// <param name="z">
        /// 飞行路点的Z坐标。
        /// </param>
		/// <param name="dSpeed">
        /// 飞行路点的飞行速度。
        /// </param>
		/// <param name="dSpeedAcceleration">
        /// 飞行路点的加速度。
        /// </param>
		/// <param name="dRotateSpeed">
        /// 飞行路点的旋转速度。
        /// </param>
        public BELMEVANRoutePoint(double x, double y, double z, double dSpeed, double dSpeedAcceleration, double dRotateSpeed)
        {
            this.m_x = x;
            this.m_y = y;
            this.m_z = z;
            this.m_dSpeed = dSpeed;
            this.m_dSpeedAcceleration = dSpeedAcceleration;
            this.m_dRotateSpeed = dRotateSpeed;
        }
    }
}
