// TEMPORARY SCAFFOLD (issue 5 replaces it with stubs/ScrewDriverComm.cs) – never land this file.
using System;
namespace SYNETIX
{
    public class ScrewDriverComm
    {
        public enum Result { OK = 0, PROCESSING = 1, WORKINFO_NOT_SAVED = 2, NOT_INITIALIZED = 3, READTIMEOUT = 4, FORCED_CLOSE = 5, ILLEGAL_PARAMETERS = 101, BUSY_PROCESS = 102, END_RCV_ERROR_HEADSIZE = 103, FOLDERACCESS_ERR = 6 }
        public enum ScrewMode { MODE_ASTEPS = 2 }
        public const int COM_ReadTimeOut = 1000;
        public const int COM_ReadTimeOutLONG = 5000;
        public int COM_ReadTimeOut_FwUpd { get { return 0; } }
        public int COM_ReadTimeOut_FwUpd_End { get { return 0; } }
        public Result OpenPort(string comPort, int readTimeoutMs) { throw new NotImplementedException(); }
        public Result ClosePort() { throw new NotImplementedException(); }
        public void Dispose() { }
        public Result IsCompleted() { throw new NotImplementedException(); }
        public int getTimeOutValue() { throw new NotImplementedException(); }
        public void chgTimeOutValue(int ms) { }
        public void ReadWorkInfo(ushort delayMs) { }
        public void ClearWorkInfo(bool deleteInTool) { }
        public void ReadRTC() { }
        public void WriteRTC(DateTime dt) { }
        public void ReadMainteIntervalAlarm() { }
        public void WriteMainteIntervalAlarm(int v) { }
        public void ReadSerialNumber() { }
        public void WriteSerialNumber(string s) { }
        public void ReadToolModelNumber() { }
        public void ReadParameter() { }
        public void WriteParameter(ParameterInfo p) { }
        public void SetFactoryResetData() { }
        public void NoticeDisconnection() { }
        public void GetEventLogData(int i) { }
        public void GetStatisticsData(int i) { }
        public void GetWirelessStatusDataRequest() { }
        public void GetWirelessStatusData() { }
        public void GetDebugLogData(string address, uint count, string serialNo) { }
        public void GetFirmwareVer() { }
        public void UpdateFirmware(byte[] data, int size) { }
        public void RecvFirmwareRequest() { }
        public void SendFirmwareRequest(byte[] data, int size, bool more) { }
        public void RecvFirmwareEnd() { }
        public void SendFirmwareEnd() { }
        public byte[][] Payload { get { return null; } }
        public DateTime ToolRTC { get { return DateTime.Now; } }
        public int ToolRTCbattery { get { return 0; } }
        public int MainteIntervalAlarm { get { return 0; } }
        public string SerialNumber { get { return null; } }
        public string ModelNumber { get { return null; } }
        public ParameterInfo ParameterInfo { get { return null; } }
    }
}
