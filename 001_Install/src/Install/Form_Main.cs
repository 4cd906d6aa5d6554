/*
 * Runs an installer script from a small form. The constructor first checks whether a process named
 * ToolManager_EYFSW102 is running. If it is, the form shows a Japanese or English notice and ends
 * the process. Otherwise it starts the matching script from the x86 folder next to the executable
 * and waits for it to finish before closing the application. The language is Japanese only when
 * the culture's two-letter code is "ja".
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Diagnostics;
using System.Globalization;
using System.Drawing;
using System.Threading.Tasks;

namespace Install
{
	public class Form_Main : Form
	{
#pragma warning disable IDE0052 // 読み取られていないプライベート メンバーを削除
		private System.ComponentModel.IContainer components;
#pragma warning restore IDE0052 // 読み取られていないプライベート メンバーを削除

		public Form_Main()
		{
		    InitializeComponent();
			// This is an async void call. Everything before its first await, including the
			// running-process check, runs inside the constructor.
			ExecuteVBS();

		}

        /// <summary>
        /// バッチを実行する
        /// </summary>
        private async void ExecuteVBS()
        {
            // バッチ実行
            ProcessStartInfo psInfo = new ProcessStartInfo();
            string cultureName = CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

			// アプリ起動済みであればインストーラを終了する
			if(Process.GetProcessesByName("ToolManager_EYFSW102").Length > 0)
            {
				string messsage = "";
				if (cultureName == "ja")
				{
					messsage = "アプリが起動しています。" + Environment.NewLine;
					messsage += "終了させてからインストールを開始して下さい。";
				}
				else
				{
					messsage = "The application is running." + Environment.NewLine;
					messsage += " Please close it and then start the installation.";
				}
				MessageBox.Show(messsage, "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				// Environment.Exit ends the process at once, before any message loop has started.
				Environment.Exit(0);
				return;
            }

            if (cultureName == "ja")
			{
				psInfo.FileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "x86", "Install-ja.cmd");
			}
			else
			{
				psInfo.FileName = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "x86", "Install-en.cmd");
			}
			psInfo.CreateNoWindow = true;
            // CreateNoWindow only takes effect when UseShellExecute is false.
            psInfo.UseShellExecute = false;
            // バッチのプロセスを開始
            Process processBat = System.Diagnostics.Process.Start(psInfo);

            // The script is polled every 100 ms. Each await hands control back to the UI thread,
            // so the form stays responsive.
            do
            {
                await Task.Delay(100);  // 100ms待機
            } while (!processBat.HasExited);

            //プログラムの実行が終わったら終了        
            System.Windows.Forms.Application.Exit();
        }

        /// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components can be null here, because InitializeComponent never assigns it.
			if (disposing && components != null)
            {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // Form_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 34);
            this.Name = "Form_Main";
            this.Text = "Form_Main";
            this.ResumeLayout(false);

        }
        #endregion
    }
}
