/*
 * Turns a folder chosen on the form into linked HTML pages or into resized images.
 * createButton_Click maps the mode combo index to a flag and calls either HtmlCreate or
 * ImageChange. Both load the folder through FileInformation, re-enable the form in a finally
 * block, and then walk folderInfoArray row by row. HtmlCreate treats element 0 of each row as the
 * page's own entry and the rest as items, builds one HTML string per row with HTMLInformation,
 * writes the pages and copies icons. ImageChange fits every non-directory item into 480x272 and
 * skips outputs that ImageIdentityCheck reports as already converted.
 */
using System;
using System.IO;
using System.Windows.Forms;
using CFileInformation;
using CHtmlInformation;

namespace PSPBMC
{
    #region MainForm クラス
    /// <summary>
    /// 　メイン画面（フォルダからHTMLページを作り、画像を変換する）
    /// </summary>
    public partial class MainForm : Form
    {
        #region フィールド
        /// <summary>起動しているメイン画面（FileInformation が待機ダイアログの親にする）</summary>
        public static MainForm MainFormInstance;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// メイン画面を作り、カラーテーマでプレビューを表示する
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            // Every new MainForm overwrites the shared static, so it refers to the most recently
            // constructed form.
            MainFormInstance = this;
            // ブックマーク、文字サイズ M、回転 0
            modeComboBox.SelectedIndex = 0;
            // Index 1 selects "M" from the S, M, L items, and index 0 of the angle list selects
            // "0".
            fontSizeComboBox.SelectedIndex = 1;
            angleComboBox.SelectedIndex = 0;

            // The title box has no text yet at this point, so the first preview shows only the
            // color theme.
            string[] color = ColorThemeGet();
            previewWebBrowser.DocumentText = new HTMLInformation().PreviewSauceGet(color[0], color[1], color[2], color[3], titleTextBox.Text);
        }
        #endregion

        #region プロパティ（画面の有効・無効）
        /// <summary>
        /// 画面の有効・無効（読み込み中は無効にされる）
        /// </summary>
        public bool Enable
        {
            // Enable wraps Form.Enabled, and both page builders set it back to true after loading.
            get { return this.Enabled; }
            set { this.Enabled = value; }
        }
        #endregion

        #region メソッド（カラーテーマの取得）
        /// <summary>
        /// ColorTheme.txt から colorTB, colorTF, colorPF, colorPB の順に色を読む
        /// </summary>
        private string[] ColorThemeGet()
        {
            // The theme file is looked up beside the executable, not in the target or output
            // folder.
            string path = new CEtc.Etc().PathGet("me") + "\\ColorTheme.txt";
            string[] keys = { "colorTB", "colorTF", "colorPF", "colorPB" };
            string[] color = new string[keys.Length];
            HTMLInformation htmlInfo = new HTMLInformation();
            for (int i = 0; i < keys.Length; i++)
            {
                // Each key becomes a tag pair; for example "colorTB" is read between "<colorTB>"
                // and "</colorTB>", so color[0] is TB and color[3] is PB.
                color[i] = htmlInfo.colorThemeParaGet(path, "<" + keys[i] + ">", "</" + keys[i] + ">");
            }
            return color;
        }
        #endregion

