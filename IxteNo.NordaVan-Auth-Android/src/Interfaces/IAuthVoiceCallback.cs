using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Polygon.Nordavan_auth_android_sdk.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']"
	[Register ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthVoiceCallback", "", "Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallbackInvoker")]
	public interface IAuthVoiceCallback : IJavaObject, IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']/method[@name='authFlowCallback' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.Engine'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("authFlowCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/Engine;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void AuthFlowCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine p1, global::Org.Json.JSONObject p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']/method[@name='authRecordAudioCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("authRecordAudioCallback", "(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthRecordAudioCallback_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void AuthRecordAudioCallback (bool p0, string? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']/method[@name='authSubmitAudioCallback' and count(parameter)=6 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.SessionType'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.VoiceResponseStatus'] and parameter[4][@type='java.lang.String'] and parameter[5][@type='org.json.JSONObject'] and parameter[6][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("authSubmitAudioCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Lcom/polygon/nordavan_auth_android_sdk/enums/VoiceResponseStatus;Ljava/lang/String;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthSubmitAudioCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_VoiceResponseStatus_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void AuthSubmitAudioCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.VoiceResponseStatus p2, string? p3, global::Org.Json.JSONObject? p4, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p5);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']/method[@name='authVoiceInitCallback' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.SessionType'] and parameter[3][@type='java.lang.String'] and parameter[4][@type='org.json.JSONObject'] and parameter[5][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("authVoiceInitCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Ljava/lang/String;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthVoiceInitCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Ljava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void AuthVoiceInitCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType p1, string? p2, global::Org.Json.JSONObject? p3, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthVoiceCallback']/method[@name='restartSessionCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("restartSessionCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetRestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthVoiceCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void RestartSessionCallback (bool p0, global::Org.Json.JSONObject p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2);

	}
}
