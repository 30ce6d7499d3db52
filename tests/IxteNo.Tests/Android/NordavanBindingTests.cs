/*
 * Drives the face-authentication SDK binding the way the app does, with one shared Callbacks
 * object handed to both the initialization and the liveness call. Each asynchronous answer is
 * recorded only after Emulator.RunPending drains the queued work, so the order is init, run
 * pending, assert, and only then liveness with the Id that init returned. The second test checks
 * that the bound error constants map to their Java names.
 */
using Android;
using Com.Polygon.Nordavan_auth_android_sdk;
using Com.Polygon.Nordavan_auth_android_sdk.Engines;
using Com.Polygon.Nordavan_auth_android_sdk.Enums;
using Com.Polygon.Nordavan_auth_android_sdk.Interfaces;
using Com.Polygon.Nordavan_auth_android_sdk.Liveness;
using Org.Json;
using Xunit;

namespace IxteNo.Tests.Android
{
    /// <summary>The SDK binding (IxteNo.NordaVan-Auth-Android) as the app calls it, over the device's Java side; callbacks arrive on the main thread.</summary>
    [Collection("Device")]
    public class NordavanBindingTests
    {
        /// <summary>
        /// Implements both callback interfaces so one instance serves init and liveness. It derives
        /// from Java.Lang.Object because Java can only call interface implementations that have a
        /// Java peer. Only the init and liveness answers are kept; the other callbacks are empty
        /// because these tests never trigger them.
        /// </summary>
        class Callbacks : Java.Lang.Object, IAuthInitializationCallback, IAuthFaceCallback
        {
            /// <summary>
            /// Nullable so a callback that never fired stays null and fails Assert.True, rather
            /// than reading as false.
            /// </summary>
            public bool? IsInit, Live;
            public string Id, LivenessId;
            public LivenessResultStatus Status;

            /// <summary>
            /// The error argument is dropped, so a failed init shows up only as IsInit false or an
            /// empty Id in the asserts.
            /// </summary>
            public void AuthInitCallback(bool isInit, string id, Errors error) => (IsInit, Id) = (isInit, id);

            public void LivenessDetectionResult(bool live, string livenessId, LivenessResultStatus status, Errors error) => (Live, LivenessId, Status) = (live, livenessId, status);

            public void AnalyzeFaceCallback(bool p0, SessionType p1, FaceResponseStatus p2, JSONObject p3, Errors p4) { }
            public void AuthFlowCallback(bool p0, Engine p1, JSONObject p2, Errors p3) { }
            public void FindUserByFaceCallback(bool p0, string p1, JSONObject p2, Errors p3) { }
            public void FindUserFacePropertiesCallback(bool p0, JSONObject p1, Errors p2) { }
            public void RestartSessionCallback(bool p0, JSONObject p1, Errors p2) { }
        }

        [Fact]
        public void InitReachesTheCallbackAndThenLivenessAnswersForTheFaceSeen()
        {
            var callbacks = new Callbacks();
            NordavanAuth.Instance.Init("key", "secret", "http://localhost:5080/", callbacks);
            // Without this the queued callback has not run yet and IsInit is still null.
            Emulator.RunPending();
            Assert.True(callbacks.IsInit);
            Assert.NotEmpty(callbacks.Id);
            Assert.True(NordavanAuth.Instance.IsInit);

            // Makes the emulated camera report a live face; the Live and Status asserts below
            // depend on it.
            Emulator.FaceLive = true;
            var customisation = new LivenessCustomisation { PublicKey = "<public-key>", LivenessToken = "<token>" };
            // Takes the Id returned by init, so this call is only valid after the init callback
            // has run.
            NordavanAuthFace.Instance.StartLivenessDetection(callbacks.Id, customisation, callbacks);
            Emulator.RunPending();
            Assert.True(callbacks.Live);
            Assert.Same(LivenessResultStatus.SessionCompletedSuccessfully, callbacks.Status);
            // The liveness Id passed to the callback must also be the one the singleton keeps
            // afterwards.
            Assert.Equal(callbacks.LivenessId, NordavanAuthFace.Instance.LivenessId);
        }

        [Fact]
        public void ErrorsConstantsAreTheJavaConstantsByName()
        {
            // ValueOf looks a constant up by its Java name, and the reference check expects the
            // very instance the static field returns.
            Assert.Same(Errors.Timeout, Errors.ValueOf("TIMEOUT"));
            // ToString yields the Java constant name, not the .NET-style property name.
            Assert.Equal("NOT_INITIALIZED", Errors.NotInitialized.ToString());
        }
    }
}
