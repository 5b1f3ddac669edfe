using System;
using Android.Runtime;

namespace Com.Cysalia {

	// Metadata.xml XPath interface reference: path="/api/package[@name='com.cysalia']/interface[@name='IvrJackAdapter']"
	[Register ("com/cysalia/IvrJackAdapter", "", "Com.Cysalia.IIvrJackAdapterInvoker")]
	public interface IIvrJackAdapter : IJavaObject {
		// Metadata.xml XPath method reference: path="/api/package[@name='com.cysalia']/interface[@name='IvrJackAdapter']/method[@name='onConnect' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onConnect", "(Ljava/lang/String;)V", "GetOnConnect_Ljava_lang_String_Handler:Com.Cysalia.IIvrJackAdapterInvoker, IVFReader")]
		void OnConnect (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cysalia']/interface[@name='IvrJackAdapter']/method[@name='onDisconnect' and count(parameter)=0]"
		[Register ("onDisconnect", "()V", "GetOnDisconnectHandler:Com.Cysalia.IIvrJackAdapterInvoker, IVFReader")]
		void OnDisconnect ();

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cysalia']/interface[@name='IvrJackAdapter']/method[@name='onInventory' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
		[Register ("onInventory", "(Ljava/lang/String;)V", "GetOnInventory_Ljava_lang_String_Handler:Com.Cysalia.IIvrJackAdapterInvoker, IVFReader")]
		void OnInventory (string p0);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.cysalia']/interface[@name='IvrJackAdapter']/method[@name='onStatusChange' and count(parameter)=1 and parameter[1][@type='com.cysalia.IvrJackStatus']]"
		[Register ("onStatusChange", "(Lcom/cysalia/IvrJackStatus;)V", "GetOnStatusChange_Lcom_cysalia_IvrJackStatus_Handler:Com.Cysalia.IIvrJackAdapterInvoker, IVFReader")]
		void OnStatusChange (IvrJackStatus p0);
	}
}
