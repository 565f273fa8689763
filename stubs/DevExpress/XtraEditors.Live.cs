/*
 * Stand-in for the DevExpress editors the live views use beside Editors.cs (PictureEdit and its
 * Properties, GroupControl), built on System.Windows.Forms. PictureEdit is a PictureBox whose
 * EditValue is its image; a disabled PictureEdit draws its image greyed (the program uses that for
 * an unlit inlet). GroupControl is a panel with a caption. Only the members the program's files call.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum CameraMenuItemVisibility { Auto, Always, Never }

    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>图片编辑框的属性</summary>
    public class RepositoryItemPictureEdit : ISupportInitialize
    {
        private readonly PictureBox owner;
        private PictureSizeMode sizeMode;

        public RepositoryItemPictureEdit(PictureBox owner)
        {
            this.owner = owner;
            Appearance = new AppearanceObject(owner);
        }

        public AppearanceObject Appearance { get; }

        /// <summary>
        /// BorderStyle and ShowCameraMenuItem are only stored. This stub draws no DevExpress border
        /// and has no camera menu item.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }

        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        public PictureSizeMode SizeMode
        {
            get => sizeMode;
            set
            {
                sizeMode = value;
                // StretchHorizontal, StretchVertical and Squeeze all fall to PictureBox Zoom here,
                // while DevExpress draws each of them in its own way.
                owner.SizeMode = value == PictureSizeMode.Clip ? PictureBoxSizeMode.Normal
                    : value == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Zoom;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>图片框；禁用时以灰度绘制图片</summary>
    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            Properties = new Repository.RepositoryItemPictureEdit(this);
            SizeMode = PictureBoxSizeMode.Zoom;
        }

        public Repository.RepositoryItemPictureEdit Properties { get; }

        public object EditValue
        {
            get => Image;
            set => Image = value as Image;
        }

        protected override void OnEnabledChanged(System.EventArgs e)
        {
            base.OnEnabledChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            if (Enabled || Image == null)
            {
                base.OnPaint(pe);
                return;
            }
            // 灰度：按亮度取灰，并淡化一半
            var matrix = new ColorMatrix(new[]
            {
                new[] { 0.3f, 0.3f, 0.3f, 0, 0 },
                new[] { 0.59f, 0.59f, 0.59f, 0, 0 },
                new[] { 0.11f, 0.11f, 0.11f, 0, 0 },
                new[] { 0, 0, 0, 0.5f, 0 },
                new[] { 0, 0, 0, 0, 1f },
            });
            using (var attributes = new ImageAttributes())
            {
                attributes.SetColorMatrix(matrix);
                // A disabled image is always fitted by zoom here, whatever SizeMode is set to.
                // DevExpress keeps the size mode when drawing a disabled image.
                var r = ZoomRect(Image.Size, ClientRectangle);
                pe.Graphics.DrawImage(Image, r, 0, 0, Image.Width, Image.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        private static Rectangle ZoomRect(Size image, Rectangle box)
        {
            float scale = System.Math.Min((float)box.Width / image.Width, (float)box.Height / image.Height);
            int w = (int)(image.Width * scale), h = (int)(image.Height * scale);
            return new Rectangle(box.X + (box.Width - w) / 2, box.Y + (box.Height - h) / 2, w, h);
        }
    }

    /// <summary>带标题的分组面板</summary>
    public class GroupControl : PanelControl
    {
        private bool showCaption = true;

        public GroupControl()
        {
            Padding = new Padding(2, 24, 2, 2);
            ResizeRedraw = true;
        }

        public bool ShowCaption
        {
            get => showCaption;
            set { showCaption = value; Padding = new Padding(2, value ? 24 : 2, 2, 2); Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawRectangle(Pens.Silver, 0, 0, Width - 1, Height - 1);
            if (showCaption)
            {
                var band = new Rectangle(1, 1, Width - 2, 22);
                e.Graphics.FillRectangle(Brushes.Gainsboro, band);
                TextRenderer.DrawText(e.Graphics, Text, Font, Rectangle.Inflate(band, -6, 0), ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
            }
        }
    }
}
