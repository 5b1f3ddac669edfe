/*
 * RFID exposes one static entry point, Open, which calls the Java static open method and returns
 * the resulting RFIDReader as a managed wrapper.
 */
using System;

using Android.Runtime;

namespace Com.Alien.Rfid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.alien.rfid']/class[@name='RFID']"
	[global::Android.Runtime.Register ("com/alien/rfid/RFID", DoNotGenerateAcw=true)]
	public class RFID : global::Java.Lang.Object {
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/alien/rfid/RFID", ref java_class_handle);
			}
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RFID); }
		}

		/// <summary>
		/// With only this protected constructor, an RFID wrapper can come only from an existing
		/// Java reference.
		/// </summary>
		protected RFID (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_open;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='RFID']/method[@name='open' and count(parameter)=0]"
		[Register ("open", "()Lcom/alien/rfid/RFIDReader;", "")]
		public static unsafe global::Com.Alien.Rfid.RFIDReader Open ()
		{
			// Resolves the static method ID once. The returned reader reference is wrapped with
			// TransferLocalRef, so the wrapper owns it.
			if (id_open == IntPtr.Zero)
				id_open = JNIEnv.GetStaticMethodID (class_ref, "open", "()Lcom/alien/rfid/RFIDReader;");
			global::Com.Alien.Rfid.RFIDReader __ret = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.RFIDReader> (JNIEnv.CallStaticObjectMethod  (class_ref, id_open), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

	}
}
