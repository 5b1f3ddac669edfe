
namespace Core.BL.Contracts
{
    /// <summary>
    /// Provides access to an identity number for any business entity.
    /// </summary>
    public interface IBusinessEntity
    {
        // Provides access to an identity number for any business entity.
        int ID { get; set; }
    }
}
