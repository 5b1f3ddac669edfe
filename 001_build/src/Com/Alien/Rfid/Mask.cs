/*
 * Mask wraps a Java object that holds a bank, a bit pointer, a bit length and a data string, and
 * forwards each operation to that Java object through JNI. The public constructor and the static
 * factories MaskEPC, MaskTID and MaskUser create the Java object, and GetObject wraps the
 * reference that comes back. The Bank, BitLength, BitPointer and Data properties call the matching
 * Java getters and setters. The static n_ callbacks carry calls the other way, from Java into
 * managed overrides. Every JNI class, field and method ID is looked up on first use and cached in
 * a static field, where IntPtr.Zero means not yet resolved.
 */
using System;
using System.Text;

using Android.Runtime;

namespace Com.Alien.Rfid
{
	// Metadata.xml XPath class reference: path="/api/package[@name='com.alien.rfid']/class[@name='Mask']"
	[global::Android.Runtime.Register ("com/alien/rfid/Mask", DoNotGenerateAcw=true)]
	public class Mask : global::Java.Lang.Object {
		/// <summary>
		/// JNI field ID of the Java static NONE field, filled on the first read of None and reused
		/// after that.
		/// </summary>
		static IntPtr NONE_jfieldId;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.alien.rfid']/class[@name='Mask']/field[@name='NONE']"
		[global::Android.Runtime.Register ("NONE")]
		public static global::Com.Alien.Rfid.Mask None {
			// Each read fetches the static field afresh through JNI. TransferLocalRef hands the
			// returned local reference to the wrapper, so none is left open.
			get {
				if (NONE_jfieldId == IntPtr.Zero)
					NONE_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "NONE", "Lcom/alien/rfid/Mask;");
				return global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask>(JNIEnv.GetStaticObjectField (class_ref, NONE_jfieldId), JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// FindClass fills this through its ref argument on the first call, and later calls return
		/// the stored class reference without another lookup.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/alien/rfid/Mask", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType name the Java class and the .NET type of this exact
		/// wrapper. The property accessors compare GetType() with ThresholdType to choose between a
		/// virtual and a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (Mask); }
		}

		/// <summary>
		/// Wraps a Java object that already exists, as GetObject does for returned references;
		/// transfer says whether the wrapper takes ownership of javaReference.
		/// </summary>
		protected Mask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		static IntPtr id_ctor_Lcom_alien_rfid_Bank_IILjava_lang_String_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.alien.rfid']/class[@name='Mask']/constructor[@name='Mask' and count(parameter)=4 and parameter[1][@type='com.alien.rfid.Bank'] and parameter[2][@type='int'] and parameter[3][@type='int'] and parameter[4][@type='java.lang.String']]"
		[Register (".ctor", "(Lcom/alien/rfid/Bank;IILjava/lang/String;)V", "")]
		public unsafe Mask (global::Com.Alien.Rfid.Bank bank, int bitPointer, int bitLength, string data) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A handle that is already set means the Java peer exists, so no second Java object is
			// built.
			if (Handle != IntPtr.Zero)
				return;

			// The Java copy of data is released in the finally block, whether construction
			// succeeds or throws.
			IntPtr native_data = JNIEnv.NewString (data);
			try {
				// The argument order must match the JNI signature (Bank, int, int, String).
				JValue* __args = stackalloc JValue [4];
				__args [0] = new JValue (bank);
				__args [1] = new JValue (bitPointer);
				__args [2] = new JValue (bitLength);
				__args [3] = new JValue (native_data);
				// For a managed subclass the instance is created from GetType() and the signature
				// rather than from Mask's cached constructor ID. StartCreateInstance allocates the
				// object, SetHandle adopts the local reference, and FinishCreateInstance then runs
				// the constructor.
				if (GetType () != typeof (Mask)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Lcom/alien/rfid/Bank;IILjava/lang/String;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "(Lcom/alien/rfid/Bank;IILjava/lang/String;)V", __args);
					return;
				}

				// For an exact Mask, <init> is resolved once and the same two steps run against
				// Mask's own Java class.
				if (id_ctor_Lcom_alien_rfid_Bank_IILjava_lang_String_ == IntPtr.Zero)
					id_ctor_Lcom_alien_rfid_Bank_IILjava_lang_String_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/alien/rfid/Bank;IILjava/lang/String;)V");
				SetHandle (
						global::Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_alien_rfid_Bank_IILjava_lang_String_, __args),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_alien_rfid_Bank_IILjava_lang_String_, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		static Delegate cb_getBank;
#pragma warning disable 0169
		/// <summary>
		/// The delegate is built once; JNINativeWrapper.CreateDelegate wraps n_GetBank so that Java
		/// can call it through JNI.
		/// </summary>
		static Delegate GetGetBankHandler ()
		{
			if (cb_getBank == null)
				cb_getBank = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetBank);
			return cb_getBank;
		}

