using System;
using ZalveTia.Data;

namespace ZalveTia.Globe
{
	// 线对象编辑设置
	public class BELMEVANEditLineSetting : BELMEVANEditObjectSetting
	{
		/// <summary>
		/// Constructs an empty setting with no native setting attached.
		/// </summary>
		public unsafe BELMEVANEditLineSetting()
		{
		}

		/// <summary>
		/// Wraps an existing native line setting without owning it.
		/// </summary>
		internal unsafe BELMEVANEditLineSetting(NativeCore.GSEditLineSetting* pEditLineSetting)
			: base((NativeCore.GSEditObjectSetting*)pEditLineSetting)
		{
		}

		// 一段线的标签显示方式
		public unsafe EnumEditSeg EditSegLableVisible
		{
			get
			{
				EnumEditSeg result;
				if (this.m_pEditObjectSetting != null)
				{
					// The native segment label mode maps onto EnumEditSeg by numeric value, so
					// both enums must keep the same order.
					NativeCore.GSEnumEditSeg editSeg = Module1.afxb((NativeCore.GSEditLineSetting*)this.m_pEditObjectSetting);
					GC.KeepAlive(this);
					result = (EnumEditSeg)editSeg;
				}
				else
				{
					GC.KeepAlive(this);
					// With no native setting, reads return None and writes are ignored.
					result = EnumEditSeg.None;
				}
				return result;
			}
			set
			{
				if (this.m_pEditObjectSetting != null)
				{
					Module1.afxc((NativeCore.GSEditLineSetting*)this.m_pEditObjectSetting, (NativeCore.GSEnumEditSeg)value);
				}
				GC.KeepAlive(this);
			}
		}
	}
}
