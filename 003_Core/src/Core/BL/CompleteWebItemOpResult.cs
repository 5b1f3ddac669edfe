namespace Core.BL
{
    using System.Collections.Generic;
    using Core.DAL;
    using Core.BL;

    /// <summary>
    /// This is the model class for use when interfacing with the webservice.
    /// </summary>
    public class CompletedOpWebData
    {
        public List<OpResult> OpResult { get; set; }

        public List<OpResultDetail> OpResultDetails { get; set; }

        // Does not include the actual file blob, we just need a list of files.
        public List<File> Files { get; set; }

        public List<OpResultFile> OpResultsFiles { get; set; }

        /// <summary>
        /// The lists start empty, never null, so callers can append rows straight after
        /// construction.
        /// </summary>
        public CompletedOpWebData()
        {
            this.OpResult = new List<OpResult>();
            OpResultDetails = new List<OpResultDetail>();
            Files = new List<File>();
            OpResultsFiles = new List<OpResultFile>();
        }
    }
}
