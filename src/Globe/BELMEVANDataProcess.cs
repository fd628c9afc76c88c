/*
 * Declares an empty class whose parameterless constructor does nothing.
 */
namespace ZalveTia.Globe {
public class BELMEVANDataProcess
{
	public BELMEVANDataProcess()
	{
	}
}

}
