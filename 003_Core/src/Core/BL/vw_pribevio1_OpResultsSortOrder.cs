/*
 * Describes vw_pribevio1_OpResultsSortOrder for the data layer: four columns linking result
 * details to tasks and their sort order, keyed on OpResultsGUID, with no parameters and no
 * identity. It reports itself as a Table.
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
	internal class vw_pribevio1_OpResultsSortOrder: ITableDefinitions
	{
		#region constructor and interface members

		public tableDefinitionType_enum tableDefinitionType {get{return tableDefinitionType_enum.Table;}}

		public string[] Fields 
		{
			get
			{
				// Split on commas on every read into a new array.
				return Convert.ToString("OpResultsDetailsID,OpResultsGUID,TaskID,SortOrder").Split(Convert.ToChar(","));
			}
		}

		public string[] Parameters {get{ return null;}}

		public string[] PrimaryKeys
		{
			get
			{
				return Convert.ToString("OpResultsGUID").Split(Convert.ToChar(","));
			}
		}

		public string Table {get{return "vw_pribevio1_OpResultsSortOrder";}}

		public bool UseIdentity {get{return false;}}

		// default constructor
		public vw_pribevio1_OpResultsSortOrder()
		{}
		#endregion
	}
}
