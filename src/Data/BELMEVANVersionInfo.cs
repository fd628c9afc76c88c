/*
 * Declares an empty static class with no members.
 */
namespace ZalveTia.Data
{
	public static class BELMEVANVersionInfo
	{
	}
}
