/*
 * A stand-in for HslCommunication's ModbusTcpNet, written from the program's callers: a Modbus TCP
 * client (MBAP framing over TcpClient) that reads registers with function 3 or 4.
 * Read never throws: a timeout or socket error gives IsSuccess = false and closes the socket, and
 * the next Read connects again by itself (also when ConnectServer failed or was never called).
 * Content is the register bytes as they came on the wire (big-endian per register).
 * Calls are serialised by a lock, so one client may be shared by threads.
 */
using System;
using System.Net.Sockets;

namespace HslCommunication.ModBus
{
    /// <summary>
    /// Modbus TCP 客户端。
    /// </summary>
    public class ModbusTcpNet
    {
        private readonly object sync = new object();
        private TcpClient client;
        private NetworkStream stream;
        private readonly byte station;
        private ushort transactionId;

        /// <summary>连接 ipAddress:port 上的站号 station。</summary>
        public ModbusTcpNet(string ipAddress, int port, byte station = 1)
        {
            IpAddress = ipAddress;
            Port = port;
            this.station = station;
        }

        /// <summary>服务器地址。</summary>
        public string IpAddress { get; set; }

        /// <summary>服务器端口。</summary>
        public int Port { get; set; }

        /// <summary>连接超时（毫秒）。</summary>
        public int ConnectTimeOut { get; set; } = 10000;

        /// <summary>接收超时（毫秒）。</summary>
        public int ReceiveTimeOut { get; set; } = 5000;

        /// <summary>调用方自用的标记。</summary>
        public string ConnectionId { get; set; }

        /// <summary>（重新）建立连接。</summary>
        public OperateResult ConnectServer()
        {
            lock (sync)
            {
                CloseSocket();
                return Open();
            }
        }

        /// <summary>断开连接。</summary>
        public OperateResult ConnectClose()
        {
            lock (sync) CloseSocket();
            return new OperateResult();
        }

        /// <summary>
        /// 读 length 个寄存器；"x=4;0000" 为功能码 4，纯数字地址为功能码 3。
        /// </summary>
        public OperateResult<byte[]> Read(string address, ushort length)
        {
            byte function, unit;
            ushort start;
            if (!ModbusHelper.TryParse(address, station, out function, out unit, out start))
                return new OperateResult<byte[]>("bad address: " + address);
            var pdu = new byte[] { function, (byte)(start >> 8), (byte)start, (byte)(length >> 8), (byte)length };
            lock (sync)
            {
                try
                {
                    if (stream == null)
                    {
                        var open = Open();
                        if (!open.IsSuccess) return new OperateResult<byte[]>(open.Message);
                    }
                    var answer = Exchange(unit, pdu);
                    if (answer[0] != function) return new OperateResult<byte[]>("modbus exception " + answer[answer.Length - 1]);
                    if (answer.Length < 2 || answer[1] != 2 * length || answer.Length < 2 + answer[1])
                        return new OperateResult<byte[]>("bad answer length");
                    var data = new byte[answer[1]];
                    Array.Copy(answer, 2, data, 0, data.Length);
                    return new OperateResult<byte[]>(data);
                }
                catch (Exception ex)
                {
                    CloseSocket();
                    return new OperateResult<byte[]>(ex.Message);
                }
            }
        }

        /// <summary>发一个请求 PDU，返回应答 PDU。</summary>
        private byte[] Exchange(byte unit, byte[] pdu)
        {
            ushort id = ++transactionId;
            var frame = new byte[7 + pdu.Length];
            frame[0] = (byte)(id >> 8);
            frame[1] = (byte)id;
            frame[4] = (byte)((pdu.Length + 1) >> 8);
            frame[5] = (byte)(pdu.Length + 1);
            frame[6] = unit;
            pdu.CopyTo(frame, 7);
            stream.Write(frame, 0, frame.Length);

            var head = new byte[7];
            ModbusHelper.ReadExactly(stream, head, 7);
            int length = (head[4] << 8) | head[5];
            if (((head[0] << 8) | head[1]) != id || length < 2) throw new InvalidOperationException("bad answer header");
            var answer = new byte[length - 1];
            ModbusHelper.ReadExactly(stream, answer, answer.Length);
            return answer;
        }

        private OperateResult Open()
        {
            var tcp = new TcpClient();
            try
            {
                if (!tcp.ConnectAsync(IpAddress, Port).Wait(ConnectTimeOut))
                    throw new TimeoutException($"connect {IpAddress}:{Port} timed out");
                tcp.ReceiveTimeout = ReceiveTimeOut;
                tcp.SendTimeout = ReceiveTimeOut;
                client = tcp;
                stream = tcp.GetStream();
                return new OperateResult();
            }
            catch (Exception ex)
            {
                tcp.Close();
                return new OperateResult(ex.GetBaseException().Message);
            }
        }

        private void CloseSocket()
        {
            client?.Close();
            client = null;
            stream = null;
        }
    }
}
