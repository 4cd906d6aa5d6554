/*
 * Holds the state of one tool as a plain property bag. Each public property reads and writes its
 * own private field with no validation or side effects, so any consistency between fields, such as
 * Connected versus COMname, is up to callers. Clone gives a shallow copy that shares the
 * firmware-version array and the ParameterInfo object with the original.
 */
using System;

namespace SYNETIX
{
    /// <summary>
    /// Tool間の情報を保持する。位置、端子、接続、のような
    /// </summary>
    public class ToolInformation       // Contains all the informations required to manage a tool.
    {
        
        /// <summary>
        /// The class has no constructor, so Type starts at 0 and matches neither TYPE_Tool (2) nor
        /// TYPE_OpenTool (-4) until it is set.
        /// </summary>
        public const int TYPE_Tool = 0x0002;
        public const int TYPE_OpenTool = -4; //Open ToolはコネクティブではあるがUIには反映させないため
        public enum FWVERSION : int { COMM = 0, MTR, TRQ, WIFI1, WIFI2, WIFI3, WIFI4, WIFI5 };
        /// <summary>
        /// VERSION_Count must equal the number of FWVERSION members (8: COMM, MTR, TRQ and WIFI1 to
        /// WIFI5). The array below is sized by it and indexed by casting a FWVERSION value to int;
        /// for example, (int)FWVERSION.WIFI5 is 7, the last valid index.
        /// </summary>
        public const int VERSION_Count = 8;
        /// <summary>
        /// Slots start as null until filled. The setter can swap in an array of any length, so
        /// indexing by FWVERSION assumes callers keep at least VERSION_Count entries.
        /// </summary>
        private string[] _strFirmwareVer = new string[VERSION_Count];




        /// <summary>
        /// With no constructor, the fields below start at their type defaults: false, 0, null for
        /// the strings and ParameterInfo, and DateTime.MinValue for LastAccess.
        /// </summary>
        private bool _bEnable;
        private int _iListNumber;
        private int _iType;
        private string _strModelNumber;
        private string _strSerialNumber;
        private int _iIcon;
        private bool _bConnected;
        private string _strCOMname;
        private bool _bCOMbusy;
        private string _strHistoryFolder;
        private ParameterInfo _clsParameterInfo;
        private int _iMainteIntervalAlarm;
        private DateTime _dtLastAccess;


        


        

        public bool Enable
        {
            get
            {
                return _bEnable;
            }
            set
            {
                 _bEnable = value;
            }
        }
        public int ListNumber
        {
            get
            {
                return _iListNumber;
            }
            set
            {
                _iListNumber = value;
            }
        }
        public int Type
        {
            get
            {
                return _iType;
            }
            set
            {
                _iType = value;
            }
        }
        public string ModelNumber
        {
            get
            {
                return _strModelNumber;
            }
            set
            {
                _strModelNumber = value;
            }
        }
        public string SerialNumber
        {
            get
            {
                return _strSerialNumber;
            }
            set
            {
                _strSerialNumber = value;
            }
        }
        public int Icon
        {
            get
            {
                return _iIcon;
            }
            set
            {                
                _iIcon = value;
            }
        }
        public bool Connected
        {
            get
            {
                return _bConnected;
            }
            set
            {
                _bConnected = value;
            }
        }
        public string COMname
        {
            get
            {
                return _strCOMname;
            }
            set
            {
                _strCOMname = value;
            }
        }
        public bool COMbusy
        {
            get
            {
                return _bCOMbusy;
            }
            set
            {
                _bCOMbusy = value;
            }
        }
        public string HistoryFolder
        {
            get
            {
                return _strHistoryFolder;
            }
            set
            {
                _strHistoryFolder = value;
            }
        }
        public ParameterInfo ParameterInfo
        {
            get 
            { 
                // Returns the stored reference itself, so changes made through it reach every
                // holder of the same object, clones included.
                return _clsParameterInfo; 
            }
            set 
            { 
                _clsParameterInfo = value; 
            }
        }
        public int MainteIntervalAlarm
        {
            get
            {
                return _iMainteIntervalAlarm;
            }
            set
            {
                _iMainteIntervalAlarm = value;
            }
        }

        /// <summary>
        /// このToolのファームウェアバージョン情報の保持
        /// </summary>
        /// <value>
        /// ファームウェアバージョン情報
        /// </value>
        public string[] FirmwareVer
        {
            get 
            { 
                // Hands out the live array, so writing an element through it changes this tool's
                // stored versions directly.
                return _strFirmwareVer; 
            }
            set 
            {
                _strFirmwareVer = value;            
            }
        }

        public DateTime LastAccess
        {
            get
            {
                return _dtLastAccess;
            }
            set
            {
                _dtLastAccess = value;
            }
        }

        /// <summary>
        /// 浅いコピーをします。
        /// </summary>
        /// <returns>ToolInformationのClone。クラス構造上浅いコピーしかできないため注意。</returns>
        public ToolInformation Clone()
        {
            // MemberwiseClone copies each field's value. Ints, bools and DateTime become
            // independent, and strings are shared but immutable. _strFirmwareVer and
            // _clsParameterInfo point to the same objects, so editing a firmware slot on the clone
            // also changes the original.
            return (ToolInformation)this.MemberwiseClone();
        }
    }
}
