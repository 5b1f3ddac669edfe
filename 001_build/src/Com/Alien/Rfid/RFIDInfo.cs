/*
 * Exposes a Java enum from the com.alien.rfid package to C# as a sealed wrapper over
 * Java.Lang.Enum, reached through JNI. Each constant property, ValueOf and Values looks up its JNI
 * field or method ID on first use and caches it in a static IntPtr. Every lookup and call goes
 * through class_ref. Java local references that come back are wrapped as managed RFIDInfo objects,
 * with ownership handed to the wrapper.
 */
using System;
using Android.Runtime;

namespace Com.Alien.Rfid {
	[global::Android.Runtime.Register ("com/alien/rfid/RFIDInfo", DoNotGenerateAcw=true)]
	public sealed class RFIDInfo : global::Java.Lang.Enum {


		static IntPtr FIRMWARE_VER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='RFIDInfo']/field[@name='FIRMWARE_VER']"
		[Register ("FIRMWARE_VER")]
		public static global::Com.Alien.Rfid.RFIDInfo FirmwareVer {
			get {
				// Zero marks an ID that has not been looked up yet. After the first read the
				// cached ID is reused, so later reads only fetch the field value.
				if (FIRMWARE_VER_jfieldId == IntPtr.Zero)
					FIRMWARE_VER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "FIRMWARE_VER", "Lcom/alien/rfid/RFIDInfo;");
				// TransferLocalRef hands the local reference from GetStaticObjectField to the
				// managed wrapper, so the caller must not delete it.
				return global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.RFIDInfo> (JNIEnv.GetStaticObjectField (class_ref, FIRMWARE_VER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr HARDWARE_VER_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='RFIDInfo']/field[@name='HARDWARE_VER']"
		[Register ("HARDWARE_VER")]
		public static global::Com.Alien.Rfid.RFIDInfo HardwareVer {
			get {
				// Uses the same lazy lookup as FirmwareVer, with its own cached ID.
				if (HARDWARE_VER_jfieldId == IntPtr.Zero)
					HARDWARE_VER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "HARDWARE_VER", "Lcom/alien/rfid/RFIDInfo;");
				return global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.RFIDInfo> (JNIEnv.GetStaticObjectField (class_ref, HARDWARE_VER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr MODULE_ID_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='RFIDInfo']/field[@name='MODULE_ID']"
		[Register ("MODULE_ID")]
		public static global::Com.Alien.Rfid.RFIDInfo ModuleId {
			get {
				if (MODULE_ID_jfieldId == IntPtr.Zero)
					MODULE_ID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "MODULE_ID", "Lcom/alien/rfid/RFIDInfo;");
				return global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.RFIDInfo> (JNIEnv.GetStaticObjectField (class_ref, MODULE_ID_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr REGION_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='RFIDInfo']/field[@name='REGION']"
		[Register ("REGION")]
		public static global::Com.Alien.Rfid.RFIDInfo Region {
			get {
				if (REGION_jfieldId == IntPtr.Zero)
					REGION_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "REGION", "Lcom/alien/rfid/RFIDInfo;");
				return global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.RFIDInfo> (JNIEnv.GetStaticObjectField (class_ref, REGION_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
	

		/// <summary>
		/// Starts as zero; FindClass fills it through the ref argument on the first class_ref read
		/// and reuses it on later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/alien/rfid/RFIDInfo", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the binding base class which Java class this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (RFIDInfo); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer states whether the new wrapper takes
		/// ownership of that handle.
		/// </summary>
		internal RFIDInfo (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='RFIDInfo']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/alien/rfid/RFIDInfo;", "")]
		public static unsafe global::Com.Alien.Rfid.RFIDInfo ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/alien/rfid/RFIDInfo;");
			// Creates a Java string local reference for the argument. The finally block deletes it
			// even if the call throws, so references do not pile up in the local reference table.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// Holds the single argument and lives only for the duration of this call.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				// A name that matches no constant makes Java's enum valueOf throw instead of
				// returning null.
				var __rm = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.RFIDInfo> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='RFIDInfo']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/alien/rfid/RFIDInfo;", "")]
		public static unsafe global::Com.Alien.Rfid.RFIDInfo[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/alien/rfid/RFIDInfo;");
			// Converts the returned Java array into a managed RFIDInfo[] whose elements are in the
			// enum's declaration order.
			return (global::Com.Alien.Rfid.RFIDInfo[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (global::Com.Alien.Rfid.RFIDInfo));
		}

	}
}
