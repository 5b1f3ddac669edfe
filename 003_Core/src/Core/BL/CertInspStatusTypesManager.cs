/*
 * Holds one certification status type: its string ID and its description.
 */
namespace Core.BL
{
    using Core.DAL;

    public class CertInspStatusTypes
    {
        public string CertStatusTypesID { get; set; }
        public string Description { get; set; }
    }
}
