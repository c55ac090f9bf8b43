/*
 * Draws the items of a drop-down-only list itself. The selected item is filled with
 * LightBackColor, the others with the back colour Windows supplies, and each item's text is
 * centred vertically. InitializeComponent turns on owner drawing, which is what makes Windows call
 * OnDrawItem for each item it paints. Drawing errors are written to the console, and the DrawItem
 * event is still raised.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvdaRen.CyraTroAiSDK.Plugin.Component
{
    /// <summary>
    /// 下拉框
    /// </summary>
    public class DownSelectBox : ComboBox
    {
        private System.ComponentModel.IContainer components;

        public DownSelectBox()
        {
            InitializeComponent();
            // Default highlight for the selected item, which can be replaced through the
            // LightBackColor property after construction.
            LightBackColor = Color.FromArgb(51, 153, 255);
            BackColor = Color.White;
        }

        /// <summary>
        /// 高亮背景色
        /// </summary>
        [System.ComponentModel.Description("高亮背景色")]
        public Color LightBackColor { get; set; }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                Func<Color> bgColor = () =>
                {
                    // The colour is picked at paint time: LightBackColor for the selected item,
                    // otherwise the supplied back colour.
                    return (e.State & DrawItemState.Selected) != DrawItemState.Selected ? e.BackColor : LightBackColor;
                };
                // Index is -1 when there is no item to draw, such as an empty selection in the
                // closed box, and then nothing is painted here.
                if (e.Index > -1)
                {
                    string text = GetItemText(Items[e.Index]);
                    SizeF textSize = e.Graphics.MeasureString(text, Font);
                    // Centres the text. A 20-pixel row with 14-pixel text gives (20 - 14) / 2 = 3.
                    // Text taller than the row gives a negative value, which is clamped to 0.
                    float textY = (e.Bounds.Height - textSize.Height) / 2.0F;
                    if (textY <= 0) textY = 0;
                    e.DrawBackground();
                    SolidBrush backBrush = new SolidBrush(e.BackColor);
                    SolidBrush itemBrush = new SolidBrush(bgColor.Invoke());
                    SolidBrush textBrush = new SolidBrush(ForeColor);
                    Rectangle backRect = new Rectangle(
                        e.Bounds.Left,
                        e.Bounds.Top,
                        e.Bounds.Width,
                        e.Bounds.Height
                    );
                    e.Graphics.FillRectangle(
                        backBrush,
                        backRect
                    );
                    // With both insets at 0 the highlight fill covers the whole row. Raising them
                    // leaves a border of the back colour around it.
                    int insetX = 0;
                    int insetY = 0;
                    Rectangle itemRect = new Rectangle(
                        e.Bounds.Left + insetX,
                        e.Bounds.Top + insetY,
                        e.Bounds.Width - (2 * insetX),
                        e.Bounds.Height - (2 * insetY)
                    );
                    e.Graphics.FillRectangle(
                        itemBrush,
                        itemRect
                    );
                    e.Graphics.DrawString(text, Font, textBrush, new RectangleF(e.Bounds.X, e.Bounds.Y + textY, e.Bounds.Width, e.Bounds.Height), StringFormat.GenericDefault);
                    e.DrawFocusRectangle();
                    backBrush.Dispose();
                    itemBrush.Dispose();
                    textBrush.Dispose();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("DownSelectBox OnDrawItem: {0}", ex.Message);
            }
            finally
            {
                // Runs even after an error, so handlers of the DrawItem event are still called.
                base.OnDrawItem(e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            DrawMode = DrawMode.OwnerDrawVariable;
            DropDownStyle = ComboBoxStyle.DropDownList;
            Margin = new Padding(0);
            ResumeLayout(false);
        }
    }
}
