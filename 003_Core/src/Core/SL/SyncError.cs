using Core.SL.SyncAssetError;
using System;
using System.Xml.Serialization;

namespace Core.SL
{
    /// <summary>
    /// Class used to serialize a collection of Sync Errors and store them
    /// in the local database for review later
    /// </summary>
    [XmlRoot("SyncError")]
    public class SyncError
    {
        /// <summary>
        /// The ID for this SyncError is the creation time to allow for
        /// easy comparing of SyncErrors
        /// </summary>
        [XmlElement("SyncErrorID")]
        public DateTime SyncErrorID { get; set; }

        /// <summary>
        /// Each array item is written as its own element with this name and no wrapper. A null
        /// array writes nothing.
        /// </summary>
        [XmlElement("DuplicateAssetNumbers")]
        public DuplicateAssetNumber[] DuplicateAssetNumbers { get; set; }

        [XmlElement("ChipsInUse")]
        public ChipIdInUse[] ChipsInUse { get; set; }

        [XmlElement("InvalidChips")]
        public InvalidChip[] InvalidChips { get; set; }

        /// <summary>
        /// Needed for XML serialization
        /// </summary>
        public SyncError() { }

        /// <summary>
        /// This time this error was raised SyncErrorID needs to be
        /// passed to the constructor
        /// </summary>
        /// <param name="now"></param>
        public SyncError(DateTime now)
        {
            SyncErrorID = now;
        }

        /// <summary>
        /// The parameterless constructor leaves SyncErrorID at DateTime.MinValue, so call this
        /// after creating one that way.
        /// </summary>
        public void SetID()
        {
            // Local time, so IDs from different time zones may not compare as expected.
            SyncErrorID = System.DateTime.Now;
        }
    }
}
