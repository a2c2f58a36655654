/*
 * Scans a folder tree into folderInfoArray, a jagged array with one row per folder. Element 0 of
 * each row describes the folder itself (name, slash path, page file name and HTML label), and the
 * rest are its subfolders and recognized files as built by ItemInsert. GetFolderInformation wraps
 * the recursive scan in the wait dialog. The scan fills the top row only while
 * folderInfoArrayCount is 0, then appends rows. ArrayAdjust later splits long rows into numbered
 * pages, and the image helpers fit sizes, re-encode pictures and compare copies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using System.Resources;
using WindowsApplication2;
using PSPBMC;

using System.Drawing.Imaging;



namespace CFileInformation
{
    #region FileInformation クラス
    /// <summary>
	/// 　ファイル情報を取得するクラス
	/// </summary>
	public class FileInformation
    {
        #region フィールド（アップロード時情報記憶用構造体）
        /// <summary>
        /// アイテム情報格納用構造体
        /// </summary>
        public struct ItemInfo
        {
            /// <summary>アイテムの名前（アイテム名）</summary>
            public string name;
            /// <summary>アイテムのパス</summary>
            public string path;
            /// <summary>アイテムの拡張子（ファイルのみで使用）</summary>
            public string extension;
            /// <summary>アイテムが画像ファイルの場合、その画像の幅（座標用）</summary>
            public int width;
            /// <summary>アイテムが画像ファイルの場合、その画像の高さ（座標用）</summary>
            public int height;
            /// <summary>アイテムのURL（安ファイルが置かれているルートパスから何階層下なのか）</summary>
            public string url;
            /// <summary>アイテムのマッピング用各階層名</summary>
            public string label;
            /// <summary>画像ファイルがリサイズされたときのリサイズ値を記憶（幅）</summary>
            public int changeWidth;
            /// <summary>画像ファイルがリサイズされたときのリサイズ値を記憶（高さ）</summary>
            public int changeHeight;
        }
        #endregion

        #region フィールド（アップロード時使用する変数）
        /// <summary>アップロードするファイルのルートパス</summary>
        public string rootPath;
        /// <summary>アップロードするファイル</summary>
        public string path;
        /// <summary>ItemInfoのカウント用</summary>
        public int folderInfoArrayCount = 0;

        /// <summary>フォルダ内のアイテム情報を入れる構造体</summary>
        public ItemInfo[][] folderInfoArray = new ItemInfo[1][];//ここではじめの要素を作る
        /// <summary>
        /// Shared progress dialog. GetFolderInformation shows it and closes it. ItemInsert sets its
        /// owner and message and advances it once for each image it reads.
        /// </summary>
        public WaitDialogAnimation waitDlgAnimation = new WindowsApplication2.WaitDialogAnimation();
        #endregion

        #region コンストラクタ
        /// <summary>
		/// データを格納する構造体を作る（パスを引数にする）
		/// </summary>
		public FileInformation(string path, string rootPath)
        {
            this.path = path;
            this.rootPath = rootPath;
        }
        #endregion

        #region メソッド（ファイル拡張子削除）
        /// <summary>
		/// ファイル拡張子削除メソッド
		/// </summary>
		public string ExtensionDelete(string path)
        {
            // The name must contain a dot. With none, LastIndexOf gives -1 and Substring throws
            // ArgumentOutOfRangeException. Only the last dot counts, so "a.b.jpg" becomes "a.b"
            // and "C:\x.y\file" becomes "C:\x".
            int position = path.LastIndexOf('.');
            return path.Substring(0, position);
        }
        #endregion

        #region メソッド（オリジナル画像と、それから作った異形式画像の同一確認用メソッド）
        /// <summary>
		/// オリジナル画像と、それから作った異形式画像の同一確認用メソッド
		/// </summary>
		public bool ImageIdentityCheck(int heightOriginal, int widthOriginal, string nameOriginal, string path, int imageQualityOriginal, int angle, string extension ,string pathOriginal)
        {
            // The original is re-encoded into a temp subfolder of the folder that CEtc returns for
            // "me", under the original's name, so it can be compared with the file at path.
            CEtc.Etc clsEtc = new CEtc.Etc();
            string sendPath = clsEtc.PathGet("me") + "\\temp\\" + nameOriginal;

            // The arguments follow the string overload's order (height before width), and the
            // extension picks the codec. Any file already at sendPath is replaced.
            ImageConvert(pathOriginal, sendPath, heightOriginal, widthOriginal, imageQualityOriginal, angle, extension);


            System.IO.FileInfo transcodeFile = new System.IO.FileInfo(sendPath);
            long transcodeFileLength = transcodeFile.Length;

            FileInfo localFile = new FileInfo(path);
            long filelength = localFile.Length;
            string name = localFile.Name;

            Image destinationImage = System.Drawing.Image.FromFile(path);
            int destinationImageWidth = destinationImage.Width;
            int destinationImageHeight = destinationImage.Height;

            // The non-short-circuit & evaluates all four tests. The result is true only when the
            // file at path has the original's pixel size and file name, and its byte length equals
            // the re-encoded copy's. Contents are not compared, so two different images with the
            // same size and length also match.
            if (destinationImageHeight == heightOriginal & destinationImageWidth == widthOriginal & name == nameOriginal & transcodeFileLength == filelength)
            {
                // The image is disposed before the temp copy is deleted, and the copy is removed
                // whichever way the check ends.
                destinationImage.Dispose();
                File.Delete(sendPath);
                return true;
            }
            else
            {
                destinationImage.Dispose();
                File.Delete(sendPath);
                return false;
            }
        }

        #endregion
        #region メソッド（フォルダ情報の取得）フォルダ内のファイルの情報を取得（メソッド全体でのファイルのURL情報は絶対パスで取得する）
        /// <summary>
		/// フォルダ内のファイルの情報を取得（メソッド全体でのファイルのURL情報は絶対パスで取得する）
		/// </summary>
		public void GetFolderInformation(string path, string rootPath, string topPageTitle, string fontSizeString, string flag, string fbFlag, string fbTopPageTitle)
        {
            // DoEvents lets the dialog paint before the scan occupies the UI thread.
            waitDlgAnimation.Show();
            Application.DoEvents();
            // The dialog closes after the full tree has been scanned, and also when the scan
            // throws.
            try
            {
                GetFolderInformationRecursive(path, rootPath, topPageTitle, fontSizeString, flag, fbFlag, fbTopPageTitle);
            }
            finally
            {
                waitDlgAnimation.Close();
            }
        }

        /// <summary>
		/// フォルダ内のファイルの情報を取得（ここから再帰的に呼び出される。）
		/// </summary>
		public void GetFolderInformationRecursive(string path, string rootPath, string topPageTitle, string fontSizeString, string flag, string fbFlag, string fbTopPageTitle)
        {

            //ツリーフォルダ部分のイメージ用座標を求める
            int imageWidth = 0;
            // If fontSizeString is not "S", "M" or "L", both sizes stay 0 and the icon tags below
            // get width="0" height="0".
            int imageHeight = 0;

            //メソッド内で使用するディレクトリ情報
            DirectoryInfo Dir = new DirectoryInfo(path);

            //最上部フォルダのみの情報（親フォルダ情報）


            if (folderInfoArrayCount == 0)
            {
                //HTMLファイルを作るのに最上部のページ情報が必要なのでここで格納する


                if (fbFlag == "y" & flag != "fb" & flag != "tfb")
                {
                    // Two header slots are reserved when fbFlag is "y" and flag is neither "fb"
                    // nor "tfb": slot 0 is the scanned folder and slot 1 is an extra top entry.
                    // ItemInsert runs here only to size the row and runs again to fill it, so the
                    // folder is listed twice and each image advances the dialog twice.
                    folderInfoArray[0] = new ItemInfo[ItemInsert(Dir.FullName, rootPath, flag).Length + 2];//ItemInsertの値を取って配列精製する必要がある

                    //==============================================================================================================================
                    //							最上位フォルダの情報
                    //==============================================================================================================================
                    //最上位フォルダの実行フォルダ名称
                    folderInfoArray[0][0].name = Dir.Name;//ここで未設定だとほかの階層の構造の情報もなくなるっぽい
                    //最上位フォルダのパス（実行時のフォルダのフルパス）
                    folderInfoArray[0][0].path = Dir.FullName.Replace("\\", "/");//ここで未設定だとほかの階層の構造の情報もなくなるっぽい
                    //最上位フォルダだが、一応入れておく
                    folderInfoArray[0][0].extension = "Directory";			//ここで未設定だとほかの階層の構造の情報もなくなるっぽい
                    // The extra entry uses fbTopPageTitle for its name, path and label, and "@" as
                    // its url, so it is not a file path.
                    folderInfoArray[0][1].name = fbTopPageTitle;
                    folderInfoArray[0][1].path = fbTopPageTitle;			//ここで未設定だとほかの階層の構造の情報もなくなるっぽい
                    folderInfoArray[0][1].extension = "Directory";			//ここで未設定だとほかの階層の構造の情報もなくなるっぽい
                    folderInfoArray[0][1].label = fbTopPageTitle;
                    folderInfoArray[0][1].url = "@";				//ここで未設定だとほかの階層の構造の情報もなくなるっぽい



                }
                else
                {
                    // Otherwise one header slot precedes the folder's items.
                    folderInfoArray[0] = new ItemInfo[ItemInsert(Dir.FullName, rootPath, flag).Length + 1];//ItemInsertの値を取って配列精製する必要がある

                    //==============================================================================================================================
                    //							最上位フォルダの情報
                    //==============================================================================================================================
                    //最上位フォルダの実行フォルダ名称
                    folderInfoArray[0][0].name = Dir.Name;//ここで未設定だとほかの階層の構造の情報もなくなるっぽい
                    //最上位フォルダのパス（実行時のフォルダのフルパス）
                    folderInfoArray[0][0].path = Dir.FullName.Replace("\\", "/");//ここで未設定だとほかの階層の構造の情報もなくなるっぽい
                    //最上位フォルダだが、一応入れておく
                    folderInfoArray[0][0].extension = "Directory";//ここで未設定だとほかの階層の構造の情報もなくなるっぽい

                }



                // The top row's page name depends only on flag: "Album.html" for "fb" and "tfb",
                // and "PSPBMC3K_TOP.html" for anything else.
                if (flag == "fb" | flag == "tfb")
                {
                    folderInfoArray[0][0].url = "Album.html";//ここで未設定だとほかの階層の構造の情報もなくなるっぽい
                }
                else
                {
                    folderInfoArray[0][0].url = "PSPBMC3K_TOP.html";//ここで未設定だとほかの階層の構造の情報もなくなるっぽい
                }



                //フォントの大きさ
                switch (fontSizeString)
                {
                    // The 48x48 icon is fitted into a square box. For "S", ImageConvert computes
                    // 48*10/48 = 10 for both sides, so the icon is 10x10. "M" gives 14x14 and "L"
                    // gives 18x18.
                    case "S":
                        imageWidth = ImageConvert(48, 48, 10, 10, "width");
                        imageHeight = ImageConvert(48, 48, 10, 10, "height");
                        break;

                    case "M":
                        imageWidth = ImageConvert(48, 48, 14, 14, "width");
                        imageHeight = ImageConvert(48, 48, 14, 14, "height");
                        break;

                    case "L":
                        imageWidth = ImageConvert(48, 48, 18, 18, "width");
                        imageHeight = ImageConvert(48, 48, 18, 18, "height");
                        break;
                }

                if (flag == "fb" | flag == "tfb")
                {
                    // For "fb" and "tfb", the top label is an HTML image tag for the parent-level
                    // MyDocuments.gif followed by the title. Other flags use the bare title.
                    folderInfoArray[0][0].label = "<IMG src=\"../MyDocuments.gif\" width=\"" + imageWidth + "\" height=\"" + imageHeight + "\" border=\"0\">" + topPageTitle;
                }
                else
                {
                    folderInfoArray[0][0].label = topPageTitle;//ここで未設定だとほかの階層の構造の情報もなくなるっぽい
                }




                // The copy offset must match the header slots reserved above (2 or 1), or items
                // would overwrite the header or run past the array's end.
                if (fbFlag == "y" & flag != "fb" & flag != "tfb")
                {
                    //最上位フォルダの子階層フォルダとファイルの情報を格納する
                    ItemInsert(Dir.FullName, rootPath, flag).CopyTo(folderInfoArray[0], 2);
                }
                else
                {
                    ItemInsert(Dir.FullName, rootPath, flag).CopyTo(folderInfoArray[0], 1);
                }

                // With the count at 1, recursive calls skip the header block and only append rows.
                folderInfoArrayCount++;//１進める
            }


            //----- ここからフォルダの中のフォルダを探し、情報を記憶する -----
            //ディレクトリの一覧を得る
            foreach (DirectoryInfo dir_ in Dir.GetDirectories())
            {
                //フォルダが複数ある場合に備えて配列の大きさを動的に増やす
                Array.Resize(ref folderInfoArray, folderInfoArrayCount + 1);

                //[骨子]フォルダ内にあるアイテムの名前を格納する（Folder内アイテムの数＋１の数だけ構造体配列の個数を減らす。１は親を表示する場合のため。いらないかもしれないけど。）
                folderInfoArray[folderInfoArrayCount] = new ItemInfo[ItemInsert(dir_.FullName, rootPath, flag).Length + 1];

                //----- 構造体へ情報を格納 -----
                //フォルダ名称
                folderInfoArray[folderInfoArrayCount][0].name = dir_.Name;
                //フォルダのパス
                folderInfoArray[folderInfoArrayCount][0].path = dir_.FullName.Replace("\\", "/");
                //Folderでは拡張子内に目印を入れる
                folderInfoArray[folderInfoArrayCount][0].extension = "Directory";

                //
                //======== 相互リンク用のURLを設定する　その１ ========
                //

                /*
				 * 								PSPBMCの文字列(exeのある位置から何階層下なのか)↓
				 * "C:\Documents and Settings\...\デスクトップ\PSPBMC3K\サブフォルダ" ←フルパス
				 *  ~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~
				 * "C:\Documents and Settings\...\デスクトップ\PSPBMC3K" ←実際の$変換前の$
				 * */
                //名称を階層ごとに変える必要がある PSPBMC.exeの名前部分は示さず、その階層位置から下を全角文字で表現して代入する

                string rootParentPath;
                // rootParentPath is rootPath up to and including its last directory separator. The page name
                // therefore starts with the root folder's own name. For example, rootPath
                // "C:\A\Root" and folder "C:\A\Root\Sub" give "Root_Sub" converted to full-width,
                // plus ".html".
                rootParentPath = rootPath.Substring(0, rootPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);
                // Like the label below, this takes the folder's path relative to a root, so dir_
                // must lie under rootPath.
                folderInfoArray[folderInfoArrayCount][0].url = Strings.StrConv(dir_.FullName.Substring(rootParentPath.Length, dir_.FullName.Length - rootParentPath.Length).Replace(Path.DirectorySeparatorChar.ToString(), "_"), VbStrConv.Wide, 0) + ".html";//$で連結されていたのを全角文字"_"に置換する（txtファイルとして格納するときの要素区切りを把握しやすくするため）

                // DoEvents lets the dialog repaint while many folders are processed.
                Application.DoEvents();

                //
                //======== 画像の大きさを設定（空白と画像を表示する） ========
                //
                //フォントの大きさ
                switch (fontSizeString)
                {
                    // imageWidth and imageHeight are locals of each call, so recursive calls start
                    // at 0 and take their size only from this switch.
                    case "S":
                        imageWidth = ImageConvert(48, 48, 10, 10, "width");
                        imageHeight = ImageConvert(48, 48, 10, 10, "height");
                        break;

                    case "M":
                        imageWidth = ImageConvert(48, 48, 14, 14, "width");
                        imageHeight = ImageConvert(48, 48, 14, 14, "height");
                        break;

                    case "L":
                        imageWidth = ImageConvert(48, 48, 18, 18, "width");
                        imageHeight = ImageConvert(48, 48, 18, 18, "height");
                        break;

                    default:
                        break;
                }

                //表示する項目を調整する
                string name_ = dir_.FullName.Substring(rootPath.Length + 1, dir_.FullName.Length - rootPath.Length - 1);



                // name_ is the folder's path below rootPath, so rootPath must have no trailing
                // separator. Each inner separator becomes a full-width space plus a folder icon.
                // For example, "Sub\Deep" renders as icon "Sub", space, icon "Deep". "fb" and
                // "tfb" pages reference the icon as "../Folder.gif", and other flags as
                // "./Folder.gif".
                if (flag == "tfb" | flag == "fb")
                {
                    name_ = name_.Replace(Path.DirectorySeparatorChar.ToString(), "\u3000<IMG src=\"../Folder.gif\" width=\"" + imageWidth + "\" height=\"" + imageHeight + "\" border=\"0\">");
                    folderInfoArray[folderInfoArrayCount][0].label = "<IMG src=\"../Folder.gif\" width=\"" + imageWidth + "\" height=\"" + imageHeight + "\" border=\"0\">" + name_;
                }
                else
                {
                    name_ = name_.Replace(Path.DirectorySeparatorChar.ToString(), "\u3000<IMG src=\"./Folder.gif\" width=\"" + imageWidth + "\" height=\"" + imageHeight + "\" border=\"0\">");
                    folderInfoArray[folderInfoArrayCount][0].label = "<IMG src=\"./Folder.gif\" width=\"" + imageWidth + "\" height=\"" + imageHeight + "\" border=\"0\">" + name_;
                }

                //続けてフォルダ（厳密にはフォルダ～）検索
                ItemInsert(dir_.FullName, rootPath, flag).CopyTo(folderInfoArray[folderInfoArrayCount], 1);

                //Folderを処理した場合はカウント上げる
                folderInfoArrayCount++;
            }
            //----- ここまでフォルダの中のフォルダを探すコードです -----
            foreach (DirectoryInfo dir in Dir.GetDirectories())
            {
                // Each folder's direct children get their rows before any child is descended into.
                // So the rows for a folder's children sit together, followed by the rows of the
                // first child's subtree, then the second's, and so on.
                GetFolderInformationRecursive(dir.FullName, rootPath, topPageTitle, fontSizeString, flag, fbFlag, fbTopPageTitle);

            }
        }
        #endregion

        #region メソッド（アップロードする画像情報の取得）アップロードする画像情報を取得
        /// <summary>
		/// アップロードする画像情報を取得
		/// </summary>
		public void OneFileInformationGet(string path)
        {
            //Pathから指定されたファイル情報を取得
            folderInfoArray[0] = new ItemInfo[1];

            // Row 0 is replaced by a single entry for one image, and any other rows are left as
            // they are. The extension keeps its dot and the name loses it. FromFile throws if the
            // file is not a readable image.
            FileInfo localFile = new FileInfo(path);
            Image localImg = System.Drawing.Image.FromFile(localFile.FullName);

            folderInfoArray[0][0].path = localFile.FullName.Replace("\\", "/");
            folderInfoArray[0][0].height = localImg.Height;
            folderInfoArray[0][0].width = localImg.Width;
            localImg.Dispose();
            folderInfoArray[0][0].extension = localFile.Extension;
            folderInfoArray[0][0].name = ExtensionDelete(localFile.Name);
        }
        #endregion

        #region メソッド（フォルダ内情報の格納）１つのフォルダ内の情報をItemInfo構造体に格納する
        /// <summary>
		/// １つのフォルダ内の情報をItemInfo構造体に格納する
		/// </summary>
		public ItemInfo[] ItemInsert(string path, string rootPath, string flag)
        {
            // Resizing a null array creates an empty one, so a folder with nothing listable
            // returns a zero-length array, never null. Callers rely on this when they read
            // .Length.
            ItemInfo[] itemArray = null;
            Array.Resize(ref itemArray, 0);

            //カウント数
            int count = 0;

            //ディレクトリの一覧を得る
            DirectoryInfo Dir = new DirectoryInfo(path);

            //ターゲットフォルダに含まれるフォルダを一覧表示する
            foreach (DirectoryInfo dir in Dir.GetDirectories())
            {
                //[骨子]フォルダ内にあるアイテムの数だけ、ItemInfo構造体の配列をリサイズする
                Array.Resize(ref itemArray, count + 1);

                //----- 構造体へ情報を格納 -----
                //フォルダ名称
                itemArray[count].name = dir.Name;
                //フォルダのパス
                itemArray[count].path = dir.FullName.Replace("\\", "/");

                //階層が変わるとき名称も変わる
                string rootParentPath;
                // rootParentPath is rootPath up to and including its last separator, so the page
                // name begins with the root folder's own name.
                rootParentPath = rootPath.Substring(0, rootPath.LastIndexOf(Path.DirectorySeparatorChar) + 1);

                // This must match the page name that GetFolderInformationRecursive builds for the same
                // folder, so the link opens that folder's page.
                itemArray[count].url = Strings.StrConv(dir.FullName.Substring(rootParentPath.Length, dir.FullName.Length - rootParentPath.Length).Replace(Path.DirectorySeparatorChar.ToString(), "_"), VbStrConv.Wide, 0) + ".html";
                // The label is the path below rootPath with directory separators replaced by "_". For
                // example, "Sub\Deep" becomes "Sub_Deep".
                itemArray[count].label = dir.FullName.Substring(rootPath.Length + 1, dir.FullName.Length - rootPath.Length - 1).Replace(Path.DirectorySeparatorChar.ToString(), "_");
                //Folderでは拡張子内に目印を入れる。Folderfileの区別用。
                itemArray[count].extension = "Directory";

                // DoEvents runs once per listed subfolder to keep the dialog responsive during
                // large scans.
                Application.DoEvents();

                count++;
            }

            //ターゲットフォルダに含まれるファイルを一覧表示する
            foreach (FileInfo file in Dir.GetFiles())
            {
                //.txtファイルを格納する（この場合は各機種バージョンのホームページファイルを除く）
                if ((file.Extension == ".txt" | file.Extension == ".TXT") && flag != "changer")
                {
                    //[骨子]フォルダ内にあるアイテムの数だけ、構造体の配列をリサイズする
                    Array.Resize(ref itemArray, count + 1);

                    //----- 構造体へ情報を格納 -----
                    //フォルダ名称
                    itemArray[count].name = ExtensionDelete(file.Name);
                    //フォルダのパス
                    itemArray[count].extension = file.Extension;
                    //↓このままだと"C:"部分が"/C:"となってしまうので、該当部分のみ取り除いたものをここで代入する

                    itemArray[count].path = file.FullName.Replace("\\", "/");
                    itemArray[count].url = "file://ms0" + file.FullName.Replace("\\", "/").Substring(1, (file.FullName.Replace("\\", "/").Length) - 1);
                    Application.DoEvents();
                    count++;
                }

                //.htmファイルを格納する（この場合は各機種バージョンのホームページファイルを除く）
                if ((file.Extension == ".htm" | file.Extension == ".HTM" | file.Extension == ".html" | file.Extension == ".HTML") && flag != "changer")
                {
                    //[骨子]フォルダ内にあるアイテムの数だけ、構造体の配列をリサイズする
                    Array.Resize(ref itemArray, count + 1);

                    //----- 構造体へ情報を格納 -----
                    //フォルダ名称
                    itemArray[count].name = ExtensionDelete(file.Name);
                    //フォルダのパス
                    itemArray[count].extension = file.Extension;
                    //↓このままだと"C:"部分が"/C:"となってしまうので、該当部分のみ取り除いたものをここで代入する

                    itemArray[count].path = file.FullName.Replace("\\", "/");
                    itemArray[count].url = "file://ms0" + file.FullName.Replace("\\", "/").Substring(1, (file.FullName.Replace("\\", "/").Length) - 1);
                    Application.DoEvents();
                    count++;
                }

                //.swfファイルを格納する（この場合は各機種バージョンのホームページファイルを除く）
                if ((file.Extension == ".swf" | file.Extension == ".SWF") && flag != "changer")
                {
                    //[骨子]フォルダ内にあるアイテムの数だけ、構造体の配列をリサイズする
                    Array.Resize(ref itemArray, count + 1);

                    //----- 構造体へ情報を格納 -----
                    //フォルダ名称
                    itemArray[count].name = ExtensionDelete(file.Name);
                    //フォルダのパス
                    itemArray[count].extension = file.Extension;
                    //↓このままだと"C:"部分が"/C:"となってしまうので、該当部分のみ取り除いたものをここで代入する

                    itemArray[count].path = file.FullName.Replace("\\", "/");
                    itemArray[count].url = "file://ms0" + file.FullName.Replace("\\", "/").Substring(1, (file.FullName.Replace("\\", "/").Length) - 1);
                    Application.DoEvents();
                    count++;
                }

                //.prsファイルを格納する（英和辞書対応のため）
                if ((file.Extension == ".prs" | file.Extension == ".PRS") && flag != "changer")
                {
                    //[骨子]フォルダ内にあるアイテムの数だけ、構造体の配列をリサイズする
                    Array.Resize(ref itemArray, count + 1);

                    //----- 構造体へ情報を格納 -----
                    //フォルダ名称
                    itemArray[count].name = ExtensionDelete(file.Name);
                    //フォルダのパス
                    itemArray[count].extension = file.Extension;
                    //↓このままだと"C:"部分が"/C:"となってしまうので、該当部分のみ取り除いたものをここで代入する

                    itemArray[count].path = file.FullName.Replace("\\", "/");
                    itemArray[count].url = "file://ms0" + file.FullName.Replace("\\", "/").Substring(1, (file.FullName.Replace("\\", "/").Length) - 1);
                    Application.DoEvents();
                    count++;
                }


                // Only the lowercase ".url" extension is matched here. Like the other tests,
                // extensions are compared case-sensitively against the listed spellings, so ".Txt"
                // or ".Jpg" files are skipped.
                if ((file.Extension == ".url") && flag != "changer")
                {
                    //[骨子]フォルダ内にあるアイテムの数だけ、構造体の配列をリサイズする
                    Array.Resize(ref itemArray, count + 1);

                    //----- 構造体へ情報を格納 -----
                    //フォルダ名称
                    itemArray[count].name = ExtensionDelete(file.Name);
                    //フォルダのパス
                    itemArray[count].path = file.FullName.Replace("\\", "/");
                    // The url is the target read from the shortcut text by UrlGet, or "none" if
                    // the file has no line starting with "URL=".
                    itemArray[count].extension = file.Extension;
                    //テキストを読んでURLを抜き出す
                    itemArray[count].url = UrlGet(itemArray[count].path);
                    Application.DoEvents();
                    count++;
                }



                //画像ファイルを格納する
                if (flag != "changer")
                {
                    // Outside "changer" mode, images are listed alongside the document types
                    // above, but ".bmp" is not among them.
                    if (file.Extension == ".jpg" | file.Extension == ".jpeg" | file.Extension == ".gif" | file.Extension == ".png" | file.Extension == ".JPG" | file.Extension == ".JPEG" | file.Extension == ".GIF" | file.Extension == ".PNG")
                    {
                        // The main form is disabled and the dialog advances one step per image.
                        // MainForm enables it again once the scan ends.
                        waitDlgAnimation.Owner = MainForm.MainFormInstance;
                        MainForm.MainFormInstance.Enable = false;
                        //timerを使って実行されているステップを表示
                        waitDlgAnimation.MainMsg = file.Name;
                        // The dialog advances once per image found, so its step count depends on
                        // how often ItemInsert scans a folder.
                        waitDlgAnimation.PerformStep();

                        //[骨子]フォルダ内にあるアイテムの数だけ、構造体の配列をリサイズする
                        Array.Resize(ref itemArray, count + 1);

                        //----- 構造体へ情報を格納 -----
                        //フォルダ名称
                        itemArray[count].name = ExtensionDelete(file.Name);
                        //フォルダのパス
                        itemArray[count].extension = file.Extension;
                        //↓このままだと"C:"部分が"/C:"となってしまうので、該当部分のみ取り除いたものをここで代入する

                        itemArray[count].path = file.FullName.Replace("\\", "/");

                        //幅（横）と 高さ（縦）の大きさを取得する
                        Image myImg1 = System.Drawing.Image.FromFile(file.FullName);
                        // The pixel size is read by loading the whole image. A corrupt or
                        // unreadable file throws, and the exception leaves the scan;
                        // GetFolderInformation still closes the dialog in its finally block.
                        itemArray[count].width = myImg1.Width;
                        itemArray[count].height = myImg1.Height;
                        myImg1.Dispose();

                        itemArray[count].url = "file://ms0" + file.FullName.Replace("\\", "/").Substring(1, (file.FullName.Replace("\\", "/").Length) - 1);

                        Application.DoEvents();
                        count++;

    }
                }
                else
                {
                    // In "changer" mode only pictures are collected, and ".bmp" is included. The
                    // extra DoEvents calls let the dialog show each file name before the image is
                    // loaded.
                    if (file.Extension == ".bmp" | file.Extension == ".jpg" | file.Extension == ".jpeg" | file.Extension == ".gif" | file.Extension == ".png" | file.Extension == ".BMP" | file.Extension == ".JPG" | file.Extension == ".JPEG" | file.Extension == ".GIF" | file.Extension == ".PNG")
                    {
                        waitDlgAnimation.Owner = MainForm.MainFormInstance;
                        MainForm.MainFormInstance.Enable = false;

                        waitDlgAnimation.MainMsg = file.Name;

                        Application.DoEvents();

                        waitDlgAnimation.PerformStep();

                        Application.DoEvents();

                        //[骨子]フォルダ内にあるアイテムの数だけ、構造体の配列をリサイズする
                        Array.Resize(ref itemArray, count + 1);

                        //----- 構造体へ情報を格納 -----
                        //フォルダ名称
                        itemArray[count].name = ExtensionDelete(file.Name);
                        //フォルダのパス
                        itemArray[count].extension = file.Extension;
                        //↓このままだと"C:"部分が"/C:"となってしまうので、該当部分のみ取り除いたものをここで代入する

                        itemArray[count].path = file.FullName.Replace("\\", "/");

                        //幅（横）と 高さ（縦）の大きさを取得する
                        Image myImg1 = System.Drawing.Image.FromFile(file.FullName);
                        itemArray[count].width = myImg1.Width;
                        itemArray[count].height = myImg1.Height;
                        myImg1.Dispose();

                        itemArray[count].url = "file://ms0" + file.FullName.Replace("\\", "/").Substring(1, (file.FullName.Replace("\\", "/").Length) - 1);

                        Application.DoEvents();
                        count++;

                    }

                }

                //フォルダ名を格納する
                if (file.Extension == "Directory")
                {

                    itemArray[count].url = file.FullName.Substring(rootPath.Length + 1, file.FullName.Length - rootPath.Length - 1).Replace("\\", "_") + ".html";
                    count++;
                }
            }

            // The entries list all subfolders first, then matching files in the order GetFiles
            // returns them. A file matching none of the tests adds no entry.
            return itemArray;
        }
        #endregion

        #region メソッド（読み込んだ画像をフォーマット通りの大きさにする）読み込んだ画像をフォーマット通りの大きさにする
        /// <summary>
		/// 読み込んだ画像をフォーマット通りの大きさにする
		/// </summary>
		public int ImageConvert(int fileWidth, int fileHeight, int setValueWidth, int setValueHeight, string WorH)
        {
            // If the size already fits inside the box, it is returned unchanged. Any WorH other
            // than "width" returns the height.
            if (fileWidth <= setValueWidth & fileHeight <= setValueHeight)
            {
                if (WorH == "width")
                {
                    return fileWidth;
                }
                else
                {
                    return fileHeight;
                }
            }
            else
            {
                // Otherwise both sides are scaled with integer division to keep the aspect ratio,
                // with a floor of 1. For 200x100 into 50x50: width 200*50/100 = 100 is too wide,
                // so the result is width 50 and height 100*50/200 = 25. For 100x200 the width
                // comes to 25, which fits, giving 25x50. A zero side that reaches this branch
                // divides by zero.
                int CalcValueWidth = fileWidth * setValueHeight / fileHeight;
                if (CalcValueWidth == 0)
                {
                    CalcValueWidth = 1;
                }

                int CalcValueHeight = fileHeight * setValueWidth / fileWidth;
                if (CalcValueHeight == 0)
                {
                    CalcValueHeight = 1;
                }

                if (CalcValueWidth <= setValueWidth)
                {
                    if (WorH == "width")
                    {
                        return CalcValueWidth;
                    }
                    else
                    {
                        return setValueHeight;
                    }
                }
                else
                {
                    if (WorH == "width")
                    {
                        return setValueWidth;
                    }
                    else
                    {
                        return CalcValueHeight;
                    }
                }
            }
        }
        #endregion

        #region メソッド（ショートカットファイルから拡張子.urlを除き、URLのパスを取得する　"URL="で始まるなら、そのあとの文字列を返す。それ以外は無視）
        /// <summary>
        /// Returns the text after the first line that begins exactly with "URL=" (case-sensitive,
        /// no leading spaces). The using block closes the reader even on that early return. If no
        /// line matches, including for an empty file, the result is "none".
        /// </summary>
        public string UrlGet(string path)
        {
            string str;
            using (System.IO.StreamReader targetFile = new System.IO.StreamReader(path))
            {
                while ((str = targetFile.ReadLine()) != null)
                {
                    if (str.IndexOf("URL=") == 0)
                    {
                        // The first four characters ("URL=") are dropped. A line of just "URL="
                        // yields an empty string.
                        return str.Substring(4, str.Length - 4);
                    }
                }
            }
            return "none";

        }
        #endregion

        #region メソッド（画像のサイズをいったん取得し、WまたはHに関する情報を返す
        /// <summary>
		/// 画像のサイズをいったん取得し、WまたはHに関する情報を返す
		/// </summary>
		public int ImageSizeGet(string path, string WorH)
        {
            // The image is disposed after its size is read. Any WorH other than "height" returns
            // the width.
            using (Image myImg1 = System.Drawing.Image.FromFile(path.Replace("\\", "/")))
            {
                if(WorH == "height"){
                    return myImg1.Height;
                }else{
                    return myImg1.Width;
                }
            }
        }
        #endregion

        #region メソッド（元画像を圧縮して読み込ませる）
        /// <summary>
		/// 元画像を圧縮して読み込ませる
		/// </summary>
		public void ImageConvert(string path,string sendPath, int height, int width, int quality, int angle,string extension)
        {

            // An existing output file is deleted before encoding, so the save writes a new file.
            if (System.IO.File.Exists(sendPath))
            {
                System.IO.File.Delete(sendPath);
            }

            System.Drawing.Imaging.EncoderParameters ep = new System.Drawing.Imaging.EncoderParameters(1);
            // The quality value is the only encoder parameter and is passed to whichever codec the
            // extension selects.
            System.Drawing.Imaging.EncoderParameter p = new System.Drawing.Imaging.EncoderParameter(System.Drawing.Imaging.Encoder.Quality, quality);
            ep.Param[0] = p;

            System.Drawing.Imaging.ImageCodecInfo codecInfo;

            // The match is case-sensitive. A spelling such as ".Jpg" or any unknown extension
            // falls back to JPEG. GetEncoderInfo returns null when no installed encoder has the
            // MIME type.
            switch (extension)
            {

                case ".bmp":
                    codecInfo = GetEncoderInfo("image/bmp");
                    break;
                case ".jpeg":
                    codecInfo = GetEncoderInfo("image/jpeg");
                    break;
                case ".jpg":
                    codecInfo = GetEncoderInfo("image/jpeg");
                    break;
                case ".gif":
                    codecInfo = GetEncoderInfo("image/gif");
                    break;
                case ".png":
                    codecInfo = GetEncoderInfo("image/png");
                    break;

                case ".BMP":
                    codecInfo = GetEncoderInfo("image/bmp");
                    break;
                case ".JPEG":
                    codecInfo = GetEncoderInfo("image/jpeg");
                    break;
                case ".JPG":
                    codecInfo = GetEncoderInfo("image/jpeg");
                    break;
                case ".GIF":
                    codecInfo = GetEncoderInfo("image/gif");
                    break;
                case ".PNG":
                    codecInfo = GetEncoderInfo("image/png");
                    break;

                default:
                    codecInfo = GetEncoderInfo("image/jpeg");
                    break;
            }

            // Bitmap(path) keeps the source file open until bmp1 is disposed after the save.
            Bitmap bmp1 = new System.Drawing.Bitmap(path);

            //指定角度により700以上のファイル制限を解除
            if (angle == 270)
            {
                // RotateFlip turns clockwise, so angle 270 turns the image 90 degrees clockwise
                // and angle 90 turns it 270 degrees clockwise. Any other angle, including 180,
                // leaves it unrotated.
                bmp1.RotateFlip(RotateFlipType.Rotate90FlipNone);

            }
            if (angle == 90)
            {
                bmp1.RotateFlip(RotateFlipType.Rotate270FlipNone);

            }

            Bitmap bmp2;
            // After a quarter turn, the target size is passed as (height, width), so callers give
            // the unrotated dimensions. For example, height 480 and width 640 at angle 90 produce
            // a 480-wide, 640-tall bitmap.
            if (angle == 90 | angle == 270)
            {
                //が　このまま読み込むと拡大縮小でファイル本体の容量も圧縮され、画質もそれ相応に圧縮されるので
                //圧縮前に品質を落とさず処理し、保存まで高画質で保存できるオーバーロードされたメソッドを使用する。
                bmp2 = new System.Drawing.Bitmap(bmp1, height, width);
            }
            else
            {
                //が　このまま読み込むと拡大縮小でファイル本体の容量も圧縮され、画質もそれ相応に圧縮されるので
                //圧縮前に品質を落とさず処理し、保存まで高画質で保存できるオーバーロードされたメソッドを使用する。
                bmp2 = new System.Drawing.Bitmap(bmp1, width, height);
            }

            // The image is saved with the chosen codec and quality to sendPath, with backslashes
            // turned into slashes, and only afterwards are both bitmaps disposed.
            bmp2.Save(sendPath.Replace("\\", "/"), codecInfo, ep);
            bmp1.Dispose();
            bmp2.Dispose();
        }


        #endregion

        #region メソッド（MIMEタイプによって使用する画像コーデックを取得する）
        /// <summary>
		/// MIMEタイプによって使用する画像コーデックを取得する
		/// </summary>
		private static System.Drawing.Imaging.ImageCodecInfo GetEncoderInfo(String mimeType)
        {
            System.Drawing.Imaging.ImageCodecInfo[] encoders;
            // Installed encoders are searched in order, and the first one whose MimeType equals
            // the argument exactly is returned. If none matches, the result is null.
            encoders = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();

            foreach (System.Drawing.Imaging.ImageCodecInfo encoder in encoders)
            {
                if (encoder.MimeType == mimeType)
                {
                    return encoder;
                }
            }

            return null;
        }
        #endregion


        #region メソッド（GetFolderInformationの結果を格納した配列を２次元に分けて格納しなおす　第一段配列がフォルダ内に存在する　フォルダ内アイテムの数　のデータ量の配列に分けて格納しなおし返す）
        /// <summary>
        /// Splits each row into pages of a header plus at most itemLargeCount items. Each later
        /// page starts with a copy of the row's header, and folderInfoArray is then rebuilt from
        /// the pages. For example, with itemLargeCount 3, a row of header plus 7 items becomes
        /// three pages holding 3, 3 and 1 items.
        /// </summary>
        public void ArrayAdjust(int itemLargeCount)
        {
            //メソッド内で使用するカウンタ
            int durableCount = 0;

            ItemInfo[][] dummyArray = new ItemInfo[1][];
            //一次元構造体配列から　フォルダ内に存在する　フォルダ内アイテムの数　のデータ量の配列に二次元に分けて格納しなおし返す


            //配置済みの二次元構造体配列
            foreach (ItemInfo[] folderInfoArray_ in folderInfoArray)
            {

                // Page numbering restarts for every row. The first page keeps the row's own url,
                // so the first suffix added is 2.
                int pageCount = 2;

                //ページカウントアップ
                durableCount++;
                //リサイズ
                Array.Resize(ref dummyArray, durableCount);


                //現在の配列に格納している値のカウント数
                int storedValueCount = 0;
                //現在の配列のサイズ
                int numberOfStorageArray = 0;

                // numberOfStorageArray counts entries on the current page, header included. Once
                // it exceeds itemLargeCount, the next entry starts a new page, so each page holds
                // the header plus itemLargeCount items.
                for (int b = 0; b <= folderInfoArray_.GetLength(0) - 1; b++)
                {
                    //上限を超えた場合は、新しい配列に格納しなおす
                    if (numberOfStorageArray > itemLargeCount)
                    {
                        // A new page slot is added, and resizing its null element creates a
                        // one-entry array for the copied header.
                        Array.Resize(ref dummyArray, durableCount + 1);
                        Array.Resize(ref dummyArray[durableCount], 1);

                        //１次元配列の格納数を１次に戻す
                        numberOfStorageArray = 1;

                        int urlCount = 0;
                        // The page name is built by cutting at the last ".html". A header url like
                        // "Sub.html" gives "Sub-2.html", then "Sub-3.html". A header url without
                        // ".html" makes LastIndexOf return -1 and Substring throw.
                        urlCount = folderInfoArray_[0].url.LastIndexOf(".html");

                        dummyArray[durableCount][0].url = folderInfoArray_[0].url.Substring(0, urlCount) + "-" + pageCount + ".html";
                        dummyArray[durableCount][0].name = folderInfoArray_[0].name;
                        dummyArray[durableCount][0].path = folderInfoArray_[0].path;
                        dummyArray[durableCount][0].extension = folderInfoArray_[0].extension;

                        //ラベルに　　＊＊＊　( 　＊＊　ページ）　を追加する
                        dummyArray[durableCount][0].label = folderInfoArray_[0].label + " ( " + pageCount + "ページ ) ";
                        //現在のページ数をカウントアップ
                        pageCount++;

                        //ページカウントアップ
                        durableCount++;

                        // Position 0 holds the copied header, so the item that triggered the split
                        // is stored at position 1.
                        storedValueCount = 1;
                    }

                    //配列の再調整　１次元配列の格納数だけリサイズする
                    Array.Resize(ref dummyArray[durableCount - 1], (storedValueCount) + 1);

                    dummyArray[durableCount - 1][storedValueCount].name = folderInfoArray_[b].name;
                    dummyArray[durableCount - 1][storedValueCount].path = folderInfoArray_[b].path;
                    dummyArray[durableCount - 1][storedValueCount].extension = folderInfoArray_[b].extension;
                    dummyArray[durableCount - 1][storedValueCount].width = folderInfoArray_[b].width;
                    dummyArray[durableCount - 1][storedValueCount].height = folderInfoArray_[b].height;
                    dummyArray[durableCount - 1][storedValueCount].url = folderInfoArray_[b].url;
                    //ファイル数が分割数を上回る時のみ、最初のページの見出しに表示させたい
                    if (b == 0 && folderInfoArray_.Length > itemLargeCount + 1)
                    {
                        dummyArray[durableCount - 1][storedValueCount].label = folderInfoArray_[b].label + " (  " + 1 + "ページ ) ";
                    }
                    else
                    {
                        dummyArray[durableCount - 1][storedValueCount].label = folderInfoArray_[b].label;

                    }
                    dummyArray[durableCount - 1][storedValueCount].changeWidth = folderInfoArray_[b].changeWidth;
                    dummyArray[durableCount - 1][storedValueCount].changeHeight = folderInfoArray_[b].changeHeight;

                    storedValueCount++;
                    numberOfStorageArray++;
                }
            }

            //参照している構造体配列を初期化
            int folderInfoArrayCount_ = 0;
            // folderInfoArray is emptied and refilled with one row per page, in the order the
            // pages were built. Because ItemInfo is a struct, CopyTo copies each entry's fields
            // into the new row.
            Array.Resize(ref folderInfoArray, 0);

            //無駄に重複した要素数の配列格納されているので、その分取り除く。結果を配置。
            foreach (ItemInfo[] dummyArray_ in dummyArray)
            {
                //二次元配列をリサイズ
                Array.Resize(ref folderInfoArray, (folderInfoArrayCount_ + 1));

                //一次元配列をリサイズ
                Array.Resize(ref folderInfoArray[folderInfoArrayCount_], dummyArray_.Length);

                //一旦格納する
                dummyArray_.CopyTo(folderInfoArray[folderInfoArrayCount_], 0);

                //参照している構造体配列カウントをカウントアップ
                folderInfoArrayCount_++;
            }

        }






        #endregion

    }


    #endregion
}
