/*
 * A polygon edit setting that adds no members over the line setting and only stores a pointer.
 * Both constructors run the base's parameterless constructor and then assign m_pEditObjectSetting.
 * The internal constructor casts the given native polygon setting to the base type, and because
 * the base never frees that pointer, the setting is not owned.
 */
using ZalveTia.Data;

namespace ZalveTia.Globe
{
	// 面对象编辑设置
	public class BELMEVANEditPolygonSetting : BELMEVANEditLineSetting
	{
		// 空构造
		public unsafe BELMEVANEditPolygonSetting()
		{
			bool bSucceeded = false;
			try
			{
				this.m_pEditObjectSetting = null;
				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					this.Dispose(true);
				}
			}
		}

		internal unsafe BELMEVANEditPolygonSetting(NativeCore.GSEditPolygonSetting* pEditPolygonSetting)
		{
			bool bSucceeded = false;
			try
			{
				this.m_pEditObjectSetting = (NativeCore.GSEditObjectSetting*)pEditPolygonSetting;
				bSucceeded = true;
			}
			finally
			{
				if (!bSucceeded)
				{
					this.Dispose(true);
				}
			}
		}
	}
}
