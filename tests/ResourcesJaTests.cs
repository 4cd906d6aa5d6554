using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Xunit;

namespace SYNETIX.Tests
{
    public class ResourcesJaTests
    {
        // 日本語表示でも、CT/DTエラーの文言で強調する入力欄（締付トルク・上限・下限）が判定でき、"MAX"が値に置き換わる
        [Fact]
        public void JapaneseCtDtMessageNamesTheFieldToHighlight()
        {
            CultureInfo ciBefore = Thread.CurrentThread.CurrentUICulture;
            Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja-JP");
            try
            {
                Assert.Equal(CommonDefine.LANGUAGE_JP, Properties.Resources.CMNstrLanguage);

                List<ParameterRange.ParamRange> lstRange = new List<ParameterRange.ParamRange>();
                ParameterInfo clsPI = new ParameterInfo();
                string strMsg = "";

                // 切片 >= 締付トルク
                clsPI.TorqueTarget = 20.0;
                clsPI.TorqueMAXlimit = 999.9;
                clsPI.TorqueMINlimit = 0;
                Assert.False(CommonDefine.CheckCTDT(lstRange, 1.0, 25.0, clsPI, ref strMsg));
                Assert.Contains(Properties.Resources.UPRlblShutOffTorque, strMsg);
                Assert.DoesNotContain("MAX", strMsg);

                // 切片 >= 上限
                clsPI.TorqueTarget = 30.0;
                clsPI.TorqueMAXlimit = 25.0;
                Assert.False(CommonDefine.CheckCTDT(lstRange, 1.0, 25.0, clsPI, ref strMsg));
                Assert.DoesNotContain(Properties.Resources.UPRlblShutOffTorque, strMsg);
                Assert.Contains(Properties.Resources.UPRlblUpperTorqueLimit, strMsg);

                // 切片 >= 下限
                clsPI.TorqueMAXlimit = 999.9;
                clsPI.TorqueMINlimit = 25.0;
                Assert.False(CommonDefine.CheckCTDT(lstRange, 1.0, 25.0, clsPI, ref strMsg));
                Assert.DoesNotContain(Properties.Resources.UPRlblShutOffTorque, strMsg);
                Assert.DoesNotContain(Properties.Resources.UPRlblUpperTorqueLimit, strMsg);
                Assert.Contains(Properties.Resources.UPRlblLowerTorqueLimit, strMsg);
            }
            finally
            {
                Thread.CurrentThread.CurrentUICulture = ciBefore;
            }
        }
    }
}
