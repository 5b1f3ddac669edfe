/*
 * Declares an empty manager class with only a parameterless constructor.
 */
namespace Core.BL.WebServiceManagers
{
    public class UnitConversionsManager
    {
        public UnitConversionsManager()
        {
        }

    }
}
