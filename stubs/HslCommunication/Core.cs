/*
 * A stand-in for HslCommunication.Core's byte transforms, written from the program's callers.
 * Modbus registers are big-endian on the wire. For 32-bit values the DataFormat names the order of
 * the four wire bytes relative to the value's bytes A (highest) B C D (lowest): ABCD = big-endian,
 * CDAB = low word first ([C D A B] on the wire), BADC = bytes swapped in each word, DCBA =
 * little-endian. 16-bit values are big-endian for ABCD/CDAB and byte-swapped for BADC/DCBA.
 * TransBool returns the bits of each byte, lowest bit first.
 * Core.Net.NetworkBase is only named by an alias in the program, so it is an empty class.
 */
namespace HslCommunication.Core
{
    /// <summary>
    /// 多字节数据的字节顺序（见文件头）。
    /// </summary>
    public enum DataFormat { ABCD = 0, BADC = 1, CDAB = 2, DCBA = 3 }

    /// <summary>
    /// 字节数组与数值的转换。
    /// </summary>
    public interface IByteTransform
    {
        /// <summary>从 index 起 length 个字节转为位数组（每字节低位在前）。</summary>
        bool[] TransBool(byte[] buffer, int index, int length);
    }

    /// <summary>
    /// 按 DataFormat 转换字节的基类。
    /// </summary>
    public class ByteTransformBase : IByteTransform
    {
        /// <summary>大端（ABCD）转换。</summary>
        public ByteTransformBase() : this(DataFormat.ABCD) { }

        /// <summary>按给定字节顺序转换。</summary>
        public ByteTransformBase(DataFormat dataFormat) { DataFormat = dataFormat; }

        /// <summary>字节顺序。</summary>
        public DataFormat DataFormat { get; set; }

        /// <inheritdoc />
        public bool[] TransBool(byte[] buffer, int index, int length)
        {
            var bits = new bool[length * 8];
            for (int i = 0; i < bits.Length; i++)
                bits[i] = (buffer[index + i / 8] & (1 << (i % 8))) != 0;
            return bits;
        }

        /// <summary>从 index 起 2 个字节转为 short。</summary>
        public short TransInt16(byte[] buffer, int index) => (short)TransUInt16(buffer, index);

        /// <summary>从 index 起 2 个字节转为 ushort。</summary>
        public ushort TransUInt16(byte[] buffer, int index) => (ushort)BigEndian(buffer, index, 2);

        /// <summary>从 index 起 4 个字节转为 int。</summary>
        public int TransInt32(byte[] buffer, int index) => (int)BigEndian(buffer, index, 4);

        /// <summary>按 DataFormat 把 n 个字节排成 A B C D 的顺序后按大端取值。</summary>
        private uint BigEndian(byte[] buffer, int index, int n)
        {
            uint value = 0;
            for (int k = 0; k < n; k++)
            {
                int j = k;
                if (DataFormat == DataFormat.BADC || DataFormat == DataFormat.DCBA) j ^= 1;
                if (n == 4 && (DataFormat == DataFormat.CDAB || DataFormat == DataFormat.DCBA)) j ^= 2;
                value = (value << 8) | buffer[index + j];
            }
            return value;
        }
    }

    /// <summary>
    /// Modbus 用的字节转换（寄存器大端，32 位数的字序由 DataFormat 决定）。
    /// </summary>
    public class ReverseWordTransform : ByteTransformBase
    {
        /// <summary>按给定字节顺序转换。</summary>
        public ReverseWordTransform(DataFormat dataFormat) : base(dataFormat) { }

        /// <summary>字符串是否按字反转（只保存设置，程序不转换字符串）。</summary>
        public bool IsStringReverse { get; set; }
    }
}

namespace HslCommunication.Core.Net
{
    /// <summary>
    /// 网络基类（程序只以别名引用）。
    /// </summary>
    public class NetworkBase { }
}
