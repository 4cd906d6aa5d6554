/*
 * Holds one work result's summary values together with the byte offset of each value in a 159-byte
 * summary record. Each offset is the previous one plus that field's width, and the last field ends
 * exactly at SUMMARY_SIZE. The properties are plain get/set pairs with no checks, so no value is
 * kept in step with another; a new instance has a fresh ParameterInfo, zeroed numbers,
 * DateTime.MinValue and null strings.
 */
using System;


namespace SYNETIX
{
    public class WorkSummary
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public WorkSummary()
        {
            // Parameter is the only reference member created up front; FolderPath and SdtFileName
            // start null.
            _clsParameter = new ParameterInfo();

        }// public WorkSummary()

        #region// 基本サイズ情報
        /// <summary>
        /// These are static fields, not constants: SUMMARY_SIZE is computed once when the type is
        /// first used, 126 + 33 = 159, and is not recomputed if either part is later changed.
        /// </summary>
        public static int SUMMARY_HISTORY = 126;
        public static int SUMMARY_OFFSET = 33;
        public static int SUMMARY_SIZE = SUMMARY_HISTORY + SUMMARY_OFFSET;
        #endregion  // 基本サイズ情報

        #region// ファイルフォーマット
        public const int OFSET_DataID = 0;
        public const int OFSET_Wno = OFSET_DataID + 1;
        /// <summary>
        /// Widths from the gaps: data ID 1 byte, work number 4 like the uint property, date and
        /// time 7, result and NOK 1 each, so torque values start at 14.
        /// </summary>
        public const int OFSET_Wdatetime = OFSET_Wno + 4;

        public const int OFSET_Result = OFSET_Wdatetime + 7;
        public const int OFSET_NOK = OFSET_Result + 1;

        /// <summary>
        /// Each torque and angle value takes 8 bytes, matching a double: target 14, max 22, min 30,
        /// result 38, no-load angles at 46, 54 and 62, after-snug angles at 70, 78 and 86.
        /// </summary>
        public const int OFSET_TorqueTarget = OFSET_NOK + 1;
        public const int OFSET_TorqueMaxLimit = OFSET_TorqueTarget + 8;
        public const int OFSET_TorqueMinLimit = OFSET_TorqueMaxLimit + 8;
        public const int OFSET_TorqueResult = OFSET_TorqueMinLimit + 8;

        public const int OFSET_AngleNoLoadMaxLimit = OFSET_TorqueResult + 8;
        public const int OFSET_AngleNoLoadMinLimit = OFSET_AngleNoLoadMaxLimit + 8;
        public const int OFSET_AngleNoLoad = OFSET_AngleNoLoadMinLimit + 8;

        public const int OFSET_AngleAfterSnugMaxLimit = OFSET_AngleNoLoad + 8;
        public const int OFSET_AngleAfterSnugMinLimit = OFSET_AngleAfterSnugMaxLimit + 8;
        public const int OFSET_AngleAfterSnug = OFSET_AngleAfterSnugMinLimit + 8;

        /// <summary>
        /// Pulse number takes 2 bytes like its ushort property at 94, fastening time sits at 96,
        /// battery level at 104, the 4-byte error code at 106, and the in-tool CT and DT at 110 and
        /// 118.
        /// </summary>
        public const int OFSET_PulseNumber = OFSET_AngleAfterSnug + 8;
        public const int OFSET_FasteningTime = OFSET_PulseNumber + 2;
        public const int OFSET_BatteryLebel = OFSET_FasteningTime + 8;
        public const int OFSET_ErrorMessage = OFSET_BatteryLebel + 2;
        public const int OFSET_CTinTool = OFSET_ErrorMessage + 4;
        public const int OFSET_DTinTool = OFSET_CTinTool + 8;
        /// <summary>
        /// Starts at 126, equal to SUMMARY_HISTORY; this 1-byte flag and the four 8-byte values
        /// after it make up the 33 bytes of SUMMARY_OFFSET, ending at 151 + 8 = 159.
        /// </summary>
        public const int OFSET_Offset = OFSET_DTinTool + 8;
        public const int OFSET_ActualTorque = OFSET_Offset + 1;
        public const int OFSET_Percent = OFSET_ActualTorque + 8;
        public const int OFSET_CTbyPC = OFSET_Percent + 8;
        public const int OFSET_DTbyPC = OFSET_CTbyPC + 8;
        #endregion  // #region// ファイルフォーマット

        #region// パラメータ情報設定用
        private byte _bDataID;
        public byte DataID
        {
            get { return _bDataID; }
            set { _bDataID = value; }
        }

        uint _uiWorkNumber;
        public uint WorkNumber
        {
            get { return _uiWorkNumber; }
            set { _uiWorkNumber = value; }
        }

        /// <summary>
        /// Kept apart from the six byte fields below; setting one leaves the others unchanged.
        /// </summary>
        private DateTime _dtWorkDateTime;
        public DateTime WorkDateTime
        {
            get { return _dtWorkDateTime; }
            set { _dtWorkDateTime = value; }
        }
        byte _bWorkYear;
        public byte WorkYear
        {
            get { return _bWorkYear; }
            set { _bWorkYear = value; }
        }

        byte _bWorkMonth;
        public byte WorkMonth
        {
            get { return _bWorkMonth; }
            set { _bWorkMonth = value; }
        }

        byte _bWorkDay;
        public byte WorkDay
        {
            get { return _bWorkDay; }
            set { _bWorkDay = value; }
        }

        byte _bWorkHour;
        public byte WorkHour
        {
            get { return _bWorkHour; }
            set { _bWorkHour = value; }
        }

