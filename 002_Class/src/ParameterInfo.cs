/*
 * Holds one set of tool parameters as plain get/set properties over private fields, with no
 * checks, so any int or double is stored as given. Mode-like values are kept as int rather than as
 * the TOOL_MODE, CROSS_THREAD_REDUCTION or SNUG_MODE enums declared beside them. Clone makes a
 * copy of an instance. GetListParameterInfoProperties uses reflection to fill two static
 * collections, a name list and a name-to-PropertyInfo dictionary, so properties can be reached by
 * name. LstParamPropName only exposes that list after the call has run. HitsParam is a separate
 * value type bundling four numbers.
 */
using System;
using System.Collections.Generic;

namespace SYNETIX
{
    // パラメータ情報
    public class ParameterInfo
    {
        // プロパティ名リスト
        private static List<String> _lstParamPropName;
        // プロパティ-名称リスト
        private static Dictionary<String, System.Reflection.PropertyInfo> _dictParamProp;


        // ToolMode
        // ツールモード 
        //   0：WirelessParameter 
        //   1：StandAlone 
        //   4：FMode 
        public enum TOOL_MODE
        {
            /// <summary>
            /// The values are not contiguous: 2 and 3 have no member, so casting a stored int such
            /// as 2 to TOOL_MODE gives an unnamed value rather than an error.
            /// </summary>
            WIRELESS_COM = 0,
            STAND_ALONE = 1,
            F_MODE = 4,
        };
        /// <summary>
        /// Kept as int, not TOOL_MODE, so comparisons need a cast; for example, ToolMode ==
        /// (int)TOOL_MODE.F_MODE holds when the stored value is 4.
        /// </summary>
        private int _iToolMode;

        // ToolModeM
        // ツールモード M側 
        //   0：WirelessParameter 
        //   1：StandAlone 
        //   4：FMode 
        private int _iToolModeM;

        // ToolModeT
        // ツールモード T側 
        //   0：WirelessParameter 
        //   1：StandAlone 
        //   4：FMode 
        private int _iToolModeT;

        // Comment
        // コメント 
        private string _strComment = "";

        // ToolModelType
        // ツール機種
        private int _iToolModelType;

        // TorqueTarget
        // 山側トルク設定値 
        private double _dTorqueTarget;

        // TorqueMAXlimit
        // 山側上限トルク 
        private double _dTorqueMAXlimit;

        // TorqueMINlimit
        // 山側下限トルク 
        private double _dTorqueMINlimit;

        // TorqueMAXlimitFlag
        // トルク上限設定OFF/ON 
        // False: OFF 
        // True: ON 
        private bool _bTorqueMAXlimitFlag = true;

        // TorqueMINlimitFlag
        // トルク下限設定OFF/ON 
        // False: OFF 
        // True: ON 
        private bool _bTorqueMINlimitFlag = true;

        // TorqueMaxTolerance
        // 山側トルク上限誤差 
        private double _dTorqueMaxTolerance;

        // TorqueMinTolerance
        // 山側トルク下限誤差 
        private double _dTorqueMinTolerance;

        // TorqueOffsetCT
        // 山側CT切片 
        private double _dTorqueOffsetCT;

        // TorqueOffsetDT
        // 山側DT切片 
        private double _dTorqueOffsetDT;

        // TorqueSocketLength
        // トルクレート整数部、ソケット長 
        private int _iTorqueSocketLength;

        // RundownErrDetecValue
        // SSUS ランダウンエラーの検知トルク 
        private double _dRundownErrDetecValue;

        // RetightPrevention
        // SSUS 増し締め防止トルク 
        private double _dRetightPrevention;

        // CrossThreadReduction
        // クロススレッド防止方法 
        //   0：OFF 
        //   1：SSUSタイミング 
        //   2：逆転360°リバース 
        public enum CROSS_THREAD_REDUCTION
        {
            OFF = 0,
            SSUS_TIMING = 1,
            REVERSE360 = 2,
        };
        /// <summary>
        /// Stored as int like the tool modes; 0, 1 and 2 match the CROSS_THREAD_REDUCTION members,
        /// and nothing in this class rejects other values.
        /// </summary>
        private int _iCrossThreadReduction;

        // SSUStiming
        // SSUS タイミング 
        private double _dSSUStiming;

