using Android.Runtime;
using Java.Interop;
using System;

namespace Com.Polygon.Nordavan_auth_android_sdk.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthFaceCallback']"
	[Register ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthFaceCallback", "", "Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallbackInvoker")]
	public interface IAuthFaceCallback : global::Java.IO.ISerializable, IJavaObject, IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthFaceCallback']/method[@name='analyzeFaceCallback' and count(parameter)=5 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.SessionType'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.FaceResponseStatus'] and parameter[4][@type='org.json.JSONObject'] and parameter[5][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("analyzeFaceCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/SessionType;Lcom/polygon/nordavan_auth_android_sdk/enums/FaceResponseStatus;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAnalyzeFaceCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_SessionType_Lcom_polygon_nordavan_auth_android_sdk_enums_FaceResponseStatus_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void AnalyzeFaceCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.SessionType p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.FaceResponseStatus p2, global::Org.Json.JSONObject p3, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p4);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthFaceCallback']/method[@name='authFlowCallback' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.Engine'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("authFlowCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/Engine;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void AuthFlowCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine p1, global::Org.Json.JSONObject p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthFaceCallback']/method[@name='findUserByFaceCallback' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("findUserByFaceCallback", "(ZLjava/lang/String;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetFindUserByFaceCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void FindUserByFaceCallback (bool p0, string? p1, global::Org.Json.JSONObject? p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthFaceCallback']/method[@name='findUserFacePropertiesCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("findUserFacePropertiesCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetFindUserFacePropertiesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void FindUserFacePropertiesCallback (bool p0, global::Org.Json.JSONObject? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthFaceCallback']/method[@name='livenessDetectionResult' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.LivenessResultStatus'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("livenessDetectionResult", "(ZLjava/lang/String;Lcom/polygon/nordavan_auth_android_sdk/enums/LivenessResultStatus;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetLivenessDetectionResult_ZLjava_lang_String_Lcom_polygon_nordavan_auth_android_sdk_enums_LivenessResultStatus_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void LivenessDetectionResult (bool p0, string? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.LivenessResultStatus? p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthFaceCallback']/method[@name='restartSessionCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("restartSessionCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetRestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthFaceCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void RestartSessionCallback (bool p0, global::Org.Json.JSONObject p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2);

	}
}
