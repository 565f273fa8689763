using DevExpress.Spreadsheet;
using System.Drawing.Printing;

namespace DORRALIO.Dto
{
    /// <summary>
    /// 持久化配置数据
    /// </summary>
    public class ConfigDto
    {
        /// <summary>
        /// 驾驶员设置外箱号
        /// </summary>
        public bool DriverSetCaseNumber { get; set; }

        /// <summary>
        /// 20尺柜皮重
        /// </summary>
        public int FeetWeight20 { get; set; } = 2300;

        /// <summary>
        /// 40尺柜皮重
        /// </summary>
        public int FeetWeight40 { get; set; } = 3800;

        /// <summary>
        /// 纸张类型
        /// </summary>
        public PaperKind PaperKind { get; set; } = PaperKind.A4;

        /// <summary>
        /// 纸张方向
        /// </summary>
        public PageOrientation Orientation { get; set; } = PageOrientation.Portrait;

        //
        // 摘要:
        //     Gets or sets the size of the page's top margin.
        //
        // 返回结果:
        //     The size of the page's top margin.
        public float Top { get; set; } = 1.8f;

        //
        // 摘要:
        //     Gets or sets the size of the page's bottom margin.
        //
        // 返回结果:
        //     The size of the page's bottom margin.
        public float Bottom { get; set; } = 1.8f;

        //
        // 摘要:
        //     Gets or sets the size of the page's left margin.
        //
        // 返回结果:
        //     The size of the page's left margin.
        public float Left { get; set; } = 0.7f;

        //
        // 摘要:
        //     Gets or sets the size of the page's right margin.
        //
        // 返回结果:
        //     The size of the page's right margin.
        public float Right { get; set; } = 0.7f;
    }
}