        #region メソッド（HTMLページの作成）ブックマーク（flag ""）、アルバム（"fb"）、サムネイルアルバム（"tfb"）
        /// <summary>
        /// フォルダを読み込み、リンクしあうHTMLページを出力先フォルダ（アルバムはその Album フォルダ）に作る
        /// </summary>
        public void HtmlCreate(string targetPath, string outputPath, string topPageTitle, string flag, string fontSize, int itemLargeCount, int stringLength, string fbFlag, string fbTopPageTitle, int columnCount, string thumbType, int quality)
        {
            FileInformation fileInfo = new FileInformation(targetPath, targetPath);
            // 読み込みに失敗しても、画面を使えるように戻す
            try
            {
                // If loading throws, the finally block still re-enables the form, but the
                // exception propagates and no pages are written.
                fileInfo.GetFolderInformation(targetPath, targetPath, topPageTitle, fontSize, flag, fbFlag, fbTopPageTitle);
            }
            finally
            {
                Enable = true;
            }
            // The rows are adjusted with the per-page item count before any page is built; rows
            // that share row[0].path are linked as successive pages further down.
            fileInfo.ArrayAdjust(itemLargeCount);

            // TB, TF, PF, PB
            string[] color = ColorThemeGet();

            // アルバムのページは出力先の Album フォルダに置く（アイコンは一つ上を指す）
            string savePath = outputPath;
            // A non-empty flag means "fb" or "tfb", so album pages go into a subfolder that is
            // created if missing.
            if (flag != "")
            {
                savePath = outputPath + "\\Album";
                Directory.CreateDirectory(savePath);
            }

            // サムネイル用：項目のパスと同じく "/" 区切りの対象フォルダ
            string sourcePath = targetPath.Replace("\\", "/");
            // Integer division happens before the 0.9 factor: with 4 columns, 460/4 = 115 and
            // 115*0.9 = 103.5, which truncates to 103; with 3 columns, 153*0.9 = 137.7, which
            // truncates to 137.
            int thumbSize = (int)(460 / columnCount * 0.9);

            HTMLInformation htmlInfo = new HTMLInformation();
            FileInformation.ItemInfo[][] rows = fileInfo.folderInfoArray;
            // One page slot is reserved per row, so page index i always matches row index i.
            htmlInfo.HtmlInfoArrayResize(rows.Length);
            for (int i = 0; i < rows.Length; i++)
            {
                FileInformation.ItemInfo[] row = rows[i];
                // Each page starts with the header, then a toolbar for bookmarks or a top-page
                // return link for albums, then the label bar.
                string sauce = htmlInfo.HeaderSauceGet(color[0], color[1], color[2], color[3]);
                if (flag == "")
                {
                    sauce += htmlInfo.ToolEdit(topPageTitle, row[0].label, flag, color[0]);
                }
                else
                {
                    sauce += htmlInfo.TopPageReturn(color[1], color[0], fontSize);
                }
                sauce += htmlInfo.LabelBarSauceGet(topPageTitle, row[0].label, fontSize, color[0], color[1], color[2], color[3]);

                if (flag == "tfb")
                {
                    // columnCount 個ずつ、画像の行と名前の行を作る
                    sauce += "<TABLE>";
                    // Items start at index 1; with 10 elements and 4 columns, the groups start at
                    // 1, 5 and 9, and the last group holds only item 9.
                    for (int first = 1; first < row.Length; first += columnCount)
                    {
                        string thumbLine = "<TR>";
                        string stringLine = "<TR>";
                        for (int j = first; j < row.Length && j < first + columnCount; j++)
                        {
                            FileInformation.ItemInfo item = row[j];
                            string extension = item.extension.ToLower();
                            // Thumbnails are generated only when the "display image as is" box is
                            // unchecked (thumbType "1"), and the extension is lowercased so ".JPG"
                            // also matches.
                            if (thumbType == "1" && (extension == ".jpg" | extension == ".jpeg" | extension == ".gif" | extension == ".png"))
                            {
                                // ThumbItemHTMLGet が "../thumbnail" + 対象フォルダ以下のパス を指すので、そこにサムネイルを作る
                                string thumbnailPath = outputPath + "\\thumbnail" + item.path.Substring(sourcePath.Length).Replace("/", "\\");
                                Directory.CreateDirectory(thumbnailPath.Substring(0, thumbnailPath.LastIndexOf("\\")));
                                // Width and height are computed by two separate calls, and the
                                // conversion call below takes height before width.
                                int width = fileInfo.ImageConvert(item.width, item.height, thumbSize, thumbSize, "width");
                                int height = fileInfo.ImageConvert(item.width, item.height, thumbSize, thumbSize, "height");
                                // Thumbnails are never rotated (angle 0).
                                fileInfo.ImageConvert(item.path, thumbnailPath, height, width, quality, 0, item.extension);
                            }
                            thumbLine += htmlInfo.ThumbItemHTMLGet(thumbType, item.path, item.url, item.name, item.extension, fontSize, columnCount, sourcePath, Path.GetPathRoot(targetPath));
                            stringLine += htmlInfo.ThumbItemStringHTMLGet(item.url, item.name, item.extension, fontSize, columnCount, sourcePath, stringLength);
                        }
                        // Each group produces two table rows: images first, then the names beneath
                        // them.
                        sauce += thumbLine + "</TR>" + stringLine + "</TR>";
                    }
                    sauce += "</TABLE>";
                }
                else
                {
                    for (int j = 1; j < row.Length; j++)
                    {
                        sauce += htmlInfo.ItemHTMLGet(row[j].url, row[j].name, row[j].extension, fontSize, stringLength, flag) + "<BR>";
                    }
                }

                // ArrayAdjust で分けられた同じフォルダの次のページへのリンク
                if (i + 1 < rows.Length && rows[i + 1][0].path == row[0].path)
                {
                    sauce += "<A href=\"" + rows[i + 1][0].url + "\">" + rows[i + 1][0].label + "</A>";
                }
                sauce += "</BODY></HTML>";

                // The page's url becomes its file name inside savePath.
                htmlInfo.htmlInformationArray[i].name = row[0].url;
                htmlInfo.htmlInformationArray[i].sauce = sauce;
            }

            // HtmlFileCreate は追記するので、前回のページを消してから書く
            foreach (HTMLInformation.HTMLInfo page in htmlInfo.htmlInformationArray)
            {
                // File.Delete does nothing for a missing file, so a first run into an empty folder
                // works.
                File.Delete(savePath + "\\" + page.name);
                htmlInfo.HtmlFileCreate(savePath, page.name, page.sauce);
            }

            // ページが指すアイコンを出力先フォルダへ
            foreach (string icon in Directory.GetFiles(new CEtc.Etc().PathGet("me") + "\\Icon", "*.gif"))
            {
                File.Copy(icon, outputPath + "\\" + Path.GetFileName(icon), true);
            }

            // The count reported is the number of rows, one page each.
            statusLabel.Text = htmlInfo.htmlInformationArray.Length + " ページを作成しました";
        }
        #endregion

