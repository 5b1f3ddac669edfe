/*
 * Describes vw_pribevio1_TasksDropDowns for the data layer: dropdown values per task and client,
 * keyed on TasksDropDownsID, with no parameters and no identity column. It reports itself as a
 * Table.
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
	internal class vw_pribevio1_TasksDropDowns: ITableDefinitions
	{
		#region constructor and interface members

		public tableDefinitionType_enum tableDefinitionType {get{return tableDefinitionType_enum.Table;}}

		public string[] Fields 
		{
			get
			{
				// Split on commas on every read into a new array.
				return Convert.ToString("TasksDropDownsID,ClientUID,TaskID,Value,TasksDropDownsTypeID,SortOrder,ModifiedDate,Status").Split(Convert.ToChar(","));
			}
		}

		public string[] Parameters {get{ return null;}}

		public string[] PrimaryKeys
		{
			get
			{
				return Convert.ToString("TasksDropDownsID").Split(Convert.ToChar(","));
			}
		}

		public string Table {get{return "vw_pribevio1_TasksDropDowns";}}

		public bool UseIdentity {get{return false;}}

		// default constructor
		public vw_pribevio1_TasksDropDowns()
		{}
		#endregion
	}
}
