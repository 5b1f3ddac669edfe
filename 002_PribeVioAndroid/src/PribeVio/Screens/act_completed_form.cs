/*
 * Shows the stored result of one completed form, found by the OpResultsGUID intent extra, and lets
 * users at Inspector role or above reopen it in the fill-form screen. LoadData reads the result,
 * its details sorted by task order and its attached files. It fills the header fields from details
 * whose task type is one of five special types and records those task IDs in TaskExclusionList.
 * Its finally block raises LoadData_completed, whose handler dismisses the progress dialog, builds
 * the list adapter from the other details and starts one thread per JPEG attachment. Each thread,
 * in loadTaskImage, finds the image on disk or downloads it, then gives the adapter a file Uri on
 * the UI thread so that row redraws with a thumbnail.
 */
using System.Collections.Generic;

namespace PribeVio.Screens
{
	using System;
	using System.IO;
	using System.Linq;
	using System.Threading;
	using System.Threading.Tasks;
	using Android.App;
	using Android.Net;
	using Android.OS;
	using Android.Views;
	using Android.Widget;
	using Square.Picasso;
	using PribeVio.AL;
	using PribeVio.AL.DataManagers;
	using Core.SAL;
	using Core.BL;
	using Core.BL.Authentication;

	[Activity(Label = "Completed Form Details")]
	public class act_completed_form : PribeVioActivity
	{
		public const string Name = "PribeVio.Screens.act_completed_form";
		/// <summary>
		/// OnCreate finishes the activity at once for users whose last logged role compares below
		/// Viewer.
		/// </summary>
		protected override EmployeeRoles.Roles MinimumEmployeeRoleToAccess
		{
			get { return EmployeeRoles.Roles.Viewer; }
		}
		/// <summary>
		/// Read once from the intent in OnCreate and reused by each reload in OnResume.
		/// </summary>
		private string _opResultsGUID;
		/// <summary>
		/// Path returned by the last attachment preview; OnResume deletes that file when the user
		/// comes back to this screen.
		/// </summary>
		string _tempImagePath;