        #region メソッド（画像の変換）画像変換（flag "changer"）
        /// <summary>
        /// 対象フォルダ（または画像ファイル１つ）の画像を画面の大きさ（480x272）に変換し、出力先フォルダに書く
        /// </summary>
        public void ImageChange(string targetPath, string outputPath, string topPageTitle, string fontSize, int quality, int angle)
        {
            FileInformation fileInfo = new FileInformation(targetPath, targetPath);
            // File.Exists is false for a directory, so a folder path takes the folder-scan branch.
            bool oneFile = File.Exists(targetPath);
            if (oneFile)
            {
                fileInfo.OneFileInformationGet(targetPath);
            }
            else
            {
                try
                {
                    // "changer", "n" and "" fill the flag, fbFlag and fbTopPageTitle parameters of
                    // the folder scan.
                    fileInfo.GetFolderInformation(targetPath, targetPath, topPageTitle, fontSize, "changer", "n", "");
                }
                finally
                {
                    Enable = true;
                }
            }

            // ImageIdentityCheck が元画像をここに変換しなおす
            Directory.CreateDirectory(new CEtc.Etc().PathGet("me") + "\\temp");

            // 画像の読み書き（GDI+）には "/" 区切りのパスを渡す
            string sourcePath = targetPath.Replace("\\", "/");
            string sendFolder = outputPath.Replace("\\", "/");
            int changeCount = 0;
            int skipCount = 0;
            foreach (FileInformation.ItemInfo[] row in fileInfo.folderInfoArray)
            {
                foreach (FileInformation.ItemInfo item in row)
                {
                    // Only directory entries are skipped here; every other item is treated as an
                    // image without checking its extension.
                    if (item.extension == "Directory")
                    {
                        continue;
                    }
                    // Both dimensions are fitted within the 480x272 bounds through two calls that
                    // differ only in the mode string.
                    int width = fileInfo.ImageConvert(item.width, item.height, 480, 272, "width");
                    int height = fileInfo.ImageConvert(item.width, item.height, 480, 272, "height");

                    // A single file is written directly into the output folder; a folder scan
                    // mirrors each item's relative path, for example "C:/pics/a/b.jpg" under
                    // "D:/out" becomes "D:/out/a/b.jpg".
                    string sendPath = sendFolder + "/" + item.name + item.extension;
                    if (!oneFile)
                    {
                        sendPath = sendFolder + item.path.Substring(sourcePath.Length);
                    }
                    // The parent folder is taken up to the last "/" and created if missing.
                    Directory.CreateDirectory(sendPath.Substring(0, sendPath.LastIndexOf("/")));

                    // The existence check comes first, so ImageIdentityCheck runs only when an
                    // output file is already there.
                    if (File.Exists(sendPath) && fileInfo.ImageIdentityCheck(height, width, item.name + item.extension, sendPath, quality, angle, item.extension, item.path))
                    {
                        skipCount++;
                    }
                    else
                    {
                        fileInfo.ImageConvert(item.path, sendPath, height, width, quality, angle, item.extension);
                        changeCount++;
                    }
                }
            }

            statusLabel.Text = changeCount + " 枚を変換しました（" + skipCount + " 枚は変換済み）";
        }
        #endregion

