/*
 * Holds the display values for one scanned tag row. These are chip and item identifiers, asset and
 * location descriptions, a read count, next inspection and certification dates as strings, and
 * status enums. The constructor starts every status at NA and the assignment at UNASSIGNED.
 */
using System;

namespace AndroidBluetooth
{
    public class TagRowView
    {
        public string ChipID { get; set; }
        public int ItemUID { get; set; }
        public ScheduledInspStatus NextCertStatus { get; set; }
        public ScheduledInspStatus NextInspStatus { get; set; }
        public InspectedStatus myInspectedStatus { get; set; }
        public TagAssignment myTagAssignment { get; set; }
        public string AssetNumber { get; set; }
        public string Description { get; set; }
        public string CategoryDesc { get; set; }
        public string LocationDesc { get; set; }
        public string LocationLongDesc { get; set; }
        public bool IsInRelationShip { get; set; }
        public int ReadCount { get; set; }
        public DateTime Now { get; set; }
        public string NextInspDate { get; set; }
        public string NextCertDate { get; set; }

        public TagRowView()
        {
            myInspectedStatus = InspectedStatus.NA;
            myTagAssignment = TagAssignment.UNASSIGNED;
            NextCertStatus = ScheduledInspStatus.NA;
            NextInspStatus = ScheduledInspStatus.NA;
            
            // Records the local time when the row is created; later reads do not refresh it.
            Now = DateTime.Now;
        }

        public enum ScheduledInspStatus {NA,OK,DUE_SOON,PAST_DUE}
        public enum InspectedStatus { NA, INSPECTED, NOT_INSPECTED }
        public enum TagAssignment { ASSIGNED, UNASSIGNED }
    }
}
