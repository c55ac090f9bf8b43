/*
 * Shows one of two images as its background: ActivateIcon while the pointer enters or a button is
 * pressed, NormalIcon after it leaves or the button is released.
 */
namespace EvdaRen.CyraTroAiSDK.Plugin.Component
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// 自定义ICON组件
    /// 可以指定其正常情况下的ICON 和 鼠标经过操作时的ICON 
    /// </summary>
    [Description("自定义ICON组件")]
    public partial class Icon : UserControl
    {
        /// <summary>
        /// 正常情况下的ICON
        /// </summary>
        [Description("正常时的ICON")]
        public Image NormalIcon
        {
            get;
            set;
        }

        /// <summary>
        /// 激活情况下的ICON
        /// </summary>
        [Description("激活时的ICON")]
        public Image ActivateIcon
        {
            get;
            set;
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public Icon()
        {
            InitializeComponent();

        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // 显示默认的ICON
            this.BackgroundImage = NormalIcon;
            base.OnLayout(e);
        }

        /// <summary>
        /// 鼠标进入组件范围
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            // A null ActivateIcon leaves the control with no background image until the next
            // switch.
            this.BackgroundImage = ActivateIcon;
            base.OnMouseEnter(e);
        }

        /// <summary>
        /// 鼠标移除组件范围
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {
            this.BackgroundImage = NormalIcon;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            this.BackgroundImage = ActivateIcon;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Releasing shows NormalIcon even with the pointer still inside; ActivateIcon returns
            // only on the next enter or press.
            this.BackgroundImage = NormalIcon;
            base.OnMouseUp(e);
        }
    }
}
