// Stand-in for the Java side of the vendor's authentication SDK: the calls the app makes (init, settings, liveness), answering its callbacks on the main thread.
using System;

namespace Android.Runtime
{
    internal static class NordavanSdk
    {
        const string Pkg = "com/polygon/nordavan_auth_android_sdk/";
        const string Auth = Pkg + "NordavanAuth";
        const string Face = Pkg + "engines/NordavanAuthFace";
        const string Network = Pkg + "helpers/network/NetworkSecuritySettings";
        const string Str = "Ljava/lang/String;";
        const string Errors = Pkg + "enums/Errors";
        const string Status = Pkg + "enums/LivenessResultStatus";

        static JavaInstance auth, face, network;

        internal static void Load()
        {
            JavaVM.Implement(Auth, "getInstance.()L" + Auth + ";", (self, a) => auth ??= new JavaInstance(Auth));
            JavaVM.Implement(Auth, "init.(" + Str + Str + Str + "L" + Pkg + "interfaces/AuthInitializationCallback;)V", Init);
            JavaVM.Implement(Auth, "isInit.()Z", (self, a) => JavaVM.Field(self, "isInit") is true);
            JavaVM.Implement(Auth, "getMacAddress.()" + Str, (self, a) => Emulator.MacAddress);
            JavaVM.Implement(Auth, "getProcessId.()" + Str, (self, a) => JavaVM.Field(self, "processId"));
            JavaVM.Implement(Auth, "setProcessId.(" + Str + ")V", (self, a) => Set(self, "processId", a[0]));
            JavaVM.Implement(Auth, "getRestApiKey.()" + Str, (self, a) => JavaVM.Field(self, "restApiKey"));
            JavaVM.Implement(Auth, "getRestApiSecret.()" + Str, (self, a) => JavaVM.Field(self, "restApiSecret"));
            JavaVM.Implement(Auth, "getRestApiURL.()" + Str, (self, a) => JavaVM.Field(self, "restApiURL"));

            JavaVM.Implement(Network, "getInstance.()L" + Network + ";", (self, a) => network ??= new JavaInstance(Network));
            JavaVM.Implement(Network, "setPins.([" + Str + ")V", (self, a) => Set(self, "pins", a[0]));
            JavaVM.Implement(Network, "setHostname.(" + Str + ")V", (self, a) => Set(self, "hostname", a[0]));
            JavaVM.Implement(Network, "isConnectionSecured.(Z)V", (self, a) => Set(self, "secureConnection", a[0]));
            JavaVM.Implement(Network, "hasRestrictions.()Z", (self, a) => JavaVM.Field(self, "pins") is object[] pins && pins.Length > 0);

            JavaVM.Implement(Face, "getInstance.()L" + Face + ";", (self, a) => face ??= new JavaInstance(Face));
            JavaVM.Implement(Face, "getLivenessId.()" + Str, (self, a) => JavaVM.Field(self, "livenessId"));
            JavaVM.Implement(Face, "startLivenessDetection.(" + Str + "L" + Pkg + "liveness/LivenessCustomisation;L" + Pkg + "interfaces/AuthFaceCallback;)V", StartLiveness);
        }

        static object Set(JavaInstance self, string field, object value)
        {
            JavaVM.SetField(self, field, value);
            return null;
        }

        static object Constant(string cls, string name) => JavaVM.StaticField(cls, name + ".L" + cls + ";");

        /// <summary>Initialises with the server's key, secret and address, and answers authInitCallback(isInit, this device's id, error).</summary>
        static object Init(JavaInstance self, object[] a)
        {
            bool ok = !string.IsNullOrEmpty(a[0] as string) && !string.IsNullOrEmpty(a[1] as string) && !string.IsNullOrEmpty(a[2] as string);
            Set(self, "restApiKey", a[0]);
            Set(self, "restApiSecret", a[1]);
            Set(self, "restApiURL", a[2]);
            Set(self, "isInit", ok);
            if (ok && JavaVM.Field(self, "id") == null)
                Set(self, "id", Guid.NewGuid().ToString());
            var callback = a[3];
            Emulator.Post(() => JavaVM.CallMethod(callback, "authInitCallback", "(Z" + Str + "L" + Errors + ";)V",
                ok, ok ? JavaVM.Field(self, "id") : null, ok ? null : Constant(Errors, "NOT_INITIALIZED")));
            return null;
        }

        /// <summary>Runs a liveness check on the face the device's camera sees, and answers livenessDetectionResult(live, livenessId, status, error).</summary>
        static object StartLiveness(JavaInstance self, object[] a)
        {
            var customisation = a[1] as JavaInstance;
            object error = null, status;
            if (auth == null || JavaVM.Field(auth, "isInit") is not true)
                error = Constant(Errors, "NOT_INITIALIZED");
            else if (customisation == null || JavaVM.Field(customisation, "publicKey") == null || JavaVM.Field(customisation, "livenessToken") == null)
                error = Constant(Errors, "LIVENESS_NOT_AVAILABLE");
            else if (!Emulator.FaceLive)
                error = Constant(Errors, "LIVENESS_UNDETERMINED");
            status = Constant(Status, error == null ? "SESSION_COMPLETED_SUCCESSFULLY" : "SESSION_UNSUCCESSFUL");
            var livenessId = error == null ? Guid.NewGuid().ToString() : null;
            Set(self, "livenessId", livenessId);
            var callback = a[2];
            Emulator.Post(() => JavaVM.CallMethod(callback, "livenessDetectionResult", "(Z" + Str + "L" + Status + ";L" + Errors + ";)V",
                error == null, livenessId, status, error));
            return null;
        }
    }
}
