/*
 * A picture box that paints through an off-screen buffer to reduce flicker when its image is
 * redrawn.
 */
using System.Windows.Forms;

namespace EvdaRen.CyraTroAiSDK.Plugin.Component
{
    /// <summary>
    /// 图片绘画框
    /// </summary>
    public class ImageDrawBox : PictureBox
    {
        private System.ComponentModel.IContainer components;

        public ImageDrawBox()
        {
            DoubleBuffered = true;
            // AllPaintingInWmPaint skips the separate background-erase step, and UpdateStyles
            // applies the style changes to the control.
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            UpdateStyles();        
            InitializeComponent();
        }

        public override void Refresh()
        {
            base.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the container that Dispose later releases.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
