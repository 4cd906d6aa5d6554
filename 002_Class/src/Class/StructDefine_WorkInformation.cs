/*
 * Describes the byte layout of a work-result page and holds the decoded work data: a comment, a
 * WorkSummary and a list of wave samples. The layout is a chain of blocks, each starting where the
 * previous one ends: result at 0, motor at 36, torque at 56, communication at 104, battery at 112,
 * EEPROM at 116 and wave data at 128. The constants hold positions and sizes only; a new instance
 * has an empty wave list while Comment and Summary start null.
 */
using System.Collections.Generic;

namespace SYNETIX
{
    public class WorkInformation
    {
        #region// ファイルフォーマット
        /// <summary>
        /// Both page sizes are private, so other classes can't use them; 0x800 is 2048 bytes.
        /// </summary>
        private const int PAGESIZE_Page = 0x800;            // 02,048Byte
        private const int PAGESIZE_PageHeader = 8;          // 00,008Byte

                                                            // データ番号04～64、情報（413:5)の波形(バイナリデータ)
        private const int PAGESIZE_ReliaData = 4;           // 00,004Byte
        public const int PAGESIZE_Result = 36;              // 00,036Byte    
        public const int PAGESIZE_Motor = 20;               // 00,020Byte
        public const int PAGESIZE_Torque = 48;              // 00,048Byte
        public const int PAGESIZE_Comm = 8;                 // 00,008Byte
        public const int PAGESIZE_Battery = 4;              // 00,004Byte
        public const int PAGESIZE_Eeprom = 12;              // 00,012Byte
        public const int PAGESIZE_WaveUnit = 8;             // 00,008Byte
        /// <summary>
        /// Equals the result, motor, torque and communication blocks together, 36 + 20 + 48 + 8 =
        /// 112, which is also the value of OFSET_BatteryTOP.
        /// </summary>
        public const int PAGESIZE_OtherBatteryEepromWave = 112;
        /// <summary>
        /// Equals 112 plus the battery and EEPROM blocks, 112 + 4 + 12 = 128, which is also the
        /// value of OFSET_WaveData.
        /// </summary>
        public const int PAGESIZE_OtherWave = 128;          // 00,128Byte

        public const int WAVEMAX_Top = 238;
        public const int WAVEMAX_Wave = 254;

        /// <summary>
        /// A char, not a byte, holding the value 1.
        /// </summary>
        public const char FormatType = (char)0x01;
        public const int OFSET_ResultTOP = 0;
        public const int OFSET_FormatType = (OFSET_ResultTOP + 0);
        public const int OFSET_WorkResult = (OFSET_ResultTOP + 1);
        /// <summary>
        /// The gaps between result offsets give the widths: format type and result 1 byte each,
        /// wave data count 2, work number 4, one byte each from year to second, 4 each for
        /// fastening time and both angles, 2 each for torque, pulse number and battery level, and 4
        /// for judgment results up to byte 36.
        /// </summary>
        public const int OFSET_WaveDataCount = (OFSET_ResultTOP + 2);
        public const int OFSET_WorkNumber = (OFSET_ResultTOP + 4);
        public const int OFSET_Year = (OFSET_ResultTOP + 8);
        public const int OFSET_Month = (OFSET_ResultTOP + 9);
        public const int OFSET_Day = (OFSET_ResultTOP + 10);
        public const int OFSET_Hour = (OFSET_ResultTOP + 11);
        public const int OFSET_Minute = (OFSET_ResultTOP + 12);
        public const int OFSET_Second = (OFSET_ResultTOP + 13);
        public const int OFSET_FasteningTime = (OFSET_ResultTOP + 14);
        public const int OFSET_AngleNoLoad = (OFSET_ResultTOP + 18);
        public const int OFSET_AngleAfterSnug = (OFSET_ResultTOP + 22);
        public const int OFSET_TorqueResult = (OFSET_ResultTOP + 26);
        public const int OFSET_PulseNumber = (OFSET_ResultTOP + 28);
        public const int OFSET_BatteryLebel = (OFSET_ResultTOP + 30);
        public const int OFSET_JudgmentResults = (OFSET_ResultTOP + 32);

        /// <summary>
        /// Each block top is the previous top plus that block's size, so changing a PAGESIZE value
        /// shifts every later offset.
        /// </summary>
        public const int OFSET_MotorTOP = (OFSET_ResultTOP + PAGESIZE_Result);                      // 番号04～
        public const int OFSET_RPMnoLoad = (OFSET_MotorTOP + 0);                                    // 2byte
        public const int OFSET_RetightPrevention = (OFSET_MotorTOP + 2);
        public const int OFSET_CrossThreadReduction = (OFSET_MotorTOP + 3);
        public const int OFSET_SnugDetectDelay = (OFSET_MotorTOP + 4);
        public const int OFSET_RundownErrDetecValue = (OFSET_MotorTOP + 5);
        public const int OFSET_ConstantSpeedControlSpeed = (OFSET_MotorTOP + 6);
        public const int OFSET_TorqueTargetM = (OFSET_MotorTOP + 8);
        public const int OFSET_FunctionSpecFlag = (OFSET_MotorTOP + 10);
        public const int OFSET_ToolModeM                = (OFSET_MotorTOP + 12);
        public const int OFSET_MainteIntervalAlarm      = (OFSET_MotorTOP + 13);
        /// <summary>
        /// Motor fields end at byte 14 of the block; the 6 bytes from here to 20 carry no named
        /// field.
        /// </summary>
        public const int OFSET_MotorDummyTOP = (OFSET_MotorTOP + 14);

