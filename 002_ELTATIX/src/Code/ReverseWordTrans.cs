using HslCommunication.Core;

namespace ELTATIX.Code
{
    /// <summary>
    /// Modbus 寄存器字节转换：每个寄存器高字节在前，32 位数按 DataFormat 排字（CDAB = 低字在前）
    /// </summary>
    public class ReverseWordTrans : ReverseWordTransform
    {
        public ReverseWordTrans(DataFormat dataFormat) : base(dataFormat)
        {
        }
    }
}
