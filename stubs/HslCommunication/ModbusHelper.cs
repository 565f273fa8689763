/*
 * Part of the HslCommunication stand-in: helpers shared by the Modbus client and server.
 * Address syntax (as the program writes it): "[s=<station>;][x=<function>;]<register>", register
 * decimal and starting at 0, e.g. "x=4;0000" = function 4 (input registers) from register 0;
 * a plain "1000" means function 3 (holding registers) from register 1000.
 */
using System;
using System.IO;

namespace HslCommunication.ModBus
{
    internal static class ModbusHelper
    {
        /// <summary>解析地址；格式不对时返回 false。</summary>
        public static bool TryParse(string address, byte station, out byte function, out byte unit, out ushort start)
        {
            function = 3;
            unit = station;
            start = 0;
            var parts = (address ?? "").Split(';');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                var pair = parts[i].Split('=');
                byte value;
                if (pair.Length != 2 || !byte.TryParse(pair[1], out value)) return false;
                if (pair[0].Trim() == "x") function = value;
                else if (pair[0].Trim() == "s") unit = value;
                else return false;
            }
            return ushort.TryParse(parts[parts.Length - 1], out start);
        }

        /// <summary>读满 count 个字节；对方关闭连接时抛出 IOException。</summary>
        public static void ReadExactly(Stream stream, byte[] buffer, int count)
        {
            for (int got = 0; got < count;)
            {
                int n = stream.Read(buffer, got, count - got);
                if (n == 0) throw new IOException("connection closed");
                got += n;
            }
        }

        /// <summary>Modbus RTU CRC16（多项式 0xA001，初值 0xFFFF），低字节在前发送。</summary>
        public static ushort Crc16(byte[] data, int count)
        {
            ushort crc = 0xFFFF;
            for (int i = 0; i < count; i++)
            {
                crc ^= data[i];
                for (int b = 0; b < 8; b++)
                    crc = (ushort)((crc & 1) != 0 ? (crc >> 1) ^ 0xA001 : crc >> 1);
            }
            return crc;
        }
    }
}
