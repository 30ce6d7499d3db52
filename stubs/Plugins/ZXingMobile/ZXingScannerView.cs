// Stand-in for ZXing.Net.Mobile.Forms (not served): the camera scanner view; it reports the text the phone's camera sees as a QR code.
using System;
using System.Collections.Generic;
using System.Windows.Input;
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingScannerView : View
    {
        private static readonly List<WeakReference<ZXingScannerView>> Views = new List<WeakReference<ZXingScannerView>>();

        public static readonly BindableProperty IsScanningProperty = BindableProperty.Create(nameof(IsScanning), typeof(bool), typeof(ZXingScannerView), false);
        public static readonly BindableProperty IsAnalyzingProperty = BindableProperty.Create(nameof(IsAnalyzing), typeof(bool), typeof(ZXingScannerView), true);
        public static readonly BindableProperty ResultProperty = BindableProperty.Create(nameof(Result), typeof(Result), typeof(ZXingScannerView), null, BindingMode.OneWayToSource);

        public delegate void ScanResultDelegate(Result result);

        public event ScanResultDelegate OnScanResult;

        public ZXingScannerView()
        {
            lock (Views)
            {
                Views.Add(new WeakReference<ZXingScannerView>(this));
            }
        }

        public bool IsScanning
        {
            get => (bool)GetValue(IsScanningProperty);
            set => SetValue(IsScanningProperty, value);
        }

        public bool IsAnalyzing
        {
            get => (bool)GetValue(IsAnalyzingProperty);
            set => SetValue(IsAnalyzingProperty, value);
        }

        public Result Result
        {
            get => (Result)GetValue(ResultProperty);
            set => SetValue(ResultProperty, value);
        }

        public ICommand ScanResultCommand { get; set; }

        // On a page of the running app (its main page or a modal), not on a page that was closed.
        private bool IsInApp()
        {
            Element element = this;
            while (element.Parent != null)
            {
                element = element.Parent;
            }
            return element == Application.Current;
        }

        private static string _seenText;

        // Set by the phone: the text of the QR code the camera now sees; every scanner of the running app that is scanning and analysing reports it to its event, then to its command.
        public static string SeenText
        {
            get => _seenText;
            set
            {
                _seenText = value;
                var scanners = new List<ZXingScannerView>();
                lock (Views)
                {
                    Views.RemoveAll(reference => !reference.TryGetTarget(out _));
                    foreach (var reference in Views)
                    {
                        if (reference.TryGetTarget(out var view) && view.IsScanning && view.IsAnalyzing && view.IsInApp())
                        {
                            scanners.Add(view);
                        }
                    }
                }
                foreach (var view in scanners)
                {
                    var result = new Result(value, System.Text.Encoding.UTF8.GetBytes(value ?? string.Empty), null, BarcodeFormat.QR_CODE);
                    view.Result = result;
                    view.OnScanResult?.Invoke(result);
                    view.ScanResultCommand?.Execute(result);
                }
            }
        }
    }
}
