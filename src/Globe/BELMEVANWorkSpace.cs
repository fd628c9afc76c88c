/*
 * Releases resources held by the native manager that the module returns.
 */
using ZalveTia.Globe;

namespace ZalveTia.Globe
{
	public static class BELMEVANWorkSpace
	{
		public static unsafe void ReleaseResource()
		{
			NativeModule.ManagerReleaseResource(NativeModule.GetManager());
		}
	}
}
