/*
 * ReaderException wraps a Java exception and derives from Java.Lang.Exception, so it can be thrown
 * and caught in .NET. NotSupportedException and RFIDBusyException extend it. Its message
 * constructor creates the Java exception through JNI, while the protected constructor wraps one
 * that already exists.
 */
using System;

using Android.Runtime;

namespace Com.Alien.Rfid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.alien.rfid']/class[@name='ReaderException']"
	[global::Android.Runtime.Register ("com/alien/rfid/ReaderException", DoNotGenerateAcw=true)]
	public class ReaderException : global::Java.Lang.Exception {
		/// <summary>
		/// Java class reference, cached in java_class_handle after the first FindClass.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/alien/rfid/ReaderException", ref java_class_handle);
			}
		}

		/// <summary>
		/// The derived exceptions override ThresholdClass and ThresholdType again, so each one
		/// resolves members against its own Java class.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (ReaderException); }
		}

		protected ReaderException (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.alien.rfid']/class[@name='ReaderException']/constructor[@name='ReaderException' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe ReaderException (string msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Skips creation when a Java peer is already attached.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_msg);
				// Derived types, including NotSupportedException and RFIDBusyException, take this
				// path, because their base constructor call reaches this code before their own
				// body runs.
				if (GetType () != typeof (ReaderException)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
					return;
				}

				if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
					id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}
	}
}
