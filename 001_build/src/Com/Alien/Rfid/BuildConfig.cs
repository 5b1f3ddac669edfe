/*
 * Holds the Java library's build settings as C# constants and wraps the Java class so that it can
 * be created, or subclassed, from managed code. Because the fields are const, their values are
 * copied into calling code at compile time and are never read from Java.
 */
using System;
using Android.Runtime;

namespace Com.Alien.Rfid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.alien.rfid']/class[@name='BuildConfig']"
	[Register ("com/alien/rfid/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : Java.Lang.Object
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='BuildConfig']/field[@name='APPLICATION_ID']"
		[Register ("APPLICATION_ID")]
		public const string ApplicationId = (string) "com.alien.rfid";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[Register ("DEBUG")]
		public const bool Debug = (bool) false;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='BuildConfig']/field[@name='FLAVOR']"
		[Register ("FLAVOR")]
		public const string Flavor = (string) "";
		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[Register ("VERSION_CODE")]
		public const int VersionCode = (int) 1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0.3";

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/alien/rfid/BuildConfig", ref java_class_handle);
			}
		}

		internal static IntPtr java_class_handle;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (BuildConfig); }
		}

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.alien.rfid']/class[@name='BuildConfig']/constructor[@name='BuildConfig' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public BuildConfig ()
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side created this object and is now attaching
			// its managed peer; returning here means no second Java instance is made.
			if (Handle != IntPtr.Zero)
				return;

			// A managed subclass needs an instance of its own registered Java class, which is
			// found from GetType, not the base Java class.
			if (GetType () != typeof (BuildConfig)) {
				// Creation is split into two steps. StartCreateInstance allocates the Java object
				// and SetHandle binds it to this wrapper before FinishCreateInstance runs the Java
				// constructor, so the handle is already in place if that constructor calls back
				// into managed code.
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The constructor ID is looked up once and then reused from id_ctor.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

	}
}
