using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Polygon.Nordavan_auth_android_sdk.Liveness
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.liveness']/interface[@name='LivenessEngineCallback']"
	[Register ("com/polygon/nordavan_auth_android_sdk/liveness/LivenessEngineCallback", "", "Com.Polygon.Nordavan_auth_android_sdk.Liveness.ILivenessEngineCallbackInvoker")]
	public interface ILivenessEngineCallback : IJavaObject, IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.liveness']/interface[@name='LivenessEngineCallback']/method[@name='livenessStatusCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("livenessStatusCallback", "(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetLivenessStatusCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Liveness.ILivenessEngineCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void LivenessStatusCallback (bool p0, string? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.liveness']/interface[@name='LivenessEngineCallback']/method[@name='livenessVerificationCallback' and count(parameter)=2 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("livenessVerificationCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetLivenessVerificationCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Liveness.ILivenessEngineCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void LivenessVerificationCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p1);

	}
}