		/// <summary>
		/// Runs when Java calls getBank on an object that has a managed peer. DoNotTransfer leaves
		/// the caller's reference with the caller, and the Bank value goes back as a new local
		/// reference that the Java side owns.
		/// </summary>
		static IntPtr n_GetBank (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Alien.Rfid.Mask __this = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.ToLocalJniHandle (__this.Bank);
		}
#pragma warning restore 0169

		static Delegate cb_setBank_Lcom_alien_rfid_Bank_;
#pragma warning disable 0169
		static Delegate GetSetBank_Lcom_alien_rfid_Bank_Handler ()
		{
			if (cb_setBank_Lcom_alien_rfid_Bank_ == null)
				cb_setBank_Lcom_alien_rfid_Bank_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetBank_Lcom_alien_rfid_Bank_);
			return cb_setBank_Lcom_alien_rfid_Bank_;
		}

		/// <summary>
		/// Both incoming references stay owned by Java. The assignment goes through the virtual
		/// Bank setter, so a managed override receives it.
		/// </summary>
		static void n_SetBank_Lcom_alien_rfid_Bank_ (IntPtr jnienv, IntPtr native__this, IntPtr native_bank)
		{
			global::Com.Alien.Rfid.Mask __this = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Com.Alien.Rfid.Bank value = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Bank> (native_bank, JniHandleOwnership.DoNotTransfer);
			__this.Bank = value;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getBank and setBank, resolved against Mask's Java class on first use.
		/// </summary>
		static IntPtr id_getBank;
		static IntPtr id_setBank_Lcom_alien_rfid_Bank_;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.alien.rfid']/class[@name='Mask']/property[@name='bank']"
		public virtual unsafe global::Com.Alien.Rfid.Bank Bank {
			[Register ("getBank", "()Lcom/alien/rfid/Bank;", "GetGetBankHandler")]
			get {
				if (id_getBank == IntPtr.Zero)
					id_getBank = JNIEnv.GetMethodID (class_ref, "getBank", "()Lcom/alien/rfid/Bank;");
				// For an exact Mask the call dispatches virtually. For a managed subclass it calls
				// ThresholdClass's implementation nonvirtually, so base.Bank in an override does
				// not dispatch back into that override. That path looks up the method ID on every
				// call rather than using the cache.
				if (GetType () == ThresholdType)
					return global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Bank> (JNIEnv.CallObjectMethod  (Handle, id_getBank), JniHandleOwnership.TransferLocalRef);
				else
					return global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Bank> (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBank", "()Lcom/alien/rfid/Bank;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setBank", "(Lcom/alien/rfid/Bank;)V", "GetSetBank_Lcom_alien_rfid_Bank_Handler")]
			set {
				if (id_setBank_Lcom_alien_rfid_Bank_ == IntPtr.Zero)
					id_setBank_Lcom_alien_rfid_Bank_ = JNIEnv.GetMethodID (class_ref, "setBank", "(Lcom/alien/rfid/Bank;)V");
				// A single JValue carries the Bank's Java handle; it lives only in this call's
				// stack frame.
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBank_Lcom_alien_rfid_Bank_, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBank", "(Lcom/alien/rfid/Bank;)V"), __args);
			}
		}

		/// <summary>
		/// The BitLength callbacks follow the Bank pattern, but the ints cross JNI by value, with
		/// no references to own or release.
		/// </summary>
		static Delegate cb_getBitLength;
#pragma warning disable 0169
		static Delegate GetGetBitLengthHandler ()
		{
			if (cb_getBitLength == null)
				cb_getBitLength = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBitLength);
			return cb_getBitLength;
		}

		static int n_GetBitLength (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Alien.Rfid.Mask __this = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BitLength;
		}
#pragma warning restore 0169

		static Delegate cb_setBitLength_I;
#pragma warning disable 0169
		static Delegate GetSetBitLength_IHandler ()
		{
			if (cb_setBitLength_I == null)
				cb_setBitLength_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBitLength_I);
			return cb_setBitLength_I;
		}

		static void n_SetBitLength_I (IntPtr jnienv, IntPtr native__this, int bitLength)
		{
			global::Com.Alien.Rfid.Mask __this = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BitLength = bitLength;
		}
#pragma warning restore 0169

		/// <summary>
		/// Method IDs for getBitLength and setBitLength, cached on first use.
		/// </summary>
		static IntPtr id_getBitLength;
		static IntPtr id_setBitLength_I;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.alien.rfid']/class[@name='Mask']/property[@name='bitLength']"
		public virtual unsafe int BitLength {
			[Register ("getBitLength", "()I", "GetGetBitLengthHandler")]
			get {
				if (id_getBitLength == IntPtr.Zero)
					id_getBitLength = JNIEnv.GetMethodID (class_ref, "getBitLength", "()I");
				// Same virtual or nonvirtual choice as Bank; the int returns directly.
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getBitLength);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBitLength", "()I"));
			}
			[Register ("setBitLength", "(I)V", "GetSetBitLength_IHandler")]
			set {
				if (id_setBitLength_I == IntPtr.Zero)
					id_setBitLength_I = JNIEnv.GetMethodID (class_ref, "setBitLength", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBitLength_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBitLength", "(I)V"), __args);
			}
		}

		/// <summary>
		/// BitPointer repeats the BitLength int pattern, with its own cached delegates and method
		/// IDs.
		/// </summary>
		static Delegate cb_getBitPointer;
#pragma warning disable 0169
		static Delegate GetGetBitPointerHandler ()
		{
			if (cb_getBitPointer == null)
				cb_getBitPointer = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetBitPointer);
			return cb_getBitPointer;
		}

		static int n_GetBitPointer (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Alien.Rfid.Mask __this = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.BitPointer;
		}
