/*
 * Runs a one-step pass of an operation on one item: it first checks the client's modules for
 * required reference numbers and a repeat tag colour, and may ask the user through the dialog. If
 * the checks pass, it saves an operation result, one detail row per task of the operation and,
 * when needed, the tag colour attribute. Control moves through events: PerformClickAndPass
 * subscribes the private ValidationFinished handler and calls Validate. Validate raises
 * ValidationFinished itself or leaves that to the dialog's response handler; the handler then
 * saves on a background task and reports through ClickAndPassFinished. The caller sets the Last*
 * properties first, because both validation and saving read them. _hasTagColor is set during
 * validation and read during saving.
 */
using Core.DAL;
using Core.DL;
using System;
using System.Linq;
using System.Threading.Tasks;

namespace Core.BL
{
	public class ClickAndPass
	{
		public delegate void ResponseReceived(object sender, ResponseReceivedEventArgs e);

		/// <summary>
		/// Carries the user's answer from the confirmation dialog to
		/// _confirmationDialog_OnResponseReceived.
		/// </summary>
		public class ResponseReceivedEventArgs : EventArgs
		{
			public UserResponse Response;
		}

		/// <summary>
		/// Result sent to the caller. OpResultsGUID is only filled on the path that reaches the
		/// save step; failure paths leave it null.
		/// </summary>
		public class ClickAndPassFinishedEventArgs : EventArgs
		{
			public bool Success;
			public string Message;
			public int ItemUID;
			public string OpResultsGUID;
		}

		/// <summary>
		/// Only YES counts as confirmation in the response handler; NO and OK are both treated as a
		/// refusal.
		/// </summary>
		public enum UserResponse
		{
			YES,
			NO,
			OK
		}

		int _itemUID, _operationID;

		/// <summary>
		/// Becomes true in Validate when the item has an editable "Color" dropdown attribute; the
		/// save step writes the tag colour only when this is set.
		/// </summary>
		bool _hasTagColor;

		Database _database;

		/// <summary>
		/// Loaded once in the constructor; ReaderID and LastLoggedClientUID are read from it by
		/// both validation and saving.
		/// </summary>
		Config _cfg;

		IClickAndPassDialog _confirmationDialog;

		/// <summary>
		/// Set by the caller before PerformClickAndPass; read later on background threads.
		/// </summary>
		public int LastLoggedInEmployeeID { get; set; }
		public string LastRefNum { get; set; }
		public string LastCustRefNum { get; set; }
		public string LastTagColor { get; set; }

		/// <summary>
		/// Both events start with an empty delegate, so raising them with no subscribers does not
		/// throw a null reference.
		/// </summary>
		private event EventHandler<ClickAndPassFinishedEventArgs> ValidationFinished = delegate { };
		public event EventHandler<ClickAndPassFinishedEventArgs> ClickAndPassFinished = delegate { };

		/// <summary>
		/// Only the dialog is null-checked. The response subscription is made once here, and
		/// loading the configuration needs the database to be reachable already.
		/// </summary>
		public ClickAndPass(int itemUID, int operationID, IClickAndPassDialog YesNoDialog, Database database)
		{
			if (YesNoDialog == null)
			{
				throw new ArgumentNullException("yesNoDialog");
			}

			this._itemUID = itemUID;
			this._operationID = operationID;
			this._database = database;
			_confirmationDialog = YesNoDialog;

			_confirmationDialog.OnResponseReceived += _confirmationDialog_OnResponseReceived;

			var cm = new ConfigManager(database);

			_cfg = cm.GetConfigurationData();
		}

		/// <summary>
		/// Finishes validation after a tag colour prompt. The fixed message is enough because
		/// Validate only prompts once the reference number checks have passed.
		/// </summary>
		private void _confirmationDialog_OnResponseReceived(object sender, ResponseReceivedEventArgs e)
		{
			var args = new ClickAndPassFinishedEventArgs();

			if (e.Response == UserResponse.YES)
			{
				args.Success = true;
			}
			else
			{
				args.Success = false;
				args.Message += "LastTagColor not set. You need to Fill a Form to set it.";
			}
			ValidationFinished(this, args);
		}

		/// <summary>
		/// Removing before adding keeps exactly one subscription when this is called repeatedly on
		/// one instance, so a single validation result does not trigger the save twice. Validate
		/// returns at once; the outcome arrives later through ClickAndPassFinished.
		/// </summary>
		public void PerformClickAndPass()
		{
			try
			{
				ValidationFinished -= ClickAndPass_ValidationFinished;
				ValidationFinished += ClickAndPass_ValidationFinished;

				Validate();
			}
			catch (Exception ex)
			{

				throw ex;
			}
		}

