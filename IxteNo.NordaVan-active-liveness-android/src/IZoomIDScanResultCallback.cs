using Android.Runtime;

namespace Com.Facetec.Zoom.Sdk
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.facetec.zoom.sdk']/interface[@name='ZoomIDScanResultCallback']"
    [Register("com/facetec/zoom/sdk/ZoomIDScanResultCallback", "", "Com.Facetec.Zoom.Sdk.IZoomIDScanResultCallbackInvoker")]
    public partial interface IZoomIDScanResultCallback : Android.Runtime.IJavaObject
    {
        // Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/interface[@name='ZoomIDScanResultCallback']/method[@name='cancel' and count(parameter)=0]"
        [Register("cancel", "()V", "GetCancelHandler:Com.Facetec.Zoom.Sdk.IZoomIDScanResultCallbackInvoker, IxteNo.NordaVan-active-liveness-android")]
        void Cancel();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/interface[@name='ZoomIDScanResultCallback']/method[@name='retry' and count(parameter)=1 and parameter[1][@type='com.facetec.zoom.sdk.ZoomIDScanRetryMode']]"
        [Register("retry", "(Lcom/facetec/zoom/sdk/ZoomIDScanRetryMode;)V", "GetRetry_Lcom_facetec_zoom_sdk_ZoomIDScanRetryMode_Handler:Com.Facetec.Zoom.Sdk.IZoomIDScanResultCallbackInvoker, IxteNo.NordaVan-active-liveness-android")]
        void Retry(global::Com.Facetec.Zoom.Sdk.ZoomIDScanRetryMode p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/interface[@name='ZoomIDScanResultCallback']/method[@name='retry' and count(parameter)=2 and parameter[1][@type='com.facetec.zoom.sdk.ZoomIDScanRetryMode'] and parameter[2][@type='java.lang.String']]"
        [Register("retry", "(Lcom/facetec/zoom/sdk/ZoomIDScanRetryMode;Ljava/lang/String;)V", "GetRetry_Lcom_facetec_zoom_sdk_ZoomIDScanRetryMode_Ljava_lang_String_Handler:Com.Facetec.Zoom.Sdk.IZoomIDScanResultCallbackInvoker, IxteNo.NordaVan-active-liveness-android")]
        void Retry(global::Com.Facetec.Zoom.Sdk.ZoomIDScanRetryMode p0, string? p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/interface[@name='ZoomIDScanResultCallback']/method[@name='succeed' and count(parameter)=0]"
        [Register("succeed", "()V", "GetSucceedHandler:Com.Facetec.Zoom.Sdk.IZoomIDScanResultCallbackInvoker, IxteNo.NordaVan-active-liveness-android")]
        void Succeed();

        // Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/interface[@name='ZoomIDScanResultCallback']/method[@name='uploadMessageOverride' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
        [Register("uploadMessageOverride", "(Ljava/lang/String;)V", "GetUploadMessageOverride_Ljava_lang_String_Handler:Com.Facetec.Zoom.Sdk.IZoomIDScanResultCallbackInvoker, IxteNo.NordaVan-active-liveness-android")]
        void UploadMessageOverride(string p0);

        // Metadata.xml XPath method reference: path="/api/package[@name='com.facetec.zoom.sdk']/interface[@name='ZoomIDScanResultCallback']/method[@name='uploadProgress' and count(parameter)=1 and parameter[1][@type='float']]"
        [Register("uploadProgress", "(F)V", "GetUploadProgress_FHandler:Com.Facetec.Zoom.Sdk.IZoomIDScanResultCallbackInvoker, IxteNo.NordaVan-active-liveness-android")]
        void UploadProgress(float p0);
    }
}
