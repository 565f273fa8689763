/*
 * A plain stand-in for the weighing instruments and the Siemens PLC. Each instrument is a Modbus
 * TCP slave on its own port serving input registers 0-6 (function 4; function 3 reads the same
 * table): 0 status bits (bit0 YJ, bit1 BJ, bit4 LW, bit5 WD), 1 port bits (bit0 E1, bit1 E2,
 * bit2 OP), 2-3 net kg and 4-5 tare kg as int32 low word first, 6 rated capacity in 10 kg.
 * The PLC is a Modbus TCP slave on port 102 read by the SiemensS7Net stand-in: output byte Qn is
 * the low byte of register 2n, input byte In the low byte of register 2n+1.
 *
 * Run: mono DeviceSimulator.exe scenario.txt   (serves until killed; port 102 needs root)
 * Tests: new Simulator().Start(lines) ... Stop().
 *
 * Scenario format, one step a line, '#' starts a comment, blank lines are skipped:
 *   <ms> <target> <register> <value>
 *     ms        time since the start at which the value is set; steps run in time order
 *     target    an instrument's TCP port (e.g. 15021), or "plc" (port 102)
 *     register  a register number (one 16-bit register), or a name: status (0), ports (1),
 *               net (2-3, int32), tare (4-5, int32), rated (6); for plc also q<n> and i<n>
 *     value     decimal or 0x hex
 *   <ms> loop   start over at time 0 (registers keep their values until set again)
 * Without a loop line the last values are held.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using HslCommunication.ModBus;

namespace DeviceSimulator
{
    /// <summary>
    /// 设备模拟器：按场景在各端口上提供寄存器值。
    /// </summary>
    public sealed class Simulator : IDisposable
    {
        /// <summary>PLC 替身的端口。</summary>
        public const int PlcPort = 102;

        private static readonly Dictionary<string, int> Names = new Dictionary<string, int>
        {
            { "status", 0 }, { "ports", 1 }, { "net", 2 }, { "tare", 4 }, { "rated", 6 },
        };

        private readonly Dictionary<int, ModbusTcpServer> servers = new Dictionary<int, ModbusTcpServer>();
        private readonly ManualResetEvent stopping = new ManualResetEvent(false);
        private Thread player;

        /// <summary>每执行一步写一行（可为空）。</summary>
        public TextWriter Log { get; set; }

        /// <summary>场景（无 loop）已放完。</summary>
        public bool Done { get; private set; }

        /// <summary>播放场景文件。</summary>
        public void Start(string path) => Start(File.ReadAllLines(path));

        /// <summary>播放场景行：为每个目标端口启动 Modbus 服务后按时间写值。</summary>
        public void Start(IEnumerable<string> lines)
        {
            var steps = lines.Select(Parse).Where(s => s != null).OrderBy(s => s.Time).ToList();
            foreach (var port in steps.Where(s => !s.Loop).Select(s => s.Port).Distinct())
            {
                var server = new ModbusTcpServer();
                server.ServerStart(port);
                servers[port] = server;
            }
            player = new Thread(() => Play(steps)) { IsBackground = true };
            player.Start();
        }

        /// <summary>停止播放并关闭所有端口。</summary>
        public void Stop()
        {
            stopping.Set();
            player?.Join();
            foreach (var server in servers.Values) server.ServerClose();
            servers.Clear();
        }

        /// <inheritdoc />
        public void Dispose() => Stop();

        private void Play(List<Step> steps)
        {
            var clock = Stopwatch.StartNew();
            for (int i = 0; i < steps.Count;)
            {
                var step = steps[i];
                long wait = step.Time - clock.ElapsedMilliseconds;
                if (wait > 0 && stopping.WaitOne((int)wait)) return;
                if (step.Loop)
                {
                    clock.Restart();
                    i = 0;
                    continue;
                }
                var server = servers[step.Port];
                if (step.Wide) server.Write(step.Register.ToString(), new[] { step.Value });
                else server.Write(step.Register.ToString(), (ushort)step.Value);
                Log?.WriteLine($"{clock.ElapsedMilliseconds,7} ms  {step.Port} register {step.Register} = {step.Value}");
                i++;
            }
            Done = true;
        }

        /// <summary>解析一行；空行与注释返回 null，格式错误抛出 FormatException。</summary>
        private static Step Parse(string line)
        {
            var text = line.Split('#')[0].Trim();
            if (text.Length == 0) return null;
            var f = text.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            int time;
            if (!int.TryParse(f[0], out time)) throw new FormatException("bad scenario line: " + line);
            if (f.Length == 2 && f[1] == "loop") return new Step { Time = time, Loop = true };
            if (f.Length != 4) throw new FormatException("bad scenario line: " + line);
            var reg = f[2].ToLowerInvariant();
            var step = new Step { Time = time, Wide = reg == "net" || reg == "tare" };
            int index;
            if (f[1] == "plc") step.Port = PlcPort;
            else if (!int.TryParse(f[1], out step.Port)) throw new FormatException("bad target: " + line);
            if (Names.ContainsKey(reg)) step.Register = Names[reg];
            else if (step.Port == PlcPort && (reg[0] == 'q' || reg[0] == 'i') && int.TryParse(reg.Substring(1), out index))
                step.Register = 2 * index + (reg[0] == 'i' ? 1 : 0);
            else if (!int.TryParse(reg, out step.Register)) throw new FormatException("bad register: " + line);
            var ok = f[3].StartsWith("0x", StringComparison.OrdinalIgnoreCase)
                ? int.TryParse(f[3].Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out step.Value)
                : int.TryParse(f[3], out step.Value);
            if (!ok) throw new FormatException("bad value: " + line);
            return step;
        }

        private sealed class Step
        {
            public int Time, Port, Register, Value;
            public bool Wide, Loop;
        }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: mono DeviceSimulator.exe scenario.txt");
                return 2;
            }
            var simulator = new Simulator { Log = Console.Out };
            simulator.Start(args[0]);
            Console.WriteLine("playing " + args[0] + "; Ctrl+C stops");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
