/*
 * Exposes the four constants of a Java enum of lock operations, plus lookup by name and the full
 * list, as managed wrappers. Each property or method resolves the class through class_ref, looks
 * up a JNI field or method ID on first use and caches it, calls into Java, and wraps the returned
 * local reference, handing its ownership to the wrapper. Unlike Bank, this enum has no integer
 * value and no lookup by integer.
 */
using System;
using Android.Runtime;

namespace Com.Alien.Rfid
{
	[Register ("com/alien/rfid/LockType", DoNotGenerateAcw=true)]
	public sealed class LockType : Java.Lang.Enum
	{


		/// <summary>
		/// JNI field ID for the LOCK constant. It is looked up on the first read of Lock and reused
		/// while the class stays loaded.
		/// </summary>
		static IntPtr LOCK_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockType']/field[@name='LOCK']"
		[Register ("LOCK")]
		public static  Com.Alien.Rfid.LockType Lock
		{
			get {
				if (LOCK_jfieldId == IntPtr.Zero)
					LOCK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "LOCK", "Lcom/alien/rfid/LockType;");
				// Each read goes back to Java for the static field; TransferLocalRef lets the
				// wrapper release the fresh local reference.
				return GetObject<Com.Alien.Rfid.LockType>(JNIEnv.GetStaticObjectField(class_ref, LOCK_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr PERMALOCK_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockType']/field[@name='PERMALOCK']"
		[Register ("PERMALOCK")]
		public static  Com.Alien.Rfid.LockType Permalock
		{
			get {
				if (PERMALOCK_jfieldId == IntPtr.Zero)
					PERMALOCK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PERMALOCK", "Lcom/alien/rfid/LockType;");
				return GetObject<Com.Alien.Rfid.LockType>(JNIEnv.GetStaticObjectField(class_ref, PERMALOCK_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr PERMAUNLOCK_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockType']/field[@name='PERMAUNLOCK']"
		[Register ("PERMAUNLOCK")]
		public static  Com.Alien.Rfid.LockType Permaunlock
		{
			get {
				if (PERMAUNLOCK_jfieldId == IntPtr.Zero)
					PERMAUNLOCK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "PERMAUNLOCK", "Lcom/alien/rfid/LockType;");
				return GetObject<Com.Alien.Rfid.LockType>(JNIEnv.GetStaticObjectField(class_ref, PERMAUNLOCK_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		static IntPtr UNLOCK_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockType']/field[@name='UNLOCK']"
		[Register ("UNLOCK")]
		public static  Com.Alien.Rfid.LockType Unlock
		{
			get {
				if (UNLOCK_jfieldId == IntPtr.Zero)
					UNLOCK_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "UNLOCK", "Lcom/alien/rfid/LockType;");
				return GetObject<Com.Alien.Rfid.LockType>(JNIEnv.GetStaticObjectField(class_ref, UNLOCK_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}
		/// <summary>
		/// FindClass caches the class in java_class_handle, so the lookup by name happens only
		/// once.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/alien/rfid/LockType", ref java_class_handle);
			}
		}

		internal static IntPtr java_class_handle;

		/// <summary>
		/// These overrides tell the Java.Lang.Object base which Java class and which managed type
		/// this wrapper represents.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (LockType); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer says whether the wrapper takes ownership of
		/// it.
		/// </summary>
		internal LockType (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_valueOf_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockType']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("valueOf", "(Ljava/lang/String;)Lcom/alien/rfid/LockType;", "")]
		public static unsafe Com.Alien.Rfid.LockType ValueOf (string name)
		{
			if (id_valueOf_Ljava_lang_String_ == IntPtr.Zero)
				id_valueOf_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "valueOf", "(Ljava/lang/String;)Lcom/alien/rfid/LockType;");
			// Converts the name to a Java string held as a local reference, which the finally
			// block below deletes.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_name);
				// A Java enum's valueOf matches the constant's exact, case-sensitive name, so
				// "PERMALOCK" gives Permalock. An unknown name makes the Java call throw.
				var __rm = global::Java.Lang.Object.GetObject<Com.Alien.Rfid.LockType> (JNIEnv.CallStaticObjectMethod  (class_ref, id_valueOf_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __rm;
			} finally {
				// Runs whether the call returns or throws, so the string reference is freed on
				// both paths.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		static IntPtr id_values;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockType']/method[@name='values' and count(parameter)=0]"
		[Register ("values", "()[Lcom/alien/rfid/LockType;", "")]
		public static unsafe Com.Alien.Rfid.LockType[] Values ()
		{
			if (id_values == IntPtr.Zero)
				id_values = JNIEnv.GetStaticMethodID (class_ref, "values", "()[Lcom/alien/rfid/LockType;");
			// GetArray copies the Java array into a managed array with one wrapper per constant
			// and takes ownership of the array's local reference.
			return (Com.Alien.Rfid.LockType[]) JNIEnv.GetArray (JNIEnv.CallStaticObjectMethod  (class_ref, id_values), JniHandleOwnership.TransferLocalRef, typeof (Com.Alien.Rfid.LockType));
		}

	}
}
