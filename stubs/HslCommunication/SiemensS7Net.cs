/*
 * A PLAIN STAND-IN for the Siemens PLC client: it speaks no S7 protocol. It reads the PLC's bytes
 * over Modbus TCP from the device simulator (stubs/DeviceSimulator), which plays the PLC on the
 * given ip and fixed port 102. PLC byte n of the output area Q is the low byte of register 2n,
 * byte n of the input area I the low byte of register 2n+1 (so Q0 = register 0, I0 = register 1).
 * Other areas give IsSuccess = false. The PLC model is accepted and not used.
 */
using HslCommunication.Core;
using HslCommunication.ModBus;

namespace HslCommunication.Profinet.Siemens
{
    /// <summary>
    /// 西门子 PLC 型号。
    /// </summary>
    public enum SiemensPLCS { S1200 = 1, S300 = 2, S400 = 3, S1500 = 4, S200Smart = 5, S200 = 6 }

    /// <summary>
    /// 西门子 PLC 客户端（替身：经 Modbus TCP 读设备模拟器的 102 端口）。
    /// </summary>
    public class SiemensS7Net
    {
        private readonly ModbusTcpNet modbus;

        /// <summary>连接 ipAddress 上的 PLC。</summary>
        public SiemensS7Net(SiemensPLCS siemens, string ipAddress)
        {
            modbus = new ModbusTcpNet(ipAddress, 102);
        }

        /// <summary>连接超时（毫秒）。</summary>
        public int ConnectTimeOut { get => modbus.ConnectTimeOut; set => modbus.ConnectTimeOut = value; }

        /// <summary>接收超时（毫秒）。</summary>
        public int ReceiveTimeOut { get => modbus.ReceiveTimeOut; set => modbus.ReceiveTimeOut = value; }

        /// <summary>字节转换。</summary>
        public IByteTransform ByteTransform { get; } = new ByteTransformBase();

        /// <summary>建立连接。</summary>
        public OperateResult ConnectServer() => modbus.ConnectServer();

        /// <summary>断开连接。</summary>
        public OperateResult ConnectClose() => modbus.ConnectClose();

        /// <summary>从 address（如 "Q0"）起读 length 个字节。</summary>
        public OperateResult<byte[]> Read(string address, ushort length)
        {
            int register, bit;
            if (length == 0 || !TryParse(address, out register, out bit)) return new OperateResult<byte[]>("bad address: " + address);
            var read = modbus.Read(register.ToString(), (ushort)(2 * length - 1));
            if (!read.IsSuccess) return read;
            var bytes = new byte[length];
            for (int k = 0; k < length; k++) bytes[k] = read.Content[4 * k + 1];
            return new OperateResult<byte[]>(bytes);
        }

        /// <summary>读一个位，如 "I0.4"。</summary>
        public OperateResult<bool> ReadBool(string address)
        {
            int register, bit;
            if (!TryParse(address, out register, out bit)) return new OperateResult<bool>("bad address: " + address);
            var read = modbus.Read(register.ToString(), 1);
            if (!read.IsSuccess) return new OperateResult<bool>(read.Message);
            return new OperateResult<bool>((read.Content[1] & (1 << bit)) != 0);
        }

        /// <summary>"Q0" / "I0.4" → 寄存器号与位号。</summary>
        private static bool TryParse(string address, out int register, out int bit)
        {
            register = bit = 0;
            if (string.IsNullOrEmpty(address)) return false;
            char area = char.ToUpperInvariant(address[0]);
            var parts = address.Substring(1).Split('.');
            int index;
            if ((area != 'Q' && area != 'I') || !int.TryParse(parts[0], out index) || index < 0 || index > 30000) return false;
            if (parts.Length > 2 || (parts.Length == 2 && (!int.TryParse(parts[1], out bit) || bit < 0 || bit > 7))) return false;
            register = 2 * index + (area == 'I' ? 1 : 0);
            return true;
        }
    }
}
