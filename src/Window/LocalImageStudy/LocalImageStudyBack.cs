/*
 * Shows two progress bars for the service's local image study and a start/stop button. A
 * background thread, started on Load and aborted on FormClosing, calls LocalImageStudySpeed and
 * passes each reply to the UI thread through Invoke. The button sends the opposite of the studying
 * flag to SwitchLocalImageStudy, then updates the flag and its own text from the reply.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using EvdaRen.CyraTroAiSDK.Plugin.API.Client;
using EvdaRen.CyraTroAiSDK.Plugin.API.Model;

namespace EvdaRen.CyraTroAiSDK.Plugin.Window.LocalImageStudy
{
    /// <summary>
    /// This window shows the service's local image study progress, polled about once a second,
    /// and starts or stops the study.
    /// </summary>
    public class LocalImageStudyBack : System.Windows.Forms.Form
    {
        HttpClient sdkApi;

        /// <summary>
        /// Set after the service accepted a start, cleared after it accepted a stop.
        /// </summary>
        private bool studying;
        private Thread loadStudySpeedThread;
        private delegate void LoadFunc();

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label ScheduleLabel;
        private System.Windows.Forms.ProgressBar ScheduleBar;
        private System.Windows.Forms.Label ScheduleText;
        private System.Windows.Forms.Label HelpScheduleLabel;
        private System.Windows.Forms.ProgressBar HelpScheduleBar;
        private System.Windows.Forms.Label HelpScheduleText;
        private EvdaRen.CyraTroAiSDK.Plugin.Component.MsgBox MessageBox;
        private System.Windows.Forms.Button SwitchBtn;

        public LocalImageStudyBack(Dictionary<string, string> flags)
        {
            // TryGetValue leaves the out value null when the key is absent, so a missing -h or -p
            // passes null to HttpClient.
            flags.TryGetValue("-h", out var host);
            flags.TryGetValue("-p", out var port);
            this.sdkApi = new HttpClient(host, port);

            InitializeComponent();
        }

        /// <summary>
        /// 显示任务进度，没有的进度显示为空
        /// </summary>
        private void ShowSchedule(ProgressBar bar, Label text, ScheduleInfo info)
        {
            bar.Value = 0;
            // With no info the bar stays at 0 and the text is blank.
            if (info == null)
            {
                text.Text = "";
                return;
            }
            bar.Maximum = info.Total;
            // Value above Maximum throws, so Min caps it: Finished 12 of Total 10 fills the bar
            // while the text still reads 12/10.
            bar.Value = Math.Min(info.Finished, info.Total);
            text.Text = string.Format("{0}/{1}", info.Finished, info.Total);
        }

        /// <summary>
        /// 加载学习进度
        /// </summary>
        private void LoadStudySpeed()
        {
            // The HTTP call runs on the polling thread; only the control updates go through
            // Invoke, which waits until they finish.
            var reply = sdkApi.LocalImageStudySpeed();
            this.Invoke(new LoadFunc(() => {
                // A failed reply shows its message and leaves both bars as they were.
                if (reply.Status.Code != ReplyCodeType.Success)
                {
                    MessageBox.Error(reply.Status.Msg, 2000);
                    return;
                }
                ShowSchedule(ScheduleBar, ScheduleText, reply.ScheduleInfo);
                ShowSchedule(HelpScheduleBar, HelpScheduleText, reply.HelpScheduleInfo);
            }));
        }

        /// <summary>
        /// 执行进度刷新，窗口关闭时由Abort结束
        /// </summary>
        private void TimerExecute()
        {
            try
            {
                // IsAlive is true while this code runs, so the loop ends only through Abort or an
                // exception. Either one lands in the catch, which logs it and ends the thread.
                while (this.loadStudySpeedThread.IsAlive)
                {
                    LoadStudySpeed();
                    // Sleeping after the poll makes the first poll immediate, and each interval is
                    // one second plus the call's time.
                    System.Threading.Thread.Sleep(1000);
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
            }
        }

        private void LocalImageStudyBack_Load(object sender, EventArgs e)
        {
            this.MessageBox.Text = "";

            // 开始进度刷新
            this.loadStudySpeedThread = new Thread(this.TimerExecute);
            // Starting in Load rather than the constructor means the window handle exists before
            // the first Invoke.
            this.loadStudySpeedThread.Start();
        }

        private void LocalImageStudyBack_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 结束进度刷新
            this.loadStudySpeedThread.Abort();
        }

        private void SwitchBtn_Click(object sender, EventArgs e)
        {
            // The flag and the button text change only after a successful reply, so after a
            // failure the next click sends the same request again.
            var reply = sdkApi.SwitchLocalImageStudy(new SwitchLocalImageStudyRequest
            {
                Enable = !studying
            });
            if (reply.Code != ReplyCodeType.Success)
            {
                MessageBox.Error(reply.Msg, 2000);
                return;
            }
            studying = !studying;
            // While studying, the button offers to stop.
            this.SwitchBtn.Text = studying ? "停止学习" : "开始学习";
            MessageBox.Success(reply.Msg, 2000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.ScheduleLabel = new System.Windows.Forms.Label();
            this.ScheduleBar = new System.Windows.Forms.ProgressBar();
            this.ScheduleText = new System.Windows.Forms.Label();
            this.HelpScheduleLabel = new System.Windows.Forms.Label();
            this.HelpScheduleBar = new System.Windows.Forms.ProgressBar();
            this.HelpScheduleText = new System.Windows.Forms.Label();
            this.MessageBox = new EvdaRen.CyraTroAiSDK.Plugin.Component.MsgBox();
            this.SwitchBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ScheduleLabel
            // 
            this.ScheduleLabel.AutoSize = true;
            this.ScheduleLabel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ScheduleLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.ScheduleLabel.Location = new System.Drawing.Point(23, 50);
            this.ScheduleLabel.Name = "ScheduleLabel";
            this.ScheduleLabel.TabIndex = 0;
            this.ScheduleLabel.Text = "学习进度";
            // 
            // ScheduleBar
            // 
            this.ScheduleBar.Location = new System.Drawing.Point(23, 76);
            this.ScheduleBar.Name = "ScheduleBar";
            this.ScheduleBar.Size = new System.Drawing.Size(330, 24);
            this.ScheduleBar.TabIndex = 1;
            // 
            // ScheduleText
            // 
            this.ScheduleText.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ScheduleText.Location = new System.Drawing.Point(363, 76);
            this.ScheduleText.Name = "ScheduleText";
            this.ScheduleText.Size = new System.Drawing.Size(100, 24);
            this.ScheduleText.TabIndex = 2;
            // 
            // HelpScheduleLabel
            // 
            this.HelpScheduleLabel.AutoSize = true;
            this.HelpScheduleLabel.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HelpScheduleLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.HelpScheduleLabel.Location = new System.Drawing.Point(23, 116);
            this.HelpScheduleLabel.Name = "HelpScheduleLabel";
            this.HelpScheduleLabel.TabIndex = 3;
            this.HelpScheduleLabel.Text = "辅助学习进度";
            // 
            // HelpScheduleBar
            // 
            this.HelpScheduleBar.Location = new System.Drawing.Point(23, 142);
            this.HelpScheduleBar.Name = "HelpScheduleBar";
            this.HelpScheduleBar.Size = new System.Drawing.Size(330, 24);
            this.HelpScheduleBar.TabIndex = 4;
            // 
            // HelpScheduleText
            // 
            this.HelpScheduleText.Font = new System.Drawing.Font("微软雅黑", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HelpScheduleText.Location = new System.Drawing.Point(363, 142);
            this.HelpScheduleText.Name = "HelpScheduleText";
            this.HelpScheduleText.Size = new System.Drawing.Size(100, 24);
            this.HelpScheduleText.TabIndex = 5;
            // 
            // MessageBox
            // 
            this.MessageBox.AutoEllipsis = true;
            this.MessageBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MessageBox.Location = new System.Drawing.Point(23, 10);
            this.MessageBox.Name = "MessageBox";
            this.MessageBox.Size = new System.Drawing.Size(440, 28);
            this.MessageBox.TabIndex = 6;
            this.MessageBox.Text = "消息提示框";
            this.MessageBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SwitchBtn
            // 
            this.SwitchBtn.BackColor = System.Drawing.Color.DodgerBlue;
            this.SwitchBtn.FlatAppearance.BorderSize = 0;
            this.SwitchBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SwitchBtn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SwitchBtn.ForeColor = System.Drawing.Color.White;
            this.SwitchBtn.Location = new System.Drawing.Point(182, 186);
            this.SwitchBtn.Name = "SwitchBtn";
            this.SwitchBtn.Size = new System.Drawing.Size(122, 50);
            this.SwitchBtn.TabIndex = 7;
            this.SwitchBtn.Text = "开始学习";
            this.SwitchBtn.UseVisualStyleBackColor = false;
            this.SwitchBtn.Click += new System.EventHandler(this.SwitchBtn_Click);
            // 
            // LocalImageStudyBack
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(486, 256);
            this.Controls.Add(this.ScheduleLabel);
            this.Controls.Add(this.ScheduleBar);
            this.Controls.Add(this.ScheduleText);
            this.Controls.Add(this.HelpScheduleLabel);
            this.Controls.Add(this.HelpScheduleBar);
            this.Controls.Add(this.HelpScheduleText);
            this.Controls.Add(this.MessageBox);
            this.Controls.Add(this.SwitchBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LocalImageStudyBack";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "本地图片学习";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LocalImageStudyBack_FormClosing);
            this.Load += new System.EventHandler(this.LocalImageStudyBack_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
