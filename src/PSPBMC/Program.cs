/*
 * Starts the Windows Forms application on a single-threaded apartment thread, with visual styles
 * on and GDI text rendering as default, running MainForm until closed.
 */
using System;
using System.Windows.Forms;

namespace PSPBMC
{
    #region Program クラス
    /// <summary>
    /// 　プログラムの開始点
    /// </summary>
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new MainForm());
        }
    }
    #endregion
}
