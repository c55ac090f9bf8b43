/*
 * A blank port keeps the host/port dialog open with a red message and no callback, and the close
 * icon disposes the dialog without calling ConfirmBtnClick.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvdaRen.CyraTroAiSDK.Plugin.Component;
using EvdaRen.CyraTroAiSDK.Plugin.Window.HostPortSetting;
using Xunit;

namespace EvdaRen.CyraTroAiSDK.Plugin.Tests
{
    public class HostPortTests
    {
        [Fact]
        public void EmptyPortIsRefusedAndTheCloseIconCallsNothingBack()
        {
            var called = false;
            var dialog = new HostPort("127.0.0.1", "8787") { ConfirmBtnClick = (host, port) => called = true };
            dialog.Show();
            // A single space must count as an empty port.
            Ui.Get<TextBox>(dialog, "PortTextBox").Text = " ";

            Ui.Get<Button>(dialog, "ConfirmBtn").PerformClick();

            Assert.False(called);
            Assert.True(dialog.Visible);
            Assert.Equal(Color.FromArgb(255, 99, 71), Ui.Get<MsgBox>(dialog, "MessageBox").ForeColor);

            Ui.Raise(Ui.Get<Control>(dialog, "CloseIconBox"), "OnClick", EventArgs.Empty);

            Assert.False(called);
            Assert.True(dialog.IsDisposed);
        }
    }
}
