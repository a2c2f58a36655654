namespace WindowsApplication2
{
    partial class WaitDialogAnimation
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMsgLabel = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // mainMsgLabel
            // 
            this.mainMsgLabel.AutoEllipsis = true;
            this.mainMsgLabel.Location = new System.Drawing.Point(12, 12);
            this.mainMsgLabel.Name = "mainMsgLabel";
            this.mainMsgLabel.Size = new System.Drawing.Size(300, 20);
            this.mainMsgLabel.TabIndex = 0;
            this.mainMsgLabel.Text = "フォルダを読み込んでいます…";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(12, 40);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 20);
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 1;
            // 
            // WaitDialogAnimation
            // 
            this.ClientSize = new System.Drawing.Size(324, 72);
            this.ControlBox = false;
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.mainMsgLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "WaitDialogAnimation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "処理中";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label mainMsgLabel;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