		/// <summary>
		/// Each of these view properties calls FindViewById on every access and caches nothing, so
		/// they only return views after SetContentView has run in OnCreate.
		/// </summary>
		Android.Widget.TextView PerformedBy
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.txtPerformedBy);
			}
		}

		Android.Widget.TextView CompletedDate
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.txtCompletedDate);
			}
		}

		Android.Widget.TextView RefNum
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.txtRefNum);
			}
		}

		Android.Widget.TextView CustRefNum
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.txtCustRefNum);
			}
		}

		Android.Widget.TextView InspInstruction
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.txtInspInstruction);
			}
		}

		Android.Widget.TextView InspResult
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.txtInspResult);
			}
		}

		Android.Widget.TextView lblPerformedBy
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.lblPerformedBy);
			}
		}

		Android.Widget.TextView lblCompletedDate
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.lblCompletedDate);
			}
		}

		Android.Widget.TextView lblRefNum
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.lblRefNum);
			}
		}

		Android.Widget.TextView lblCustRefNum
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.lblCustRefNum);
			}
		}

		Android.Widget.TextView lblInspInstruction
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.lblInspInstruction);
			}
		}

		Android.Widget.TextView lblInspResult
		{
			get
			{
				return this.FindViewById<Android.Widget.TextView>(Resource.Id.lblInspResult);
			}
		}

		Android.Widget.ListView lvDetails
		{
			get
			{
				return this.FindViewById<Android.Widget.ListView>(Resource.Id.lvDetails);
			}
		}

		/// <summary>
		/// Starts with an empty delegate, so raising it never meets null; OnCreate adds the handler
		/// that builds the list.
		/// </summary>
		private event EventHandler LoadData_completed = delegate { };
		private IC_Common_Android.GeneralProgressDialog _progressDialog;
		private OpResult _opresult;
		/// <summary>
		/// Null until LoadData fills it; the completion handler treats null here as a failed load
		/// and shows no list.
		/// </summary>
		private List<OpResultDetail> _opResultsDetails;
		private List<OpResultFile> _opResultsFiles;
		private List<Core.BL.File> _filesList;
		private OpResultsDetailsAdaptor _detailsAdaptor;
		/// <summary>
		/// BLOBType values that get a thumbnail; the match is exact and case-sensitive, so "jpg"
		/// would be skipped.
		/// </summary>
		private string[] _okBlobTypes = new string[] { "JPEG", "JPG" };

		public override bool OnCreateOptionsMenu(IMenu menu)
		{
			MenuInflater.Inflate(Resource.Menu.menu_completed_form, menu);

			// The edit item is enabled only when the last logged role compares at or above
			// Inspector.
			menu.FindItem(Resource.Id.menu_completed_form_edit)
				.SetEnabled(IC_Config.LastLoggedUserRole >= EmployeeRoles.Roles.Inspector);

			return base.OnCreateOptionsMenu(menu);
		}

		public override string ShowAttachmentFromPublicFolder(Core.BL.File attachment)
		{
			// Keeps the temporary path from the base class so OnResume can delete the file after
			// the preview closes.
			_tempImagePath = base.ShowAttachmentFromPublicFolder(attachment);
			return _tempImagePath;
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			switch (item.ItemId)
			{
				case (Resource.Id.menu_completed_form_edit):
					// _opresult stays null if LoadData failed or found no row, and then editing is
					// refused with a toast.
					if (this._opresult != null)
					{
						var intentFillForm = new Android.Content.Intent(this, typeof(act_fill_form));
						intentFillForm.PutExtra("OpResultsGUID", _opresult.OpResultsGUID);
						// Sent as a one-element int array, not a single int.
						intentFillForm.PutExtra("ItemUID", new int[] { _opresult.ItemUID });
						intentFillForm.PutExtra("OperationID", _opresult.OperationID);
						intentFillForm.PutExtra("MasterFormOpResultsGUID", _opresult.MasterFormOpResultsGUID);
						this.StartActivity(intentFillForm);
					}
					else
					{
						Toast.MakeText(this, "Unable to retrieve data for editing", ToastLength.Short).Show();
					}
					break;
			}

			return base.OnOptionsItemSelected(item);
		}

		protected override void OnResume()
		{
			// Reloads the data every time the activity comes to the foreground, which picks up
			// edits saved in the fill-form screen.
			this.LoadData(this._opResultsGUID);

			base.OnResume();

			//handle any leftover temporary images
			if (!string.IsNullOrEmpty(_tempImagePath) && System.IO.File.Exists(_tempImagePath))
			{
				try
				{
					// A failed delete is ignored; the path stays set and the delete is tried again
					// on the next resume.
					System.IO.File.Delete(_tempImagePath);
				}
				catch (Exception e)
				{ }
			}
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			//Check for sufficient privileges for screen
			if (IC_Config.LastLoggedUserRole < MinimumEmployeeRoleToAccess)
			{
				// Returns before SetContentView, so no view lookups run for a user below Viewer.
				this.Finish();
				return;
			}

			SetContentView(Resource.Layout.act_completed_form);

			// May be null or empty; LoadData then shows an alert and still raises completion.
			_opResultsGUID = Intent.GetStringExtra("OpResultsGUID");

			//attach the LoadData_completed event function
			this.LoadData_completed += act_completed_form_LoadData_completed;

			// Must exist before LoadData, which shows it as its first step.
			_progressDialog = new IC_Common_Android.GeneralProgressDialog(this);

			// Default captions; LoadData may later replace the RefNum, CustRefNum and Insp Result
			// captions with task descriptions.
			FindViewById<TextView>(Resource.Id.lblPerformedBy).Text = "Performed By";
			FindViewById<TextView>(Resource.Id.lblCompletedDate).Text = "Completed Date";
				FindViewById<TextView>(Resource.Id.lblRefNum).Text = "RefNum";
				FindViewById<TextView>(Resource.Id.lblCustRefNum).Text = "CustRefNum";
				FindViewById<TextView>(Resource.Id.lblInspInstruction).Text = "Insp Instruction";
			FindViewById<TextView>(Resource.Id.lblInspResult).Text = "Insp Result";


			LoadData(_opResultsGUID);
		}

		void act_completed_form_LoadData_completed(object sender, EventArgs e)
		{
			//close the progress dialog
			try
			{
				_progressDialog.Dismiss();
			}
			catch (Exception)
			{
				throw;
			}

			//nothing to show if the data could not be loaded
			if (this._opResultsFiles == null || this._opResultsDetails == null || this.TaskExclusionList == null)
				return;

			//set up files list for details adaptor
			//and start task image threads
			this._filesList = new List<Core.BL.File>();
			var threads = new List<Thread>();
			foreach (OpResultFile opFile in this._opResultsFiles)
			{
				// Only files tied to a positive task ID get thumbnails; each file row is looked up
				// separately by GUID.
				if (opFile.TaskID != null
					&& opFile.TaskID > 0)
				{
					Core.BL.File file = (new MyFileManager()).GetFileByFileGUID(opFile.FileGUID);
					if (file != null && this._okBlobTypes.Contains(file.BLOBType))
					{
						_filesList.Add(file);
						// The lambda captures this iteration's opFile and file. Threads are only
						// built here and started after the adapter is set, because loadTaskImage
						// reaches the adapter through lvDetails.
						threads.Add(new Thread(() => loadTaskImage(opFile.TaskID.Value, file)));
					}
				}
			}

			//set up the details adaptor
			var detailsAdaptor = new OpResultsDetailsAdaptor(this, this._opResultsDetails, this._opResultsFiles, this._filesList);
			this.lvDetails.Adapter = detailsAdaptor;

			//start the task image threads
			foreach (Thread t in threads)
				t.Start();
		}

		/// <summary>
		/// async void, so callers do not wait for it and rely on LoadData_completed instead.
		/// Because it starts on the UI thread, code after the awaits resumes there, which lets
		/// later lines set view text directly.
		/// </summary>
		private async void LoadData(string opResultsGUID)
		{
			try
			{
				// Shown even for an empty GUID; the finally block raises completion, and the
				// completion handler dismisses it.
				_progressDialog.Show();


				if (string.IsNullOrEmpty(opResultsGUID))
				{
					IC_Common_Android.ShowAlert(this, "Error", "Page could not be loaded. Please press back to exit.");
					return;
				}

				var opResultsManager = new MyOpResultManager();
				// Synchronous lookup that may return null; details and files are still loaded
				// then, but no header fields are filled.
				_opresult = opResultsManager.GetOpResultByOpResultsGUID(opResultsGUID);

				var opResultDetailsManager = new MyOpResultDetailsManager();
				_opResultsDetails =
					await opResultDetailsManager.GetOpResultDetailsByOpResultsGUIDAsync(opResultsGUID);
				// Sorting here sets the order both for header processing and for the list rows; if
				// two details share a special task type, the later one in TaskSortOrder wins.
				_opResultsDetails =
					_opResultsDetails.OrderBy(x => x.TaskSortOrder).ToList();

				var opResultFileManager = new MyOpResultFilesManager();
				_opResultsFiles =
					await opResultFileManager.GetOpResultFilesByOpResultsGUIDAsync(opResultsGUID);

				MyTasksManager taskMgr = new MyTasksManager();

				if (_opresult != null
					&& _opResultsDetails != null)
				{
					var opManager = new MyOperationsManager();
					Operation operation = opManager.GetOperationByOperationID(_opresult.OperationID);
					if (operation != null && !string.IsNullOrEmpty(operation.ShortDescription))
					{
						this.Title = operation.ShortDescription;
					}

					int empID = 0;

					if (_opresult != null && _opresult.EmployeeID != 0)
					{
						empID = _opresult.EmployeeID;
						Employee emp = null;
						if (empID != 0)
						{
							emp = new MyEmployeesManager().GetEmployeeByEmployeeID(empID);
						}
						if (emp != null)
						{
							RunOnUiThread(() => this.PerformedBy.Text = emp.Name);
						}
						else
						{
							RunOnUiThread(() => this.PerformedBy.Text = "Not found");
						}
					}


					this.CompletedDate.Text = _opresult.CompletedDate.ToString("yyyy-MM-dd HH:mm:ss");

					// Only created on this path; if _opresult or the details are null it keeps its
					// earlier value, null on a first load, and the completion handler then shows
					// no list.
					TaskExclusionList = new List<int>();

					foreach (OpResultDetail opDetail in this._opResultsDetails)
					{
						Core.BL.TaskEntity tsk = taskMgr.GetTaskByTaskID(opDetail.TaskID);

						if (tsk == null)
							continue;

						// Each special type is taken out of the list and shown in its fixed header
						// field; other task types match no case and appear as list rows.
						switch (tsk.TaskType)
						{
							case ("REFNUM"):
									this.TaskExclusionList.Add(tsk.TaskID);
								this.lblRefNum.Text = tsk.ShortDescription;
								this.RefNum.Text = opDetail.Data;
								break;
							case ("CUSTREFNUM"):
									this.TaskExclusionList.Add(tsk.TaskID);
								this.lblCustRefNum.Text = tsk.ShortDescription;
								this.CustRefNum.Text = opDetail.Data;
								break;
							case ("INSPINSTRUCTION"):
									this.TaskExclusionList.Add(tsk.TaskID);
								this.InspInstruction.Text = opDetail.Data;
								break;
							case ("INSPRESULT"):
									this.TaskExclusionList.Add(tsk.TaskID);
									this.InspResult.Text = opDetail.Data;
									break;
							case ("CERTRESULT"):
									this.TaskExclusionList.Add(tsk.TaskID);
									//insp result always right under
									//insp instruction, so just make
									//insp instruction go away
									this.lblInspInstruction.Visibility = ViewStates.Gone;
									this.InspInstruction.Visibility = ViewStates.Gone;
									this.lblInspResult.Text = tsk.ShortDescription;
									this.InspResult.Text = opDetail.Data;
									break;
						}
					}
				}
			}
			catch (Exception e)
			{
				// Any exception, including one from the awaited calls, ends loading with this
				// alert; completion still runs in finally.
				IC_Common_Android.ShowAlert(this, "Error", "Page could not be loaded. Please press back to exit.");
			}
			finally
			{
				LoadData_completed(null, null);
			}
		}

		/// <summary>
		/// Task IDs shown in the header; the adapter leaves them out of the list rows.
		/// </summary>
		public List<int> TaskExclusionList;

		//adaptor for OpResultDetail listing in
		//listview in view
		private class OpResultsDetailsAdaptor : BaseAdapter<OpResultDetail>
		{
			List<OpResultDetail> _detailsList;
			List<OpResultFile> _opFilesList;
			List<Core.BL.File> _filesList;
			/// <summary>
			/// One image Uri per row, indexed like _detailsList; entries stay null until
			/// loadTaskImage supplies one, and GetView draws a thumbnail only for non-null entries.
			/// </summary>
			Android.Net.Uri[] sourceArrays;
			act_completed_form _activity;
			MyTasksManager taskMgr = new MyTasksManager();

			public OpResultsDetailsAdaptor(act_completed_form activity, List<OpResultDetail> detailsList, List<OpResultFile> opFilesList, List<Core.BL.File> filesList)
				: base()
			{
				_activity = activity;
				// Reads TaskExclusionList at construction, so LoadData must have set it before
				// completion builds the adapter.
				_detailsList = detailsList.Where(x => !activity.TaskExclusionList.Contains(x.TaskID)).ToList();
				_opFilesList = opFilesList;
				_filesList = filesList;
				sourceArrays = new Android.Net.Uri[_detailsList.Count];
			}

			public override OpResultDetail this[int position]
			{
				get { return _detailsList[position]; }
			}

			public override int Count
			{
				get { return _detailsList.Count; }
			}

			public override long GetItemId(int position)
			{
				return position;
			}

			public void SetTaskImageSource(int taskID, Android.Net.Uri uri)
			{
				// Finds the first row with this task ID, stores the Uri at that position, then
				// redraws the list.
				int idxToReplace = _detailsList.IndexOf(_detailsList.Find(d => d.TaskID == taskID));
				try
				{
					if (Math.Abs(idxToReplace) < sourceArrays.Length)
						sourceArrays[Math.Abs(idxToReplace)] = uri;
				}
				catch (Exception e)
				{ }
				NotifyDataSetChanged();
			}

			public override View GetView(int position, View convertView, ViewGroup parent)
			{
				var detail = _detailsList[position];
				Core.BL.TaskEntity tsk = taskMgr.GetTaskByTaskID(detail.TaskID);

				// Inflates a fresh row on every call and ignores convertView, so the click handler
				// added below never piles up on a recycled view.
				var view = _activity.LayoutInflater.Inflate(Resource.Layout.lsv_completed_form_criteria, null);
				view.FindViewById<TextView>(Resource.Id.lbl_criterias_row_criterianame).Text = tsk?.ShortDescription ?? "[task missing]";
				view.FindViewById<TextView>(Resource.Id.lbl_criterias_row_criteriavalue).Text = detail.Data;

				//comment
				if (!string.IsNullOrEmpty(detail.Comment))
				{
					view.FindViewById<TextView>(Resource.Id.lbl_criterias_row_criteriacomment).Text = detail.Comment;
					view.FindViewById<TextView>(Resource.Id.lbl_criterias_row_criteriacomment).Visibility = ViewStates.Visible;
				}

				//image
				var imgView = view.FindViewById<ImageView>(Resource.Id.img_lsv_criteria_attachment);

				// Uses the first file linked to the task; a task with several attachments shows
				// only one of them.
				OpResultFile file = _opFilesList.Where(x => x.TaskID == detail.TaskID).FirstOrDefault();
				if (file != null)
				{
					Core.BL.File f = _filesList.Where(x => x.FileGUID == file.FileGUID).FirstOrDefault();

					if (f != null)
					{
						view.FindViewById<RelativeLayout>(Resource.Id.frm_criteria_picture_and_picture_info).Visibility = ViewStates.Visible;
						imgView.Visibility = ViewStates.Visible;
						view.FindViewById<TextView>(Resource.Id.lbl_lsv_criteria_attachment_filesize).Text = f.OrigFileName;
						view.FindViewById<TextView>(Resource.Id.lbl_lsv_criteria_attachment_desc).Text = f.Description;
						// The status text is only set when offline; once a thumbnail Uri exists
						// the label is hidden below.
						if (!this._activity.IsConnectedToInternet)
							view.FindViewById<TextView>(Resource.Id.lbl_lsv_criteria_attachment_status).Text = "Unavailable";
					}
				}

				if (sourceArrays[position] != null)
				{
					// Scaled to fit within 100 by 100, the same cap set on downloads in
					// loadTaskImage.
					Picasso.With(_activity)
						.Load(sourceArrays[position])
						.Placeholder(Android.Resource.Drawable.IcMenuGallery)
						.Error(Android.Resource.Drawable.StatIconError)
						.Resize(100,100)
						.CenterInside()
						.Into(imgView);

					imgView.Click += delegate 
					{
						// Looks the file up again at click time and opens it through the override
						// that records the temporary path for OnResume to delete.
						var myFile = _filesList.Where(x => x.FileGUID == file.FileGUID).FirstOrDefault();															_activity.ShowAttachmentFromPublicFolder(myFile);
					};

					view.FindViewById<TextView>(Resource.Id.lbl_lsv_criteria_attachment_status).Visibility = ViewStates.Gone;
				}

				return view;
			}
		}

		/// <summary>
		/// Runs on a worker thread started by the completion handler. The local copy is named by
		/// OrigFileName inside the data folder, and a name whose full path falls outside that
		/// folder is skipped.
		/// </summary>
		void loadTaskImage(int taskID, Core.BL.File file)
		{
			//see if it's in the public folder already
			string localPath = Path.Combine(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES, file.OrigFileName);
			if (!IsInsideFolder(IC_Common_Android.PRIBEVIO_DATA_FOLDER_FILES, localPath))
				return;
			if (System.IO.File.Exists(localPath))
			{
				//set the image, lock the adapter while updating it
				RunOnUiThread(() =>
				{
					lock (this.lvDetails.Adapter)
					{
						var fileUri = Android.Net.Uri.FromFile(new Java.IO.File(localPath));
						((this.lvDetails.Adapter as OpResultsDetailsAdaptor))
							.SetTaskImageSource(taskID, fileUri);
					}
				});
			}
			else
			{
				//not there, download it from the server
				string remoteFilePath = file.FilesystemFolder + file.FilesystemFileName;

				var dwnldMgr = new MyFileWebManager(
					delegate { return this.IsConnectedToInternet; }, this);
				// Downloads are capped at 100 by 100, the size the list shows.
				dwnldMgr.MaxHeight = dwnldMgr.MaxWidth = 100;
			
				dwnldMgr.OnImageDownloadComplete +=
					delegate(object sender, FileWebManager.ImageDownloadCompleteEventArgs e)
				{
					// Only a non-empty download with no error is cached and shown; otherwise the
					// row stays without a thumbnail.
					if (e.DownloadException == null && e.ImageData != null && e.ImageData.Length != 0)
					{
						// Written into the data folder, so later loads take the Exists branch and
						// skip the download.
						System.IO.File.WriteAllBytes(localPath, e.ImageData);
						var fileUri = Android.Net.Uri.FromFile(new Java.IO.File(localPath));
						RunOnUiThread(() =>
							(this.lvDetails.Adapter as OpResultsDetailsAdaptor)
								.SetTaskImageSource(taskID, fileUri));
					}
				};

				dwnldMgr.DownloadImage(remoteFilePath);
			}
		}

		/// <summary>
		/// Compares full paths, with a separator added to the base. For folder "/data/files",
		/// "/data/files/../x.jpg" resolves to "/data/x.jpg" and fails, and "/data/files2/a" fails
		/// against "/data/files/".
		/// </summary>
		private static bool IsInsideFolder(string folder, string path)
		{
			string baseFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder);
			if (!baseFull.EndsWith(Path.DirectorySeparatorChar.ToString()))
				baseFull += Path.DirectorySeparatorChar;
			return Path.GetFullPath(path).StartsWith(baseFull, StringComparison.Ordinal);
		}

	}
}
