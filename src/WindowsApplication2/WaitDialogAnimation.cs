/*
 * A small wait dialog: callers set the label text through MainMsg and call PerformStep once per
 * item. The progress bar wraps to its minimum when full, so it keeps moving without knowing the
 * total count.
 */
using System;
using System.Windows.Forms;

namespace WindowsApplication2
{
    #region WaitDialogAnimation クラス
    /// <summary>
    /// 　フォルダ読み込み中に表示する待機ダイアログ
    /// </summary>
    public partial class WaitDialogAnimation : Form
    {
        #region コンストラクタ
        /// <summary>
        /// 待機ダイアログを作る（FileInformation ごとに作られるので、ここでは部品を並べるだけ）
        /// </summary>
        public WaitDialogAnimation()
        {
            InitializeComponent();
        }
        #endregion

        #region プロパティ（表示するメッセージ）
        /// <summary>
        /// 処理中のファイル名などを表示するメッセージ
        /// </summary>
        public string MainMsg
        {
            get { return mainMsgLabel.Text; }
            set { mainMsgLabel.Text = value; }
        }
        #endregion

        #region メソッド（プログレスバーを進める）
        /// <summary>
        /// プログレスバーを１つ進める（ファイル数は前もってわからないので、いっぱいになったら最初に戻す）
        /// </summary>
        public void PerformStep()
        {
            // Checking before stepping empties a full bar first; with the default 0 to 100 range
            // and step 1, the call after reaching 100 resets to 0 and then lands on 1.
            if (progressBar.Value >= progressBar.Maximum)
            {
                progressBar.Value = progressBar.Minimum;
            }
            progressBar.PerformStep();
        }
        #endregion
    }
    #endregion
}
