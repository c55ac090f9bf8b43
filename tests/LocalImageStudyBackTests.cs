/*
 * Opens the image-learning window with the arguments Program would pass, either against a
 * RecognitionService serving a temp folder of images or against a port with no service. One test
 * checks that starting the study flips the button and runs the progress up to the folder's image
 * count. The other checks that failed polling shows a red error while the window stays open.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using EvdaRen.CyraTroAiSDK.Plugin.Component;
using EvdaRen.CyraTroAiSDK.Plugin.Stubs;
using EvdaRen.CyraTroAiSDK.Plugin.Util;
using EvdaRen.CyraTroAiSDK.Plugin.Window.LocalImageStudy;
using Xunit;

namespace EvdaRen.CyraTroAiSDK.Plugin.Tests
{
    /// <summary>
    /// The image-learning window as Program builds it for "-m 1 -h HOST -p PORT".
    /// </summary>
    public class LocalImageStudyBackTests
    {
        static LocalImageStudyBack Open(int port)
        {
            var window = new LocalImageStudyBack(CommandLine.Parse(new[] { "-m", "1", "-h", "127.0.0.1", "-p", port.ToString() }));
            window.Show();
            return window;
        }

        [Fact]
        public void ButtonStartsTheStudyAndProgressReachesTheFolderTotal()
        {
            // A unique temp folder holding three tiny PNGs; the service is given this folder, and
            // the progress totals count its three images.
            var folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            for (int i = 0; i < 3; i++)
            {
                using (var image = new Bitmap(8, 8))
                {
                    image.Save(Path.Combine(folder, i + ".png"), ImageFormat.Png);
                }
            }
            var port = Ui.FreePort();
            var service = new RecognitionService(port, folder);
            service.Start();
            var window = Open(port);
            try
            {
                // The window polls before anything starts; 0/3 shows it has read the folder's
                // count.
                Ui.Until(() => Ui.Get<Label>(window, "ScheduleText").Text == "0/3", "the folder's total");

                Ui.Get<Button>(window, "SwitchBtn").PerformClick();

                // Starting reports success and the button switches to its stop label.
                Assert.Equal("已开始学习", Ui.Get<MsgBox>(window, "MessageBox").Text);
                Assert.Equal("停止学习", Ui.Get<Button>(window, "SwitchBtn").Text);
                Ui.Until(() => Ui.Get<Label>(window, "ScheduleText").Text == "3/3", "the study to finish");
                Assert.Equal(3, Ui.Get<ProgressBar>(window, "ScheduleBar").Value);
                Assert.Equal("3/3", Ui.Get<Label>(window, "HelpScheduleText").Text);
            }
            finally
            {
                window.Close();
                service.Stop();
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ServiceDownShowsTheErrorAndTheWindowStaysOpen()
        {
            var window = Open(Ui.FreePort());
            try
            {
                var message = Ui.Get<MsgBox>(window, "MessageBox");
                Ui.Until(() => message.Text.Contains("WebException"), "the polling error");

                Ui.Get<Button>(window, "SwitchBtn").PerformClick();

                Assert.Equal(Color.FromArgb(255, 99, 71), message.ForeColor);
                Assert.Equal("开始学习", Ui.Get<Button>(window, "SwitchBtn").Text);
                // 1.5 s of messages shows that repeated polling errors do not close the window.
                Ui.Pump(1500);
                Assert.True(window.Visible);
                // Without any service reply, no progress text is shown.
                Assert.Equal("", Ui.Get<Label>(window, "ScheduleText").Text);
            }
            finally
            {
                window.Close();
            }
        }
    }
}
