/*
 * Maps a key to a folder path: "me" gives the folder holding the running assembly, and every other
 * key gives an empty string.
 */
using System;
using System.IO;
using System.Reflection;

namespace CEtc
{
    #region Etc クラス
    /// <summary>
    /// 　共通で使用する雑多な処理をまとめたクラス
    /// </summary>
    public class Etc
    {
        #region メソッド（パスの取得）
        /// <summary>
        /// キーに応じたパスを返す（"me"：このプログラムの存在するフォルダ）
        /// </summary>
        public string PathGet(string key)
        {
            switch (key)
            {
                case "me":
                    // HTMLInformation が Icon フォルダを探すのと同じフォルダ
                    return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                // Any unrecognized key falls through to here, including null, because a switch on
                // a null string selects default.
                default:
                    return "";
            }
        }
        #endregion
    }
    #endregion
}
