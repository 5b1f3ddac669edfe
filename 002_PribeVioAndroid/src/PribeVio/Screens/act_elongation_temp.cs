/*
 * Screen with original-length, new-length and result fields and OK and Cancel buttons. The
 * original-length button opens the camera, which saves to a new GUID-named JPEG under App._dir.
 * When the camera returns, the file is passed to the media scanner. Cancel finishes with a
 * canceled result.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using PribeVio.AL;

namespace PribeVio.Screens
{
	[Activity(Label = "act_elongation_temp")]
	public class act_elongation : Activity
	{
		public const string Name = "PribeVio.Screens.act_elongation";
		EditText edtxt_lengthOrig;
		EditText edtxt_lengthNew;
		protected EditText edtxt_result;
		/// <summary>
		/// Read from the ElongationType extra, 0 when absent.
		/// </summary>
		int _elongationType;

		protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
		{
			base.OnActivityResult(requestCode, resultCode, data);
			// Runs on any return from the camera, whatever the result code, and asks the media
			// scanner to index App._file so the picture shows up in the gallery.
			Intent mediaScanIntent = new Intent(Intent.ActionMediaScannerScanFile);
			Android.Net.Uri contentUri = Android.Net.Uri.FromFile(App._file);
			mediaScanIntent.SetData(contentUri);
			this.SendBroadcast(mediaScanIntent);
		}

		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);

			SetContentView(Resource.Layout.act_elongation);
			// Keeps the display on while this activity is in the foreground.
			this.Window.AddFlags(Android.Views.WindowManagerFlags.KeepScreenOn);

			//get extras
			_elongationType = this.Intent.GetIntExtra("ElongationType", 0);

			Button btn_lo = FindViewById<Button>(Resource.Id.elongation_act_btn_lo);
			btn_lo.Click += btn_lo_Click;

			edtxt_lengthOrig = FindViewById<EditText>(Resource.Id.elongation_act_edit_lo);

			Button btn_ln = FindViewById<Button>(Resource.Id.elongation_act_btn_ln);
			btn_ln.Click += btn_ln_Click;

			edtxt_lengthNew = FindViewById<EditText>(Resource.Id.elongation_act_edit_ln);
			edtxt_result = FindViewById<EditText>(Resource.Id.elongation_act_edit_result);

			Button btn_save = FindViewById<Button>(Resource.Id.btn_activity_ok);
			btn_save.Click += btn_save_Click;

			Button btn_cancel = FindViewById<Button>(Resource.Id.btn_activity_cancel);
			btn_cancel.Click += btn_cancel_Click;
		}

		void btn_cancel_Click(object sender, System.EventArgs e)
		{
			SetResult(Result.Canceled);
			Finish();
		}

		void btn_save_Click(object sender, System.EventArgs e)
		{
		}

		void btn_ln_Click(object sender, System.EventArgs e)
		{
		}

		void btn_lo_Click(object sender, System.EventArgs e)
		{
			// Does nothing when no installed app can handle the capture intent.
			if (IC_Common_Android.IsThereAnAppToTakePictures(this))
			{
				IC_Common_Android.CreateDirectoryForPictures();
				TakeAPicture();
			}
		}


		private void TakeAPicture()
		{
			Intent intent = new Intent(MediaStore.ActionImageCapture);
			// App._file is reached through the type and read back in OnActivityResult, so it must
			// be set before the camera starts.
			App._file = new Java.IO.File(App._dir, string.Format("{0}.jpg", System.Guid.NewGuid().ToString()));
			intent.PutExtra(MediaStore.ExtraOutput, Android.Net.Uri.FromFile(App._file));
			// Request code 0; OnActivityResult does not check it.
			StartActivityForResult(intent, 0);
		}
	}
}
