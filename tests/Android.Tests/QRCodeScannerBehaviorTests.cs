/*
 * Drives QRCodeScannerBehaviorAndroid through the camera permission prompt and checks what it
 * reports to its delegate. Each test builds a new application, activity, permission service and
 * behavior through Start. It then calls ScanBarcode and answers the permission request through
 * Instrumentation. In the granted case it also shows a code to ScannerCamera. A Recorder delegate
 * counts scan attempts and completes a task with the first result. ScreenActivity passes each
 * permission answer to the handlers registered with it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Cyrodor.QRScanner.Android;
using Cyrodor.QRScanner.Core;
using Stingray.UI.Android.API.Permission;
using Stingray.UI.Android.API.Service;
using Xunit;
using ZXing;
using ZXing.Mobile;

namespace Android.Tests
{
    /// <summary>
    /// Sharing the "camera" collection with QRScannerTests makes xUnit run these tests one after
    /// another with those, never at the same time.
    /// </summary>
    [Collection("camera")]
    public class QRCodeScannerBehaviorTests
    {
        [Fact]
        public async Task ScanBarcode_AfterTheUserAllowsTheCamera_ReportsTheCodeRead()
        {
            var (behavior, activity, recorder) = Start();

            behavior.ScanBarcode();
            Instrumentation.AnswerPermissionRequest(activity, granted: true);
            // The code is shown only after permission is granted, so the scan has already started
            // when the code arrives.
            ScannerCamera.ShowCode(BarcodeFormat.QR_CODE, "TV-PAIRING-7731");

            // The 10-second bound makes a scan that never reports fail with a TimeoutException
            // instead of hanging the run.
            Assert.Equal("TV-PAIRING-7731", await recorder.Result.Task.WaitAsync(TimeSpan.FromSeconds(10)));
            // Exactly one attempt: granting permission starts a single scan.
            Assert.Equal(1, recorder.Attempts);
        }

        [Fact]
        public void ScanBarcode_WhenTheUserRefusesTheCamera_DoesNotScan()
        {
            var (behavior, activity, recorder) = Start();

            behavior.ScanBarcode();
            Instrumentation.AnswerPermissionRequest(activity, granted: false);

            // No code is shown here, so zero attempts means the scan was never started once the
            // camera was refused.
            Assert.Equal(0, recorder.Attempts);
        }

        private static (QRCodeScannerBehaviorAndroid behavior, Activity activity, Recorder recorder) Start()
        {
            var app = Instrumentation.NewApplication(typeof(Application), new HostContext("org.example.scanner"));
            var activity = Instrumentation.NewActivity(typeof(ScreenActivity), app, null);
            // The permission service reaches the activity through ActivityService, so
            // ScreenActivity is where the answers are delivered.
            var permission = new AndroidRequestPermission(new ActivityService { Activity = activity });
            var behavior = new QRCodeScannerBehaviorAndroid(Looper.MainLooper.Queue, permission);
            var recorder = new Recorder();
            // The recorder is set as the delegate before OnCreate and before any ScanBarcode call,
            // so it is in place before the behavior starts.
            behavior.Delegate = recorder;
            behavior.OnCreate();
            return (behavior, activity, recorder);
        }

        private sealed class Recorder : IQRScannerDelegate
        {
            /// <summary>
            /// Incremented by OnScanAttempt and read by the tests after the permission answer.
            /// </summary>
            public int Attempts;
            /// <summary>
            /// TrySetResult keeps only the first code read; later results are ignored instead of
            /// throwing.
            /// </summary>
            public readonly TaskCompletionSource<string> Result = new TaskCompletionSource<string>();

            public void OnScanAttempt() => Attempts++;

            public void OnScanResult(string result) => Result.TrySetResult(result);
        }

        // Passes permission answers to the registered handlers, as the app's main activity does.
        private sealed class ScreenActivity : Activity, IRegisterPermissionResponse
        {
            private readonly List<OnViewRequestPermissionsResult> handlers = new List<OnViewRequestPermissionsResult>();

            public void RegisterOnPermissionsResultAction(OnViewRequestPermissionsResult action) => handlers.Add(action);

            public void UnregisterOnPermissionsResultAction(OnViewRequestPermissionsResult action) => handlers.Remove(action);

            public override void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
            {
                // ToList copies the handlers first, so a handler can unregister itself during the
                // loop without breaking the enumeration.
                foreach (var handler in handlers.ToList())
                {
                    // The first handler that returns true takes the answer, and the handlers after
                    // it are not called.
                    if (handler(requestCode, permissions, grantResults))
                        return;
                }
            }
        }
    }
}
