/*
 * Supplies an allowed minimum and maximum for named settings, one table per tool model. The
 * constructor builds fixed lists for MH1, MH2, NH1 and an Unknown set, each a List of ParamRange
 * entries identified only by their Item string. The read-only properties hand out those same list
 * objects, so a caller that adds or edits entries changes them for every later reader of this
 * instance. ListParamRanges stands apart: the constructor leaves it null, and it is the one list a
 * caller can replace, for example by assigning one of the four model lists.
 */
using System.Collections.Generic;

namespace SYNETIX
{
    // 機種別パラメータ範囲値
    public class ParameterRange
    {
        // パラメータ範囲
        private List<ParamRange> _lstParamRanges;
        // パラメータ範囲MH1
        private List<ParamRange> _lstParamMH1;
        // パラメータ範囲MH2
        private List<ParamRange> _lstParamMH2;
        // パラメータ範囲NH1
        private List<ParamRange> _lstParamNH1;
        // パラメータ範囲Unknown
        private List<ParamRange> _lstParamUnknown;

        // ParameterRangeプロパティ
        public List<ParamRange> ListParamRanges
        {
            // Null until set; nothing in this class copies a model list into it.
            get { return _lstParamRanges; }
            set { _lstParamRanges = value; }
        }

        // ParameterRangeMH1プロパティ
        public List<ParamRange> ListParamMH1
        {
            get { return _lstParamMH1; }
        }

        // ParameterRangeMH2プロパティ
        public List<ParamRange> ListParamMH2
        {
            get { return _lstParamMH2; }
        }

        // ParameterRangeNH1プロパティ
        public List<ParamRange> ListParamNH1
        {
            get { return _lstParamNH1; }
        }

        // ParameterRangeUnknownプロパティ
        public List<ParamRange> ListParamUnknown
        {
            get { return _lstParamUnknown; }
        }


        // パラメータ範囲
        public struct ParamRange
        {
            /// <summary>
            /// Item names the setting with strings such as Shut-offTorque and NoLoadSpeed, which
            /// differ from the ParameterInfo property names, so any matching must use these exact
            /// spellings.
            /// </summary>
            public string Item;
            /// <summary>
            /// Min and Max are plain doubles; the struct does not check that Min is below Max.
            /// </summary>
            public double Min;
            public double Max;

            public ParamRange(string a, double b, double c)
            {
                Item = a;
                Min = b;
                Max = c;
            }
        }

