/*
 * Holds a width and height as doubles, with tolerance-based equality and helpers that floor, ceil
 * or round both parts. The empty value is marked by both fields being double.MinValue, not zero,
 * so a zero size is not empty.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;

namespace ZalveTia.Data
{
	public struct BELMEVANSize2d
	{
		public BELMEVANSize2d(double width, double height)
		{
			this.m_width = width;
			this.m_height = height;
		}

		public bool IsEmpty
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Subtracts double.MinValue from each field and tests the difference against the
				// default zero tolerance. For Empty both differences are 0, while a width of 0
				// gives 0 - MinValue, about 1.8e308, so a zero size is not empty.
				return BELMEVANToolkit.IsZero(this.m_width - double.MinValue, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision) && BELMEVANToolkit.IsZero(this.m_height - double.MinValue, Environment.DefaultMinEqualZeroPrecision, Environment.DefaultMaxEqualZeroPrecision);
			}
		}

		public double Width
		{
			get
			{
				return this.m_width;
			}
			set
			{
				this.m_width = value;
			}
		}

		public double Height
		{
			get
			{
				return this.m_height;
			}
			set
			{
				this.m_height = value;
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool Equals(BELMEVANSize2d size)
		{
			// Each difference is tested with IsZero's default tolerance, so sizes that differ by
			// less than that tolerance compare equal.
			return BELMEVANToolkit.IsZero(this.m_width - size.m_width) && BELMEVANToolkit.IsZero(this.m_height - size.m_height);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			bool result;
			if (obj == null)
			{
				result = false;
			}
			else
			{
				// Only an exact boxed BELMEVANSize2d can match; any other type gives false.
				if (obj.GetType() != typeof(BELMEVANSize2d))
				{
					result = false;
				}
				else
				{
					result = this.Equals((BELMEVANSize2d)obj);
				}
			}
			return result;
		}

		public override int GetHashCode()
		{
			// XOR makes the hash symmetric, so (3, 5) and (5, 3) hash alike.
			return this.m_width.GetHashCode() ^ this.m_height.GetHashCode();
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator ==(BELMEVANSize2d left, BELMEVANSize2d right)
		{
			return left.Equals(right);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool operator !=(BELMEVANSize2d left, BELMEVANSize2d right)
		{
			return !left.Equals(right);
		}

		public static BELMEVANSize2d Floor(BELMEVANSize2d sz)
		{
			BELMEVANSize2d result = new BELMEVANSize2d(Math.Floor(sz.m_width), Math.Floor(sz.m_height));
			return result;
		}

		public static BELMEVANSize2d Ceiling(BELMEVANSize2d sz)
		{
			BELMEVANSize2d result = new BELMEVANSize2d(Math.Ceiling(sz.m_width), Math.Ceiling(sz.m_height));
			return result;
		}

		public static BELMEVANSize2d Round(BELMEVANSize2d sz)
		{
			// Math.Round without a mode rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
			BELMEVANSize2d result = new BELMEVANSize2d(Math.Round(sz.m_width), Math.Round(sz.m_height));
			return result;
		}

		public override string ToString()
		{
			// Uses the current culture, so under a comma-decimal culture 1.5 by 2 prints as
			// {Width=1,5,Height=2}.
			return "{Width=" + this.m_width.ToString(CultureInfo.CurrentCulture) + ",Height=" + this.m_height.ToString(CultureInfo.CurrentCulture) + "}";
		}

		/// <summary>
		/// The object initializer sets the private fields directly to the MinValue marker that
		/// IsEmpty tests for.
		/// </summary>
		public static readonly BELMEVANSize2d Empty = new BELMEVANSize2d
		{
			m_width = double.MinValue,
			m_height = double.MinValue
		};

		private double m_width;

		private double m_height;
	}
}
