/*
 * Exposes the four constants of a Java enum, plus each constant's integer value and lookups by
 * integer, by name and as a full list, as managed wrappers. Every member first resolves the Java
 * class through class_ref, then looks up a JNI field or method ID on first use and caches it in a
 * static field, then makes the JNI call and wraps the returned local reference, whose ownership
 * passes to the wrapper. Beyond those cached handles and IDs no managed state is kept; the
 * constants themselves live on the Java side.
 */
using System;
using Android.Runtime;

namespace Com.Alien.Rfid
{
	[Register("com/alien/rfid/Bank", DoNotGenerateAcw=true)]
	public sealed class Bank : Java.Lang.Enum
	{


		/// <summary>
		/// JNI field ID for the EPC constant. It stays zero until Epc is first read, and because
		/// field IDs stay valid while the class is loaded, that one lookup serves every later read.
		/// </summary>
		static IntPtr EPC_jfieldId;

		[Register("EPC")]
		public static  Com.Alien.Rfid.Bank Epc
		{
			get {
				if (EPC_jfieldId == IntPtr.Zero)
					EPC_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "EPC", "Lcom/alien/rfid/Bank;");
				// Each read fetches the static field from Java again; TransferLocalRef hands the
				// new local reference to the wrapper, so the wrapper releases it and repeated
				// reads do not pile up references.
				return GetObject<Com.Alien.Rfid.Bank>(JNIEnv.GetStaticObjectField(class_ref, EPC_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr RESERVED_jfieldId;

		[Register("RESERVED")]
		public static  Com.Alien.Rfid.Bank Reserved
		{
			get {
				if (RESERVED_jfieldId == IntPtr.Zero)
					RESERVED_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "RESERVED", "Lcom/alien/rfid/Bank;");
				return GetObject<Com.Alien.Rfid.Bank>(JNIEnv.GetStaticObjectField(class_ref, RESERVED_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr TID_jfieldId;

		[Register("TID")]
		public static  Com.Alien.Rfid.Bank Tid
		{
			get {
				if (TID_jfieldId == IntPtr.Zero)
					TID_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "TID", "Lcom/alien/rfid/Bank;");
				return GetObject<Com.Alien.Rfid.Bank>(JNIEnv.GetStaticObjectField(class_ref, TID_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr USER_jfieldId;

		[Register("USER")]
		public static  Com.Alien.Rfid.Bank User
		{
			get {
				if (USER_jfieldId == IntPtr.Zero)
					USER_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "USER", "Lcom/alien/rfid/Bank;");
				return GetObject<Com.Alien.Rfid.Bank>(JNIEnv.GetStaticObjectField(class_ref, USER_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// FindClass stores the class it finds in java_class_handle, so only the first access does
		/// the lookup by name.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/alien/rfid/Bank", ref java_class_handle);
			}
		}

		internal static IntPtr java_class_handle;

		/// <summary>
		/// ThresholdClass and ThresholdType tell the Java.Lang.Object base which Java class and
		/// which managed type this wrapper stands for.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (Bank); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes ownership of
		/// that reference.
		/// </summary>
		internal Bank (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_getValue;
		public int Value {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='Bank']/method[@name='getValue' and count(parameter)=0]"
			[Register ("getValue", "()I", "GetGetValueHandler")]
			get {
				if (id_getValue == IntPtr.Zero)
					id_getValue = JNIEnv.GetMethodID (class_ref, "getValue", "()I");
				// Calls getValue on this constant's own Java object, so the result is whatever
				// integer the Java enum holds for it.
				return JNIEnv.CallIntMethod (Handle, id_getValue);
			}
		}

		static IntPtr id_fromValue_I;

		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='Bank']/method[@name='fromValue' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register ("fromValue", "(I)Lcom/alien/rfid/Bank;", "")]
		public static unsafe Com.Alien.Rfid.Bank FromValue (int value)
		{
			if (id_fromValue_I == IntPtr.Zero)
				id_fromValue_I = JNIEnv.GetStaticMethodID (class_ref, "fromValue", "(I)Lcom/alien/rfid/Bank;");
			// An int argument goes to Java by value, so no JNI reference is created here and
			// nothing has to be freed afterwards, unlike in ValueOf.
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (value);
			var __rm = global::Java.Lang.Object.GetObject<Com.Alien.Rfid.Bank> (JNIEnv.CallStaticObjectMethod  (class_ref, id_fromValue_I, __args), JniHandleOwnership.TransferLocalRef);
			return __rm;
		}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='Bank']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/alien/rfid/Bank;", "")]
		public static unsafe Com.Alien.Rfid.Bank ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/alien/rfid/Bank;");
			// The Java string made here is a local reference that must be freed by hand; the
			// finally block below deletes it whether the call returns or throws.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				var __rm = global::Java.Lang.Object.GetObject<Com.Alien.Rfid.Bank> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='Bank']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/alien/rfid/Bank;", "")]
		public static unsafe Com.Alien.Rfid.Bank[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/alien/rfid/Bank;");
			// GetArray copies the returned Java array into a managed array with one wrapper per
			// constant and takes ownership of the array's local reference.
			return (Com.Alien.Rfid.Bank[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Com.Alien.Rfid.Bank));
		}

	}
}
