/*
 * Describes the view vw_pribevio1_OpResultsByItem to the generic data layer through
 * ITableDefinitions: its name, column list and key, with no parameters and no identity column. It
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
	internal class vw_pribevio1_OpResultsByItem: ITableDefinitions
	{
		#region constructor and interface members

		public tableDefinitionType_enum tableDefinitionType {get{return tableDefinitionType_enum.Table;}}

		public string[] Fields 
		{
			get
			{
				// The column names are split on commas on every read, so each call returns a new
				// array; a name added here must match the view's column exactly.
				return Convert.ToString("OperationID,ItemUID,ClientUID,CompletedDate,OperationType,OperationDescription,OperationLongDescription,EmployeeID,Name,ItemDescription,OwnerClientUID,OwnerClientName,AssetNumber,SerialNum,ChipID,OpResultsGUID,LocationID,LocationDescription,LocationShortDescription,CategoryID,CategoryDescription,WorkOrderID,WorkOrderIsCompleted,LocationValuePath,RefNum,CustRefNum,CertRefNum,OperationResult,InspectionInstruction,NextCertDate,NextInspectionDate,GenerateWorkOrder,Comment,Status").Split(Convert.ToChar(","));
			}
		}

		public string[] Parameters {get{ return null;}}

		public string[] PrimaryKeys
		{
			get
			{
				// OperationID is the only key column after the split.
				return Convert.ToString("OperationID").Split(Convert.ToChar(","));
			}
		}

		public string Table {get{return "vw_pribevio1_OpResultsByItem";}}

		public bool UseIdentity {get{return false;}}

		// default constructor
		public vw_pribevio1_OpResultsByItem()
		{}
		#endregion
	}
}
