/*
 * A stand-in for HslCommunication's ModbusTcpServer, written from the program's callers: a Modbus
 * slave with one table of 65536 16-bit registers, served over TCP (ServerStart) and over a serial
 * port as Modbus RTU (StartModbusRtu). Function 3 and function 4 both read that one table;
 * other functions get exception 1. TCP answers any unit id, RTU only frames addressed to Station.
 * Word order: Write(address, int[]) stores each int in two registers, LOW WORD FIRST (CDAB), the
 * order in which the program's clients decode 32-bit values (ReverseWordTrans with CDAB).
 * The RTU side reads the port from its own thread (Mono's SerialPort raises no DataReceived);
 * a silence of 50 ms ends a frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using HslCommunication.LogNet;

namespace HslCommunication.ModBus
{
    /// <summary>
    /// Modbus 从站（TCP 与 RTU 共用一张寄存器表）。
    /// </summary>
    public class ModbusTcpServer
    {
        private readonly ushort[] registers = new ushort[65536];
        private readonly List<TcpClient> clients = new List<TcpClient>();
        private TcpListener listener;
        private IDisposable serialPort;
        private volatile bool running;

        /// <summary>日志（可为空）。</summary>
        public ILogNet LogNet { get; set; }

        /// <summary>RTU 站号。</summary>
        public int Station { get; set; } = 1;

        /// <summary>在所有网卡的 port 端口上监听；端口占用时抛出异常。</summary>
        public void ServerStart(int port)
        {
            var tcp = new TcpListener(IPAddress.Any, port);
            tcp.Start();
            listener = tcp;
            running = true;
            Run(() => AcceptLoop(tcp));
            LogNet?.WriteInfo("modbus tcp server started on port " + port);
        }

        /// <summary>新建串口，由 configure 设置参数后打开，按 Modbus RTU 应答。</summary>
        public void StartModbusRtu(Action<SerialPort> configure)
        {
            var port = new SerialPort();
            configure(port);
            port.ReadTimeout = 50;
            port.Open();
            Stream stream = port.BaseStream;
            serialPort = port;
            running = true;
            Run(() => RtuLoop(stream));
            LogNet?.WriteInfo("modbus rtu server started on " + port.PortName);
        }

        /// <summary>停止 TCP 与串口服务。</summary>
        public void ServerClose()
        {
            running = false;
            listener?.Stop();
            listener = null;
            lock (clients)
                foreach (var c in clients) c.Close();
            serialPort?.Dispose();
            serialPort = null;
        }

        /// <summary>从 address 起写入 values，每个 int 占两个寄存器（低字在前）。</summary>
        public OperateResult Write(string address, int[] values)
        {
            var words = new ushort[values.Length * 2];
            for (int i = 0; i < values.Length; i++)
            {
                words[2 * i] = (ushort)values[i];
                words[2 * i + 1] = (ushort)(values[i] >> 16);
            }
            return WriteWords(address, words);
        }

        /// <summary>向 address 写入一个寄存器。</summary>
        public OperateResult Write(string address, ushort value) => WriteWords(address, new[] { value });

        private OperateResult WriteWords(string address, ushort[] words)
        {
            byte function, unit;
            ushort start;
            if (!ModbusHelper.TryParse(address, 1, out function, out unit, out start) || start + words.Length > registers.Length)
                return new OperateResult("bad address: " + address);
            lock (registers) Array.Copy(words, 0, registers, start, words.Length);
            return new OperateResult();
        }

        private static void Run(ThreadStart loop) => new Thread(loop) { IsBackground = true }.Start();

        private void AcceptLoop(TcpListener tcp)
        {
            while (running)
            {
                TcpClient client;
                try { client = tcp.AcceptTcpClient(); }
                catch (Exception) { return; }
                lock (clients) clients.Add(client);
                Run(() => Serve(client));
            }
        }

        private void Serve(TcpClient client)
        {
            try
            {
                var stream = client.GetStream();
                var head = new byte[7];
                while (running)
                {
                    ModbusHelper.ReadExactly(stream, head, 7);
                    int length = (head[4] << 8) | head[5];
                    if (length < 2 || length > 254) break;
                    var pdu = new byte[length - 1];
                    ModbusHelper.ReadExactly(stream, pdu, pdu.Length);
                    var answer = Process(pdu);
                    var frame = new byte[7 + answer.Length];
                    Array.Copy(head, frame, 4);
                    frame[4] = (byte)((answer.Length + 1) >> 8);
                    frame[5] = (byte)(answer.Length + 1);
                    frame[6] = head[6];
                    answer.CopyTo(frame, 7);
                    stream.Write(frame, 0, frame.Length);
                }
            }
            catch (Exception ex)
            {
                if (running) LogNet?.WriteInfo("modbus tcp client left: " + ex.Message);
            }
            finally
            {
                lock (clients) clients.Remove(client);
                client.Close();
            }
        }

        private void RtuLoop(Stream port)
        {
            var buffer = new List<byte>();
            var chunk = new byte[256];
            try
            {
                while (running)
                {
                    int n;
                    try { n = port.Read(chunk, 0, chunk.Length); }
                    catch (TimeoutException) { buffer.Clear(); continue; }
                    if (n == 0) return;
                    for (int i = 0; i < n; i++) buffer.Add(chunk[i]);
                    // 读请求帧：站号、功能码、地址、数量、CRC，共 8 字节
                    const int need = 8;
                    while (buffer.Count >= need)
                    {
                        var frame = buffer.GetRange(0, need).ToArray();
                        if (ModbusHelper.Crc16(frame, need - 2) != (frame[need - 2] | (frame[need - 1] << 8)))
                        {
                            buffer.RemoveAt(0);
                            continue;
                        }
                        buffer.RemoveRange(0, need);
                        if (frame[0] != Station) continue;
                        var pdu = new byte[need - 3];
                        Array.Copy(frame, 1, pdu, 0, pdu.Length);
                        var answer = Process(pdu);
                        var reply = new byte[answer.Length + 3];
                        reply[0] = frame[0];
                        answer.CopyTo(reply, 1);
                        ushort crc = ModbusHelper.Crc16(reply, reply.Length - 2);
                        reply[reply.Length - 2] = (byte)crc;
                        reply[reply.Length - 1] = (byte)(crc >> 8);
                        port.Write(reply, 0, reply.Length);
                        port.Flush();
                    }
                }
            }
            catch (Exception ex)
            {
                if (running) LogNet?.WriteError("modbus rtu port failed: " + ex.Message);
            }
        }

        /// <summary>处理一个请求 PDU，返回应答 PDU。</summary>
        private byte[] Process(byte[] pdu)
        {
            byte function = pdu[0];
            // This stub answers only functions 3 and 4 and gives exception 1 (illegal function) to
            // any other. HslCommunication's ModbusTcpServer also serves coil and discrete-input
            // reads and the coil and register write functions.
            if (function != 3 && function != 4) return new byte[] { (byte)(function | 0x80), 1 };
            if (pdu.Length < 5) return new byte[] { (byte)(function | 0x80), 3 };
            int start = (pdu[1] << 8) | pdu[2];
            int count = (pdu[3] << 8) | pdu[4];
            lock (registers)
            {
                if (count < 1 || count > 125) return new byte[] { (byte)(function | 0x80), 3 };
                if (start + count > registers.Length) return new byte[] { (byte)(function | 0x80), 2 };
                var answer = new byte[2 + 2 * count];
                answer[0] = function;
                answer[1] = (byte)(2 * count);
                for (int i = 0; i < count; i++)
                {
                    answer[2 + 2 * i] = (byte)(registers[start + i] >> 8);
                    answer[3 + 2 * i] = (byte)registers[start + i];
                }
                return answer;
            }
        }
    }
}
