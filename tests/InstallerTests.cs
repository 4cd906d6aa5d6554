using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace SYNETIX.Tests
{
    public class InstallerTests
    {
        // インストール: UI言語でスクリプトを選び、プログラムをインストール先に置いて自ら終了する
        [Theory]
        [InlineData("ja_JP.UTF-8", "インストールしました")]
        [InlineData("en_US.UTF-8", "has been installed")]
        public void InstallerRunsTheScriptOfItsLanguageAndExits(string strLang, string strLogText)
        {
            string strDst = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            try
            {
                // インストーラーをそのMainから起動する（Windows以外はMonoで）。作業フォルダはインストーラーのフォルダ以外
                string strExe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Install.exe");
                ProcessStartInfo psInfo = Environment.OSVersion.Platform == PlatformID.Win32NT
                    ? new ProcessStartInfo(strExe) : new ProcessStartInfo("mono", "\"" + strExe + "\"");
                psInfo.UseShellExecute = false;
                psInfo.WorkingDirectory = Path.GetTempPath();
                psInfo.EnvironmentVariables["LANG"] = strLang;
                psInfo.EnvironmentVariables["SYNETIX_INSTALL_DIR"] = strDst;
                using (Process process = Process.Start(psInfo))
                {
                    Assert.True(process.WaitForExit(60000));
                }

                Assert.True(File.Exists(Path.Combine(strDst, "ToolManager_EYFSW102.exe")));
                Assert.Contains(strLogText, File.ReadAllText(Path.Combine(strDst, "Install.log")));
            }
            finally
            {
                if (Directory.Exists(strDst)) Directory.Delete(strDst, true);
            }
        }
    }
}