		/// <summary>
		/// On a failed validation it reports straight away. On success it saves on a background
		/// task, and that task or its fault continuation raises ClickAndPassFinished.
		/// </summary>
		private void ClickAndPass_ValidationFinished(object sender, ClickAndPassFinishedEventArgs e)
		{
			var args = new ClickAndPassFinishedEventArgs();

			try
			{
				if (e.Success)
				{
					bool success = true;
					string message = string.Empty;

					// StartNew with an async lambda returns a Task<Task>. Unwrap makes
					// ContinueWith observe the inner work, so exceptions thrown after an await
					// still reach the fault branch.
					System.Threading.Tasks.Task.Factory.StartNew(async () =>
					{
						// One timestamp is shared by EnteredDate, every detail's RecordedDate and
						// the tag colour's DataUpdatedDate; CompletedDate takes its own UtcNow.
						var opDateTime = DateTime.UtcNow;

						var item = new ItemManager(_database).GetBasicItemByItemUID(_itemUID);

						var opResult = new OpResult();

						opResult.OperationID = _operationID;
						opResult.ItemUID = _itemUID;
						opResult.CompletedDate = DateTime.UtcNow;
						opResult.EmployeeID = LastLoggedInEmployeeID;
						opResult.ReaderID = _cfg.ReaderID;
						opResult.EnteredByEmployeeID = LastLoggedInEmployeeID;
						opResult.EnteredDate = opDateTime;
						opResult.InspectedLocationID = item.LocationID;
						opResult.InspectedOwnerClientUID = item.OwnerClientUID;
						opResult.RefNum = LastRefNum;
						opResult.CustRefNum = LastCustRefNum;
						opResult.OperationResult = "PASS";
						opResult.InspectionInstruction = "N/A";

						// A null or empty GUID means the result header was not saved, so no
						// details or colour are written and the failure is reported.
						var opResultsGUID = new OpResultManager(_database).SaveOpResult(opResult, true);

						if (!string.IsNullOrEmpty(opResultsGUID))
						{
							//Get the tasks for this operation.
							var clientOpsTasks = await new vw_ClientsOpsTasksManager(_database).GetOpsTasksByOperationID(_operationID);

							foreach (var clientOpsTask in clientOpsTasks)
							{
								var opResultDetail = new OpResultDetail();
								opResultDetail.OpResultsGUID = opResultsGUID;
								opResultDetail.TaskID = clientOpsTask.TaskID;
								opResultDetail.TaskSortOrder = clientOpsTask.SortOrder;
								opResultDetail.RecordedDate = opDateTime;
								opResultDetail.Comment = string.Empty;

								var task = new TasksManager(_database).GetTaskByTaskID(clientOpsTask.TaskID);

								string taskType = string.Empty;

								taskType = task.TaskType;

								// Only these four task types get "PASS"; any other type is saved
								// with Data left unset.
								switch (taskType)
								{
									case "P/PR/PM/F/FC/NA/DNI":
									case "PASS/FAIL":
									case "PASS/FAIL/NA":
									case "PASS/FAIL/NA/DNI":
										opResultDetail.Data = "PASS";
										break;
								}

								var operationResultSaveResult = new OpResultDetailsManager(_database).SaveOpResultDetail(opResultDetail);

								// The save returns a count, and any value other than 1 marks
								// failure. The loop keeps going, so the message gathers one line
								// per task that failed.
								if (operationResultSaveResult != 1)
								{
									success = false;
									message += "Task [" + clientOpsTask.TaskDescription + "] not saved." + Environment.NewLine;
								}
							}

							// Both the client's REPEATTAGCOLOR module and the attribute found
							// during validation are needed before the colour is written.
							if (new ClientManager(_database).HasModule(IC_Tools.GetIntValue(_cfg.LastLoggedClientUID, -1), "REPEATTAGCOLOR") && _hasTagColor)
							{
								//See if this item's category has editable during op attributes.
								var categoryID = new ItemManager(_database).GetCategoryID(_itemUID);
								var categoriesHierarchy = new CategoryManager(_database).GetCategoriesCSV(categoryID);

								var cAttrs = await new vw_ClientCategoryAttributesManager(_database)
												.GetEditableDuringOperationAttributes(categoriesHierarchy);

								// Takes the first attribute that is editable during the operation
								// and aliased "Color"; if there is none, the ID stays 0.
								var attrColor = cAttrs.Where(ca => ca.EditDuringOperation == true && ca.AttributeAlias == "Color").FirstOrDefault();

								int colorAttributeID = 0;
								if (attrColor != null)
								{
									colorAttributeID = attrColor.AttributeID;
								}
								
								// The exception ends the task, and the fault continuation below
								// reports its message to the caller.
								if (colorAttributeID == 0)
								{
									throw new ArgumentException("AttributeID = 0 found for TAGCOLOR in Click & Pass.");
								}

								var colorItemAttribute = new ItemAttribute();
								colorItemAttribute.ItemUID = _itemUID;
								colorItemAttribute.AttributeID = colorAttributeID;
								colorItemAttribute.Data = LastTagColor;
								colorItemAttribute.DataUpdatedDate = opDateTime;
								colorItemAttribute.EmployeeID = LastLoggedInEmployeeID;
								colorItemAttribute.ReaderID = _cfg.ReaderID;

								if (await new ItemAttributesManager(_database).SaveItemAttribute(colorItemAttribute) != 1)
								{
									success = false;
									message = message + "TAGCOLOR not saved." + Environment.NewLine;
								}
							}
						}
						else
						{
							success = false;
							message += "OpResult not saved.";
						}

						args.Success = success;
						args.Message = message;
						args.ItemUID = _itemUID;
						args.OpResultsGUID = opResultsGUID;

						// Raised on a pool thread, so handlers that touch UI must marshal back
						// themselves.
						ClickAndPassFinished(this, args); //send results back to caller.
					}).Unwrap().ContinueWith(t =>
					{
						// Only faults are handled here, because a successful run has already
						// raised the event inside the task.
						if (t.IsFaulted)
						{
							var failArgs = new ClickAndPassFinishedEventArgs();
							failArgs.Success = false;
							failArgs.Message = t.Exception.GetBaseException().Message;
							failArgs.ItemUID = _itemUID;
							ClickAndPassFinished(this, failArgs); //send results back to caller.
						}
					});
				}
				else
				{
					args.Success = false;
					// For example, a missing RefNum gives the header line, a blank line, then
					// "<custom task name> not set.".
					args.Message = "Click & Pass could not be completed. Please correct the following issues:" + Environment.NewLine + Environment.NewLine + e.Message;
					args.ItemUID = _itemUID;
					ClickAndPassFinished(this, args); //send results back to caller.
				}
			}
			catch (Exception)
			{

				throw;
			}
		}

