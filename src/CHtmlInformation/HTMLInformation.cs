/*
 * Builds the HTML strings for a set of generated static pages and writes them to disk. The header,
 * label-bar and preview methods wrap caller-given colors and text in fixed table markup.
 * ItemHTMLGet, ThumbItemHTMLGet and ThumbItemStringHTMLGet each turn one file or directory entry
 * into either an icon-plus-link line or a thumbnail table cell, picking the icon by extension and
 * sizing it through CFileInformation.FileInformation. Icon sizes are read from an Icon folder
 * beside the running program, while most src values written into the HTML are relative to the
 * page. Callers join the returned fragments and pass them to HtmlFileCreate, which appends rather
 * than overwrites, so fragments must be written in page order. keyStrGet and colorThemeParaGet
 * extract a value lying between two markers, from a string or from the lines of a text file.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Net;

namespace CHtmlInformation
{
    /// <summary>
    /// Holds no state besides htmlInformationArray. Each Get method only reads its arguments and
    /// returns a new string, so one instance can be reused for any number of items and pages.
    /// </summary>
    public class HTMLInformation
    {
        /// <summary>
        /// Pairs a page name with its HTML text (sauce). Nothing in this class fills or reads these
        /// entries; it only resizes the array that holds them.
        /// </summary>
        public struct HTMLInfo
        {
            public string name;
            public string sauce;
        }
        /// <summary>
        /// Starts out null. HtmlInfoArrayResize is the only member here that changes it.
        /// Array.Resize on a null array creates a new one, and new slots hold structs whose name
        /// and sauce are null; shrinking drops the entries past the new size.
        /// </summary>
        public HTMLInfo[] htmlInformationArray;

        // *********************************************************************
        // メソッド定義

        /// <summary>
        /// HTML格納用構造体リサイズ
        /// </summary>
        /// <param name="i"></param>
        public void HtmlInfoArrayResize(int i)
        {
            // 配列のサイズの変更
            Array.Resize(ref this.htmlInformationArray, i);
        }


        /// <summary>
        /// 指定文字数で切り抜く
        /// </summary>
        /// <param name="str"></param>
        /// <param name="strCount"></param>
        /// <returns></returns>
        public string StringCut(string str, int strCount)
        {
            // Returns the first strCount characters when str is longer, else str unchanged:
            // ("abcdef", 3) gives "abc" and ("ab", 3) gives "ab". A null str throws on Length. A
            // negative strCount passes the length test and reaches Substring with a negative
            // length, which throws.
            if (str.Length > strCount)
            {
                return str.Substring(0, strCount);
            }
            else
            {
                return str;
            }
        }

        /// <summary>
        /// Index HTMLの背景作成
        /// </summary>
        /// <param name="colorTB">テーブルの背景色</param>
        /// <param name="colorTF">テーブルの文字色</param>
        /// <param name="colorPF">ページの文字色</param>
        /// <param name="colorPB">ページの背景色</param>
        /// <param name="title">表題</param>
        /// <returns>HTMLソース</returns>
        public string PreviewSauceGet(string colorTB, string colorTF, string colorPF, string colorPB ,string title)
        {
            // Filled inside the block below, which keeps the helper object and the raw directory
            // string local so only the finished icon path leaves it.
            string iconDirectoryPath;
            // サンプルアイコンの置いてあるパスを取得
            {
                // PathGet("me") supplies the base directory. "\\Icon" is appended and every
                // backslash is turned into a slash, so a base of C:\App gives C:/App/Icon, which
                // is then used directly inside the IMG src attributes below.
                CEtc.Etc Etc = new CEtc.Etc();
                string tmpExecuteDirectory;
                //アプリケーションが存在しているディレクトリを取得
                tmpExecuteDirectory = Etc.PathGet("me");
                //Icon フォルダー代入
                iconDirectoryPath = (tmpExecuteDirectory + "\\Icon").Replace("\\", "/");
            }


            // Built in one concatenation: a title bar of five table rows, then four fixed sample
            // lines (two folders and two websites), so the chosen colors can be previewed on a
            // complete page.
            string htmlSauce = "";

            {
                // The constructor gets two empty strings; only ImageConvert is used from this
                // instance.
                CFileInformation.FileInformation fileInfo = new CFileInformation.FileInformation("", "");
                // The inputs here are fixed numbers (48 by 48 as the source size and 12 by 12 as
                // the preferred box), not the sizes of the icon files, so every preview icon gets
                // the same width and height.
                int imageSizeW = fileInfo.ImageConvert(48, 48, 12, 12, "width");
                int imageSizeH = fileInfo.ImageConvert(48, 48, 12, 12, "height");

                // Two 1-pixel rows in colorTB enclose two in colorPB, framing the title row, which
                // is the same banding LabelBarSauceGet produces. Here the title always uses font
                // size -1, and the BODY style underlines all text. The title and the colors are
                // inserted unencoded, so they must already be valid inside HTML.
                htmlSauce =  "<HTML><HEAD></HEAD><BODY style=\"font-size : 10px;text-decoration : underline;\" bgcolor=\"" + colorPB + "\">"
                + "<TABLE width=\"100%\" cellspacing=\"0\" cellpadding=\"0\" bgcolor=\"" + colorTB + "\">"
                + "<TBODY>"

                + "<TR>"
                + "<TD height=\"1\" bgcolor=\"" + colorTB + "\"></TD>"
                + "</TR>"

                + "<TR>"
                + "<TD height=\"1\" bgcolor=\"" + colorPB + "\"></TD>"
                + "</TR>"

                + "<TR>"
                + "<TD><FONT color=\"" + colorTF + "\" size=\"-1\">" + title + "</FONT></TD>"
                + "</TR>"

                + "<TR>"
                + "<TD height=\"1\" bgcolor=\"" + colorPB + "\"></TD>"
                + "</TR>"

                + "<TR>"
                + "<TD height=\"1\" bgcolor=\"" + colorTB + "\"></TD>"
                + "</TR>"

                + "</TBODY>"
                + "</TABLE>"

                + "<IMG src=\"" + iconDirectoryPath + "/Folder.gif\" width=\"" + imageSizeW + "\" height=\"" + imageSizeH + "\" border=\"0\"> "
                + "<FONT color=\"" + colorPF + "\">フォルダ</FONT><BR>"

                + "<IMG src=\"" + iconDirectoryPath + "/Folder.gif\" width=\"" + imageSizeW + "\" height=\"" + imageSizeH + "\" border=\"0\"> "
                + "<FONT color=\"" + colorPF + "\">フォルダ</FONT><BR>"

                + "<IMG src=\"" + iconDirectoryPath + "/Favorite.gif\" width=\"" + imageSizeW + "\" height=\"" + imageSizeH + "\" border=\"0\"> "
                + "<FONT color=\"" + colorPF + "\">ウェブサイト</FONT><BR>"

                + "<IMG src=\"" + iconDirectoryPath + "/Favorite.gif\" width=\"" + imageSizeW + "\" height=\"" + imageSizeH + "\" border=\"0\"> "
                + "<FONT color=\"" + colorPF + "\">ウェブサイト</FONT><BR>"

                + "</BODY>"
                + "</HTML>";
            }

            // A complete HTML document, unlike HeaderSauceGet, which leaves BODY open.
            return htmlSauce;
        }

        /// <summary>
        /// HMTLソース作成
        /// </summary>
        /// <param name="url"></param>
        /// <param name="name"></param>
        /// <param name="extension"></param>
        /// <param name="fontSizeStr"></param>
        /// <param name="flag"></param>
        /// <returns>HTMLソース</returns>
        public string ItemHTMLGet(string url, string name, string extension, string fontSizeStr, int stringLength, string flag)
        {
            // Builds one list line: an icon IMG sized from the icon file and the S/M/L setting,
            // then a link labelled with the item name. "S" gives a 12×12 box and FONT size "-1",
            // "M" gives 16×16 and "+0", and "L" gives 20×20 and "+1". Any other value, including
            // lower-case "s", gives 1×1 and "0".
            int preferImageSizeW;
            int preferImageSizeH;
            string fontSize;
            switch (fontSizeStr)
            {
                case "S":
                    preferImageSizeW = 12;
                    preferImageSizeH = 12;
                    fontSize = "-1";
                    break;
                case "M":
                    preferImageSizeW = 16;
                    preferImageSizeH = 16;
                    fontSize = "+0";
                    break;
                case "L":
                    preferImageSizeW = 20;
                    preferImageSizeH = 20;
                    fontSize = "+1";
                    break;
                default:
                    preferImageSizeW = 1;
                    preferImageSizeH = 1;
                    fontSize = "0";
                    break;
            }

            // プログラムの存在するディレクトリを取得
            string tmpExecuteDirectory;
            // Directory of the running assembly. Icon sizes below are read from its Icon subfolder
            // using backslash paths; this is separate from the relative src paths written into the
            // HTML.
            tmpExecuteDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            // アイコンファイルへのパスを作成
            string tmpHtmlSauce;

            // Constructed with two empty strings; only ImageSizeGet and ImageConvert are used from
            // it.
            CFileInformation.FileInformation fileInfo = new CFileInformation.FileInformation("", "");

            // アイコン実寸とアイコンのサウンド作成
            int imageSizeW = 0;
            int imageSizeH = 0;
            int imageConvertSizeW = 0;
            int imageConvertSizeH = 0;


            // Stays empty when the extension matches no case below, so the returned line is then
            // just the link with no icon.
            tmpHtmlSauce = "";


            //指定拡張子をオリジナルアイコンとして表示
            // 読み込む画像に応じたアイコンのHTMLを書き出す

            string icon_folder = "";
            // These are the relative src values written into the HTML. Which of them get set
            // depends on flag below.
            string icon_favorite = "";
            string icon_txt = "";
            string icon_swf = "";
            string icon_htm = "";
            string icon_myPicture;
            string image_JPG = "";

            //コンテンツフロー用のHTMLソース
            if (flag == "fb")
            {
                // With flag "fb", the extension picks the type icon that the later switch uses for
                // image files. .jpg and .jpeg map to JPG.gif, .gif and .png both map to GIF.gif,
                // and .txt, .htm and .html are also mapped. Only exact all-lower-case or
                // all-upper-case spellings match; ".Jpg" leaves image_JPG empty.
                switch (extension)
                {
                    case ".jpg":
                        image_JPG = "../JPG.gif";
                        break;
                    case ".JPG":
                        image_JPG = "../JPG.gif";
                        break;
                    case ".jpeg":
                        image_JPG = "../JPG.gif";
                        break;
                    case ".JPEG":
                        image_JPG = "../JPG.gif";
                        break;
                    case ".gif":
                        image_JPG = "../GIF.gif";
                        break;
                    case ".GIF":
                        image_JPG = "../GIF.gif";
                        break;
                    case ".png":
                        image_JPG = "../GIF.gif";
                        break;
                    case ".PNG":
                        image_JPG = "../GIF.gif";
                        break;
                    case ".txt":
                        image_JPG = "../Text.gif";
                        break;
                    case ".TXT":
                        image_JPG = "../Text.gif";
                        break;
                    case ".htm":
                        image_JPG = "../HTML.gif";
                        break;
                    case ".HTM":
                        image_JPG = "../HTML.gif";
                        break;
                    case ".html":
                        image_JPG = "../HTML.gif";
                        break;
                    case ".HTML":
                        image_JPG = "../HTML.gif";
                        break;
                }
                // Set whatever the extension, so every "fb" line refers to icons one folder up
                // from the page.
                icon_swf = "../swf.gif";
                icon_folder = "../Folder.gif";
                icon_txt = "../Text.gif";
                icon_favorite = "../Favorite.gif";
                icon_htm = "../HTML.gif";
            }
            else
            {
                // Outside "fb" mode, only the folder and favorite icons get a path, and that path
                // is in the page's own folder.
                icon_folder = "./Folder.gif";
                icon_favorite = "./Favorite.gif";
            }
            // Set in both modes and always relative to the page's own folder. It is used only for
            // a directory whose url is "@".
            icon_myPicture = "./MyPicture.gif";


            // Each case follows the same steps. It reads the pixel size of an icon file under the
            // program's Icon folder, passes that size and the preferred box to ImageConvert for
            // width and height, then writes an IMG with the results and the mode-dependent src.
            // The file whose size is read and the src are chosen separately in each case. Matching
            // is exact and case-sensitive; mixed-case spellings and unlisted extensions go to
            // default.
            switch (extension)
            {
                //ディレクトリ
                case "Directory":
                    // The "@" url marks the album entry. It gets the MyPicture icon here and a
                    // fixed album link further down, instead of the folder icon and the url.
                    if ( url == "@")
                    {
                        // The size is read from MyPicture.gif, the same file the src names.
                        imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\MyPicture.gif", "width");
                        imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\MyPicture.gif", "height");
                        // ImageConvert is called twice with the same inputs, once asking for
                        // "width" and once for "height". The two results become the IMG width and
                        // height attributes.
                        imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                        imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                        tmpHtmlSauce = "<IMG src=\"" + icon_myPicture + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    }
                    else
                    {
                        // Ordinary directories read Folder.gif for the size, and the src is
                        // icon_folder, whose location depends on flag.
                        imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Folder.gif", "width");
                        imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Folder.gif", "height");
                        imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                        imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                        tmpHtmlSauce = "<IMG src=\"" + icon_folder + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";

                    }
                    break;

                //テキスト
                case ".txt":
                    // .txt and .TXT are separate cases with identical bodies. A change to one has
                    // to be copied to the other, and the same holds for every lower/upper pair
                    // below.
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Text.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Text.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + icon_txt + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                case ".TXT":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Text.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Text.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + icon_txt + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                //Flash
                case ".swf":
                    // The Flash cases read their size from Text.gif but write icon_swf as the src,
                    // so swf.gif is shown at Text.gif's scaled dimensions.
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Text.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Text.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + icon_swf + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                case ".SWF":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Text.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Text.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + icon_swf + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                //HTML
                case ".htm":
                    // All four HTML spellings read HTML.gif for the size and write icon_htm as the
                    // src.
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\HTML.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\HTML.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + icon_htm + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                case ".HTM":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\HTML.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\HTML.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + icon_htm + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                //HTML
                case ".html":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\HTML.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\HTML.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + icon_htm + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                case ".HTML":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\HTML.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\HTML.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + icon_htm + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                //リンク(いらない…)
                case ".url":
                    // Favorite.gif is used for .url entries. These are also the only files whose
                    // label is cut to stringLength further down.
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Favorite.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Favorite.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + icon_favorite + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                //JPG
                case ".jpg":
                    // All four JPEG spellings read the size of JPG.gif and emit image_JPG, which
                    // was chosen in the "fb" switch above.
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\JPG.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\JPG.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + image_JPG + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;
                
                case ".jpeg":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\JPG.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\JPG.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + image_JPG + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                // .gif and .png share GIF.gif for the size and, through image_JPG, for the src.
                case ".gif":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\GIF.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\GIF.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + image_JPG + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                //JPG
                case ".png":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\GIF.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\GIF.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + image_JPG + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                //JPG
                case ".JPG":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\JPG.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\JPG.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + image_JPG + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;
                
                case ".JPEG":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\JPG.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\JPG.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + image_JPG + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                case ".GIF":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\GIF.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\GIF.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + image_JPG + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                //JPG
                case ".PNG":
                    imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\GIF.gif", "width");
                    imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\GIF.gif", "height");
                    imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "width");
                    imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageSizeW, preferImageSizeH, "height");
                    tmpHtmlSauce = "<IMG src=\"" + image_JPG + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"> ";
                    break;

                // Unlisted extensions leave tmpHtmlSauce empty and all size variables at 0.
                default:
                    break;
            }

            // Built from tmpHtmlSauce, which may be empty, plus exactly one link.
            string htmlSauce = "";
            // 対象がファイルなのかフォルダなのかによってリンクの種類を変更
            if (name.Length < stringLength)
            {
                // Clamps the length so Substring below cannot run past the end: a name "abc" with
                // stringLength 10 uses length 3. A negative stringLength is not clamped.
                stringLength = name.Length;
            }

            // Files link to url. For .url entries the label is the name cut to stringLength; every
            // other file shows its full name plus extension, so "a" with ".txt" shows "a.txt"
            // whatever stringLength is. Both the url and the label are HTML-encoded.
            if(extension != "Directory")
            {
                if(extension == ".url")
                htmlSauce = tmpHtmlSauce + "<A href=\"" + WebUtility.HtmlEncode(url) + "\"><FONT size=\"" + fontSize + "\">" + WebUtility.HtmlEncode(name.Substring(0, stringLength)) + "</A>";
                else
                htmlSauce = tmpHtmlSauce + "<A href=\"" + WebUtility.HtmlEncode(url) + "\"><FONT size=\"" + fontSize + "\">" + WebUtility.HtmlEncode(name + extension) + "</A>";
            }
            else
            {
                // Directories never show an extension and are not cut to stringLength. The "@"
                // entry links to ./Album/Album.html whatever url holds.
                if (url == "@")
                    htmlSauce = tmpHtmlSauce + "<A href=\"./Album/Album.html\"><FONT size=\"" + fontSize + "\">" + WebUtility.HtmlEncode(name) + "</A>";
                else
                {
                    htmlSauce = tmpHtmlSauce + "<A href=\"" + WebUtility.HtmlEncode(url) + "\"><FONT size=\"" + fontSize + "\">" + WebUtility.HtmlEncode(name) + "</A>";
                }
            }


            // One IMG (or none) followed by one link. No line break is added, so the caller
            // supplies any separator between items.
            return htmlSauce;
        }

        /// <summary>
        /// Builds the image cell of a thumbnail grid: a TD whose width is 460 divided by the column
        /// count. The cell holds either the picture itself scaled down, a type icon, or a
        /// pregenerated thumbnail. With type "2", an image extension shows the source picture;
        /// otherwise the extension decides. An extension that no case names yields an empty string.
        /// </summary>
        public string ThumbItemHTMLGet(string type, string itemPath, string url, string name, string extension, string fontSizeStr, int largeColumnSize, string targetPath, string driveName)
        {
            // Uses integer division, so 4 columns give a cell width of 115 and 3 columns give 153.
            // A largeColumnSize of 0 throws DivideByZeroException.
            int preferImageSize = 460 / largeColumnSize;
            // The division happens before the multiplication. With 3 columns, 460 / 3 = 153, and
            // 153 * 0.9 = 137.7, cast down to 137. With 4 columns, 115 * 0.9 = 103.5 gives 103.
            // This value is the square box that every icon and picture is scaled into.
            int preferImageWidth = (int)(460 / largeColumnSize * 0.9);

            // プログラムの存在するディレクトリを取得
            string tmpExecuteDirectory;
            tmpExecuteDirectory = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            CFileInformation.FileInformation fileInfo = new CFileInformation.FileInformation("", "");

            // アイコン実寸とアイコンのサウンド作成
            int imageSizeW = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Folder.gif", "width");
            int imageSizeH = fileInfo.ImageSizeGet(tmpExecuteDirectory + "\\Icon\\Folder.gif", "height");
            // The folder icon's size, scaled into the preferImageWidth square, is reused by every
            // icon case below (swf, txt, htm and directory), so all icons in the grid share one
            // size. Only the type-"2" picture branch replaces these values.
            int imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageWidth, preferImageWidth, "width");
            int imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageWidth, preferImageWidth, "height");

            //画像ファイル用アイコン
            string icon_txt;
            string icon_swf;
            string icon_htm;
            string icon_directory;
            string filePath;

            // アイコンファイルのパスを作成
            icon_swf = "../swf.gif";
            // Every icon src points one folder up from the page.
            icon_txt = "../Text.gif";
            icon_htm = "../HTML.gif";
            // For directories this stays the folder icon. For files it is overwritten below with
            // the thumbnail path, despite its name.
            icon_directory = "../Folder.gif";

            //htmlソース作成
            string htmlSauce = "";
            // The opening TD shared by every branch. valign is bottom here, while the caption
            // cells from ThumbItemStringHTMLGet use top.
            string thumbItemHTML;


            //指定拡張子をオリジナルアイコンとして表示
            // 読み込む画像に応じたアイコンのHTMLを書き出す
            thumbItemHTML = "<TD align=\"center\" width=\"" + preferImageSize + "\" valign=\"bottom\">";

            // 画像そのものを縮小表示する
            if (type == "2" && (extension == ".jpg" | extension == ".jpeg" | extension == ".png" | extension == ".gif" | extension == ".JPG" | extension == ".JPEG" | extension == ".PNG" | extension == ".GIF"))
            {
                // The size is read before itemPath is rewritten, because the rewritten value is a
                // page-relative link, not a file path.
                imageSizeW = fileInfo.ImageSizeGet(itemPath.Replace("/", "\\"), "width");
                imageSizeH = fileInfo.ImageSizeGet(itemPath.Replace("/", "\\"), "height");
                // Replaces the first two characters of itemPath with "../..". itemPath must be at least 2
                // characters long, or Substring throws.
                itemPath = "../.." + itemPath.Substring(2, itemPath.Length - 2);
                // For example, an itemPath of C:/pics/a.jpg is read as C:\pics\a.jpg for its size
                // and written as ../../pics/a.jpg in the src. Here the picture's own dimensions,
                // not the folder icon's, are the input to ImageConvert.
                imageConvertSizeW = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageWidth, preferImageWidth, "width");
                imageConvertSizeH = fileInfo.ImageConvert(imageSizeW, imageSizeH, preferImageWidth, preferImageWidth, "height");
                // Both url and the rewritten itemPath are HTML-encoded. The picture is wrapped in
                // a link, which the icon branches below do not add.
                htmlSauce = thumbItemHTML + "<A href=\"" + WebUtility.HtmlEncode(url) + "\"><IMG src=\"" + WebUtility.HtmlEncode(itemPath) + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"></A></TD>";
                // Returns early, so the extension switch below never runs for these pictures.
                return htmlSauce;
            }

            // For files, the part of itemPath after targetPath is used as a path under ../thumbnail.
            // itemPath must be at least as long as targetPath, and the cut assumes itemPath begins with
            // it. For directories icon_directory stays the folder icon.
            if (extension != "Directory")
            {
                // Example: targetPath C:\out and itemPath C:\out\sub\a.jpg leave \sub\a.jpg, which
                // the next steps turn into ../thumbnail/sub/a.jpg.
                filePath = itemPath.Substring(targetPath.Length, itemPath.Length - targetPath.Length);
                filePath = filePath.Replace("\\", "/");
                // Backslashes are turned into slashes before encoding, so the thumbnail src is a
                // web link with "/" separators.
                icon_directory = WebUtility.HtmlEncode("../thumbnail" + filePath);
            }

            // Icon cases use the shared folder-icon dimensions. Image cases emit the thumbnail
            // with no width or height, so it appears at the thumbnail file's own size. Any
            // extension not listed, .url included, returns an empty string.
            switch (extension)
            {
                //Flash
                case ".swf":
                    // htmlSauce is still empty at this point, so each case yields exactly one TD.
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_swf + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"></TD>";
                    break;

                case ".SWF":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_swf + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"></TD>";
                    break;

                //テキスト
                case ".txt":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_txt + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"></TD>";
                    break;

                case ".TXT":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_txt + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"></TD>";
                    break;

                //HTML
                case ".htm":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_htm + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"></TD>";
                    break;

                case ".HTM":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_htm + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"></TD>";
                    break;

                //HTML
                case ".html":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_htm + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"></TD>";
                    break;

                case ".HTML":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_htm + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"></TD>";
                    break;

                //ディレクトリ
                case "Directory":
                    // Directories show ../Folder.gif, because icon_directory was not overwritten
                    // for them.
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_directory + "\" width=\"" + imageConvertSizeW + "\" height=\"" + imageConvertSizeH + "\" border=\"0\"></TD>";
                    break;

                //JPG
                case ".jpg":
                    // Reached only when type is not "2". The src is the encoded ../thumbnail path
                    // built above.
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_directory + "\" border=\"0\"></TD>";
                    break;

                //JPG
                case ".jpeg":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_directory + "\" border=\"0\"></TD>";
                    break;

                //JPG
                case ".gif":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_directory + "\" border=\"0\"></TD>";
                    break;

                //JPG
                case ".png":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_directory + "\" border=\"0\"></TD>";
                    break;

                //JPG
                case ".JPG":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_directory + "\" border=\"0\"></TD>";
                    break;

                //JPG
                case ".JPEG":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_directory + "\" border=\"0\"></TD>";
                    break;

                //JPG
                case ".GIF":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_directory + "\" border=\"0\"></TD>";
                    break;

                //JPG
                case ".PNG":
                    htmlSauce = htmlSauce + thumbItemHTML + "<IMG src=\"" + icon_directory + "\" border=\"0\"></TD>";
                    break;
            }

            return htmlSauce;
        }


        /// <summary>
        /// Builds the caption cell under a thumbnail: a TD of the same 460 / largeColumnSize width
        /// with a link to url, labelled by the name cut to stringLength. This method and
        /// ThumbItemHTMLGet accept the same set of extensions and return an empty string for any
        /// other. For a given entry, both therefore produce a cell or neither does.
        /// </summary>
        public string ThumbItemStringHTMLGet(string url, string name, string extension, string fontSizeStr, int largeColumnSize, string targetPath, int stringLength)
        {
            string fontSize = "";
            // Same S/M/L mapping as ItemHTMLGet, without the icon sizes; unknown values give "0".
            switch (fontSizeStr)
            {
                case "S":
                    fontSize = "-1";
                    break;
                case "M":
                    fontSize = "+0";
                    break;
                case "L":
                    fontSize = "+1";
                    break;
                default:
                    fontSize = "0";
                    break;
            }

            // A largeColumnSize of 0 throws here.
            int preferImageSize = 460 / largeColumnSize;

            // Encoded once here, so every case below inserts it without further encoding.
            url = WebUtility.HtmlEncode(url);

            //htmlソース作成
            string htmlSauce = "";
            string thumbItemHTML;


            //指定拡張子をオリジナルアイコンとして表示
            // 読み込む画像に応じたアイコンのHTMLを書き出す
            thumbItemHTML = "<TD align=\"center\" width=\"" + preferImageSize + "\" valign=\"top\">";

            // Every case first clamps stringLength to the name length so Substring cannot overrun:
            // name "photo" gives "pho" with stringLength 3 and "photo" with 10. A negative
            // stringLength still throws.
            switch (extension)
            {
                //ディレクトリ
                case "Directory":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }

                    // Directory labels are HTML-encoded and get no extension. In the file cases
                    // below, the label is the cut name plus the extension, passed through StrConv
                    // with VbStrConv.Wide, which turns narrow characters into their full-width
                    // forms.
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + WebUtility.HtmlEncode(name.Substring(0, stringLength)) + "</A></TD>";
                    break;

                //テキスト
                case ".txt":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }

                    // The extension is added after the cut, so it is always shown in full: name
                    // "holiday" with stringLength 3 yields "hol.txt" before widening.
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                case ".TXT":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }

                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                //Flash
                case ".swf":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                case ".SWF":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                //HTML
                case ".htm":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                case ".HTM":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                //HTML
                case ".html":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                case ".HTML":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                //JPG
                case ".jpg":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                case ".jpeg":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                //JPG
                case ".gif":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                //JPG
                case ".png":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                //JPG
                case ".JPG":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                case ".JPEG":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                //JPG
                case ".GIF":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;

                //JPG
                case ".PNG":
                    if (stringLength > name.Length)
                    {
                        stringLength = name.Length;
                    }
                    htmlSauce = htmlSauce + thumbItemHTML + "<A href=\"" + url + "\"><FONT size=\"" + fontSize + "\">" + Microsoft.VisualBasic.Strings.StrConv(name.Substring(0, stringLength) + extension, Microsoft.VisualBasic.VbStrConv.Wide, 0) + "</A></TD>";
                    break;
            }

            return htmlSauce;
        }

        /// <summary>
        /// PSPBMC3K_LOCAL 上部表題ページ戻るバナーHTMLを返す
        /// </summary>
        /// <param name="fontColor">文字色</param>
        /// <param name="bgColor">背景色</param>
        /// <param name="fontSizeStr">文字サイズ</param>
        /// <returns>HTML文</returns>
        public string TopPageReturn(string fontColor, string bgColor, string fontSizeStr)
        {
            // Only ImageConvert is used from this instance, always with a fixed 48 by 48 source
            // size.
            CFileInformation.FileInformation fileInfo = new CFileInformation.FileInformation("", "");

            // ページ戻りアイコン
            int imageSizeW = 0;
            int imageSizeH = 0;
            string sizeStr;
            // S, M and L scale the icon into 10, 14 or 18 pixel boxes and pick FONT size -1, +0 or
            // +1. Any other value leaves both sizes at 0, so both icons are then written with
            // width and height 0.
            switch (fontSizeStr)
            {
                case "S":
                    imageSizeW = fileInfo.ImageConvert(48, 48, 10, 10, "width");
                    imageSizeH = fileInfo.ImageConvert(48, 48, 10, 10, "height");
                    sizeStr = "-1";
                    break;
                case "M":
                    imageSizeW = fileInfo.ImageConvert(48, 48, 14, 14, "width");
                    imageSizeH = fileInfo.ImageConvert(48, 48, 14, 14, "height");
                    sizeStr = "+0";
                    break;
                case "L":
                    imageSizeW = fileInfo.ImageConvert(48, 48, 18, 18, "width");
                    imageSizeH = fileInfo.ImageConvert(48, 48, 18, 18, "height");
                    sizeStr = "+1";
                    break;
                default:
                    sizeStr = "0";
                    break;
            }

            // The same IMG string is placed before both links, so both return icons share one size
            // and one src one folder up.
            string returnIconGet = "<IMG src=\"../Return.gif\" width=\"" + imageSizeW + "\" height=\"" + imageSizeH + "\" border=\"0\">";

            //上部表題の出力
            string htmlSauce = returnIconGet + "<A href=\"../PSPBMC3K_TOP.html\"><FONT size=\"" + sizeStr + "\">PSPBMC3Kトップ</FONT></A>" + returnIconGet + "<A href=\"Album.html\"><FONT size=\"" + sizeStr + "\">Albumトップ</FONT></A>";

            return htmlSauce;
        }


        /// <summary>
        /// PSPBMC3K_LOCAL HTML タイトル表示HTMLを返す
        /// </summary>
        /// <param name="topPageTitle"></param>
        /// <param name="str"></param>
        /// <param name="bgColor"></param>
        /// <returns></returns>
        public string ToolEdit(string topPageTitle, string str, string flag, string bgColor)
        {

            // Returns a script plus a one-row table on a bgColor background: a web search form on
            // the left, and a file field with a show button on the right.
            string htmlSauce;
            htmlSauce = "<SCRIPT language=\"JavaScript\"><!--" + Environment.NewLine
            + "function go_url(){location.href = \"file://ms0:\" + document.edit_url.txt_url.value;}" + Environment.NewLine + "--></SCRIPT>"
            + "<TABLE border=\"0\" width=\"100%\" cellspacing=\"0\" cellpadding=\"0\" bgcolor=\"" + bgColor + "\"><TR>"
            + "<TD align=\"left\"><form method=get action=\"http://www.google.co.jp/search\">"
                + "<IMG src=\"./G.gif\" width=\"16\" height=\"16\" border=\"0\">"
                + "<input type=text name=q size=15 maxlength=255 value=\"\">"
                + "<input type=hidden name=ie value=Shift_JIS><input type=hidden name=oe value=Shift_JIS><input type=hidden name=hl value=\"ja\">"
                + "<input type=submit name=btnG value=\"Google 検索\"></form></TD>"
              + "<TD align=\"right\"><FORM name=\"edit_url\"><IMG src=\"./MyDocuments.gif\" width=\"16\" height=\"16\" border=\"0\"><INPUT type=\"file\" size=\"24\" name=\"txt_url\">"
            + "<INPUT type=\"button\" name=\"btn_go\" value=\"表示\" onclick=\"go_url()\"></FORM></TD></TR></TABLE>";


            return htmlSauce;
        }

        /// <summary>
        /// ラベルバーのhtmlソースを返す
        /// </summary>
        /// <param name="topPageTitle"></param>
        /// <param name="str"></param>
        /// <param name="fontSizeStr"></param>
        /// <param name="colorTB"></param>
        /// <param name="colorTF"></param>
        /// <param name="colorPF"></param>
        /// <param name="colorPB"></param>
        /// <returns></returns>
        public string LabelBarSauceGet(string topPageTitle, string str, string fontSizeStr, string colorTB, string colorTF, string colorPF, string colorPB)
        {
            // Same S/M/L to -1/+0/+1 mapping as the other builders; unknown values give "0".
            string fontSize;
            switch (fontSizeStr)
            {
                case "S":
                    fontSize = "-1";
                    break;
                case "M":
                    fontSize = "+0";
                    break;
                case "L":
                    fontSize = "+1";
                    break;
                default:
                    fontSize = "0";
                    break;
            }
            string htmlSauce;
            // Five rows: 1-pixel bands in colorTB and colorPB, then the text row, then colorPB and
            // colorTB again, giving a two-color line above and below str. str is inserted as is,
            // so it can carry markup.
            htmlSauce = "<CENTER><TABLE border=\"0\" width=\"100%\" cellspacing=\"0\" cellpadding=\"0\" bgcolor=\"" + colorTB + "\">"
                + "<TBODY>"
                + "<TR>"
                + "<TD height=\"1\" bgcolor=\"" + colorTB + "\"></TD>"
                + "</TR>"
                + "<TR>"
                + "<TD height=\"1\" bgcolor=\"" + colorPB + "\"></TD>"
                + "</TR>"
                + "<TR>"
                + "<TD><FONT color=\"" + colorTF + "\" size=\"" + fontSize + "\">" + str + "</TD>"
                + "</TR>"
                + "<TR>"
                + "<TD height=\"1\" bgcolor=\"" + colorPB + "\"></TD>"
                + "</TR>"
                + "<TR>"
                + "<TD height=\"1\" bgcolor=\"" + colorTB + "\"></TD>"
                + "</TR>"
                + "</TBODY>"
                + "</TABLE></CENTER>";

            return htmlSauce;
        }

        /// <summary>
        /// Header HTMLの背景作成
        /// </summary>
        /// <param name="colorTB">テーブルの背景色</param>
        /// <param name="colorTF">テーブルの文字色</param>
        /// <param name="colorPF">ページの文字色</param>
        /// <param name="colorPB">ページの背景色</param>
        /// <returns></returns>
        public string HeaderSauceGet(string colorTB,string colorTF,string colorPF,string colorPB)
        {
              // Returns only the opening HTML, HEAD and BODY tags, with the page background and
              // link colors. BODY and HTML stay open, so content and closing tags must follow.
              // Visited and unvisited links share colorPF.
              return "<HTML><HEAD></HEAD><BODY bgcolor=\"" + colorPB + "\"" + "vlink=\"" + colorPF + "\"link=\"" + colorPF + "\">";
        }
    
        //*********************************************************************
        // 生成
        //

        /// <summary>
        /// HTML生成
        /// </summary>
        /// <param name="rootPath">生成ディレクトリ</param>
        /// <param name="name">HTMLファイル名</param>
        public void HtmlFileCreate(string rootPath,string name ,string  sauce)
        {
            {
                // Code page 932 is Japanese Shift_JIS, the same encoding named in ToolEdit's
                // search form.
                System.Text.Encoding enc = System.Text.Encoding.GetEncoding(932);
                // AppendAllText creates the file if it is missing and otherwise adds to its end.
                // Writing a page into an existing file therefore adds a second copy after the
                // first, and a page can be built by calling this once per fragment in order.
                // rootPath and name are joined with a backslash.
                System.IO.File.AppendAllText(rootPath + "\\" + name, sauce, enc);
            }
        }



        #region keystr
        //***********************************************************************************************************************
        // ***                                                                            HTML Parse              #                        
        // ***                                                                                                             #                        
        // ***                                                                                                             #                        

        //--------------------------------------------------
        // @プロトコルなしのログファイル取り出しなど。
        // @目的　　：　ログファイル取り出し
        // @文剣　　：str
        // @返　値　：str
        //--------------------------------------------------
        public string keyStrGet(string str, string startStr, string endStr)//キーワード設定文字列　⇒　戻り値　取り出し部分文字列
        {
            // Returns the text between the first startStr and the last endStr. Example: str
            // "color=red;", startStr "color=", endStr ";" gives startPos 0, endPos 9, length 9 - 0
            // - 6 = 3, and the result "red". Each failure returns the literal string "error".
            int startPos;       //左カッコ　⇒　開始位置
            int endPos;         //右カッコ　⇒　終了位置

            //開始文字列と終端文字列取得
            startPos = str.IndexOf(startStr);
            // Uses LastIndexOf rather than IndexOf. With "a=(x)(y)" and the markers "(" and ")",
            // startPos is 2, endPos is 7 and the length is 4, so the result is "x)(y": everything
            // up to the final endStr.
            endPos = str.LastIndexOf(endStr);

            //（開始文字列　＝＝　終端文字列）⇒　機能なし
            if (startPos == endPos)
            {
                // Equal positions mean either that neither marker was found (both -1) or that both
                // matched at the same index, as with identical markers occurring only once.
                return "error";
            }
            //（検索文字列無し  　＆＆　終端文字列無し）
            else if (startPos == -1 | endPos == -1)
            {
                // Exactly one of the two markers is missing.
                return "error";
            }
            // Negative when the last endStr starts before startStr ends. With "x;color=", "color="
            // and ";", startPos is 2 and endPos is 1, so the length is 1 - 2 - 6 = -7. Zero is
            // allowed: "color=;" gives an empty string.
            int length = endPos - startPos - startStr.Length;
            if (length < 0)
            {
                return "error";
            }
            return str.Substring(startPos + startStr.Length, length);
        }



        public string colorThemeParaGet(string path, string startStr, string endStr)
        {
            // Holds the current line; ReadLine returns null at the end of the file, which ends the
            // loop.
            string buff;

            //WEB.コンフィグをオープン
            using (StreamReader htmlfile = new StreamReader(path))
            {
                //１行ずつ(=YES以外)読み込む　⇒　取り出し
                while ((buff = htmlfile.ReadLine()) != null)
                {
                    // Only the first line containing startStr is used. keyStrGet's result is
                    // returned even if it is "error", and later lines are never tried.
                    if (buff.IndexOf(startStr) != -1)
                    {
                        // Returning from inside the using block still disposes the reader. A path
                        // that cannot be opened makes the StreamReader constructor throw before
                        // any line is read.
                        return keyStrGet(buff, startStr, endStr);

                    }
                }
            }
            // Distinct from keyStrGet's "error": "none" means startStr appeared on no line.
            return "none";
        }

        #endregion
    }
}
