/*
 * Shows a borderless dialog with the host and port filled in. Both texts are trimmed on confirm,
 * and an empty one shows a two-second error in the message line. Otherwise they go to
 * ConfirmBtnClick before the dialog closes.
 */
using System;
using System.Windows.Forms;

namespace EvdaRen.CyraTroAiSDK.Plugin.Window.HostPortSetting
{
    /// <summary>
    /// This dialog edits the host and port of the service. Confirming hands both texts to
    /// ConfirmBtnClick and closes; the close icon closes without calling back.
    /// </summary>
    public class HostPort : System.Windows.Forms.Form
    {
        /// <summary>
        /// 确认回调，参数为主机和端口
        /// </summary>
        public Action<string, string> ConfirmBtnClick { get; set; }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label TitleLabel;
        private EvdaRen.CyraTroAiSDK.Plugin.Component.CloseIcon CloseIconBox;
        private System.Windows.Forms.Label HostLabel;
        private System.Windows.Forms.TextBox HostTextBox;
        private System.Windows.Forms.Label PortLabel;
        private System.Windows.Forms.TextBox PortTextBox;
        private EvdaRen.CyraTroAiSDK.Plugin.Component.MsgBox MessageBox;
        private System.Windows.Forms.Button ConfirmBtn;

        public HostPort(string host, string port)
        {
            InitializeComponent();

            this.HostTextBox.Text = host;
            this.PortTextBox.Text = port;
            // Clears the designer's placeholder text so the message line starts blank.
            this.MessageBox.Text = "";
        }

        private void ConfirmBtn_Click(object sender, EventArgs e)
        {
            // Trimming makes input of only spaces count as empty, and the callback receives the
            // texts without surrounding spaces.
            var host = this.HostTextBox.Text.Trim();
            var port = this.PortTextBox.Text.Trim();
            // 主机和端口都必须填写
            if (host.Length == 0 || port.Length == 0)
            {
                MessageBox.Error("主机和端口不能为空", 2000);
                return;
            }
            // The callback runs before Close, while the dialog is still open; with no callback
            // set, confirming still closes.
            ConfirmBtnClick?.Invoke(host, port);
            this.Close();
        }

        private void CloseIconBox_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// With no border there is no title bar, so the close icon is the only close control shown;
        /// AcceptButton makes Enter in either box go through the same empty check.
        /// </summary>
        private void InitializeComponent()
        {
            this.TitleLabel = new System.Windows.Forms.Label();
            this.CloseIconBox = new EvdaRen.CyraTroAiSDK.Plugin.Component.CloseIcon();
            this.HostLabel = new System.Windows.Forms.Label();
            this.HostTextBox = new System.Windows.Forms.TextBox();
            this.PortLabel = new System.Windows.Forms.Label();
            this.PortTextBox = new System.Windows.Forms.TextBox();
            this.MessageBox = new EvdaRen.CyraTroAiSDK.Plugin.Component.MsgBox();
            this.ConfirmBtn = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TitleLabel.Location = new System.Drawing.Point(20, 16);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.TabIndex = 0;
            this.TitleLabel.Text = "服务设置";
            // 
            // CloseIconBox
            // 
            this.CloseIconBox.Location = new System.Drawing.Point(346, 12);
            this.CloseIconBox.Name = "CloseIconBox";
            this.CloseIconBox.Size = new System.Drawing.Size(30, 30);
            this.CloseIconBox.TabIndex = 1;
            this.CloseIconBox.Click += new System.EventHandler(this.CloseIconBox_Click);
            // 
            // HostLabel
            // 
            this.HostLabel.AutoSize = true;
            this.HostLabel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HostLabel.Location = new System.Drawing.Point(30, 68);
            this.HostLabel.Name = "HostLabel";
            this.HostLabel.TabIndex = 2;
            this.HostLabel.Text = "主机：";
            // 
            // HostTextBox
            // 
            this.HostTextBox.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HostTextBox.Location = new System.Drawing.Point(100, 62);
            this.HostTextBox.Name = "HostTextBox";
            this.HostTextBox.Size = new System.Drawing.Size(250, 29);
            this.HostTextBox.TabIndex = 3;
            // 
            // PortLabel
            // 
            this.PortLabel.AutoSize = true;
            this.PortLabel.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PortLabel.Location = new System.Drawing.Point(30, 118);
            this.PortLabel.Name = "PortLabel";
            this.PortLabel.TabIndex = 4;
            this.PortLabel.Text = "端口：";
            // 
            // PortTextBox
            // 
            this.PortTextBox.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.PortTextBox.Location = new System.Drawing.Point(100, 112);
            this.PortTextBox.Name = "PortTextBox";
            this.PortTextBox.Size = new System.Drawing.Size(250, 29);
            this.PortTextBox.TabIndex = 5;
            // 
            // MessageBox
            // 
            this.MessageBox.AutoEllipsis = true;
            this.MessageBox.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.MessageBox.Location = new System.Drawing.Point(20, 152);
            this.MessageBox.Name = "MessageBox";
            this.MessageBox.Size = new System.Drawing.Size(360, 28);
            this.MessageBox.TabIndex = 6;
            this.MessageBox.Text = "消息提示框";
            this.MessageBox.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConfirmBtn
            // 
            this.ConfirmBtn.BackColor = System.Drawing.Color.DodgerBlue;
            this.ConfirmBtn.FlatAppearance.BorderSize = 0;
            this.ConfirmBtn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ConfirmBtn.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ConfirmBtn.ForeColor = System.Drawing.Color.White;
            this.ConfirmBtn.Location = new System.Drawing.Point(139, 190);
            this.ConfirmBtn.Name = "ConfirmBtn";
            this.ConfirmBtn.Size = new System.Drawing.Size(122, 50);
            this.ConfirmBtn.TabIndex = 7;
            this.ConfirmBtn.Text = "确定";
            this.ConfirmBtn.UseVisualStyleBackColor = false;
            this.ConfirmBtn.Click += new System.EventHandler(this.ConfirmBtn_Click);
            // 
            // HostPort
            // 
            this.AcceptButton = this.ConfirmBtn;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(400, 260);
            this.Controls.Add(this.TitleLabel);
            this.Controls.Add(this.CloseIconBox);
            this.Controls.Add(this.HostLabel);
            this.Controls.Add(this.HostTextBox);
            this.Controls.Add(this.PortLabel);
            this.Controls.Add(this.PortTextBox);
            this.Controls.Add(this.MessageBox);
            this.Controls.Add(this.ConfirmBtn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "HostPort";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "服务设置";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
