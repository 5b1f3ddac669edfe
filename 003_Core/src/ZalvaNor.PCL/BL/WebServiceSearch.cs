using Core.DL.Network;

namespace Core.BL
{
	public class WebServiceSearch
	{
	}
}
