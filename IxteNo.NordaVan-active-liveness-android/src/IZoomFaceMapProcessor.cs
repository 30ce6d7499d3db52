/*
 * Lets managed code implement the Java ZoomFaceMapProcessor interface, which receives a finished
 * session's result while the ZoOm screen waits, together with the callback that tells ZoOm how to
 * go on. ZoomFaceMapResultCallback is declared here as the callback's type; none of its members is
 * bound.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Com.Facetec.Zoom.Sdk {
	[Register ("com/facetec/zoom/sdk/ZoomFaceMapProcessor", "", "")]
	public interface IZoomFaceMapProcessor : IJavaObject, IJavaPeerable {
		[Register ("processZoomSessionResultWhileZoomWaits", "(Lcom/facetec/zoom/sdk/ZoomSessionResult;Lcom/facetec/zoom/sdk/ZoomFaceMapResultCallback;)V", "")]
		void ProcessZoomSessionResultWhileZoomWaits (global::Com.Facetec.Zoom.Sdk.ZoomSessionResult zoomSessionResult, global::Com.Facetec.Zoom.Sdk.IZoomFaceMapResultCallback zoomFaceMapResultCallback);
	}

	[Register ("com/facetec/zoom/sdk/ZoomFaceMapResultCallback", "", "")]
	public interface IZoomFaceMapResultCallback : IJavaObject, IJavaPeerable {
	}
}