        // AngleShutOff
        // 角度SO使用/不使用 
        // False: 不使用 
        // True: 使用 
        private bool _bAngleShutOff;

        // HitsNumber
        // 打撃回数 
        private int _iHitsNumber;

        // ConstantSpeedControlSpeed
        // 定速制御時の供給電圧 
        private int _iConstantSpeedControlSpeed;

        // CancelBeforeSnug
        // スナグ検知前キャンセル(低トルク検出) 
        // False: OFF 
        // True: ON 
        private bool _dCancelBeforeSnug;

        // AngleNLmaxlimit
        // 無負荷角度上限 
        private double _dAngleNLmaxlimit;

        // AngleNLminlimit
        // 無負荷角度下限 
        private double _dAngleNLminlimit;

        // AngleNLmaxlimitFlag
        // 無負荷角度上限OFF/ON 
        // False: OFF 
        // True: ON 
        private bool _bAngleNLmaxlimitFlag = true;

        // AngleNLminlimitFlag
        // 無負荷角度下限OFF/ON 
        // False: OFF 
        // True: ON 
        private bool _bAngleNLminlimitFlag = true;

        // AngleASmaxlimit
        // 実角度上限 
        private double _dAngleASmaxlimit;

        // AngleASminlimit
        // 実角度下限 
        private double _dAngleASminlimit;

        // AngleASmaxlimitFlag
        // 実角度上限OFF/ON 
        // False: OFF 
        // True: ON 
        private bool _bAngleASmaxlimitFlag = true;

        // AngleASminlimitFlag
        // 実角度下限OFF/ON 
        // False: OFF 
        // True: ON 
        private bool _bAngleASminlimitFlag = true;

        // RpmNoLoadValue
        // 無負荷回転数 
        // @rpm 
        private double _dRpmNoLoadValue;

        // RpmVariableSpeedCont
        // 高速から低速の変更 
        private bool _bRpmVariableSpeedCont;

        // SnugMode
        // スナグモード選択 
        //   0：立ち上がり検知 
        //   1：グラフ検知 
        //   2：シャットオフトルク 
        public enum SNUG_MODE { START_ATTACK = 0, GRAPH = 1, SHUTOFF_TORQUE = 2 };
        /// <summary>
        /// Holds a SNUG_MODE value as an int, and the SnugMode setter accepts any int, so any range
        /// check has to happen before assignment.
        /// </summary>
        private int _iSnugMode;

        // SnugDetectThresh
        // トルク検知しきい値 
        private double _dSnugDetectThresh;

        // SnugDetectStartAngle
        // スナグ立ち上がり検知開始時の角度 
        private double _dSnugDetectStartAngle;

        // SnugDetectDelay
        // スナグ検知前のディレーの長さ 
        private double _dSnugDetectDelay;

        // SnugPointTorque
        // 座面トルク目標値 
        private double _dSnugPointTorque;

        // SnugPointDetectionLevel
        // スナグ点検知レベル 
        private int _iSnugPointDetectionLevel;

        // StorageFull
        private int _iStorageFull;

        // DisableReverse
        // 逆転無効 
        // False: OFF 
        // True: ON 
        private bool _bDisableReverse;

        // CTalpha
        // CT切片計算用alpha値 
        private double _dCTalpha;

        // DTbeta
        // DT切片計算用beta値 
        private double _dDTbeta;

        // Buzzer
        // ブザー種類選択 
        private int _iBuzzer;

        /// <summary>
        /// Every property from here on passes straight through to its backing field, with no range
        /// check and no change notification.
        /// </summary>
        public int ToolMode
        {
            get { return _iToolMode; }
            set { _iToolMode = value; }
        }

        public int ToolModeM
        {
            get { return _iToolModeM; }
            set { _iToolModeM = value; }
        }

        public int ToolModeT
        {
            get { return _iToolModeT; }
            set { _iToolModeT = value; }
        }

        /// <summary>
        /// Starts as an empty string rather than null, but the setter stores whatever it is given,
        /// null included.
        /// </summary>
        public string Comment
        {
            get { return _strComment; }
            set { _strComment = value; }
        }

        public int ToolModelType
        {
            get { return _iToolModelType; }
            set { _iToolModelType = value; }
        }

