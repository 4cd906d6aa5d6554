/*
 * Holds the application's user settings as plain get/set properties over private fields: a
 * language, a torque unit, the active tab, a CSV separator choice, a set of show/hide flags, a
 * delay time and a data folder path. The constructor sets every default. The int settings are
 * meant to hold one of the matching constants declared here, but no setter validates or clamps, so
 * out-of-range values are stored as given and range rules such as DELAYTIME_MAX rest with callers.
 */
using System;

namespace SYNETIX
{
    public class SettingInfo
    {
        /// <summary>
        /// Language stores one of these two values; the constructor picks LANG_English.
        /// </summary>
        public const int LANG_Japanese = 0;
        public const int LANG_English = 1;

        /// <summary>
        /// Unit holds one of these five codes, 0 to 4. The default is UNIT_Nm (0), and the setter
        /// accepts any other int without a check.
        /// </summary>
        public const int UNIT_Nm = 0;
        public const int UNIT_Inlbs = 1;
        public const int UNIT_Ftlbs = 2;
        public const int UNIT_kgfm = 3;
        public const int UNIT_kgfcm = 4;

        /// <summary>
        /// ActiveTab picks between these two values; a new instance starts on TabParameter (1).
        /// </summary>
        public const int TabHistory = 0;
        public const int TabParameter = 1;

        /// <summary>
        /// Csv holds CSV_COMMA (0) or CSV_SEMICOLON (1); the default is 0.
        /// </summary>
        public const int CSV_COMMA = 0;
        public const int CSV_SEMICOLON = 1;

        /// <summary>
        /// DELAYTIME_DEFAULT (5) is the constructor's starting value and sits inside the 0 to
        /// DELAYTIME_MAX (100) range these two constants describe.
        /// </summary>
        public const UInt16 DELAYTIME_DEFAULT = 5;
        public const UInt16 DELAYTIME_MAX = 100;


        /// <summary>
        /// These four ints are codes from the constant groups above rather than free values.
        /// </summary>
        private int _iLanguage;
        private int _iUnit;
        private int _iActiveTab;
        private int _iCsv;

        /// <summary>
        /// Each bool below backs the Show property of the same name. The constructor sets all of
        /// them to true except _bShowParamOffsetCTDT and _bShowTorqueOffsetCTDT, which start false.
        /// </summary>
        private bool _bShowRPM;
        private bool _bShowSnugPoint;
        private bool _bShowStorageFull;
        private bool _bShowSupportFeatures;
        private bool _bShowOthers;

        private bool _bShowParamOffsetCTDT;
        private bool _bShowNOKmessage;
        private bool _bShowTorqueTarget;
        private bool _bShowTorqueMaxMinLimit;
        private bool _bShowTorqueOffsetCTDT;    //2021.07.12

        private bool _bShowAngleNoLoadMaxMin;
        private bool _bShowAngleAfterSnugMaxMin;
        private bool _bShowPulseNumber;
        private bool _bShowFasteningTime;
        private bool _bShowBatteryLevel;

        private bool _bShowErrorMessage;
        /// <summary>
        /// Note the lower-case s in _bshowRPM_his; the ShowRPM_his property reads and writes this
        /// field.
        /// </summary>
        private bool _bshowRPM_his;
        private bool _bShowSnugPoint_his;
        private bool _bShowOthers_his;
        private bool _bShowTorque;
        private bool _bShowAngle;

        /// <summary>
        /// UInt16 keeps the delay non-negative, and assigning from an int needs an explicit cast at
        /// the caller.
        /// </summary>
        private UInt16 _usGetWorkInfoResDelayTime;  //ワークを検出してから結果を取りに行くまでの待ち時間[ms]

        /// <summary>
        /// Starts as a drive-rooted path built in the constructor. DataFolderPath can replace it
        /// wholesale, including with null.
        /// </summary>
        private string _strDataFolderPath;
        
