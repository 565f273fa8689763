using System;

namespace DORRALIO.Model
{
    /// <summary>
    /// 检验记录
    /// </summary>
    public class RecordModel
    {
        /// <summary>
        /// 主键
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// 编号
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 样品编号
        /// </summary>
        public string CaseNumber { get; set; }

        /// <summary>
        /// 检查员
        /// </summary>
        public string Censor { get; set; }

        /// <summary>
        /// 客户
        /// </summary>
        public string Client { get; set; }

        /// <summary>
        /// 操作员
        /// </summary>
        public string Operator { get; set; }

        /// <summary>
        /// 驾驶员
        /// </summary>
        public string Driver { get; set; }

        /// <summary>
        /// 毛重
        /// </summary>
        public int GrossWeight { get; set; }

        /// <summary>
        /// 皮重
        /// </summary>
        public int TareWeight { get; set; }

        /// <summary>
        /// 净重
        /// </summary>
        public int NetWeight { get; set; }

        /// <summary>
        /// 检验时间
        /// </summary>
        public DateTime Time { get; set; }

        /// <summary>
        /// 规格类型
        /// </summary>
        public string NormType { get; set; }

        /// <summary>
        /// x偏移量
        /// </summary>
        public int DeviationX { get; set; }

        /// <summary>
        /// Y偏移量
        /// </summary>
        public int DeviationY { get; set; }

        /// <summary>
        /// 偏移量
        /// </summary>
        public int DeviationWeight { get; set; }

        /// <summary>
        /// 打印时间
        /// </summary>
        public DateTime PrintTime { get; set; }

        /// <summary>
        /// 检验状态
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 类型  0：减重  1：加重
        /// </summary>
        public short Type { get; set; }

        /// <summary>
        /// 灯
        /// </summary>
        public int Lamp { get; set; }


        /// <summary>
        /// 设备
        /// </summary>
        public string Device { get; set; }
    }
}