        public double TorqueTarget
        {
            get { return _dTorqueTarget; }
            set { _dTorqueTarget = value; }
        }

        public double TorqueMAXlimit
        {
            get { return _dTorqueMAXlimit; }
            set { _dTorqueMAXlimit = value; }
        }

        public double TorqueMINlimit
        {
            get { return _dTorqueMINlimit; }
            set { _dTorqueMINlimit = value; }
        }

        /// <summary>
        /// Both torque limit flags start as true, so a freshly constructed instance has upper and
        /// lower torque limits switched on; the four angle limit flags default the same way.
        /// </summary>
        public bool TorqueMAXlimitFlag
        {
            get { return _bTorqueMAXlimitFlag; }
            set { _bTorqueMAXlimitFlag = value; }
        }

        public bool TorqueMINlimitFlag
        {
            get { return _bTorqueMINlimitFlag; }
            set { _bTorqueMINlimitFlag = value; }
        }

        public double TorqueMaxTolerance
        {
            get { return _dTorqueMaxTolerance; }
            set { _dTorqueMaxTolerance = value; }
        }

        public double TorqueMinTolerance
        {
            get { return _dTorqueMinTolerance; }
            set { _dTorqueMinTolerance = value; }
        }

        public double TorqueOffsetCT
        {
            get { return _dTorqueOffsetCT; }
            set { _dTorqueOffsetCT = value; }
        }

        public double TorqueOffsetDT
        {
            get { return _dTorqueOffsetDT; }
            set { _dTorqueOffsetDT = value; }
        }

        public int TorqueSocketLength
        {
            get { return _iTorqueSocketLength; }
            set { _iTorqueSocketLength = value; }
        }

        public int HitsNumber
        {
            get { return _iHitsNumber; }
            set { _iHitsNumber = value; }
        }

        public int ConstantSpeedControlSpeed
        {
            get { return _iConstantSpeedControlSpeed; }
            set { _iConstantSpeedControlSpeed = value; }
        }

        public bool AngleShutOff
        {
            get { return _bAngleShutOff; }
            set { _bAngleShutOff = value; }
        }

        public double AngleNLmaxlimit
        {
            get { return _dAngleNLmaxlimit; }
            set { _dAngleNLmaxlimit = value; }
        }

        public double AngleNLminlimit
        {
            get { return _dAngleNLminlimit; }
            set { _dAngleNLminlimit = value; }
        }

        public bool AngleNLmaxlimitFlag
        {
            get { return _bAngleNLmaxlimitFlag; }
            set { _bAngleNLmaxlimitFlag = value; }
        }

        public bool AngleNLminlimitFlag
        {
            get { return _bAngleNLminlimitFlag; }
            set { _bAngleNLminlimitFlag = value; }
        }

        public double AngleASmaxlimit
        {
            get { return _dAngleASmaxlimit; }
            set { _dAngleASmaxlimit = value; }
        }

        public double AngleASminlimit
        {
            get { return _dAngleASminlimit; }
            set { _dAngleASminlimit = value; }
        }

        public bool AngleASmaxlimitFlag
        {
            get { return _bAngleASmaxlimitFlag; }
            set { _bAngleASmaxlimitFlag = value; }
        }

        public bool AngleASminlimitFlag
        {
            get { return _bAngleASminlimitFlag; }
            set { _bAngleASminlimitFlag = value; }
        }

        public double RpmNoLoadValue
        {
            get { return _dRpmNoLoadValue; }
            set { _dRpmNoLoadValue = value; }
        }

        public bool RpmVariableSpeedCont
        {
            get { return _bRpmVariableSpeedCont; }
            set { _bRpmVariableSpeedCont = value; }
        }

        public int SnugMode
        {
            get { return _iSnugMode; }
            set { _iSnugMode = value; }
        }

        public double SnugDetectThresh
        {
            get { return _dSnugDetectThresh; }
            set { _dSnugDetectThresh = value; }
        }

        public double SnugDetectStartAngle
        {
            get { return _dSnugDetectStartAngle; }
            set { _dSnugDetectStartAngle = value; }
        }

        public double SnugPointTorque
        {
            get { return _dSnugPointTorque; }
            set { _dSnugPointTorque = value; }
        }

