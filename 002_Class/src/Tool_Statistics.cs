using System;
using System.Threading.Tasks;
using SYNETIX.Properties;

namespace SYNETIX
{
    /// <summary>
    /// 統計データ取得
    /// ・画面と操作は操作履歴取得（Form_EventLog）と同じで、文言と受信するデータだけが違う
    /// </summary>
    public class Form_Statistics : Form_EventLog
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="toolInfo">Toolリストの中から選択されたTool</param>
        /// <param name="sdManager">ToolManagerのToolリスト</param>
        public Form_Statistics(ToolInformation toolInfo, ScrewDriverManagement sdManager) : base(toolInfo, sdManager)
        {
        }

        /// <summary>
        /// 指定件数の統計データをToolから受信し、Statisticsフォルダに保存する
        /// </summary>
        protected override Task<ScrewDriverManagement.ScrewDriverResult> GetDataFromTool(int iCount)
        {
            return sdToolManager.GetStatisticsDataFromTool(conToolInfo.COMname, conToolInfo.SerialNumber, iCount);
        }

        /// <summary>
        /// 受信するデータの文言
        /// </summary>
        protected override void SetDataText()
        {
            Text = Resources.FMNcmsStatistics;
            button_Get.Text = Resources.CMNbtnGetstatistics;
            label_Message.Text = Resources.CMNstrMsgRecivestatistics_0_1 + Environment.NewLine +
                Resources.CMNstrMsgRecivestatistics_0_2;
            label_Count.Text = Resources.FMNstrNumberOfStatisticsacquired;
        }
    }
}