        // パラメータ範囲のコンストラクタ
        public ParameterRange()
        {
            // 機種別パラメータ範囲値
            _lstParamMH1 = new List<ParamRange>();
            // MH1 has 19 entries. The three torque ranges depend on the model (shut-off 10 to 70
            // here), while offset and correction factors, angle limits, snug values and the last
            // four entries share the same bounds in all four tables.
            _lstParamMH1.Add(new ParamRange("Shut-offTorque", 10, 70));
            _lstParamMH1.Add(new ParamRange("UpperLimitTorque", 10, 999.9));
            _lstParamMH1.Add(new ParamRange("LowerLimitTorque", 0, 70));
            _lstParamMH1.Add(new ParamRange("Offset_Slope", 0.1, 1000));
            _lstParamMH1.Add(new ParamRange("Offset_Intercept", -1000, 1000));
            _lstParamMH1.Add(new ParamRange("Correction_Slope", 0.1, 500));
            _lstParamMH1.Add(new ParamRange("Correction_Intercept", -1000, 1000));
            _lstParamMH1.Add(new ParamRange("AngleNLUpperLimit", 0, 99999));
            _lstParamMH1.Add(new ParamRange("AngleNLLowerLimit", 0, 99999));
            _lstParamMH1.Add(new ParamRange("AngleASUpperLimit", 0, 9999));
            _lstParamMH1.Add(new ParamRange("AngleASLowerLimit", 0, 9999));
            _lstParamMH1.Add(new ParamRange("NoLoadSpeed", 1500, 2300));
            _lstParamMH1.Add(new ParamRange("SnugDetectThresh", 0, 999.9));
            _lstParamMH1.Add(new ParamRange("SnugDetectStartAngle", 0, 99999));
            _lstParamMH1.Add(new ParamRange("SnugTorque", 0, 999.9));
            _lstParamMH1.Add(new ParamRange("RundownErrDetection", 0, 3));
            _lstParamMH1.Add(new ParamRange("RetightPrevention", 0, 3));
            _lstParamMH1.Add(new ParamRange("SSUStiming", 0.0, 1.0));
            _lstParamMH1.Add(new ParamRange("SnugDetectDelay", 0.0, 3.0));

            _lstParamMH2 = new List<ParamRange>();
            // MH2 matches MH1 entry for entry except the three torque ranges, which move up, with
            // shut-off at 30 to 140.
            _lstParamMH2.Add(new ParamRange("Shut-offTorque", 30, 140));
            _lstParamMH2.Add(new ParamRange("UpperLimitTorque", 30, 999.9));
            _lstParamMH2.Add(new ParamRange("LowerLimitTorque", 0, 140));
            _lstParamMH2.Add(new ParamRange("Offset_Slope", 0.1, 1000));
            _lstParamMH2.Add(new ParamRange("Offset_Intercept", -1000, 1000));
            _lstParamMH2.Add(new ParamRange("Correction_Slope", 0.1, 500));
            _lstParamMH2.Add(new ParamRange("Correction_Intercept", -1000, 1000));
            _lstParamMH2.Add(new ParamRange("AngleNLUpperLimit", 0, 99999));
            _lstParamMH2.Add(new ParamRange("AngleNLLowerLimit", 0, 99999));
            _lstParamMH2.Add(new ParamRange("AngleASUpperLimit", 0, 9999));
            _lstParamMH2.Add(new ParamRange("AngleASLowerLimit", 0, 9999));
            _lstParamMH2.Add(new ParamRange("NoLoadSpeed", 1500, 2300));
            _lstParamMH2.Add(new ParamRange("SnugDetectThresh", 0, 999.9));
            _lstParamMH2.Add(new ParamRange("SnugDetectStartAngle", 0, 99999));
            _lstParamMH2.Add(new ParamRange("SnugTorque", 0, 999.9));
            _lstParamMH2.Add(new ParamRange("RundownErrDetection", 0, 3));
            _lstParamMH2.Add(new ParamRange("RetightPrevention", 0, 3));
            _lstParamMH2.Add(new ParamRange("SSUStiming", 0.0, 1.0));
            _lstParamMH2.Add(new ParamRange("SnugDetectDelay", 0.0, 3.0));

            // NH1 has only 17 entries because it has no Correction_Slope or Correction_Intercept,
            // so positions shift: AngleNLUpperLimit is at index 7 in MH1 but at index 5 here.
            // Entries must be found by Item, not by index. Its NoLoadSpeed upper bound is also
            // lower, 1900 instead of 2300.
            _lstParamNH1 = new List<ParamRange>();
            _lstParamNH1.Add(new ParamRange("Shut-offTorque", 50, 250));
            _lstParamNH1.Add(new ParamRange("UpperLimitTorque", 50, 999.9));
            _lstParamNH1.Add(new ParamRange("LowerLimitTorque", 0, 250));
            _lstParamNH1.Add(new ParamRange("Offset_Slope", 0.1, 1000));
            _lstParamNH1.Add(new ParamRange("Offset_Intercept", -1000, 1000));
            _lstParamNH1.Add(new ParamRange("AngleNLUpperLimit", 0, 99999));
            _lstParamNH1.Add(new ParamRange("AngleNLLowerLimit", 0, 99999));
            _lstParamNH1.Add(new ParamRange("AngleASUpperLimit", 0, 9999));
            _lstParamNH1.Add(new ParamRange("AngleASLowerLimit", 0, 9999));
            _lstParamNH1.Add(new ParamRange("NoLoadSpeed", 1500, 1900));
            _lstParamNH1.Add(new ParamRange("SnugDetectThresh", 0, 999.9));
            _lstParamNH1.Add(new ParamRange("SnugDetectStartAngle", 0, 99999));
            _lstParamNH1.Add(new ParamRange("SnugTorque", 0, 999.9));
            _lstParamNH1.Add(new ParamRange("RundownErrDetection", 0, 3));
            _lstParamNH1.Add(new ParamRange("RetightPrevention", 0, 3));
            _lstParamNH1.Add(new ParamRange("SSUStiming", 0.0, 1.0));
            _lstParamNH1.Add(new ParamRange("SnugDetectDelay", 0.0, 3.0));

            // Unknown keeps the 19-entry layout of MH1 but widens torque to 0 through 999.9 and
            // NoLoadSpeed to 0 through 9999, so every model range above falls inside it.
            _lstParamUnknown = new List<ParamRange>();
            _lstParamUnknown.Add(new ParamRange("Shut-offTorque", 0, 999.9));
            _lstParamUnknown.Add(new ParamRange("UpperLimitTorque", 0, 999.9));
            _lstParamUnknown.Add(new ParamRange("LowerLimitTorque", 0, 999.9));
            _lstParamUnknown.Add(new ParamRange("Offset_Slope", 0.1, 1000));
            _lstParamUnknown.Add(new ParamRange("Offset_Intercept", -1000, 1000));
            _lstParamUnknown.Add(new ParamRange("Correction_Slope", 0.1, 500));
            _lstParamUnknown.Add(new ParamRange("Correction_Intercept", -1000, 1000));
            _lstParamUnknown.Add(new ParamRange("AngleNLUpperLimit", 0, 99999));
            _lstParamUnknown.Add(new ParamRange("AngleNLLowerLimit", 0, 99999));
            _lstParamUnknown.Add(new ParamRange("AngleASUpperLimit", 0, 9999));
            _lstParamUnknown.Add(new ParamRange("AngleASLowerLimit", 0, 9999));
            _lstParamUnknown.Add(new ParamRange("NoLoadSpeed", 0, 9999));
            _lstParamUnknown.Add(new ParamRange("SnugDetectThresh", 0, 999.9));
            _lstParamUnknown.Add(new ParamRange("SnugDetectStartAngle", 0, 99999));
            _lstParamUnknown.Add(new ParamRange("SnugTorque", 0, 999.9));
            _lstParamUnknown.Add(new ParamRange("RundownErrDetection", 0, 3));
            _lstParamUnknown.Add(new ParamRange("RetightPrevention", 0, 3));
            _lstParamUnknown.Add(new ParamRange("SSUStiming", 0.0, 1.0));
            _lstParamUnknown.Add(new ParamRange("SnugDetectDelay", 0.0, 3.0));
        }
    }
}
