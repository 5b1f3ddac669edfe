/*
 * Lets managed code hold and call a Java object that implements the tag-read callback interface,
 * and routes Java's onTagRead calls into managed implementations. Before wrapping a handle, the
 * invoker checks its class. It keeps a global reference to the object's concrete class for looking
 * up method IDs and releases that reference on dispose. In the other direction, a cached delegate
 * forwards native calls to n_OnTagRead, which finds the managed object and passes it the wrapped
 * tag.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;

namespace Com.Alien.Rfid
{
	[Register ("com/alien/rfid/RFIDCallback", DoNotGenerateAcw=true)]
	internal class IRFIDCallbackInvoker : Java.Lang.Object, IRFIDCallback {

		/// <summary>
		/// The interface class is looked up once, when the type is initialized, and is used only by
		/// Validate to check handles.
		/// </summary>
		static IntPtr java_class_ref = JNIEnv.FindClass ("com/alien/rfid/RFIDCallback");

		IntPtr class_ref;

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (IRFIDCallbackInvoker); }
		}

		public static Com.Alien.Rfid.IRFIDCallback GetObject (IntPtr handle, JniHandleOwnership transfer)
		{
			return Java.Lang.Object.GetObject<Com.Alien.Rfid.IRFIDCallback> (handle, transfer);
		}

		static IntPtr Validate (IntPtr handle)
		{
			// This check runs before the base constructor takes ownership of the handle. A wrong
			// object therefore fails at once, and the message names the object's actual Java
			// class.
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.alien.rfid.RFIDCallback"));
			return handle;
		}
		protected override void Dispose (bool disposing)
		{
			if (class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (class_ref);
			class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}	

		public IRFIDCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// Method IDs are looked up on the object's concrete class. The local class reference
			// is promoted to a global one so that it outlives this constructor, and Dispose
			// deletes that global reference.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

#pragma warning disable 0169
		static Delegate cb_onTagRead_Lcom_alien_rfid_Tag_;
#pragma warning restore 0169
#pragma warning disable 0169
		static Delegate GetOnTagRead_Lcom_alien_rfid_Tag_Handler ()
		{
			// The delegate is created once and held in a static field, so it is not collected
			// while native code may still call it.
			if (cb_onTagRead_Lcom_alien_rfid_Tag_ == null)
				cb_onTagRead_Lcom_alien_rfid_Tag_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnTagRead_Lcom_alien_rfid_Tag_);
			return cb_onTagRead_Lcom_alien_rfid_Tag_;
		}

		static void n_OnTagRead_Lcom_alien_rfid_Tag_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			Com.Alien.Rfid.IRFIDCallback __this = global::Java.Lang.Object.GetObject<Com.Alien.Rfid.IRFIDCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// DoNotTransfer is used because both references belong to the JNI caller for the
			// length of the call.
			Com.Alien.Rfid.Tag p0 = global::Java.Lang.Object.GetObject<Com.Alien.Rfid.Tag> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.OnTagRead (p0);
		}
#pragma warning restore 0169

		/// <summary>
		/// This ID is per instance, not static, because class_ref can be a different concrete class
		/// for each wrapped object.
		/// </summary>
		IntPtr id_onTagRead_Lcom_alien_rfid_Tag_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/interface[@name='RFIDCallback']/method[@name='onTagRead' and count(parameter)=1 and parameter[1][@type='com.alien.rfid.Tag']]"
		public unsafe void OnTagRead (Com.Alien.Rfid.Tag p0)
		{
			if (id_onTagRead_Lcom_alien_rfid_Tag_ == IntPtr.Zero)
				id_onTagRead_Lcom_alien_rfid_Tag_ = JNIEnv.GetMethodID (class_ref, "onTagRead", "(Lcom/alien/rfid/Tag;)V");
			JValue* __args = stackalloc JValue [1];
			__args [0] = new JValue (p0);
			JNIEnv.CallVoidMethod (Handle, id_onTagRead_Lcom_alien_rfid_Tag_, __args);
		}

	}
}
