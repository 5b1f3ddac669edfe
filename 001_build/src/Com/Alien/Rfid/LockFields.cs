/*
 * Wraps a Java class that carries an integer bitmap of fields, built from the single-bit flag
 * constants declared here. The constructor passes the bitmap to the Java constructor, and
 * FieldBitmap reads it back through JNI. n_GetFieldBitmap lets Java reach a managed override of
 * that getter. Construction uses the same two-step JNI creation as the other wrappers, with a
 * separate path for managed subclasses.
 */
using System;
using Android.Runtime;

namespace Com.Alien.Rfid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockFields']"
	[Register ("com/alien/rfid/LockFields", DoNotGenerateAcw=true)]
	public class LockFields : Java.Lang.Object
	{

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockFields']/field[@name='ACCESS_PWD']"
		[Register ("ACCESS_PWD")]
		public const int AccessPwd = (int) 0x1;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockFields']/field[@name='EPC']"
		[Register ("EPC")]
		public const int Epc = (int) 0x4;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockFields']/field[@name='KILL_PWD']"
		[Register ("KILL_PWD")]
		public const int KillPwd = (int) 0x2;
		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockFields']/field[@name='USER']"
		[Register ("USER")]
		public const int User = (int) 0x8;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/alien/rfid/LockFields", ref java_class_handle);
			}
		}

		internal static IntPtr java_class_handle;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override System.Type ThresholdType {
			get { return typeof (LockFields); }
		}

		protected LockFields (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_I;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockFields']/constructor[@name='LockFields' and count(parameter)=1 and parameter[1][@type='int']]"
		[Register (".ctor", "(I)V", "")]
		public unsafe LockFields (int fieldBitmap)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue* __args = stackalloc JValue [1];
			// Each flag is a separate bit, so flags combine with OR. For example, AccessPwd | Epc
			// gives 0x1 | 0x4 = 0x5.
			__args [0] = new JValue (fieldBitmap);
			// A managed subclass creates an instance of its own registered Java class, found from
			// GetType, and returns early. Only the exact type uses the cached constructor ID.
			if (GetType () != typeof (LockFields)) {
				SetHandle (
						JNIEnv.StartCreateInstance (GetType (), "(I)V", __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(I)V", __args);
				return;
			}

			if (id_ctor_I == IntPtr.Zero)
				id_ctor_I = JNIEnv.GetMethodID (class_ref, "<init>", "(I)V");
			SetHandle (
					JNIEnv.StartCreateInstance (class_ref, id_ctor_I, __args),
					JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_I, __args);
		}

		/// <summary>
		/// Cached delegate that lets Java call getFieldBitmap on a managed subclass. It is kept in
		/// a static field so that it stays reachable for native code.
		/// </summary>
		static Delegate cb_getFieldBitmap;
#pragma warning disable 0169
		static Delegate GetGetFieldBitmapHandler ()
		{
			if (cb_getFieldBitmap == null)
				cb_getFieldBitmap = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetFieldBitmap);
			return cb_getFieldBitmap;
		}

		/// <summary>
		/// Entry point for calls from Java: resolves the managed object for the Java this and
		/// returns its FieldBitmap, which may be a managed override.
		/// </summary>
		static int n_GetFieldBitmap (IntPtr jnienv, IntPtr native__this)
		{
			Com.Alien.Rfid.LockFields __this = global::Java.Lang.Object.GetObject<Com.Alien.Rfid.LockFields> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.FieldBitmap;
		}
#pragma warning restore 0169

		static IntPtr id_getFieldBitmap;
		public virtual int FieldBitmap {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='LockFields']/method[@name='getFieldBitmap' and count(parameter)=0]"
			[Register ("getFieldBitmap", "()I", "GetGetFieldBitmapHandler")]
			get {
				if (id_getFieldBitmap == IntPtr.Zero)
					id_getFieldBitmap = JNIEnv.GetMethodID (class_ref, "getFieldBitmap", "()I");
				// An exact LockFields calls getFieldBitmap virtually. For a managed subclass the
				// call is non-virtual on the Java base class, because a virtual call would go
				// through the subclass's Java peer back into its managed override, and
				// base.FieldBitmap would then recurse without end. In that branch the method ID is
				// looked up on every call instead of being cached.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getFieldBitmap);
				else
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getFieldBitmap", "()I"));
			}
		}

	}
}