        public const int OFSET_TorqueTOP = (OFSET_MotorTOP + PAGESIZE_Motor);                       // 番号04～
        public const int OFSET_TorqueTargetT = (OFSET_TorqueTOP + 0);
        public const int OFSET_TorqueMAXlimit = (OFSET_TorqueTOP + 2);
        public const int OFSET_TorqueMINlimit = (OFSET_TorqueTOP + 4);
        public const int OFSET_AngleNLmaxlimit = (OFSET_TorqueTOP + 6);
        public const int OFSET_AngleASmaxlimit = (OFSET_TorqueTOP + 10);
        public const int OFSET_AngleNLminlimit = (OFSET_TorqueTOP + 14);
        public const int OFSET_AngleASminlimit = (OFSET_TorqueTOP + 18);
        public const int OFSET_TorqueOffsetCT = (OFSET_TorqueTOP + 22);
        public const int OFSET_TorqueOffsetDT = (OFSET_TorqueTOP + 24);
        public const int OFSET_HitsNumber = (OFSET_TorqueTOP + 28);
        public const int OFSET_SnugDetectThreshAD = (OFSET_TorqueTOP + 30);
        public const int OFSET_SnugDetectStartAngle = (OFSET_TorqueTOP + 34);
        public const int OFSET_SnugMode = (OFSET_TorqueTOP + 38);
        public const int OFSET_ToolModeT                = (OFSET_TorqueTOP + 39);
        public const int OFSET_SocketLength = (OFSET_TorqueTOP + 40);
        public const int OFSET_SnugDetectThresh = (OFSET_TorqueTOP + 42);
        public const int OFSET_SnugPointDetectionLevel = (OFSET_TorqueTOP + 46);
        /// <summary>
        /// Byte 47 of the torque block, absolute 103, is its last byte; OFSET_CommTOP adds 1 to
        /// reach 104, equal to OFSET_TorqueTOP + PAGESIZE_Torque.
        /// </summary>
        public const int OFSET_TorqueDummyTOP = (OFSET_TorqueTOP + 47);

        public const int OFSET_CommTOP = (OFSET_TorqueDummyTOP + 1);                                // 番号04～
        public const int OFSET_ToolModeC = (OFSET_CommTOP + 0);
        public const int OFSET_NoSndAccumCnt = (OFSET_CommTOP + 1);
        public const int OFSET_StorageFull = (OFSET_CommTOP + 2);
        /// <summary>
        /// The communication fields take 3 bytes; the rest of the 8-byte block, bytes 107 to 111,
        /// is unnamed.
        /// </summary>
        public const int OFSET_CommDummyTOP = (OFSET_CommTOP + 3);

        public const int OFSET_BatteryTOP = (OFSET_CommTOP + PAGESIZE_Comm);                        // 番号35

        /// <summary>
        /// The manufacture date uses 2 bytes for the year and 1 each for month and day, filling the
        /// 4-byte block.
        /// </summary>
        public const int OFSET_ManufactureYear = (OFSET_BatteryTOP + 0);
        public const int OFSET_ManufactureMoon = (OFSET_BatteryTOP + 2);
        public const int OFSET_ManufactureDay = (OFSET_BatteryTOP + 3);

        public const int OFSET_EepromTOP = (OFSET_BatteryTOP + PAGESIZE_Battery);                   // 番号35
        /// <summary>
        /// The EEPROM counters take 4, 3 and 3 bytes, with a spare byte after each of the last two,
        /// filling the 12-byte block.
        /// </summary>
        public const int OFSET_CumulativeTimePulse = (OFSET_EepromTOP + 0);
        public const int OFSET_CumulativeTimeWork = (OFSET_EepromTOP + 4);
        public const int OFSET_EepromDummy1 = (OFSET_EepromTOP + 7);
        public const int OFSET_CumulativeNumberPulseWork = (OFSET_EepromTOP + 8);
        public const int OFSET_EepromDummy2 = (OFSET_EepromTOP + 11);

        /// <summary>
        /// Absolute offset 128, the same as PAGESIZE_OtherWave; wave samples follow from here.
        /// </summary>
        public const int OFSET_WaveData = (OFSET_EepromTOP + PAGESIZE_Eeprom);                      // 番号36
        #endregion  // #region// ファイルフォーマット

        #region// 作業情報設定用
        private string _strComment;
        public string Comment
        {
            get { return _strComment; }
            set { _strComment = value; }
        }

        private WorkSummary _clsSummary;
        public WorkSummary Summary
        {
            get { return _clsSummary; }
            set { _clsSummary = value; }
        }

        private List<WorkInformation.WaveInfo> _lstWaveData;
        public List<WorkInformation.WaveInfo> WaveData
        {
            get { return _lstWaveData; }
            set { _lstWaveData = value; }
        }
        #endregion  // 作業情報設定用

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WorkInformation()
        {
            // Only the wave list is created here; Comment and Summary stay null until a caller
            // sets them.
            _lstWaveData = new List<WaveInfo>();

        }// public WorkInformation()

        #region// 波形情報
        /// <summary>
        /// One wave sample. Being a struct, an element read from the WaveData list is a copy, so a
        /// changed sample must be stored back through the list indexer. Both arrays start null.
        /// </summary>
        public struct WaveInfo
        {
            public uint uiTime;             // 時間(ms)
            public uint uiAngle;            // 回転角度
            public ushort usTorqueAD;       // トルク値
            public ushort usHitCount;       // 打撃回数
            public double dTime;            // 時間(ms) → 秒に変換して格納
            public uint uiAngleNoLoad;      // 無負荷回転角度
            public uint uiAngleRundown;     // 回転角度（ラウンダウン回転角度）
            public double dTorqueV;         // トルク値（公差)
            public double[] dTorque;        // トルク値
            public double[] dTorqueForView; // トルク値
            public double dRPM;             // 回転数
        }
        #endregion  // #region// 波形情報
    
    }   // public class WorkInformation
}   // namespace SYNETIX
