/*
 * Shows a coloured status message in a label and hides it again after a delay, one message at a
 * time. Success, Warning, Error and Notice differ only in text colour, and each one replaces any
 * message still showing. A delay of zero or less starts no timer, so the message stays until the
 * next one replaces it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace EvdaRen.CyraTroAiSDK.Plugin.Component
{
    /// <summary>
    /// 消息提示框
    /// </summary>
    public class MsgBox : Label
    {
        public MsgBox()
        {
            InitializeComponent();
        }
        private delegate void ClearText();
        private System.Timers.Timer timer;
        private IContainer components;

        private void NewTimer(long ms)
        {
            if (ms > 0)
            {
                timer = new System.Timers.Timer(ms);
                timer.Elapsed += (s, e) =>
                {
                    try
                    {
                        // The timer fires on a thread-pool thread, so clearing the label is
                        // marshalled to the UI thread. Invoke throws if the label has no handle or
                        // is disposed, and that error is only logged.
                        this.Invoke(new ClearText(() =>
                        {
                            Visible = false;
                            Text = "";
                        }));
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex);
                    }
                };
                // Fires once, so the label is cleared a single time per message.
                timer.AutoReset = false;
                timer.Enabled = true;
                timer.Start();
            }
        }
        private void NewMessage(string msg, long ms, Color color)
        {
            // Disposing the earlier timer stops it, which keeps it from hiding this newer message
            // early. A timer that has already fired can still queue its clear.
            if (timer != null) timer.Dispose();
            Text = msg;
            ForeColor = color;
            Visible = true;
            NewTimer(ms);
        }
        public void Success(string msg, long ms = 2000)
        {
            NewMessage(msg, ms, Color.FromArgb(50, 205, 50));
        }
        public void Warning(string msg, long ms = 2000)
        {
            NewMessage(msg, ms, Color.FromArgb(255, 140, 0));
        }
        public void Error(string msg, long ms = 2000)
        {
            NewMessage(msg, ms, Color.FromArgb(255, 99, 71));
        }
        public void Notice(string msg, long ms = 2000)
        {
            NewMessage(msg, ms, Color.FromArgb(169, 169, 169));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Disposes a pending timer along with the label, so it does not try to clear a
            // disposed control.
            if (disposing && timer != null) timer.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            BackColor = Color.Transparent;
            Font = new Font("微软雅黑", 10F, FontStyle.Regular, GraphicsUnit.Point, 134);
            Margin = new Padding(0);
            Size = new Size(109, 32);
            ResumeLayout(false);
        }
    }
}