        public int SnugPointDetectionLevel
        {
            get { return _iSnugPointDetectionLevel; }
            set { _iSnugPointDetectionLevel = value; }
        }

        public int StorageFull
        {
            get { return _iStorageFull; }
            set { _iStorageFull = value; }
        }

        public bool DisableReverse
        {
            get { return _bDisableReverse; }
            set { _bDisableReverse = value; }
        }

        public double RundownErrDetecValue
        {
            get { return _dRundownErrDetecValue; }
            set { _dRundownErrDetecValue = value; }
        }

        public double RetightPrevention
        {
            get { return _dRetightPrevention; }
            set { _dRetightPrevention = value; }
        }

        public int CrossThreadReduction
        {
            get { return _iCrossThreadReduction; }
            set { _iCrossThreadReduction = value; }
        }

        public double SSUStiming
        {
            get { return _dSSUStiming; }
            set { _dSSUStiming = value; }
        }

        /// <summary>
        /// Reads and writes the bool field _dCancelBeforeSnug, which starts as false.
        /// </summary>
        public bool CancelBeforeSnug
        {
            get { return _dCancelBeforeSnug; }
            set { _dCancelBeforeSnug = value; }
        }

        public double SnugDetectDelay
        {
            get { return _dSnugDetectDelay; }
            set { _dSnugDetectDelay = value; }
        }

        public double CTalpha
        {
            get { return _dCTalpha; }
            set { _dCTalpha = value; }
        }

        public double DTbeta
        {
            get { return _dDTbeta; }
            set { _dDTbeta = value; }
        }

        public int Buzzer
        {
            get { return _iBuzzer; }
            set { _iBuzzer = value; }
        }

        // Clone
        // 対象オブジェクトの浅いコピーを作成します。
        public ParameterInfo Clone()
        {
            // MemberwiseClone copies every instance field, and all of them are numbers, bools or a
            // string, so setting a property on the copy leaves the original unchanged. The static
            // name list and dictionary are not per instance and stay shared.
            return (ParameterInfo)MemberwiseClone();

            // （補足）
            // 　対象インスタンスの浅いコピーを作成するためプロパティが参照型で
            // 　あった場合は、参照先のインスタンスも合わせてコピーを行う必要
            // 　があります。
        }

        // プロパティ名-名称
        public static Dictionary<String, System.Reflection.PropertyInfo> GetListParameterInfoProperties()
        {
            // プロパティ名リスト
            _lstParamPropName = new List<String>();
            //プロパティ名-名称
            _dictParamProp = new Dictionary<string, System.Reflection.PropertyInfo>();
            // The parameterless GetProperties returns public static properties as well as instance
            // ones, so LstParamPropName itself is collected alongside every instance property. The
            // order follows reflection and is not guaranteed to match declaration order.
            foreach (System.Reflection.PropertyInfo prop in typeof(ParameterInfo).GetProperties())
            {
                // List and dictionary are filled in the same step, so every name in the list is
                // also a key in the dictionary.
                _lstParamPropName.Add(prop.Name);
                _dictParamProp.Add(prop.Name, prop);
            }
            // Each call replaces both static collections with new objects, so a dictionary
            // returned by an earlier call is no longer the one held in _dictParamProp.
            return _dictParamProp;
        }

        // ParameterInfoプロパティ（プロパティ名リスト）
        public static List<String> LstParamPropName
        {
            // Returns null until GetListParameterInfoProperties has run at least once; after each
            // later call it returns the newly built list.
            get { return _lstParamPropName; }
        }

        // 打撃する時に使うデータをまとめる
        public struct HitsParam
        {
            /// <summary>
            /// All four are public mutable fields, and a default HitsParam has every one at zero.
            /// </summary>
            public double rate;
            public double offset;
            public double hitsDelay;
            public int constantSpeed;

            /// <summary>
            /// Assigns the arguments by position: a to rate, b to offset, c to hitsDelay, dd to
            /// constantSpeed; new HitsParam(1.2, 0.5, 30, 800) gives rate 1.2 and constantSpeed
            /// 800.
            /// </summary>
            public HitsParam(double a, double b, double c, int dd)
            {
                rate = a;
                offset = b;
                hitsDelay = c;
                constantSpeed = dd;
            }
        }
    }
}
