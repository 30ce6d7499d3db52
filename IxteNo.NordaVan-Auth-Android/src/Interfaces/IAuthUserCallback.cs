using System;
using Android.Runtime;
using Java.Interop;


namespace Com.Polygon.Nordavan_auth_android_sdk.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthUserCallback']"
	[Register ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthUserCallback", "", "Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallbackInvoker")]
	public interface IAuthUserCallback : IJavaObject, IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthUserCallback']/method[@name='authFlowCallback' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.enums.Engine'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("authFlowCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/enums/Engine;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAuthFlowCallback_ZLcom_polygon_nordavan_auth_android_sdk_enums_Engine_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void AuthFlowCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Engine p1, global::Org.Json.JSONObject p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthUserCallback']/method[@name='availableLanguagesCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("availableLanguagesCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetAvailableLanguagesCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void AvailableLanguagesCallback (bool p0, global::Org.Json.JSONObject? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthUserCallback']/method[@name='createUserCallback' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='java.lang.String'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("createUserCallback", "(ZLjava/lang/String;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetCreateUserCallback_ZLjava_lang_String_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void CreateUserCallback (bool p0, string? p1, global::Org.Json.JSONObject? p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p3);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthUserCallback']/method[@name='deleteEngineCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("deleteEngineCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetDeleteEngineCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void DeleteEngineCallback (bool p0, global::Org.Json.JSONObject? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthUserCallback']/method[@name='deleteUserCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("deleteUserCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetDeleteUserCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void DeleteUserCallback (bool p0, global::Org.Json.JSONObject? p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthUserCallback']/method[@name='refreshTokenCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("refreshTokenCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetRefreshTokenCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void RefreshTokenCallback (bool p0, global::Org.Json.JSONObject p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthUserCallback']/method[@name='restartSessionCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("restartSessionCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetRestartSessionCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void RestartSessionCallback (bool p0, global::Org.Json.JSONObject p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthUserCallback']/method[@name='userStatusCallback' and count(parameter)=4 and parameter[1][@type='boolean'] and parameter[2][@type='com.polygon.nordavan_auth_android_sdk.http.EnrollStatusResponse'] and parameter[3][@type='org.json.JSONObject'] and parameter[4][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("userStatusCallback", "(ZLcom/polygon/nordavan_auth_android_sdk/http/EnrollStatusResponse;Lorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetUserStatusCallback_ZLcom_polygon_nordavan_auth_android_sdk_http_EnrollStatusResponse_Lorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthUserCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void UserStatusCallback (bool p0, global::Com.Polygon.Nordavan_auth_android_sdk.Http.EnrollStatusResponse? p1, global::Org.Json.JSONObject? p2, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors? p3);

	}
}
