/*
 * Declares an empty class with no members in this namespace.
 */
namespace SytaVo.Intrastat
{
	public class NewDataSet
	{
	}
}
