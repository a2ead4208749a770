// マーケットプレイス Web サービスのクライアントライブラリの代わり (stand-in)。環境変数 MWS_STANDIN_DATA のフォルダから答える。
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace MarketplaceWebService
{
    /// <summary>
    /// MWS_STANDIN_DATA のフォルダにあるタブ区切り UTF-8 のファイルを読む。呼び出しのたびに読み直す。
    /// </summary>
    internal static class StandInData
    {
        /// <summary>データフォルダ (呼び出しごとに環境変数を見る)</summary>
        internal static string Folder
        {
            get { return Environment.GetEnvironmentVariable("MWS_STANDIN_DATA") ?? ""; }
        }

        /// <summary>ファイルの各行をタブで分けて返す (ファイルが無ければ空)</summary>
        internal static List<string[]> Rows(string name)
        {
            List<string[]> rows = new List<string[]>();
            string path = Path.Combine(Folder, name);
            if (!File.Exists(path))
            {
                return rows;
            }
            foreach (string line in File.ReadAllLines(path, Encoding.UTF8))
            {
                if (line.Length > 0)
                {
                    rows.Add(line.Split('\t'));
                }
            }
            return rows;
        }

        /// <summary>円の金額 ("1500") を decimal に</summary>
        internal static decimal Yen(string s)
        {
            return decimal.Parse(s, CultureInfo.InvariantCulture);
        }
    }
}
