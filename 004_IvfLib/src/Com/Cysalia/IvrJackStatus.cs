/*
 * Exposes a Java enum's four constants and its static valueOf and values methods to C# through
 * JNI. Each property or method looks up its JNI field or method ID on first use and keeps it in a
 * static field. It then reads the static field or calls the static method on the class from
 * class_ref, and wraps the returned local reference as an IvrJackStatus. No call order is needed,
 * because each member resolves what it needs lazily.
 */
using System;
using Android.Runtime;

namespace Com.Cysalia {
	// Metadata.xml XPath enum reference: path="/api/package[@name='com.cysalia']/enum[@name='IvrJackStatus']"
	[Register ("com/cysalia/IvrJackStatus", DoNotGenerateAcw=true)]
	public sealed class IvrJackStatus : Java.Lang.Enum {

		/// <summary>
		/// Each field ID starts as IntPtr.Zero and is filled by its property getter on the first
		/// read; later reads reuse it.
		/// </summary>
		static IntPtr ijsDetecting_jfieldId;
		static IntPtr ijsPlugout_jfieldId;
		static IntPtr ijsRecognized_jfieldId;
		static IntPtr ijsUnRecognized_jfieldId;
		/// <summary>
		/// Passed by ref to JNIEnv.FindClass in class_ref, so the class lookup result is kept
		/// across calls.
		/// </summary>
		internal static IntPtr java_class_handle;

		[Register ("ijsDetecting")]
		public static IvrJackStatus IjsDetecting {
			get {
				// Zero means the ID has not been resolved yet; the same lazy check repeats in
				// every member below.
				if (ijsDetecting_jfieldId == IntPtr.Zero)
					ijsDetecting_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ijsDetecting", "Lcom/cysalia/IvrJackStatus;");
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// wrapper, so no DeleteLocalRef is needed here.
				return Java.Lang.Object.GetObject<IvrJackStatus> (JNIEnv.GetStaticObjectField (class_ref, ijsDetecting_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ijsPlugout")]
		public static IvrJackStatus IjsPlugout {
			get {
				if (ijsPlugout_jfieldId == IntPtr.Zero)
					ijsPlugout_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ijsPlugout", "Lcom/cysalia/IvrJackStatus;");
				return Java.Lang.Object.GetObject<IvrJackStatus> (JNIEnv.GetStaticObjectField (class_ref, ijsPlugout_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ijsRecognized")]
		public static IvrJackStatus IjsRecognized {
			get {
				if (ijsRecognized_jfieldId == IntPtr.Zero)
					ijsRecognized_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ijsRecognized", "Lcom/cysalia/IvrJackStatus;");
				return Java.Lang.Object.GetObject<IvrJackStatus> (JNIEnv.GetStaticObjectField (class_ref, ijsRecognized_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		[Register ("ijsUnRecognized")]
		public static IvrJackStatus IjsUnRecognized {
			get {
				if (ijsUnRecognized_jfieldId == IntPtr.Zero)
					ijsUnRecognized_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ijsUnRecognized", "Lcom/cysalia/IvrJackStatus;");
				return Java.Lang.Object.GetObject<IvrJackStatus> (JNIEnv.GetStaticObjectField (class_ref, ijsUnRecognized_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/cysalia/IvrJackStatus", ref java_class_handle);
			}
		}

		/// <summary>
		/// Together with ThresholdType, this reports the Java class and the managed type this
		/// wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IvrJackStatus); }
		}

		/// <summary>
		/// Used when an existing Java reference must be wrapped; transfer says who owns the handle
		/// afterwards.
		/// </summary>
		internal IvrJackStatus (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cysalia']/enum[@name='IvrJackStatus']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/cysalia/IvrJackStatus;", "")]
		public static unsafe IvrJackStatus ValueOf (string p0)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/cysalia/IvrJackStatus;");
			// The Java string is created before the try, so the finally block can release its
			// local reference even if the call throws.
			IntPtr native_p0 = JNIEnv.NewString (p0);
			try {
				// A one-element argument array on the stack carries the string to valueOf.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_p0);
				return Java.Lang.Object.GetObject<IvrJackStatus> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
			} finally {
				JNIEnv.DeleteLocalRef (native_p0);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cysalia']/enum[@name='IvrJackStatus']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/cysalia/IvrJackStatus;", "")]
		public static IvrJackStatus[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/cysalia/IvrJackStatus;");
			// GetArray turns the returned Java array into a managed IvrJackStatus array and takes
			// over its local reference.
			return (IvrJackStatus[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (IvrJackStatus));
		}
	}
}
