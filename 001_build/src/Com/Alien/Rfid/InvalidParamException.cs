/*
 * Wraps a Java exception type that derives from ReaderException, so that it can be created from
 * managed code with a message, including from managed subclasses.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Alien.Rfid
{
	[Register ("com/alien/rfid/InvalidParamException", DoNotGenerateAcw=true)]
	public class InvalidParamException : Com.Alien.Rfid.ReaderException
	{
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/alien/rfid/InvalidParamException", ref java_class_handle);
			}
		}

		internal static IntPtr java_class_handle;
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (InvalidParamException); }
		}

		protected InvalidParamException (IntPtr javaReference, global::Android.Runtime.JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Ljava_lang_String_;
		[Register (".ctor", "(Ljava/lang/String;)V", "")]
		public unsafe InvalidParamException (string msg) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// Handle is already set when the Java side is attaching this managed peer, so no new
			// Java object is made.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_msg = JNIEnv.NewString (msg);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_msg);
				// A managed subclass creates an instance of its own registered Java class, found
				// from GetType. Otherwise the constructor ID on the base class is cached and used.
				if (GetType () != typeof (InvalidParamException)) {
					SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Ljava/lang/String;)V", __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Ljava/lang/String;)V", __args);
				} else {
					if (id_ctor_Ljava_lang_String_ == IntPtr.Zero)
						id_ctor_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Ljava/lang/String;)V");
					SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Ljava_lang_String_, __args);
				}
			} finally {
				// Frees the message string's local reference once construction is done, even if
				// construction throws.
				JNIEnv.DeleteLocalRef (native_msg);
			}
		}

	}
}
