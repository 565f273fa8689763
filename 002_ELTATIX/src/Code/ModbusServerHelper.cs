/*
 * Starts a Modbus server that answers over TCP port 502 and also as an RTU slave on a serial port.
 * Port settings and the station number come from appSettings. The serial port is first opened and
 * closed once as a probe. If it cannot be opened, the user sees a message and null is returned, so
 * callers must check for null.
 */
using DevExpress.XtraEditors;
using HslCommunication.Core.Net;
using HslCommunication.LogNet;
using HslCommunication.ModBus;
using System;
using System.Configuration;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace ELTATIX.Code
{
    public class ModbusServerHelper
    {
        /// <summary>
        /// 串口modbus通讯服务端(虚拟触摸屏)
        /// </summary>
        /// <returns></returns>
        public static ModbusTcpServer StartModbusServer()
        {
            ModbusTcpServer ser = null;

            // A missing or non-numeric slave value leaves station at 0; baudRate and dataBits
            // behave the same way.
            int.TryParse(ConfigurationManager.AppSettings["slave"], out int station);

            #region 获取串口通讯配置

            string sPortName = ConfigurationManager.AppSettings["portName"];

            int.TryParse(ConfigurationManager.AppSettings["baudRate"], out int baudRate);
            int.TryParse(ConfigurationManager.AppSettings["dataBits"], out int dataBits);
            // An unparsable stopBits or parity falls back to the enum's zero value, StopBits.None
            // or Parity.None.
            Enum.TryParse(ConfigurationManager.AppSettings["stopBits"], out StopBits stopBits);
            Enum.TryParse(ConfigurationManager.AppSettings["parity"], out Parity parity);
            #endregion

            SerialPort serialPort = new SerialPort(sPortName);

            try
            {
                serialPort.Open();
            }
            catch
            {
                XtraMessageBox.Show("打开串口 " + serialPort.PortName + " 失败！");
                return ser;
            }

            if (serialPort.IsOpen)
            {
                // The probe port is closed again so the RTU server can open the same port itself.
                serialPort.Close();
            }
            else
            {
                sPortName = null;

                string[] PortArray = System.IO.Ports.SerialPort.GetPortNames();

                foreach (var p in PortArray)
                {
                    serialPort = new System.IO.Ports.SerialPort(p);

                    try
                    {
                        serialPort.Open();
                    }
                    catch(Exception ex)
                    {
                        LogHelper.WriteError(ex.Message);
                        continue;
                    }

                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();

                        sPortName = p;

                        Tools.UpdateAppConfig("portName", serialPort.PortName);

                        break;
                    }
                }
            }

            if (sPortName != null)
            {
                // Server log lines go to logs.txt beside the executable, separate from log4net.
                ser = new ModbusTcpServer()
                {
                    LogNet = new LogNetSingle(Path.Combine(Application.StartupPath, "logs.txt")),
                };

                ser.ServerStart(502);

                ser.Station = station;

                // 启动RTU服务，需要指定串口的各种参数
                ser.StartModbusRtu((sp) =>
                {
                    sp.PortName = sPortName;
                    sp.BaudRate = baudRate;
                    sp.DataBits = dataBits;
                    sp.StopBits = stopBits;
                    sp.Parity = parity;
                });

            }

            // Null when the probe failed; otherwise the server, already listening on both the TCP
            // and serial sides.
            return ser;
        }
    }
}
