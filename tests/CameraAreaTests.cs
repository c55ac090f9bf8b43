/*
 * Each test starts a RecognitionService on a free port and builds a CameraArea window from the -h
 * and -p arguments that point at it, then waits until the window has loaded the camera list and
 * four area corners. The tests reach the window's private fields through Ui.Get, raise its mouse
 * and click handlers through Ui.Raise, and check the results in the window and also in the
 * service, read back through a separate HttpClient. Dispose closes the window, pumps messages for
 * 100 ms and only then stops the service. Some tests stop and restart the service, or point the
 * window at a second service, to check error display and recovery.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using EvdaRen.CyraTroAiSDK.Plugin.API.Client;
using EvdaRen.CyraTroAiSDK.Plugin.API.Model;
using EvdaRen.CyraTroAiSDK.Plugin.Component;
using EvdaRen.CyraTroAiSDK.Plugin.Stubs;
using EvdaRen.CyraTroAiSDK.Plugin.Util;
using EvdaRen.CyraTroAiSDK.Plugin.Window.CameraAreaSetting;
using EvdaRen.CyraTroAiSDK.Plugin.Window.HostPortSetting;
using Xunit;

namespace EvdaRen.CyraTroAiSDK.Plugin.Tests
{
    /// <summary>
    /// The recognition-area window as Program builds it for "-h HOST -p PORT", against the
    /// stand-in service on a free port.
    /// </summary>
    public class CameraAreaTests : IDisposable
    {
        /// <summary>
        /// Exact ARGB values the message line uses for success (green) and failure (red); tests
        /// compare MsgBox.ForeColor against them.
        /// </summary>
        static readonly Color Green = Color.FromArgb(50, 205, 50);
        static readonly Color Red = Color.FromArgb(255, 99, 71);

        /// <summary>
        /// One port per test instance, shared by the service, the checking client and the window's
        /// -p argument; a restarted service reuses it.
        /// </summary>
        readonly int port = Ui.FreePort();
        /// <summary>
        /// Not readonly because one test replaces it with a new service on the same port, and
        /// Dispose must stop whichever service is current.
        /// </summary>
        RecognitionService service;
        /// <summary>
        /// Client of its own for reading what the service holds, apart from the window's private
        /// client.
        /// </summary>
        readonly HttpClient api;
        readonly CameraArea window;

        public CameraAreaTests()
        {
            // The service starts before the window is built and shown, so the window's first
            // camera-list and area requests get answers.
            service = new RecognitionService(port, null);
            service.Start();
            api = new HttpClient("127.0.0.1", port.ToString());
            // The window takes the parsed option dictionary, so these arguments reproduce a launch
            // with -h and -p.
            window = new CameraArea(CommandLine.Parse(new[] { "-h", "127.0.0.1", "-p", port.ToString() }));
            window.Show();
            // Pumps messages until a resolution is selected and the area has exactly four corners;
            // without this wait, assertions would race the window's loading.
            Ui.Until(() => Box("CameraSupportInfoSelectBox").SelectedItem != null && Images.MovePoints.Length == 4, "the camera list and area");
        }

        public void Dispose()
        {
            // Order matters: close the window, pump 100 ms of its remaining messages, and only
            // then stop the service.
            window.Close();
            Ui.Pump(100);
            service.Stop();
        }

        /// <summary>
        /// Reflection on a private field by name; a renamed field makes GetField return null and
        /// this throws.
        /// </summary>
        DownSelectBox Box(string name) => Ui.Get<DownSelectBox>(window, name);
        CameraImageBox Images => Ui.Get<CameraImageBox>(window, "CameraImageBox");
        MsgBox Message => Ui.Get<MsgBox>(window, "MessageBox");
        PictureBox Preview => Ui.Get<PictureBox>(Images, "ImageBox");
        /// <summary>
        /// The private array of draggable corner controls, unlike Images.MovePoints, which gives
        /// frame coordinates.
        /// </summary>
        MovePoint[] Corners => Ui.Get<MovePoint[]>(Images, "movePoints");

        [Fact]
        public void CameraListFillsBothBoxesWithTheOpenCameraSelected()
        {
            // Both boxes list what the service reports, with the open camera and its current mode
            // preselected.
            Assert.Equal(new[] { "虚拟相机A (1)", "虚拟相机B (2)" }, Box("CameraSelectBox").Items.Cast<string>());
            Assert.Equal("虚拟相机A (1)", Box("CameraSelectBox").SelectedItem);
            Assert.Equal(new[] { "640x480 30fps", "1280x720 15fps" }, Box("CameraSupportInfoSelectBox").Items.Cast<string>());
            Assert.Equal("640x480 30fps", Box("CameraSupportInfoSelectBox").SelectedItem);
            // A successful list load also sets the message line to its success text in green.
            Assert.Equal("获取相机列表成功", Message.Text);
            Assert.Equal(Green, Message.ForeColor);
        }

        [Fact]
        public void PickingTheOtherCameraOpensItAndTheWindowFollows()
        {
            // Setting SelectedItem runs the same change handling as a user pick, so the window
            // asks the service to open camera 2.
            Box("CameraSelectBox").SelectedItem = "虚拟相机B (2)";

            // Camera B's 800x600 mode being selected shows that the resolution list was reloaded
            // for the new camera.
            Ui.Until(() => (string)Box("CameraSupportInfoSelectBox").SelectedItem == "800x600 25fps", "camera B's resolutions");
            // Service side: the separate client now sees camera 2 as the open camera.
            Assert.Equal(2, api.GetCameraList().SelectedCamera.Id);
            // Both the area's frame size and the arriving frames must switch to 800 wide; Image
            // may be null between frames, hence the ?. check.
            Ui.Until(() => Images.ImageSize == new Size(800, 600) && Images.Image?.Width == 800, "camera B's area and frames");
        }

        [Fact]
        public void PickingAnotherResolutionSetsItOnTheOpenCamera()
        {
            // Picking a mode on the already open camera 1 should change that camera's settings on
            // the service.
            Box("CameraSupportInfoSelectBox").SelectedItem = "1280x720 15fps";

            Ui.Until(() => Images.ImageSize == new Size(1280, 720) && Images.Image?.Width == 1280, "the new frame size");
            var selected = api.GetCameraList().SelectedCamera;
            Assert.Equal(1, selected.Id);
            // Fps is cast to int so that all three values compare as one int array.
            Assert.Equal(new[] { 1280, 720, 15 }, new[] { selected.SupportInfo.Width, selected.SupportInfo.Height, (int)selected.SupportInfo.Fps });
        }

        [Fact]
        public void FramesReachThePreviewOneAfterAnother()
        {
            // Waits for one frame, then for a different Image object, which proves the preview
            // keeps replacing frames.
            Ui.Until(() => Images.Image != null, "a frame");
            var first = Images.Image;
            Ui.Until(() => Images.Image != first, "the next frame");
            // Frames keep the 640x480 size of the default mode.
            Assert.Equal(new Size(640, 480), Images.Image.Size);
        }

        [Fact]
        public void AreaPointsReachThePreviewScaledToIt()
        {
            Assert.Equal("相机信息：虚拟相机A 640x480 30fps", Ui.Get<Label>(window, "CameraInfoLabel").Text);
            var area = api.GetCameraArea().CameraAreaInfo;
            // The order LT, RT, RB, LB is assumed to match the corner controls' order, so index i
            // pairs a service point with corner i.
            var frame = new[] { new Point(area.LeftTopX, area.LeftTopY), new Point(area.RightTopX, area.RightTopY), new Point(area.RightBottomX, area.RightBottomY), new Point(area.LeftBottomX, area.LeftBottomY) };
            var centers = Corners.Select(p => p.CenterLocation).ToArray();
            // Preview pixels per frame pixel; for example, a 320-wide preview gives 0.5, so frame
            // point (100, 60) sits at (50, 30) from the preview's top-left.
            var scale = Preview.Width / 640.0;

            Assert.Equal(4, centers.Length);
            for (int i = 0; i < 4; i++)
            {
                // Each corner's center must lie within one pixel of the scaled frame point offset
                // by the preview's location; the ±1 range allows for rounding to whole pixels.
                Assert.InRange(centers[i].X - Preview.Left - frame[i].X * scale, -1, 1);
                Assert.InRange(centers[i].Y - Preview.Top - frame[i].Y * scale, -1, 1);
            }
        }

        [Fact]
        public void DraggedCornerFollowsTheMouseInsideTheImage()
        {
            var point = Corners[0];
            var start = point.CenterLocation;

            // Mouse coordinates are relative to the corner control; pressing at its middle means a
            // move to (+30, +20) shifts the center by exactly that amount.
            Ui.Raise(point, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, point.Width / 2, point.Height / 2, 0));
            Ui.Raise(point, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, point.Width / 2 + 30, point.Height / 2 + 20, 0));
            Assert.Equal(new Point(start.X + 30, start.Y + 20), point.CenterLocation);

            // A point far outside the image is clamped: the center lands on the preview's top-left
            // and the frame coordinate becomes (0, 0).
            Ui.Raise(point, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, -1000, -1000, 0));
            Assert.Equal(Preview.Location, point.CenterLocation);
            Assert.Equal(Point.Empty, Images.MovePoints[0]);

            // After release, a move with no button held leaves the corner where it was.
            Ui.Raise(point, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Ui.Raise(point, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 500, 500, 0));
            Assert.Equal(Preview.Location, point.CenterLocation);
        }

        [Fact]
        public void SaveSendsThePointsInFrameCoordinatesAndTheServiceKeepsThem()
        {
            // The setter takes frame coordinates and places the corners on the scaled preview; the
            // getter converts back, so sent may differ from these literals by truncation.
            Images.MovePoints = new[] { new Point(100, 100), new Point(500, 90), new Point(520, 400), new Point(80, 420) };
            var sent = Images.MovePoints;

            // The service is read right after the click, so the save must be complete when
            // PerformClick returns.
            Ui.Get<Button>(window, "SaveBtn").PerformClick();

            var kept = api.GetCameraArea().CameraAreaInfo;
            // The service keeps exactly the converted points the window sent, in LT, RT, RB, LB
            // order.
            Assert.Equal(sent, new[] { new Point(kept.LeftTopX, kept.LeftTopY), new Point(kept.RightTopX, kept.RightTopY), new Point(kept.RightBottomX, kept.RightBottomY), new Point(kept.LeftBottomX, kept.LeftBottomY) });
            // 520 survives the round trip through the preview scale to within two pixels.
            Assert.InRange(sent[2].X, 518, 522);
            Assert.Equal("保存识别区域成功", Message.Text);
            Assert.Equal(Green, Message.ForeColor);
        }

        [Fact]
        public void SaveBeforeAnyAreaLoadedShowsAnErrorInstead()
        {
            // Nothing listens on this fresh port, so the window never gets an area and its save
            // has nothing to send.
            using (var down = new CameraArea(CommandLine.Parse(new[] { "-h", "127.0.0.1", "-p", Ui.FreePort().ToString() })))
            {
                down.Show();

                Ui.Get<Button>(down, "SaveBtn").PerformClick();

                // Instead of a request, the save shows this error text in red.
                Assert.Equal("未获取到识别区域", Ui.Get<MsgBox>(down, "MessageBox").Text);
                Assert.Equal(Red, Ui.Get<MsgBox>(down, "MessageBox").ForeColor);
                down.Close();
            }
        }

        [Fact]
        public void GearPointsTheWindowAtTheServiceConfirmedInTheDialog()
        {
            // A second service with camera 2 opened through its own client, so switching to it
            // visibly changes the camera.
            var otherPort = Ui.FreePort();
            var other = new RecognitionService(otherPort, null);
            other.Start();
            try
            {
                new HttpClient("127.0.0.1", otherPort.ToString()).OpenCamera(new OpenCameraRequest { SelectedCamera = new CameraInfo { Id = 2 } });
                string shown = null;
                // The settings-icon click below must not return until the dialog closes, so this
                // WinForms timer, ticking on the same message loop, finds the dialog, records what
                // it shows, sets the new port and confirms.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    var dialog = Application.OpenForms.OfType<HostPort>().FirstOrDefault();
                    // Keeps ticking until the dialog exists and is visible.
                    if (dialog == null || !dialog.Visible)
                    {
                        return;
                    }
                    // Stopped first so that a later tick cannot confirm a second time.
                    timer.Stop();
                    shown = Ui.Get<TextBox>(dialog, "HostTextBox").Text + ":" + Ui.Get<TextBox>(dialog, "PortTextBox").Text;
                    Ui.Get<TextBox>(dialog, "PortTextBox").Text = otherPort.ToString();
                    Ui.Get<Button>(dialog, "ConfirmBtn").PerformClick();
                };
                timer.Start();

                Ui.Raise(Ui.Get<Control>(window, "SettingIconBox"), "OnClick", EventArgs.Empty);

                // The dialog opened showing the window's current host and port.
                Assert.Equal("127.0.0.1:" + port, shown);
                // The window's private client now targets the other port, and the window reloaded
                // from there: camera B with its 800x600 area.
                Assert.Equal(otherPort.ToString(), Ui.Get<HttpClient>(window, "sdkApi").Port);
                Assert.Equal("虚拟相机B (2)", Box("CameraSelectBox").SelectedItem);
                Assert.Equal(new Size(800, 600), Images.ImageSize);
                Ui.Until(() => Images.Image?.Width == 800, "frames from the other service");
            }
            finally
            {
                // Stopped even when an assertion fails, so this listener does not carry over into
                // later tests.
                other.Stop();
            }
        }

        [Fact]
        public void StoppedServiceShowsItsErrorAndThePreviewPicksUpAfterItAnswers()
        {
            // Makes sure the preview was running before the service goes away.
            Ui.Until(() => Images.Image != null, "a frame");
            service.Stop();
            // Gives the window 300 ms of messages while the service is down.
            Ui.Pump(300);

            // Opening the camera drop-down refetches the list; the failed request's WebException
            // text appears in red.
            Ui.Raise(Box("CameraSelectBox"), "OnDropDown", EventArgs.Empty);
            Assert.Contains("WebException", Message.Text);
            Assert.Equal(Red, Message.ForeColor);

            // Keeps the last shown frame, to detect when a new one replaces it.
            var stale = Images.Image;
            // For 300 ms the port answers with successful replies carrying data that is no image;
            // disposing the listener closes it before the real service restarts on the same port.
            using (ServeUndecodableFrames(port))
            {
                Ui.Pump(300);
            }
            service = new RecognitionService(port, null);
            service.Start();
            // The preview must resume after both the outage and the bad frames.
            Ui.Until(() => Images.Image != stale, "the preview to pick up");
        }

        /// <summary>
        /// Answers every request on the port with a successful frame reply whose data is no image.
        /// </summary>
        static HttpListener ServeUndecodableFrames(int port)
        {
            var listener = new HttpListener();
            // The prefix must end in '/' for HttpListener, and it matches any path on the port.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // One reply body is reused for every request; the Success status makes it look like a
            // good frame reply.
            var reply = Encoding.UTF8.GetBytes(new GetCameraStreamReply { ImgDataBase64 = "AAAA", Status = new PublicReply { Code = ReplyCodeType.Success } }.ToJson());
            // A background thread, so it cannot keep the test process alive.
            new System.Threading.Thread(() =>
            {
                try
                {
                    // Serves until GetContext throws, which happens once the caller closes or
                    // disposes the returned listener.
                    while (true)
                    {
                        var context = listener.GetContext();
                        context.Response.OutputStream.Write(reply, 0, reply.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // The listener was closed.
                }
            }) { IsBackground = true }.Start();
            // The caller owns the listener; disposing it ends the serving loop.
            return listener;
        }

        [Fact]
        public void ImageBoxReadsBackFramePointsWithinItsTruncation()
        {
            // ratio below is frame pixels per preview pixel; for example, a preview 784 wide gives
            // a ratio near 2.45, so a read-back value may fall short by up to 3.
            var box = new CameraImageBox { Size = new Size(784, 480), ImageSize = new Size(1920, 1080) };
            // Includes the frame's last column and row and odd coordinates, where scaling down and
            // back up loses the most.
            var raw = new[] { new Point(0, 0), new Point(1919, 3), new Point(961, 540), new Point(100, 1079) };
            box.MovePoints = raw;
            var back = box.MovePoints;
            var ratio = 1920.0 / Ui.Get<PictureBox>(box, "ImageBox").Width;

            for (int i = 0; i < raw.Length; i++)
            {
                // The read-back value is never larger than the input and falls short by at most
                // one scaled step.
                Assert.InRange(raw[i].X - back[i].X, 0, Math.Ceiling(ratio));
                Assert.InRange(raw[i].Y - back[i].Y, 0, Math.Ceiling(ratio));
            }

            // Captures the corner controls and one corner's background image before a layout pass.
            var old = Ui.Get<MovePoint[]>(box, "movePoints");
            var background = old[0].BackgroundImage;
            old[0].PerformLayout();
            // After layout the old background image is disposed, and a disposed GDI+ image throws
            // ArgumentException on Width.
            Assert.Throws<ArgumentException>(() => background.Width);

            // Setting null removes every corner control from the box and disposes the old ones.
            box.MovePoints = null;
            Assert.Empty(box.Controls.OfType<MovePoint>());
            Assert.All(old, p => Assert.True(p.IsDisposed));
        }
    }
}
