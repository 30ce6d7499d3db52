// Stand-in for Plugin.Fingerprint (not served): the phone's fingerprint sensor; a prompt waits until the phone's finger touches it.
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint
{
    public enum FingerTouch
    {
        None,
        Ok,
        Fail
    }

    public static class CrossFingerprint
    {
        private static readonly List<TaskCompletionSource<FingerprintAuthenticationResult>> OpenPrompts = new List<TaskCompletionSource<FingerprintAuthenticationResult>>();
        private static FingerTouch _finger = FingerTouch.Ok;

        public static IFingerprint Current { get; } = new FingerprintImplementation();

        // Set by the phone: Ok or Fail is a touch that answers every open prompt; None is a phone without a usable sensor.
        public static FingerTouch Finger
        {
            get => _finger;
            set
            {
                _finger = value;
                List<TaskCompletionSource<FingerprintAuthenticationResult>> prompts;
                lock (OpenPrompts)
                {
                    prompts = new List<TaskCompletionSource<FingerprintAuthenticationResult>>(OpenPrompts);
                    OpenPrompts.Clear();
                }
                foreach (var prompt in prompts)
                {
                    prompt.TrySetResult(new FingerprintAuthenticationResult { Authenticated = value == FingerTouch.Ok });
                }
            }
        }

        private class FingerprintImplementation : IFingerprint
        {
            public Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false)
            {
                return Task.FromResult(_finger != FingerTouch.None);
            }

            /// <summary>
            /// Unlike the plugin, no system dialog appears: the task stays open until Finger is
            /// set, and a cancellation gives a plain unauthenticated result rather than a canceled
            /// status.
            /// </summary>
            public Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig, CancellationToken cancellationToken = default(CancellationToken))
            {
                if (_finger == FingerTouch.None || cancellationToken.IsCancellationRequested)
                {
                    return Task.FromResult(new FingerprintAuthenticationResult());
                }
                var prompt = new TaskCompletionSource<FingerprintAuthenticationResult>(TaskCreationOptions.RunContinuationsAsynchronously);
                lock (OpenPrompts)
                {
                    OpenPrompts.Add(prompt);
                }
                cancellationToken.Register(() =>
                {
                    lock (OpenPrompts)
                    {
                        OpenPrompts.Remove(prompt);
                    }
                    prompt.TrySetResult(new FingerprintAuthenticationResult());
                });
                return prompt.Task;
            }
        }
    }
}
