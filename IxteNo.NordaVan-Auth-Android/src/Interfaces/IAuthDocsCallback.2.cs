using Android.Runtime;
using Java.Interop;


namespace Com.Polygon.Nordavan_auth_android_sdk.Interfaces
{
	// Metadata.xml XPath interface reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthDocsCallback']"
	[Register ("com/polygon/nordavan_auth_android_sdk/interfaces/AuthDocsCallback", "", "Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallbackInvoker")]
	public interface IAuthDocsCallback : IJavaObject, IJavaPeerable
	{
		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthDocsCallback']/method[@name='validateDocCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("validateDocCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetValidateDocCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void ValidateDocCallback (bool p0, global::Org.Json.JSONObject p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2);

		// Metadata.xml XPath method reference: path="/api/package[@name='com.polygon.nordavan_auth_android_sdk.interfaces']/interface[@name='AuthDocsCallback']/method[@name='validateEntityCallback' and count(parameter)=3 and parameter[1][@type='boolean'] and parameter[2][@type='org.json.JSONObject'] and parameter[3][@type='com.polygon.nordavan_auth_android_sdk.enums.Errors']]"
		[Register ("validateEntityCallback", "(ZLorg/json/JSONObject;Lcom/polygon/nordavan_auth_android_sdk/enums/Errors;)V", "GetValidateEntityCallback_ZLorg_json_JSONObject_Lcom_polygon_nordavan_auth_android_sdk_enums_Errors_Handler:Com.Polygon.Nordavan_auth_android_sdk.Interfaces.IAuthDocsCallbackInvoker, IxteNo.NordaVan-Auth-Android")]
		void ValidateEntityCallback (bool p0, global::Org.Json.JSONObject p1, global::Com.Polygon.Nordavan_auth_android_sdk.Enums.Errors p2);

	}
}
