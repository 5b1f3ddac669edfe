/*
 * Shows a list of form attachments, lets the user add to it and remove from it, and returns it to
 * the calling screen as JSON. OnCreate reads the FileData extra into _fileDataList and binds it to
 * FileListAdaptor. The camera menu item launches a capture intent that writes to App._file, and
 * OnActivityResult passes any non-empty result to HandleCameraFile. The OnFileProcessingComplete
 * handler appends a FileData entry and rebinds the list. The adapter holds the same list object as
 * the activity, so removing a row changes what Save serializes. Save returns the list with Ok, and
 * Cancel returns Canceled with no data.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.Nfc;
using Android.Nfc.Tech;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;
using Android.Provider;

using PribeVio.AL;
using Core.BL;
using Core.BL.Authentication;

using Environment = Android.OS.Environment;
using Uri = Android.Net.Uri;
using File = Java.IO.File;
using Square.Picasso;
using Android.Locations;
using PribeVio.AL.DataManagers;
using System.Diagnostics;
using Debug = System.Diagnostics.Debug;



using Newtonsoft.Json;
using System.Net.NetworkInformation;

namespace PribeVio.Screens {
    [Activity(Label="Form Attachments")]
    public class act_form_attachments : PribeVioActivity {
        private const string TAG = "act_form_attachments";
        private FileListAdaptor _fileListAdaptor;
        private const string NO_CAMERA_APP = "Unable to find default app set for taking pictures";
        private List<FileData> _fileDataList = new List<FileData>();
        private Action<string> _removeFile;
        private Dictionary<string, Bitmap> _thumbMap = new Dictionary<string, Bitmap>();

        protected override Core.BL.Authentication.EmployeeRoles.Roles MinimumEmployeeRoleToAccess {
            get { return Core.BL.Authentication.EmployeeRoles.Roles.UserAccess; }
        }

        /// <summary>
        /// One attachment entry, in the same shape that is read from and written to the FileData
        /// intent extra as JSON. The XmlElement names matter only to XmlSerializer; the JSON.NET
        /// calls here ignore them.
        /// </summary>
        public class FileData {
            [XmlElement("Guid")]
            public string Guid { get; set; }
            [XmlElement("LocalPath")]
            public string LocalPath { get; set; }
            [XmlElement("Url")]
            public string Url { get; set; }
            [XmlElement("Status")]
            public string Status { get; set; }
            [XmlElement("Name")]
            public string Name { get; set; }
            [XmlElement("Description")]
            public string Description { get; set; }
        }

        /// <summary>
        /// These are looked up on each access and not cached, so they must only be read after
        /// SetContentView in OnCreate.
        /// </summary>
        ListView _lvFileListView { get { return FindViewById<ListView>(Resource.Id.lvFileListView); } }
        LinearLayout _layoutPlaceholderText { get { return FindViewById<LinearLayout>(Resource.Id.layoutPlaceholderText); } }

        public override bool OnOptionsItemSelected(IMenuItem item) {
            switch(item.ItemId) {
                // The photo is named with a fresh GUID plus .jpg and kept in App._file so that
                // OnActivityResult can find it, and the camera app writes straight to that file
                // through ExtraOutput. Request code 7 must match the check in OnActivityResult.
                case Resource.Id.cam_plus: {
                        if(IC_Common_Android.IsThereAnAppToTakePictures(this)) {
                            Intent intent = new Intent(MediaStore.ActionImageCapture);
                            App._file = new File(App._dir, string.Format("{0}.jpg", Guid.NewGuid().ToString()));
                            intent.PutExtra(MediaStore.ExtraOutput, Uri.FromFile(App._file));
                            StartActivityForResult(intent, 7);
                        }
                        else {
                            Toast.MakeText(this, NO_CAMERA_APP, ToastLength.Short).Show();
                        }
                    } break;
                default: break;
            }
            return base.OnOptionsItemSelected(item);
        }

        protected override void OnActivityResult(int requestCode, Android.App.Result resultCode, Intent data) {
            // Only the camera request is handled. The result code is not checked; instead, a zero
            // length for App._file skips processing, for example when no picture was written.
            if(requestCode == 7) {
                RequestedOrientation = ScreenOrientation.Portrait;
                GetSystemService(WindowService);

                string directory = App._dir.AbsolutePath;
                string file_name = App._file.Name;
                long file_length = App._file.Length();
                if(file_length > 0) {
                    try {
                        // Errors from processing are logged and swallowed, so a bad photo does not
                        // close the screen.
                        HandleCameraFile(directory, file_name, file_length);
                    }
                    catch(Exception e) {
                        PribeVio.AL.Log.e(TAG, "hit exception processing file", e);
                    }
                }
            }
            base.OnActivityResult(requestCode, resultCode, data);

        }

        protected override void OnCreate(Bundle savedInstanceState) {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.Activity_FormAttachments);

            // JSON list of FileData from the calling screen. When it is missing or empty,
            // _fileDataList stays the empty list created with the field, and the placeholder text
            // is shown instead of binding an adapter.
            String fileData = Intent.GetStringExtra("FileData");

            Button btnSave = FindViewById<Button>(Resource.Id.btnSave);
            Button btnCancel = FindViewById<Button>(Resource.Id.btnCancel);

            btnSave.Click += BtnSave_Click;
            btnCancel.Click += BtnCancel_Click;

            // Subscribed in OnCreate, before any photo can be taken, so the handler is in place
            // when a captured file finishes processing.
            OnFileProcessingComplete += Act_form_attachments_OnFileProcessingComplete;
            
            if(!string.IsNullOrEmpty(fileData)) {
                _fileDataList = JsonConvert.DeserializeObject<List<FileData>>(fileData);
                _fileListAdaptor = new FileListAdaptor(this, _fileDataList);
                _lvFileListView.Adapter = _fileListAdaptor;
            }
            else {
                _layoutPlaceholderText.Visibility = ViewStates.Visible;
            }
            
            
        }

        public override bool OnCreateOptionsMenu(IMenu menu) {
            MenuInflater inflater = new MenuInflater(this);
            inflater.Inflate(Resource.Menu.form_attachments_menu, menu);
            return base.OnCreateOptionsMenu(menu);
        }

        /// <summary>
        /// Appends the photo and builds a new adapter over the whole list instead of updating the
        /// old one. For a name built as &lt;guid&gt;.jpg, Guid becomes the text before the first
        /// dot. LocalPath holds only the directory; the row later joins it with Name to load the
        /// thumbnail. New entries get the description "New Image" and status "A".
        /// </summary>
        private void Act_form_attachments_OnFileProcessingComplete(object sender, FileProcessingCompleteEventArgs e) {
            if(e.FileLength > 0) {
                _fileDataList.Add(new FileData() {
                    Description = "New Image",
                    Guid = e.FileName.Split('.').FirstOrDefault(),
                    LocalPath = e.Directory,
                    Name = e.FileName,
                    Status = "A"
                });
                _fileListAdaptor = new FileListAdaptor(this, _fileDataList);
                _lvFileListView.Adapter = _fileListAdaptor;
                _layoutPlaceholderText.Visibility = ViewStates.Gone;
            }
        }

        private void BtnCancel_Click(object sender, EventArgs e) {
            Intent intent = new Intent(this, typeof(act_fill_form));
            SetResult(Android.App.Result.Canceled);
            Finish();
        }

        private void BtnSave_Click(object sender, EventArgs e) {
            Intent intent = new Intent(this, typeof(act_fill_form));
            // Returns the current list as JSON in the same FileData extra that OnCreate reads,
            // with added photos included and removed rows left out.
            intent.PutExtra("FileData", JsonConvert.SerializeObject(_fileDataList));
            SetResult(Android.App.Result.Ok, intent);
            Finish();
        }


        /// <summary>
        /// Binds FileData entries to row_file_attachment rows, each with a 100x100 thumbnail. The
        /// list constructor keeps the caller's list by reference and sizes _images to its starting
        /// count. The single-file constructor starts with one entry and its bitmap.
        /// </summary>
        private class FileListAdaptor : BaseAdapter<FileData> {
            private act_form_attachments act;
            private List<FileData> _fileList;
            private Bitmap[] _images;
            bool _reloading;

            public FileListAdaptor(act_form_attachments activity, List<FileData> files) {
                this.act = activity;
                this._fileList = files;
                this._images = new Bitmap[files.Count];
            }

            public FileListAdaptor(act_form_attachments activity, FileData file, Bitmap image) {
                this.act = activity;
                this._fileList = new List<FileData>() { file };
                this._images = new Bitmap[] { image };
            }

            public override FileData this[int position] {
                get { return _fileList[position]; }
            }

            public override int Count {
                get { return _fileList.Count; }
            }

            public override long GetItemId(int position) {
                return position;
            }

            public void Add(FileData file, Bitmap bitmap) {
                var newList = new List<FileData>() { file };
                newList.AddRange(_fileList);
            }

            /// <summary>
            /// A new row is inflated on every call and convertView is ignored, so each remove
            /// handler is attached exactly once, to a fresh button.
            /// </summary>
            public override View GetView(int position, View convertView, ViewGroup parent) {
                _reloading = true;
                View row = act.LayoutInflater.Inflate(Resource.Layout.row_file_attachment, null);
                row.FindViewById<TextView>(Resource.Id.tvFileName).Text = this._fileList[position].Name;
                row.FindViewById<TextView>(Resource.Id.tvFileDescription).Text = this._fileList[position].Description;
                // The handler captures position when the row is built. When the adapter was built
                // over the activity's _fileDataList, removing from _fileList also removes from
                // that list. NotifyDataSetChanged then rebuilds the rows with fresh positions.
                row.FindViewById<ImageButton>(Resource.Id.imgBtnRemove).Click += (sender, e) => {
                    var file = _fileList[position];
                    _fileList.Remove(file);
                    NotifyDataSetChanged();
                    
                };
                
                // An empty Url means the file exists only on the device, so the thumbnail is
                // loaded from LocalPath joined with Name; otherwise Url is appended to the remote
                // uploads path. Picasso shows the gallery icon while loading and the report-image
                // icon on failure, and CenterInside keeps the aspect ratio within 100x100.
                if(string.IsNullOrEmpty(this._fileList[position].Url)) {
                    var f = new File(System.IO.Path.Combine(this._fileList[position].LocalPath, this._fileList[position].Name));
                    Picasso.With(this.act).Load(f).Placeholder(Android.Resource.Drawable.IcMenuGallery).Error(Android.Resource.Drawable.IcMenuReportImage).Resize(100, 100).CenterInside().Into(row.FindViewById<ImageView>(Resource.Id.imgThumb));
                }
                else {
                    Picasso.With(this.act).Load("http://uploads.example/clientuploads/" + this._fileList[position].Url).Placeholder(Android.Resource.Drawable.IcMenuGallery).Error(Android.Resource.Drawable.IcMenuReportImage).Resize(100, 100).CenterInside().Into(row.FindViewById<ImageView>(Resource.Id.imgThumb));
                }
                
                _reloading = position < _fileList.Count();
                return row;
            }
        }
        

    }

}
