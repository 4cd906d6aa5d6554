#!/usr/bin/env python3
# 機種定義ファイル define/<機種>.idfn（初期パラメータ）と define/<機種>.rdfn（設定範囲）を作る。
# 書く順序と型は読込側と同じ（BinaryReader: int=Int32, dbl=Double, bool=1バイト, リトルエンディアン）:
#   .idfn: UserControl_Parameter.ReadParameterInfoFromFile (src/UserControls/UserControl_Parameter.SetAndApply.cs)
#   .rdfn: CommonDefine.GetParameterRange (src/Interface/CommonDefine.cs)
# 使い方: python3 make_define.py   （このスクリプトのあるフォルダに12ファイルを書く）
import os, struct

# 機種群ごとの値 (CommonDefine.ListModelGroup: SYNETIX1, SYNETIX2, EYFNH1)
# 範囲は ParameterRange.cs の機種別範囲値 (MH1/MH2/NH1)、回転数は listRPM_DuringImpacting
GROUP = {
    "SYNETIX1": dict(trq=(10, 70), target=40.0, ct=20.0, rpm=(1500, 2300), impact_rpm=11500),
    "SYNETIX2": dict(trq=(30, 140), target=80.0, ct=40.0, rpm=(1500, 2300), impact_rpm=11000),
    "EYFNH1":   dict(trq=(50, 250), target=150.0, ct=60.0, rpm=(1500, 1900), impact_rpm=11500),
}
# CommonDefine.ListModelType の順（番号 = ToolModelType）と機種群
MODELS = [("SYNETIX1WC", "SYNETIX1"), ("SYNETIX1WP", "SYNETIX1"), ("SYNETIX2WC", "SYNETIX2"),
          ("SYNETIX2WP", "SYNETIX2"), ("EYFNH1WC", "EYFNH1"), ("EYFNH1WP", "EYFNH1")]


class Out:
    def __init__(self): self.b = b""
    def int(self, v): self.b += struct.pack("<i", v)
    def dbl(self, *v): self.b += struct.pack("<%dd" % len(v), *v)
    def bool(self, v): self.b += struct.pack("<?", v)


def idfn(no, g):
    o = Out()
    o.int(1)                                # ToolMode 1:StandAlone
    o.int(no)                               # ToolModelType
    t = g["target"]
    o.dbl(t, round(t * 1.1, 1), round(t * 0.9, 1))  # TorqueTarget, TorqueMAXlimit, TorqueMINlimit [Nm]
    o.dbl(10.0, -10.0)                      # TorqueMaxTolerance, TorqueMinTolerance [%]
    o.dbl(g["ct"], 0.0)                     # TorqueOffsetCT, TorqueOffsetDT
    o.dbl(0.0, 0.0)                         # OffsetCTalpha, OffsetDTbeta（概算補正なし）
    o.int(0)                                # TorqueSocketLength 0:40mm
    o.int(0)                                # （読み飛ばし）
    o.int(0)                                # HitsNumber
    o.int(g["impact_rpm"])                  # ConstantSpeedControlSpeed
    o.bool(False)                           # AngleShutOff
    o.dbl(99999.0, 0.0, 9999.0, 0.0)        # AngleNLmax/min, AngleASmax/min [deg]
    o.dbl(float(g["rpm"][1]))               # RpmNoLoadValue [rpm]
    o.bool(False)                           # RpmVariableSpeedCont
    o.int(0)                                # SnugMode 0:立ち上がり検知
    o.dbl(0.1, 360.0, t * 0.25)             # SnugDetectThresh, SnugDetectStartAngle, SnugPointTorque
    o.int(0)                                # StorageFull 0:AutoDelete
    o.bool(False)                           # DisableReverse
    o.dbl(0.0, 0.0)                         # RundownErrDetecValue, RetightPrevention
    o.int(0)                                # CrossThreadReduction 0:OFF
    o.dbl(0.5, 0.0)                         # SSUStiming, SnugDetectDelay
    o.bool(False)                           # CancelBeforeSnug
    o.int(0)                                # Buzzer 0:OFF
    return o.b


def rdfn(no, g):
    o = Out()
    o.int(1); o.int(no); o.int(0); o.int(0) # （読み飛ばし）toolMode, ToolModelType, Socket Length, Hits Number
    lo, hi = g["trq"]
    o.dbl(lo, hi)                           # Shut-offTorque
    o.dbl(lo, 999.9)                        # UpperLimitTorque（999.9 = 上限なし）
    o.dbl(0, hi)                            # LowerLimitTorque（0 = 下限なし）
    o.dbl(0, 0, 0, 0)                       # （読み飛ばし）Tool Shut-Off Torque
    o.dbl(0.1, 1000)                        # Offset_Slope (CT)
    o.dbl(-1000, 1000)                      # Offset_Intercept (DT)
    o.dbl(0.1, 500)                         # Correction_Slope
    o.dbl(-1000, 1000)                      # Correction_Intercept
    for _ in range(8): o.int(0)             # （読み飛ばし）Constant Speed … After Snug Count
    o.bool(False); o.bool(False)            # （読み飛ばし）
    o.dbl(0, 99999)                         # AngleNLUpperLimit
    o.dbl(0, 99999)                         # AngleNLLowerLimit
    o.dbl(0, 9999)                          # AngleASUpperLimit
    o.dbl(0, 9999)                          # AngleASLowerLimit
    o.dbl(*g["rpm"])                        # NoLoadSpeed
    o.bool(False); o.bool(False); o.int(0); o.int(0)   # （読み飛ばし）
    o.dbl(0, 999.9)                         # SnugDetectThresh
    o.dbl(0, 99999)                         # SnugDetectStartAngle
    o.dbl(0, 999.9)                         # SnugTorque
    o.int(0); o.int(0); o.bool(False); o.bool(False)   # （読み飛ばし）Storage Full, Buzzer, …
    o.dbl(0, 3)                             # RundownErrDetection
    o.dbl(0, 3)                             # RetightPrevention
    o.int(0); o.int(0)                      # （読み飛ばし）
    o.dbl(0.0, 1.0)                         # SSUStiming
    o.dbl(0.0, 3.0)                         # SnugDetectDelay
    return o.b


here = os.path.dirname(os.path.abspath(__file__))
for no, (model, group) in enumerate(MODELS):
    # ファイル名は読込側と同じ: .idfn は "EYF" を除く、.rdfn は先頭3文字を除く
    for name, data in ((model.replace("EYF", "") + ".idfn", idfn(no, GROUP[group])),
                       (model[3:] + ".rdfn", rdfn(no, GROUP[group]))):
        with open(os.path.join(here, name), "wb") as f:
            f.write(data)
