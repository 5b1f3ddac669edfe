/*
 * Describes vw_pribevio1_OpResultsPagedSelectOLD for the data layer with a shorter column list
 * than the paged select view, keyed on OperationID, with no parameters and no identity column. It
 * reports itself as a Table.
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
	internal class vw_pribevio1_OpResultsPagedSelectOLD: ITableDefinitions
	{
		#region constructor and interface members

		public tableDefinitionType_enum tableDefinitionType {get{return tableDefinitionType_enum.Table;}}

		public string[] Fields 
		{
			get
			{
				// Split on commas on every read into a new array.
				return Convert.ToString("OperationID,ItemUID,ClientUID,CompletedDate,OperationType,OperationDescription,EmployeeID,Name,ItemDescription,OwnerClientName,AssetNumber,OpResultsGUID,LocationID,LocationDescription,CategoryID,CategoryDescription,WorkOrderID,WorkOrderIsCompleted,LocationValuePath").Split(Convert.ToChar(","));
			}
		}

		public string[] Parameters {get{ return null;}}

		public string[] PrimaryKeys
		{
			get
			{
				return Convert.ToString("OperationID").Split(Convert.ToChar(","));
			}
		}

		public string Table {get{return "vw_pribevio1_OpResultsPagedSelectOLD";}}

		public bool UseIdentity {get{return false;}}

		// default constructor
		public vw_pribevio1_OpResultsPagedSelectOLD()
		{}
		#endregion
	}
}