		/// <summary>
		/// Gathers every failed check into errorMessage. validationIsDone turns false when the
		/// dialog is shown, and then the dialog's response handler raises ValidationFinished
		/// instead of this method.
		/// </summary>
		private void Validate()
		{
			bool success = true;
			string errorMessage = string.Empty;
			bool validationIsDone = true;

			System.Threading.Tasks.Task.Factory.StartNew(async () =>
			{
				try
				{
					var cm = new ClientManager(_database);

					// If FORCEREFNUM is on and LastRefNum is empty, one line using the client's
					// custom name for REFNUM is added; the CUSTREFNUM check below works the same
					// way.
					if (cm.HasModule(IC_Tools.GetIntValue(_cfg.LastLoggedClientUID, -1), "FORCEREFNUM") && string.IsNullOrEmpty(LastRefNum))
					{
						success = false;
						errorMessage = errorMessage + new TasksManager(_database).GetCustomTaskName("REFNUM", IC_Tools.GetIntValue(_cfg.LastLoggedClientUID, -1)) + " not set." + Environment.NewLine;
					}

					if (cm.HasModule(IC_Tools.GetIntValue(_cfg.LastLoggedClientUID, -1), "FORCECUSTREFNUM") && string.IsNullOrEmpty(LastCustRefNum))
					{
						success = false;
						errorMessage = errorMessage + new TasksManager(_database).GetCustomTaskName("CUSTREFNUM", IC_Tools.GetIntValue(_cfg.LastLoggedClientUID, -1)) + " not set." + Environment.NewLine;
					}

					// The tag colour check runs only if both reference number checks passed.
					if (success)
					{
						if (cm.HasModule(IC_Tools.GetIntValue(_cfg.LastLoggedClientUID, -1), "REPEATTAGCOLOR"))
						{
							//See if this item's category has editable during op attributes.
							var categoryID = new ItemManager(_database).GetCategoryID(_itemUID);

							var iAttrs = await new vw_ItemsAttributesManager(_database).GetEditableDuringOperationAttributes(_itemUID);

							if (iAttrs.Count > 0)
							{
								foreach (var ia in iAttrs)
								{
									// The prompt is issued once for each matching attribute while
									// LastTagColor is empty.
									if (ia.ValidationType == "DROPDOWN" && ia.AttributeAlias == "Color")
									{
										_hasTagColor = true;

										if (string.IsNullOrEmpty(LastTagColor))
										{
											validationIsDone = false;
											_confirmationDialog.PromptConfirmation("TagColor", "You have RepeatTagColor turned on, but you have no LASTTAGCOLOR set.\nTo set LASTTAGCOLOR you must Fill a Form first.\nContinue anyway?");
										}
									}
								}
							}
						}
					}
					
					if (validationIsDone)
					{
						var args = new ClickAndPassFinishedEventArgs();
						args.Success = success;
						args.Message = errorMessage;
						ValidationFinished(this, args);
					}
				}
				catch (Exception ex)
				{
					// GetBaseException in the continuation returns the innermost exception, so the
					// caller sees the original message and not this wrapper text.
					throw new Exception("Error in Validate().", ex);
				}
			}).Unwrap().ContinueWith(t =>
			{
				if (t.IsFaulted)
				{
					var failArgs = new ClickAndPassFinishedEventArgs();
					failArgs.Success = false;
					failArgs.Message = t.Exception.GetBaseException().Message;
					ValidationFinished(this, failArgs);
				}
			});
		}
	}
}
