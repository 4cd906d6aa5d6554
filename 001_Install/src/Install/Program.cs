using System;
using System.Windows.Forms;

namespace Install
{
    static class Program
    {
        /// <summary>
        /// インストーラーのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form_Main());
        }
    }
}
