using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Polygon.Nordavan_auth_android_sdk.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthInitializationCallback']"
	[Register ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthInitializationCallback", "", "Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthInitializationCallbackInvoker")]
	public interface IAuthInitializationCallback : IJavaObject, IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthInitializationCallback']/method[@name='authInitCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("authInitCallback", "(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthInitCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthInitializationCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void AuthInitCallback (bool p0, string? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2);

	}
}
