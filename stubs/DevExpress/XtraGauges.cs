/*
 * Stand-in for the DevExpress gauges (XtraGauges) the live views' designers create. The program
 * creates and configures a digital and a circular gauge but never hosts them in a control, so
 * these are plain components that hold the values they are given. Only the members the program's
 * files call.
 */
using System.ComponentModel;
using System.Drawing;

namespace DevExpress.XtraGauges.Core.Base
{
    /// <summary>二维点</summary>
    public struct PointF2D
    {
        public PointF2D(float x, float y) { X = x; Y = y; }

        public float X { get; }

        public float Y { get; }
    }
}

namespace DevExpress.XtraGauges.Core.Drawing
{
    public class BrushObject
    {
    }

    /// <summary>纯色画刷，参数形如 "Color:#7184BA"</summary>
    public class SolidBrushObject : BrushObject
    {
        public SolidBrushObject(string data)
        {
            var text = data.StartsWith("Color:") ? data.Substring(6) : data;
            Color = ColorTranslator.FromHtml(text);
        }

        public Color Color { get; }
    }
}

namespace DevExpress.XtraGauges.Core.Model
{
    public enum DigitalBackgroundShapeSetType { DigitalGlassRectangle, DS145x45Style2, Style17 }

    public class TextSpindleAppearance
    {
        public Core.Drawing.BrushObject ContentBrush { get; set; }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Digital
{
    /// <summary>数字仪表（不显示，只保存值）</summary>
    public class DigitalGauge : Component, ISupportInitialize
    {
        public Core.Model.TextSpindleAppearance AppearanceOff { get; } = new Core.Model.TextSpindleAppearance();

        public Core.Model.TextSpindleAppearance AppearanceOn { get; } = new Core.Model.TextSpindleAppearance();

        public Rectangle Bounds { get; set; }

        public int DigitCount { get; set; }

        public string Name { get; set; }

        public string Text { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>数字仪表背景层（不显示，只保存值）</summary>
    public class DigitalBackgroundLayerComponent : Component, ISupportInitialize
    {
        public Core.Base.PointF2D BottomRight { get; set; }

        public Core.Base.PointF2D TopLeft { get; set; }

        public string Name { get; set; }

        public Core.Model.DigitalBackgroundShapeSetType ShapeType { get; set; }

        public int ZOrder { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraGauges.Win.Gauges.Circular
{
    /// <summary>圆形仪表（不显示，只保存值）</summary>
    public class CircularGauge : Component, ISupportInitialize
    {
        public Rectangle Bounds { get; set; }

        public string Name { get; set; }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