#pragma warning restore 0169

		static Delegate cb_setBitPointer_I;
#pragma warning disable 0169
		static Delegate GetSetBitPointer_IHandler ()
		{
			if (cb_setBitPointer_I == null)
				cb_setBitPointer_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetBitPointer_I);
			return cb_setBitPointer_I;
		}

		static void n_SetBitPointer_I (IntPtr jnienv, IntPtr native__this, int bitPointer)
		{
			global::Com.Alien.Rfid.Mask __this = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.BitPointer = bitPointer;
		}
#pragma warning restore 0169

		static IntPtr id_getBitPointer;
		static IntPtr id_setBitPointer_I;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.alien.rfid']/class[@name='Mask']/property[@name='bitPointer']"
		public virtual unsafe int BitPointer {
			[Register ("getBitPointer", "()I", "GetGetBitPointerHandler")]
			get {
				if (id_getBitPointer == IntPtr.Zero)
					id_getBitPointer = JNIEnv.GetMethodID (class_ref, "getBitPointer", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod  (Handle, id_getBitPointer);
				else
					return JNIEnv.CallNonvirtualIntMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getBitPointer", "()I"));
			}
			[Register ("setBitPointer", "(I)V", "GetSetBitPointer_IHandler")]
			set {
				if (id_setBitPointer_I == IntPtr.Zero)
					id_setBitPointer_I = JNIEnv.GetMethodID (class_ref, "setBitPointer", "(I)V");
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod  (Handle, id_setBitPointer_I, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setBitPointer", "(I)V"), __args);
			}
		}

		static Delegate cb_getData;
#pragma warning disable 0169
		static Delegate GetGetDataHandler ()
		{
			if (cb_getData == null)
				cb_getData = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetData);
			return cb_getData;
		}

		/// <summary>
		/// The managed string is copied into a new Java string, and that local reference is
		/// returned to Java.
		/// </summary>
		static IntPtr n_GetData (IntPtr jnienv, IntPtr native__this)
		{
			global::Com.Alien.Rfid.Mask __this = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return JNIEnv.NewString (__this.Data);
		}
#pragma warning restore 0169

		static Delegate cb_setData_Ljava_lang_String_;
#pragma warning disable 0169
		static Delegate GetSetData_Ljava_lang_String_Handler ()
		{
			if (cb_setData_Ljava_lang_String_ == null)
				cb_setData_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetData_Ljava_lang_String_);
			return cb_setData_Ljava_lang_String_;
		}

		/// <summary>
		/// The Java string argument is read into a .NET string without taking ownership of its
		/// reference.
		/// </summary>
		static void n_SetData_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_data)
		{
			global::Com.Alien.Rfid.Mask __this = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			string value = JNIEnv.GetString (native_data, JniHandleOwnership.DoNotTransfer);
			__this.Data = value;
		}
