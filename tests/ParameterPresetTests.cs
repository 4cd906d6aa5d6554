using System.IO;
using Xunit;

namespace SYNETIX.Tests
{
    public class ParameterPresetTests
    {
        // プリセットの保存と読込
        [Fact]
        public void SavedPresetLoadsBackWithItsValues()
        {
            string strDir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(strDir);
            string strFile = Path.Combine(strDir, "Preset1" + CommonDefine.EXT_PRAM);

            ParameterInfo clsSaved = new ParameterInfo();
            clsSaved.Comment = "M6 bolt";
            clsSaved.ToolModelType = 2;
            clsSaved.TorqueTarget = 12.5;
            clsSaved.TorqueMAXlimitFlag = true;
            clsSaved.HitsNumber = 7;
            clsSaved.SnugPointDetectionLevel = 3;
            Assert.True(CommonDefine.SaveParameter(strFile, clsSaved));

            ParameterInfo clsLoaded = new ParameterInfo();
            Assert.True(CommonDefine.LoadParameter(strFile, ref clsLoaded));
            Assert.Equal("M6 bolt", clsLoaded.Comment);
            Assert.Equal(2, clsLoaded.ToolModelType);
            Assert.Equal(12.5, clsLoaded.TorqueTarget);
            Assert.True(clsLoaded.TorqueMAXlimitFlag);
            Assert.Equal(7, clsLoaded.HitsNumber);
            Assert.Equal(3, clsLoaded.SnugPointDetectionLevel);
            Directory.Delete(strDir, true);
        }
    }
}
