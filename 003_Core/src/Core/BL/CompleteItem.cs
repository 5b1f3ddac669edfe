namespace Core.BL
{
    using System.Collections.Generic;
    using Core.DAL;
    using Core.BL;

    /// <summary>
    /// Class that encases all relevant information for a fully loaded item including
    /// attachments and list of chips. Extends the item class by encapsulating it in an item
    /// object.
    /// </summary>
    public class CompleteItem
    {
        /// <summary>
        /// Item is created by the constructor. ChipsOnItems stays null until it is assigned.
        /// </summary>
        public Item Item { get; set; }

        public List<ChipsOnItem> ChipsOnItems { get; set; }

        /// <summary>
        /// Default constructor.
        /// </summary>
        public CompleteItem()
        {
            this.Item = new Item();
        }
    }
}