        public int Language
        {
            get
            {
                return _iLanguage;
            }
            set
            {
                _iLanguage = value;
            }
        }
        public int Unit
        {
            get
            {
                return _iUnit;
            }
            set
            {
                _iUnit = value;
            }
        }
        public int ActiveTab
        {
            get
            {
                return _iActiveTab;
            }
            set
            {
                _iActiveTab = value;
            }
        }
        public int Csv
        {
            get
            {
                return _iCsv;
            }
            set
            {
                _iCsv = value;
            }
        }
        public bool ShowRPM
        {
            get
            {
                return _bShowRPM;
            }
            set
            {
                _bShowRPM = value;
            }
        }
        public bool ShowSnugPoint
        {
            get
            {
                return _bShowSnugPoint;
            }
            set
            {
                _bShowSnugPoint = value;
            }
        }
        public bool ShowStorageFull
        {
            get
            {
                return _bShowStorageFull;
            }
            set
            {
                _bShowStorageFull = value;
            }
        }
        public bool ShowSupportFeatures
        {
            get
            {
                return _bShowSupportFeatures;
            }
            set
            {
                _bShowSupportFeatures = value;
            }
        }
        public bool ShowOthers
        {
            get
            {
                return _bShowOthers;
            }
            set
            {
                _bShowOthers = value;
            }
        }
        public bool ShowParamOffsetCTDT
        {
            get
            {
                return _bShowParamOffsetCTDT;
            }
            set
            {
                _bShowParamOffsetCTDT = value;
            }
        }
        public bool ShowNOKmessage
        {
            get
            {
                return _bShowNOKmessage;
            }
            set
            {
                _bShowNOKmessage = value;
            }
        }
        public bool ShowTorqueTarget
        {
            get
            {
                return _bShowTorqueTarget;
            }
            set
            {
                _bShowTorqueTarget = value;
            }
        }
        public bool ShowTorqueMaxMinLimit
        {
            get
            {
                return _bShowTorqueMaxMinLimit;
            }
            set
            {
                _bShowTorqueMaxMinLimit = value;
            }
        }
        /// <summary>
        /// This flag has its own field separate from ShowParamOffsetCTDT, so the two offset flags
        /// can differ; both default to false.
        /// </summary>
        public bool ShowTorqueOffsetCTDT
        {
            get
            {
                return _bShowTorqueOffsetCTDT;
            }
            set
            {
                _bShowTorqueOffsetCTDT = value;
            }
        }
        public bool ShowAngleNoLoadMaxMin
        {
            get
            {
                return _bShowAngleNoLoadMaxMin;
            }
            set
            {
                _bShowAngleNoLoadMaxMin = value;
            }
        }
        public bool ShowAngleAfterSnugMaxMin
        {
            get
            {
                return _bShowAngleAfterSnugMaxMin;
            }
            set
            {
                _bShowAngleAfterSnugMaxMin = value;
            }
        }
        public bool ShowPulseNumber
        {
            get
            {
                return _bShowPulseNumber;
            }
            set
            {
                _bShowPulseNumber = value;
            }
        }
        public bool ShowFasteningTime
        {
            get
            {
                return _bShowFasteningTime;
            }
            set
            {
                _bShowFasteningTime = value;
            }
        }
        public bool ShowBatteryLevel
        {
            get
            {
                return _bShowBatteryLevel;
            }
            set
            {
                _bShowBatteryLevel = value;
            }
        }
        public bool ShowRPM_his
        {
            get
            {
                return _bshowRPM_his;
            }
            set
            {
                _bshowRPM_his = value;
            }
        }
        public bool ShowSnugPoint_his
        {
            get
            {
                return _bShowSnugPoint_his;
            }
            set
            {
                _bShowSnugPoint_his = value;
            }
        }
        public bool ShowOthers_his
        {
            get
            {
                return _bShowOthers_his;
            }
            set
            {
                _bShowOthers_his = value;
            }
        }
        public bool ShowErrorMessage
        {
            get
            {
                return _bShowErrorMessage;
            }
            set
            {
                _bShowErrorMessage = value;
            }
        }
        public bool ShowTorque
        {
            get
            {
                return _bShowTorque;
            }
            set
            {
                _bShowTorque = value;
            }
        }
        public bool ShowAngle
        {
            get
            {
                return _bShowAngle;
            }
            set
            {
                _bShowAngle = value;
            }
        }
        /// <summary>
        /// Values pass through untouched, so callers that need the 0 to DELAYTIME_MAX range must
        /// clamp before assigning; for example, assigning 150 keeps 150.
        /// </summary>
        public UInt16 GetWorkInfoResDelayTime
        {
            get
            {
                return _usGetWorkInfoResDelayTime;
            }
            set
            {
                _usGetWorkInfoResDelayTime = value;
            }
        }
        public string DataFolderPath
        {
            get { return _strDataFolderPath; }
            set
            {
                _strDataFolderPath = value;
            }
        }

        /// <summary>
        /// Every field is assigned explicitly here, so the defaults do not rely on the language's
        /// zero values. Changing a default means editing this constructor rather than the field
        /// declarations.
        /// </summary>
        public SettingInfo()
        {
            _iLanguage = LANG_English;
            _iUnit = UNIT_Nm;
            _iActiveTab = TabParameter;
            _iCsv = CSV_COMMA;

            _bShowRPM = true;
            _bShowSnugPoint = true;
            _bShowStorageFull = true;
            _bShowSupportFeatures = true;
            _bShowOthers = true;

            _bShowParamOffsetCTDT = false;
            _bShowNOKmessage = true;
            _bShowTorqueTarget = true;
            _bShowTorqueMaxMinLimit = true;
            _bShowAngleNoLoadMaxMin = true;
            _bShowAngleAfterSnugMaxMin = true;
            _bShowPulseNumber = true;
            _bShowFasteningTime = true;
            _bShowBatteryLevel = true;

            _bshowRPM_his = true;
            _bShowSnugPoint_his = true;
            _bShowOthers_his = true;
            _bShowErrorMessage = true;
            _bShowTorque = true;
            _bShowAngle = true;

            // Like _bShowParamOffsetCTDT, this is one of only two display flags that start false.
            _bShowTorqueOffsetCTDT = false;

            // Goes through the constant, so changing DELAYTIME_DEFAULT changes the starting delay
            // of every new instance.
            _usGetWorkInfoResDelayTime = SYNETIX.SettingInfo.DELAYTIME_DEFAULT;

            // Concatenates the drive "c:", the platform separator and
            // CommonDefine.DATA_FOLDER_TOP. On Windows the separator is '\', giving c:\ followed
            // by that folder name.
            _strDataFolderPath = "c:" + System.IO.Path.DirectorySeparatorChar + SYNETIX.CommonDefine.DATA_FOLDER_TOP;
        }
    }

}
