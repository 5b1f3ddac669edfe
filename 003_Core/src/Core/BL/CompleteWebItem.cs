namespace Core.BL
{
    using System.Collections.Generic;
    using Core.DAL;
    using Core.BL;

    /// <summary>
    /// This is the model class for use when interfacing with the webservice.
    /// </summary>
	public class CompleteWebItem  
    {
        public List<vw_ClientsItems> ClientsItems { get; set; }

        public List<vw_AttributesByItem> ItemsAttributes { get; set; }

        public List<vw_OpResultsByItem> OpResults { get; set; }

        // Does not include the actual file blob, we just need a list of files.
        public List<File> Files { get; set; }

        /// <summary>
        /// Every list starts empty rather than null, so callers can add to or loop over them
        /// without null checks.
        /// </summary>
        public CompleteWebItem()
        {
            ClientsItems = new List<vw_ClientsItems>();
            ItemsAttributes = new List<vw_AttributesByItem>();
            OpResults = new List<vw_OpResultsByItem>();
            Files = new List<File>();
        }
    }
}