        byte _bWorkMinute;
        public byte WorkMinute
        {
            get { return _bWorkMinute; }
            set { _bWorkMinute = value; }
        }

        byte _bWorkSecond;
        public byte WorkSecond
        {
            get { return _bWorkSecond; }
            set { _bWorkSecond = value; }
        }


        /// <summary>
        /// A bool here, while the record gives the result 1 byte at OFSET_Result.
        /// </summary>
        private bool _bWorkResult;
        public bool WorkResult
        {
            get { return _bWorkResult; }
            set { _bWorkResult = value; }
        }

        private byte _bWorkNOKResult;
        public byte WorkNOKResult
        {
            get { return _bWorkNOKResult; }
            set { _bWorkNOKResult = value; }
        }

        private double _dTorqueTarget;
        public double TorqueTarget
        {
            get { return _dTorqueTarget; }
            set { _dTorqueTarget = value; }
        }

        private double _dTorqueMaxLimit;
        public double TorqueMaxLimit
        {
            get { return _dTorqueMaxLimit; }
            set { _dTorqueMaxLimit = value; }
        }

        private double _dTorqueMinLimit;
        public double TorqueMinLimit
        {
            get { return _dTorqueMinLimit; }
            set { _dTorqueMinLimit = value; }
        }

        private double _dTorqueResult;
        public double TorqueResult
        {
            get { return _dTorqueResult; }
            set { _dTorqueResult = value; }
        }

        private double _dAngleNoLoadMaxLimit;
        public double AngleNoLoadMaxLimit
        {
            get { return _dAngleNoLoadMaxLimit; }
            set { _dAngleNoLoadMaxLimit = value; }
        }

        private double _dAngleNoLoadMinLimit;
        public double AngleNoLoadMinLimit
        {
            get { return _dAngleNoLoadMinLimit; }
            set { _dAngleNoLoadMinLimit = value; }
        }

        private double _dAngleNoLoad;
        public double AngleNoLoad
        {
            get { return _dAngleNoLoad; }
            set { _dAngleNoLoad = value; }
        }

        private double _dAngleAfterSnugMaxLimit;
        public double AngleAfterSnugMaxLimit
        {
            get { return _dAngleAfterSnugMaxLimit; }
            set { _dAngleAfterSnugMaxLimit = value; }
        }

        private double _dAngleAfterSnugMinLimit;
        public double AngleAfterSnugMinLimit
        {
            get { return _dAngleAfterSnugMinLimit; }
            set { _dAngleAfterSnugMinLimit = value; }
        }

        private double _dAngleAfterSnug;
        public double AngleAfterSnug
        {
            get { return _dAngleAfterSnug; }
            set { _dAngleAfterSnug = value; }
        }

        private ushort _usPulseNumber;
        public ushort PulseNumber
        {
            get { return _usPulseNumber; }
            set { _usPulseNumber = value; }
        }

        private double _dFasteningTime;
        public double FasteningTime
        {
            get { return _dFasteningTime; }
            set { _dFasteningTime = value; }
        }

        private ushort _usBatteryLebel;
        public ushort BatteryLebel
        {
            get { return _usBatteryLebel; }
            set { _usBatteryLebel = value; }
        }

        private uint _uiErrorMessage;
        public uint ErrorMessage
        {
            get { return _uiErrorMessage; }
            set { _uiErrorMessage = value; }
        }

        private double _dCTinTool;
        public double CTinTool
        {
            get { return _dCTinTool; }
            set { _dCTinTool = value; }
        }

        private double _dDTinTool;
        public double DTinTool
        {
            get { return _dDTinTool; }
            set { _dDTinTool = value; }
        }

        /// <summary>
        /// Exposed as OffsetCalc, while its record slot is OFSET_Offset.
        /// </summary>
        private bool _bOffset;
        public bool OffsetCalc
        {
            get { return _bOffset; }
            set { _bOffset = value; }
        }

        private double _dActualTorque;
        public double ActualTorque
        {
            get { return _dActualTorque; }
            set { _dActualTorque = value; }
        }

        private double _dPercent;
        public double Percent
        {
            get { return _dPercent; }
            set { _dPercent = value; }
        }

        private double _dCTbyPC;
        public double CTbyPC
        {
            get { return _dCTbyPC; }
            set { _dCTbyPC = value; }
        }

        private double _dDTbyPC;
        public double DTbyPC
        {
            get { return _dDTbyPC; }
            set { _dDTbyPC = value; }
        }

        /// <summary>
        /// CTforView and DTforView, like the folder path, file name and parameter object below,
        /// have no offset in the record layout.
        /// </summary>
        private double _dCTforView;
        public double CTforView
        {
            get { return _dCTforView; }
            set { _dCTforView = value; }
        }
        private double _dDTforView;
        public double DTforView
        {
            get { return _dDTforView; }
            set { _dDTforView = value; }
        }

        private string _strFolderPath;
        public string FolderPath
        {
            get { return _strFolderPath; }
            set { _strFolderPath = value; }
        }

        private string _strSdtFileName;
        public string SdtFileName
        {
            get { return _strSdtFileName; }
            set { _strSdtFileName = value; }
        }

        /// <summary>
        /// Can be set to null; nothing in this class recreates it.
        /// </summary>
        private ParameterInfo _clsParameter;
        public ParameterInfo Parameter
        {
            get { return _clsParameter; }
            set { _clsParameter = value; }
        }

        #endregion
    }// public class WorkSummary
}// namespace SYNETIX
