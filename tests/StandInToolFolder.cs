using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace SYNETIX.Tests
{
    /// <summary>
    /// テスト用のスタンドインツール置き場（一時フォルダ）。作ると SYNETIX_STANDIN_TOOLS をそこへ向け、
    /// Dispose で元に戻して消す。データフォルダ（History, Parameter）も同じ一時フォルダの下に用意する。
    /// ファイルの書き方は stubs/ScrewDriverComm.cs の先頭を参照。
    /// </summary>
    public sealed class StandInToolFolder : IDisposable
    {
        private readonly string strOldEnv;

        public string Root { get; private set; }
        public string ToolsFolder { get; private set; }
        public string DataFolder { get; private set; }
        public string HistoryFolder { get; private set; }

        public StandInToolFolder()
        {
            Root = Path.Combine(Path.GetTempPath(), "synetix-" + Path.GetRandomFileName());
            ToolsFolder = Path.Combine(Root, "tools");
            DataFolder = Path.Combine(Root, "data");
            HistoryFolder = Path.Combine(DataFolder, CommonDefine.STR_HISTORY);
            Directory.CreateDirectory(ToolsFolder);
            Directory.CreateDirectory(HistoryFolder);
            Directory.CreateDirectory(Path.Combine(DataFolder, CommonDefine.STR_PARAMETER));

            strOldEnv = Environment.GetEnvironmentVariable(ScrewDriverComm.STANDIN_TOOLS_ENV);
            Environment.SetEnvironmentVariable(ScrewDriverComm.STANDIN_TOOLS_ENV, ToolsFolder);
        }

        /// <summary>
        /// ツールを1台つなぐ（別の場所で作ってから移すので、現れた時にはファイルがそろっている）
        /// </summary>
        public string AddTool(string strCOM = "COM5", string strSerial = "NH1WC00000001", string strModel = "EYFNH1WC")
        {
            string strStage = Path.Combine(Root, "stage-" + strCOM);
            Directory.CreateDirectory(Path.Combine(strStage, "works"));
            File.WriteAllLines(Path.Combine(strStage, "tool.txt"), new[]
            {
                "Model = " + strModel,
                "Serial = " + strSerial,
                "ClockOffset = 0",
                "RTCBattery = 0",
                "MaintenanceAlarm = 100",
                "ComVer = 1.02.03",
                "MtrVer = 2.00.01",
                "TrqVer = 3.10.00",
                "WiFiChipID = 305419896",
                "WiFiFwVer = 4.1.2.3",
                "WiFiPhyVer = 5.0.0.1",
                "WiFiNwpVer = 6.2.0.0",
                "WiFiRomVer = 7",
            });
            File.WriteAllLines(Path.Combine(strStage, "parameters.txt"), new[]
            {
                "ToolMode = 1",
                "TorqueTarget = 100",
                "TorqueMAXlimit = 120",
                "TorqueMINlimit = 80",
                "TorqueOffsetCT = 60",
                "TorqueOffsetDT = 0",
                "HitsNumber = 5",
                "AngleNLmaxlimit = 5000",
                "AngleASmaxlimit = 90",
                "AngleASminlimit = 10",
                "RpmNoLoadValue = 1700",
                "RundownErrDetecValue = 1",
                "RetightPrevention = 1",
                "SnugDetectDelay = 1",
            });
            string strTool = ToolPath(strCOM);
            Directory.Move(strStage, strTool);
            return strTool;
        }

        /// <summary>
        /// ツールを抜く
        /// </summary>
        public void RemoveTool(string strCOM = "COM5")
        {
            Directory.Delete(ToolPath(strCOM), true);
        }

        public string ToolPath(string strCOM = "COM5")
        {
            return Path.Combine(ToolsFolder, strCOM);
        }

        /// <summary>
        /// ツールに作業記録（締付け1回）を持たせる。波形は iSamples 点（トルクが dTorque まで上がる）
        /// </summary>
        public void AddWork(string strCOM, int iNo, DateTime dtWork, double dTorque, int iSamples, bool bOK = true)
        {
            List<string> lstLine = new List<string>
            {
                "Date = " + dtWork.ToString("yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture),
                "Result = " + (bOK ? "OK" : "NOK"),
                "Torque = " + dTorque.ToString(CultureInfo.InvariantCulture),
                "AngleNoLoad = 1800",
                "AngleAfterSnug = 35",
                "Pulses = 14",
                "FasteningTime = 850.5",
                "Battery = 85",
                "Error = 0",
                "# 時間[ms] 角度[deg] トルク[Nm] 打撃数",
            };
            for (int i = 0; i < iSamples; i++)
            {
                double dT = i * 0.5;
                lstLine.Add(string.Format(CultureInfo.InvariantCulture, "{0} {1} {2:0.00} {3}",
                    dT, i * 2, dTorque * i / Math.Max(1, iSamples - 1), i / 10));
            }
            File.WriteAllLines(Path.Combine(ToolPath(strCOM), "works", iNo.ToString("D5") + ".txt"), lstLine);
        }

        /// <summary>
        /// ツールフォルダの「名前 = 値」を読む
        /// </summary>
        public string ReadValue(string strCOM, string strFile, string strKey)
        {
            foreach (string strLine in File.ReadAllLines(Path.Combine(ToolPath(strCOM), strFile)))
            {
                string[] strKV = strLine.Split(new[] { '=' }, 2);
                if (strKV.Length == 2 && strKV[0].Trim() == strKey)
                {
                    return strKV[1].Trim();
                }
            }
            return null;
        }

        /// <summary>
        /// ツールフォルダの「名前 = 値」を書き換える（無ければ足す）
        /// </summary>
        public void WriteValue(string strCOM, string strFile, string strKey, string strValue)
        {
            string strPath = Path.Combine(ToolPath(strCOM), strFile);
            List<string> lstLine = new List<string>(File.ReadAllLines(strPath));
            int i = lstLine.FindIndex(s => s.Split('=')[0].Trim() == strKey);
            if (i >= 0)
            {
                lstLine[i] = strKey + " = " + strValue;
            }
            else
            {
                lstLine.Add(strKey + " = " + strValue);
            }
            File.WriteAllLines(strPath, lstLine);
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable(ScrewDriverComm.STANDIN_TOOLS_ENV, strOldEnv);
            if (Directory.Exists(Root))
            {
                Directory.Delete(Root, true);
            }
        }
    }
}
