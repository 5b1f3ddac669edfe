
/*
 * Declares an empty public class with no members or behavior.
 */
namespace Core.BL
{
	public class WebServiceSearch
	{
	}
}
