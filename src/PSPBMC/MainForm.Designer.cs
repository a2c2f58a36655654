namespace PSPBMC
{
    partial class MainForm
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
            this.targetLabel = new System.Windows.Forms.Label();
            this.targetTextBox = new System.Windows.Forms.TextBox();
            this.targetButton = new System.Windows.Forms.Button();
            this.outputLabel = new System.Windows.Forms.Label();
            this.outputTextBox = new System.Windows.Forms.TextBox();
            this.outputButton = new System.Windows.Forms.Button();
            this.titleLabel = new System.Windows.Forms.Label();
            this.titleTextBox = new System.Windows.Forms.TextBox();
            this.modeLabel = new System.Windows.Forms.Label();
            this.modeComboBox = new System.Windows.Forms.ComboBox();
            this.fontSizeLabel = new System.Windows.Forms.Label();
            this.fontSizeComboBox = new System.Windows.Forms.ComboBox();
            this.itemCountLabel = new System.Windows.Forms.Label();
            this.itemCountNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.nameLengthLabel = new System.Windows.Forms.Label();
            this.nameLengthNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.albumCheckBox = new System.Windows.Forms.CheckBox();
            this.albumTitleLabel = new System.Windows.Forms.Label();
            this.albumTitleTextBox = new System.Windows.Forms.TextBox();
            this.columnLabel = new System.Windows.Forms.Label();
            this.columnNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.imageDisplayCheckBox = new System.Windows.Forms.CheckBox();
            this.qualityLabel = new System.Windows.Forms.Label();
            this.qualityNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.angleLabel = new System.Windows.Forms.Label();
            this.angleComboBox = new System.Windows.Forms.ComboBox();
            this.previewWebBrowser = new System.Windows.Forms.WebBrowser();
            this.createButton = new System.Windows.Forms.Button();
            this.statusLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.itemCountNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLengthNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // targetLabel
            // 
            this.targetLabel.Location = new System.Drawing.Point(12, 15);
            this.targetLabel.Name = "targetLabel";
            this.targetLabel.Size = new System.Drawing.Size(110, 20);
            this.targetLabel.TabIndex = 0;
            this.targetLabel.Text = "対象フォルダ";
            // 
            // targetTextBox
            // 
            this.targetTextBox.Location = new System.Drawing.Point(130, 12);
            this.targetTextBox.Name = "targetTextBox";
            this.targetTextBox.Size = new System.Drawing.Size(330, 20);
            this.targetTextBox.TabIndex = 1;
            // 
            // targetButton
            // 
            this.targetButton.Click += new System.EventHandler(this.targetButton_Click);
            this.targetButton.Location = new System.Drawing.Point(466, 10);
            this.targetButton.Name = "targetButton";
            this.targetButton.Size = new System.Drawing.Size(60, 24);
            this.targetButton.TabIndex = 2;
            this.targetButton.Text = "参照";
            // 
            // outputLabel
            // 
            this.outputLabel.Location = new System.Drawing.Point(12, 45);
            this.outputLabel.Name = "outputLabel";
            this.outputLabel.Size = new System.Drawing.Size(110, 20);
            this.outputLabel.TabIndex = 3;
            this.outputLabel.Text = "出力先フォルダ";
            // 
            // outputTextBox
            // 
            this.outputTextBox.Location = new System.Drawing.Point(130, 42);
            this.outputTextBox.Name = "outputTextBox";
            this.outputTextBox.Size = new System.Drawing.Size(330, 20);
            this.outputTextBox.TabIndex = 4;
            // 
            // outputButton
            // 
            this.outputButton.Click += new System.EventHandler(this.outputButton_Click);
            this.outputButton.Location = new System.Drawing.Point(466, 40);
            this.outputButton.Name = "outputButton";
            this.outputButton.Size = new System.Drawing.Size(60, 24);
            this.outputButton.TabIndex = 5;
            this.outputButton.Text = "参照";
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(12, 75);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(110, 20);
            this.titleLabel.TabIndex = 6;
            this.titleLabel.Text = "トップページの表題";
            // 
            // titleTextBox
            // 
            this.titleTextBox.Location = new System.Drawing.Point(130, 72);
            this.titleTextBox.Name = "titleTextBox";
            this.titleTextBox.Size = new System.Drawing.Size(330, 20);
            this.titleTextBox.TabIndex = 7;
            // 
            // modeLabel
            // 
            this.modeLabel.Location = new System.Drawing.Point(12, 105);
            this.modeLabel.Name = "modeLabel";
            this.modeLabel.Size = new System.Drawing.Size(110, 20);
            this.modeLabel.TabIndex = 8;
            this.modeLabel.Text = "モード";
            // 
            // modeComboBox
            // 
            this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeComboBox.Items.AddRange(new object[] {
            "ブックマーク",
            "アルバム",
            "サムネイルアルバム",
            "画像変換"});
            this.modeComboBox.Location = new System.Drawing.Point(130, 102);
            this.modeComboBox.Name = "modeComboBox";
            this.modeComboBox.Size = new System.Drawing.Size(130, 20);
            this.modeComboBox.TabIndex = 9;
            // 
            // fontSizeLabel
            // 
            this.fontSizeLabel.Location = new System.Drawing.Point(280, 105);
            this.fontSizeLabel.Name = "fontSizeLabel";
            this.fontSizeLabel.Size = new System.Drawing.Size(110, 20);
            this.fontSizeLabel.TabIndex = 10;
            this.fontSizeLabel.Text = "文字サイズ";
            // 
            // fontSizeComboBox
            // 
            this.fontSizeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.fontSizeComboBox.Items.AddRange(new object[] {
            "S",
            "M",
            "L"});
            this.fontSizeComboBox.Location = new System.Drawing.Point(398, 102);
            this.fontSizeComboBox.Name = "fontSizeComboBox";
            this.fontSizeComboBox.Size = new System.Drawing.Size(62, 20);
            this.fontSizeComboBox.TabIndex = 11;
            // 
            // itemCountLabel
            // 
            this.itemCountLabel.Location = new System.Drawing.Point(12, 135);
            this.itemCountLabel.Name = "itemCountLabel";
            this.itemCountLabel.Size = new System.Drawing.Size(110, 20);
            this.itemCountLabel.TabIndex = 12;
            this.itemCountLabel.Text = "１ページの項目数";
            // 
            // itemCountNumericUpDown
            // 
            this.itemCountNumericUpDown.Location = new System.Drawing.Point(130, 132);
            this.itemCountNumericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.itemCountNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.itemCountNumericUpDown.Name = "itemCountNumericUpDown";
            this.itemCountNumericUpDown.Size = new System.Drawing.Size(62, 20);
            this.itemCountNumericUpDown.TabIndex = 13;
            this.itemCountNumericUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // nameLengthLabel
            // 
            this.nameLengthLabel.Location = new System.Drawing.Point(280, 135);
            this.nameLengthLabel.Name = "nameLengthLabel";
            this.nameLengthLabel.Size = new System.Drawing.Size(110, 20);
            this.nameLengthLabel.TabIndex = 14;
            this.nameLengthLabel.Text = "名前の文字数";
            // 
            // nameLengthNumericUpDown
            // 
            this.nameLengthNumericUpDown.Location = new System.Drawing.Point(398, 132);
            this.nameLengthNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nameLengthNumericUpDown.Name = "nameLengthNumericUpDown";
            this.nameLengthNumericUpDown.Size = new System.Drawing.Size(62, 20);
            this.nameLengthNumericUpDown.TabIndex = 15;
            this.nameLengthNumericUpDown.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // albumCheckBox
            // 
            this.albumCheckBox.Location = new System.Drawing.Point(12, 162);
            this.albumCheckBox.Name = "albumCheckBox";
            this.albumCheckBox.Size = new System.Drawing.Size(250, 20);
            this.albumCheckBox.TabIndex = 16;
            this.albumCheckBox.Text = "トップページからアルバムにリンクする";
            // 
            // albumTitleLabel
            // 
            this.albumTitleLabel.Location = new System.Drawing.Point(280, 165);
            this.albumTitleLabel.Name = "albumTitleLabel";
            this.albumTitleLabel.Size = new System.Drawing.Size(110, 20);
            this.albumTitleLabel.TabIndex = 17;
            this.albumTitleLabel.Text = "アルバムの表題";
            // 
            // albumTitleTextBox
            // 
            this.albumTitleTextBox.Location = new System.Drawing.Point(398, 162);
            this.albumTitleTextBox.Name = "albumTitleTextBox";
            this.albumTitleTextBox.Size = new System.Drawing.Size(128, 20);
            this.albumTitleTextBox.TabIndex = 18;
            this.albumTitleTextBox.Text = "アルバム";
            // 
            // columnLabel
            // 
            this.columnLabel.Location = new System.Drawing.Point(12, 195);
            this.columnLabel.Name = "columnLabel";
            this.columnLabel.Size = new System.Drawing.Size(110, 20);
            this.columnLabel.TabIndex = 19;
            this.columnLabel.Text = "サムネイルの列数";
            // 
            // columnNumericUpDown
            // 
            this.columnNumericUpDown.Location = new System.Drawing.Point(130, 192);
            this.columnNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.columnNumericUpDown.Name = "columnNumericUpDown";
            this.columnNumericUpDown.Size = new System.Drawing.Size(62, 20);
            this.columnNumericUpDown.TabIndex = 20;
            this.columnNumericUpDown.Value = new decimal(new int[] {
            4,
            0,
            0,
            0});
            // 
            // imageDisplayCheckBox
            // 
            this.imageDisplayCheckBox.Location = new System.Drawing.Point(280, 192);
            this.imageDisplayCheckBox.Name = "imageDisplayCheckBox";
            this.imageDisplayCheckBox.Size = new System.Drawing.Size(246, 20);
            this.imageDisplayCheckBox.TabIndex = 21;
            this.imageDisplayCheckBox.Text = "画像をそのまま縮小表示";
            // 
            // qualityLabel
            // 
            this.qualityLabel.Location = new System.Drawing.Point(12, 225);
            this.qualityLabel.Name = "qualityLabel";
            this.qualityLabel.Size = new System.Drawing.Size(110, 20);
            this.qualityLabel.TabIndex = 22;
            this.qualityLabel.Text = "画質";
            // 
            // qualityNumericUpDown
            // 
            this.qualityNumericUpDown.Location = new System.Drawing.Point(130, 222);
            this.qualityNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.qualityNumericUpDown.Name = "qualityNumericUpDown";
            this.qualityNumericUpDown.Size = new System.Drawing.Size(62, 20);
            this.qualityNumericUpDown.TabIndex = 23;
            this.qualityNumericUpDown.Value = new decimal(new int[] {
            80,
            0,
            0,
            0});
            // 
            // angleLabel
            // 
            this.angleLabel.Location = new System.Drawing.Point(280, 225);
            this.angleLabel.Name = "angleLabel";
            this.angleLabel.Size = new System.Drawing.Size(110, 20);
            this.angleLabel.TabIndex = 24;
            this.angleLabel.Text = "回転";
            // 
            // angleComboBox
            // 
            this.angleComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.angleComboBox.Items.AddRange(new object[] {
            "0",
            "90",
            "270"});
            this.angleComboBox.Location = new System.Drawing.Point(398, 222);
            this.angleComboBox.Name = "angleComboBox";
            this.angleComboBox.Size = new System.Drawing.Size(62, 20);
            this.angleComboBox.TabIndex = 25;
            // 
            // previewWebBrowser
            // 
            this.previewWebBrowser.Location = new System.Drawing.Point(12, 252);
            this.previewWebBrowser.Name = "previewWebBrowser";
            this.previewWebBrowser.Size = new System.Drawing.Size(514, 130);
            this.previewWebBrowser.TabIndex = 26;
            // 
            // createButton
            // 
            this.createButton.Click += new System.EventHandler(this.createButton_Click);
            this.createButton.Location = new System.Drawing.Point(12, 392);
            this.createButton.Name = "createButton";
            this.createButton.Size = new System.Drawing.Size(100, 28);
            this.createButton.TabIndex = 27;
            this.createButton.Text = "作成";
            // 
            // statusLabel
            // 
            this.statusLabel.Location = new System.Drawing.Point(130, 398);
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Size = new System.Drawing.Size(396, 20);
            this.statusLabel.TabIndex = 28;
            // 
            // MainForm
            // 
            this.ClientSize = new System.Drawing.Size(538, 432);
            this.Controls.Add(this.statusLabel);
            this.Controls.Add(this.createButton);
            this.Controls.Add(this.previewWebBrowser);
            this.Controls.Add(this.angleComboBox);
            this.Controls.Add(this.angleLabel);
            this.Controls.Add(this.qualityNumericUpDown);
            this.Controls.Add(this.qualityLabel);
            this.Controls.Add(this.imageDisplayCheckBox);
            this.Controls.Add(this.columnNumericUpDown);
            this.Controls.Add(this.columnLabel);
            this.Controls.Add(this.albumTitleTextBox);
            this.Controls.Add(this.albumTitleLabel);
            this.Controls.Add(this.albumCheckBox);
            this.Controls.Add(this.nameLengthNumericUpDown);
            this.Controls.Add(this.nameLengthLabel);
            this.Controls.Add(this.itemCountNumericUpDown);
            this.Controls.Add(this.itemCountLabel);
            this.Controls.Add(this.fontSizeComboBox);
            this.Controls.Add(this.fontSizeLabel);
            this.Controls.Add(this.modeComboBox);
            this.Controls.Add(this.modeLabel);
            this.Controls.Add(this.titleTextBox);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.outputButton);
            this.Controls.Add(this.outputTextBox);
            this.Controls.Add(this.outputLabel);
            this.Controls.Add(this.targetButton);
            this.Controls.Add(this.targetTextBox);
            this.Controls.Add(this.targetLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Text = "PSPBMC";
            ((System.ComponentModel.ISupportInitialize)(this.itemCountNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nameLengthNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.qualityNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label targetLabel;
        private System.Windows.Forms.TextBox targetTextBox;
        private System.Windows.Forms.Button targetButton;
        private System.Windows.Forms.Label outputLabel;
        private System.Windows.Forms.TextBox outputTextBox;
        private System.Windows.Forms.Button outputButton;
        private System.Windows.Forms.Label titleLabel;
        private System.Windows.Forms.TextBox titleTextBox;
        private System.Windows.Forms.Label modeLabel;
        private System.Windows.Forms.ComboBox modeComboBox;
        private System.Windows.Forms.Label fontSizeLabel;
        private System.Windows.Forms.ComboBox fontSizeComboBox;
        private System.Windows.Forms.Label itemCountLabel;
        private System.Windows.Forms.NumericUpDown itemCountNumericUpDown;
        private System.Windows.Forms.Label nameLengthLabel;
        private System.Windows.Forms.NumericUpDown nameLengthNumericUpDown;
        private System.Windows.Forms.CheckBox albumCheckBox;
        private System.Windows.Forms.Label albumTitleLabel;
        private System.Windows.Forms.TextBox albumTitleTextBox;
        private System.Windows.Forms.Label columnLabel;
        private System.Windows.Forms.NumericUpDown columnNumericUpDown;
        private System.Windows.Forms.CheckBox imageDisplayCheckBox;
        private System.Windows.Forms.Label qualityLabel;
        private System.Windows.Forms.NumericUpDown qualityNumericUpDown;
        private System.Windows.Forms.Label angleLabel;
        private System.Windows.Forms.ComboBox angleComboBox;
        private System.Windows.Forms.WebBrowser previewWebBrowser;
        private System.Windows.Forms.Button createButton;
        private System.Windows.Forms.Label statusLabel;
    }
}