        #region イベント
        /// <summary>
        /// 作成ボタン：画面の値をモードに応じたメソッドに渡す
        /// </summary>
        private void createButton_Click(object sender, EventArgs e)
        {
            // ブックマーク、アルバム、サムネイルアルバム、画像変換
            string[] flags = { "", "fb", "tfb", "changer" };
            // The flag order must match the designer's mode items: bookmark, album, thumbnail
            // album, image conversion.
            string flag = flags[modeComboBox.SelectedIndex];
            if (flag == "changer")
            {
                // The angle text is always one of "0", "90" or "270", so int.Parse receives a
                // number.
                ImageChange(targetTextBox.Text, outputTextBox.Text, titleTextBox.Text, fontSizeComboBox.Text, (int)qualityNumericUpDown.Value, int.Parse(angleComboBox.Text));
            }
            else
            {
                // The checkboxes are passed as strings: the album link becomes "y"/"n", and
                // "display image as is" becomes "2" or else "1".
                HtmlCreate(targetTextBox.Text, outputTextBox.Text, titleTextBox.Text, flag, fontSizeComboBox.Text, (int)itemCountNumericUpDown.Value, (int)nameLengthNumericUpDown.Value, albumCheckBox.Checked ? "y" : "n", albumTitleTextBox.Text, (int)columnNumericUpDown.Value, imageDisplayCheckBox.Checked ? "2" : "1", (int)qualityNumericUpDown.Value);
            }
        }

        /// <summary>
        /// 対象フォルダの参照ボタン
        /// </summary>
        private void targetButton_Click(object sender, EventArgs e)
        {
            FolderSelect(targetTextBox);
        }

        /// <summary>
        /// 出力先フォルダの参照ボタン
        /// </summary>
        private void outputButton_Click(object sender, EventArgs e)
        {
            FolderSelect(outputTextBox);
        }

        /// <summary>
        /// フォルダを選ばせて、テキストボックスに入れる
        /// </summary>
        private void FolderSelect(TextBox textBox)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                // The dialog opens at the current text, and the box changes only when the user
                // confirms with OK.
                dialog.SelectedPath = textBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBox.Text = dialog.SelectedPath;
                }
            }
        }
        #endregion
    }
    #endregion
}
