/*
 * Describes vw_pribevio1_SchedulesDetails for the data layer: schedule rows with per-weekday and
 * per-month columns, intervals, dates and statuses, keyed on ScheduleID, with no parameters and no
 * identity column. It reports itself as a Table.
 */
using System;
using Newtonsoft.Json;
using Core.DAL;
using ParentChild;
using Core;
using Core.DL;
using Core.BL;

namespace Core.BL
{
	internal class vw_pribevio1_SchedulesDetails: ITableDefinitions
	{
		#region constructor and interface members

		public tableDefinitionType_enum tableDefinitionType {get{return tableDefinitionType_enum.Table;}}

		public string[] Fields 
		{
			get
			{
				// Split on commas on every read, so each call returns a new array whose order
				// follows this string.
				return Convert.ToString("ScheduleID,SchedulesDetailsID,ScheduleTypeID,ClientUID,ScheduleDescription,ScheduleStatusID,Monday,Tuesday,Wednesday,Thursday,Friday,Saturday,Sunday,January,February,March,April,May,June,July,August,September,October,November,December,ScheduleDayOfMonth,Interval,IntervalUnitsID,StartDate,EndDate,MustBeCompletedInDays,MasterNextScheduleDate,NextScheduleStaleDate,NextScheduleDate,LastCompletedDate,ScheduleDisabled,ScheduleModifiedDate,ScheduleStatus,SchedulesDetailsModifiedDate,SchedulesDetailsStatus").Split(Convert.ToChar(","));
			}
		}

		public string[] Parameters {get{ return null;}}

		public string[] PrimaryKeys
		{
			get
			{
				return Convert.ToString("ScheduleID").Split(Convert.ToChar(","));
			}
		}

		public string Table {get{return "vw_pribevio1_SchedulesDetails";}}

		public bool UseIdentity {get{return false;}}

		// default constructor
		public vw_pribevio1_SchedulesDetails()
		{}
		#endregion
	}
}
