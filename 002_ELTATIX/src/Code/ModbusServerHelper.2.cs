using DevExpress.XtraEditors;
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
        /// Reads serial settings from app config and checks the port opens. It then serves Modbus
        /// TCP on port 502, bridged to Modbus RTU on that port. Returns null when no server is
        /// started.
        /// </summary>
        public static ModbusTcpServer StartModbusServer()
        {
            ModbusTcpServer modbusTcpServer = null;
            // Missing or unparsable settings leave 0 or the enum's default value.
            int.TryParse(ConfigurationManager.AppSettings["slave"], out int result);
            string text = ConfigurationManager.AppSettings["portName"];
            int.TryParse(ConfigurationManager.AppSettings["baudRate"], out int result2);
            int.TryParse(ConfigurationManager.AppSettings["dataBits"], out int result3);
            Enum.TryParse<StopBits>(ConfigurationManager.AppSettings["stopBits"], out var result4);
            Enum.TryParse<Parity>(ConfigurationManager.AppSettings["parity"], out var result5);
            SerialPort serialPort = new SerialPort(text);
            try
            {
                // The port is opened only as a test and closed again before the server takes it.
                serialPort.Open();
            }
            catch
            {
                // Any failure to open ends here, with a message and a null result.
                XtraMessageBox.Show("打开串口 " + serialPort.PortName + " 失败！");
                return null;
            }
            if (serialPort.IsOpen)
            {
                serialPort.Close();
            }
            else
            {
                text = null;
                string[] portNames = SerialPort.GetPortNames();
                foreach (string text2 in portNames)
                {
                    serialPort = new SerialPort(text);
                    try
                    {
                        serialPort.Open();
                    }
                    catch (Exception ex)
                    {
                        LogHelper.WriteError(ex.Message);
                        return null;
                    }
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                        text = text2;
                        // The working port name is written back to the portName setting.
                        Tools.UpdateAppConfig("portName", serialPort.PortName);
                        break;
                    }
                }
            }
            if (text != null)
            {
                modbusTcpServer = new ModbusTcpServer
                {
                    LogNet = new LogNetSingle(Path.Combine(Application.StartupPath, "logs.txt"))
                };
                // The server listens on TCP 502 before the station number and the RTU side are
                // set.
                modbusTcpServer.ServerStart(502);
                modbusTcpServer.Station = result;
                ModbusTcpServer modbusTcpServer2 = modbusTcpServer;
                // The RTU port gets the settings parsed above inside this callback.
                modbusTcpServer2.StartModbusRtu(delegate(SerialPort sp)
                {
                    sp.PortName = text;
                    sp.BaudRate = result2;
                    sp.DataBits = result3;
                    sp.StopBits = result4;
                    sp.Parity = result5;
                });
            }
            return modbusTcpServer;
        }
    }
}