#pragma warning restore 0169

		static IntPtr id_getData;
		static IntPtr id_setData_Ljava_lang_String_;
		// Metadata.xml XPath property reference: path="/api/package[@name='com.alien.rfid']/class[@name='Mask']/property[@name='data']"
		public virtual unsafe string Data {
			[Register ("getData", "()Ljava/lang/String;", "GetGetDataHandler")]
			get {
				if (id_getData == IntPtr.Zero)
					id_getData = JNIEnv.GetMethodID (class_ref, "getData", "()Ljava/lang/String;");
				// GetString with TransferLocalRef converts the returned Java string and then
				// releases its local reference.
				if (GetType () == ThresholdType)
					return JNIEnv.GetString (JNIEnv.CallObjectMethod  (Handle, id_getData), JniHandleOwnership.TransferLocalRef);
				else
					return JNIEnv.GetString (JNIEnv.CallNonvirtualObjectMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getData", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef);
			}
			[Register ("setData", "(Ljava/lang/String;)V", "GetSetData_Ljava_lang_String_Handler")]
			set {
				if (id_setData_Ljava_lang_String_ == IntPtr.Zero)
					id_setData_Ljava_lang_String_ = JNIEnv.GetMethodID (class_ref, "setData", "(Ljava/lang/String;)V");
				// The Java copy of value is made before the call and deleted in finally, so it is
				// freed even if the Java setter throws.
				IntPtr native_value = JNIEnv.NewString (value);
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_value);
				try {
					if (GetType () == ThresholdType)
						JNIEnv.CallVoidMethod  (Handle, id_setData_Ljava_lang_String_, __args);
					else
						JNIEnv.CallNonvirtualVoidMethod  (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setData", "(Ljava/lang/String;)V"), __args);
				} finally {
					JNIEnv.DeleteLocalRef (native_value);
				}
			}
		}

		/// <summary>
		/// MaskEPC, MaskTID and MaskUser share one shape. Each makes a Java string from data and
		/// calls its Java static method. It wraps the returned Mask with TransferLocalRef and
		/// deletes the string reference in finally.
		/// </summary>
		static IntPtr id_maskEPC_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='Mask']/method[@name='maskEPC' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("maskEPC", "(Ljava/lang/String;)Lcom/alien/rfid/Mask;", "")]
		public static unsafe global::Com.Alien.Rfid.Mask MaskEPC (string data)
		{
			// The static method ID is resolved on the first call.
			if (id_maskEPC_Ljava_lang_String_ == IntPtr.Zero)
				id_maskEPC_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "maskEPC", "(Ljava/lang/String;)Lcom/alien/rfid/Mask;");
			IntPtr native_data = JNIEnv.NewString (data);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_data);
				// GetObject takes ownership of the returned local reference, so the caller gets a
				// Mask wrapper and no open JNI reference.
				global::Com.Alien.Rfid.Mask __ret = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask> (JNIEnv.CallStaticObjectMethod  (class_ref, id_maskEPC_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		static IntPtr id_maskTID_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='Mask']/method[@name='maskTID' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("maskTID", "(Ljava/lang/String;)Lcom/alien/rfid/Mask;", "")]
		public static unsafe global::Com.Alien.Rfid.Mask MaskTID (string data)
		{
			if (id_maskTID_Ljava_lang_String_ == IntPtr.Zero)
				id_maskTID_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "maskTID", "(Ljava/lang/String;)Lcom/alien/rfid/Mask;");
			IntPtr native_data = JNIEnv.NewString (data);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_data);
				global::Com.Alien.Rfid.Mask __ret = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask> (JNIEnv.CallStaticObjectMethod  (class_ref, id_maskTID_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

		static IntPtr id_maskUser_Ljava_lang_String_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.alien.rfid']/class[@name='Mask']/method[@name='maskUser' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("maskUser", "(Ljava/lang/String;)Lcom/alien/rfid/Mask;", "")]
		public static unsafe global::Com.Alien.Rfid.Mask MaskUser (string data)
		{
			if (id_maskUser_Ljava_lang_String_ == IntPtr.Zero)
				id_maskUser_Ljava_lang_String_ = JNIEnv.GetStaticMethodID (class_ref, "maskUser", "(Ljava/lang/String;)Lcom/alien/rfid/Mask;");
			IntPtr native_data = JNIEnv.NewString (data);
			try {
				JValue* __args = stackalloc JValue [1];
				__args [0] = new JValue (native_data);
				global::Com.Alien.Rfid.Mask __ret = global::Java.Lang.Object.GetObject<global::Com.Alien.Rfid.Mask> (JNIEnv.CallStaticObjectMethod  (class_ref, id_maskUser_Ljava_lang_String_, __args), JniHandleOwnership.TransferLocalRef);
				return __ret;
			} finally {
				JNIEnv.DeleteLocalRef (native_data);
			}
		}

	}
}
