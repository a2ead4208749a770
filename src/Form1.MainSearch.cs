/*
 * Runs the price check over a tab-separated Shift_JIS listing file. It counts the eligible rows,
 * then rereads the file in batches of up to ten and turns each row's product code into an ASIN.
 * For each batch it asks the Marketplace Web Service Products API for product data, lowest offers
 * and competitive pricing, and hands each row to MakeSetString and DisplayAndWrite along with the
 * output writer and database connection. productAPI collects a batch into a 10×58 array, which
 * DisplayResponse reshapes into the 10×57 layout MakeSetString reads; rows that came back with no
 * offer are queued in Recycle. Several helpers open their own Jet connection and first store its
 * connection string in the shared ConnectionString setting, and the JanASIN table caches
 * code-to-ASIN lookups. Optional report downloads run before the pass, and an optional
 * price-and-quantity feed is sent after it.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;
using MarketplaceWebServiceProducts;
using MarketplaceWebServiceProducts.Model;
using MarketplaceWebServiceProducts.Samples;

using System.Threading;
using HtmlAgilityPack;

namespace Amazon1
{
    /// <summary>
    /// メイン機能定義
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        ///メイン
        /// </summary>
        private void mainSearch()
        {
            // Drives one whole run. It reads settings into fields, opens the day's database,
            // counts the eligible input rows and checks the usage limit. It then loops over
            // batches until the file ends, the range end is passed or the user cancels. Any
            // exception drops to the catch, which closes whatever was opened and shows the
            // exception text.
            appId = Properties.Settings.Default.ApplicationId;
            filename = Properties.Settings.Default.FileName;
            outfilename = Properties.Settings.Default.OutFileName;
            hanteiSa1 = Properties.Settings.Default.Sa1;
            hanteiSa2 = Properties.Settings.Default.Sa2;
            discountrate1 = Properties.Settings.Default.Discount1;
            discountrate2 = Properties.Settings.Default.Discount2;
            minus = Properties.Settings.Default.Minus;
            compactDBFlg = Properties.Settings.Default.CompactDBFlg;
            //エラーで止まったときに catch で閉じるため、接続と入出力ファイルは try の外で宣言する
            OleDbConnection OleDbCon = null;
            // sr is used only by the counting pass, while srInputFile and swOutputFile are used by
            // the batch pass, so the catch closes whichever of the three were opened.
            System.IO.StreamReader sr = null;
            System.IO.StreamReader srInputFile = null;
            System.IO.StreamWriter swOutputFile = null;
            try
            {

                // Times the whole run. The elapsed time is appended to labelTime at the end, which
                // is why the label is emptied first.
                System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
                sw.Start();
                labelTime.Text = "";
                // Set to true again only after the batch loop and the follow-up steps finish, so a
                // run ended by an exception leaves it false.
                compSearchFlg = false;

                //データベースとの接続
                OleDbCon = new OleDbConnection();
                // Data Source is filePath followed by todayMdb. The string is also written to the
                // shared ConnectionString setting, which each helper below overwrites in the same
                // way before opening its own connection.
                Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + todayMdb + ";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
                OleDbCon.ConnectionString = Properties.Settings.Default.ConnectionString;
                OleDbCon.Open();

                // Called with the open connection before any input is read.
                deleteBatchSearch(OleDbCon);

                minus = Properties.Settings.Default.Minus;
                // The thresholds must be non-negative numbers, and anything else falls back to
                // "50"; for example, "abc" and "-5" both end up as "50". IsNumeric runs first, so
                // double.Parse only sees text that IsNumeric accepted.
                if (IsNumeric(hanteiSa1) == false || double.Parse(hanteiSa1) < 0) hanteiSa1 = "50";
                 if (IsNumeric(hanteiSa2) == false || double.Parse(hanteiSa2) < 0) hanteiSa2 = "50";

                string readLine;//入力ファイル読み込みのためのバッファ
                string[,] kensakuList = new string[10, 3];//APIに投げるASINとその商品名を格納
                string[,] kekka = new string[10, 16];
                string[,] kekkaTxt;
                string[] kekkaTxtSet = new string[71];
                string[] kekkaTxtSet2 = new string[71];
                int cnt = 0;//今回投げる件数
                int cntc = 0;
                bool yomifinish = false;
                int cnt2 = 0;//全行数
                int cnt3 = 0;//処理済み件数

                #region ファイルが存在しないとき
                // An empty input path ends the run before anything is read. The connection opened
                // above is closed on this path and on the next one.
                if (filename == "")
                {
                    System.Windows.Forms.MessageBox.Show("環境設定画面より入力ファイル(出品商品リスト)を設定してください");
                    OleDbCon.Close();
                    return;
                }
                if (outfilename == "")
                {
                    System.Windows.Forms.MessageBox.Show("出力ファイルが指定されていないため、うれまっせで作成しました。EXEが格納されているディレクトリに「Output.txt」を作成しました。");
                    // When no output file is set, an empty Output file is created under filePath,
                    // its path is saved to settings and the run stops. The next run reads that
                    // path at the top and goes on.
                    System.IO.File.Create(filePath + fileNameOutput).Close();
                    Properties.Settings.Default.OutFileName = filePath + fileNameOutput;
                    Properties.Settings.Default.Save();
                    OleDbCon.Close();
                    return;
                }

                // Both optional report downloads run before the input file is opened. Each is
                // skipped when ReportPreCheck finds a credential setting missing, and
                // ReportPreCheck shows its own message. this.Update repaints the status label
                // before the long call blocks the UI thread.
                if (Properties.Settings.Default.checkBoxAutoDown == "1")
                {
                    if (ReportPreCheck() == true)
                    {
                        labelStatus.Text = "出品詳細レポートダウンロード処理開始。しばらくお待ち下さい。";
                        this.Update();
                        DownReport("_GET_MERCHANT_LISTINGS_DATA_");
                        labelStatus.Text = "レポートダウンロードが完了しました。価格チェック処理を開始。しばらくお待ち下さい";
                        this.Update();
                    }
                }
                if (Properties.Settings.Default.FBAZaikoDown == "1")
                {
                    if (ReportPreCheck() == true)
                    {
                        labelStatus.Text = "FBA在庫レポートダウンロード処理開始。しばらくお待ち下さい";
                        this.Update();
                        DownReport("_GET_AFN_INVENTORY_DATA_");
                        labelStatus.Text = "レポートダウンロードが完了しました。価格チェック処理を開始。しばらくお待ち下さい";
                        this.Update();
                    }
                }

                #endregion

                #region 入力ファイルを読み込んで見つかった行数をカウント
                //入力ファイル(出品情報ファイル)の読み込み
                if (filename.Equals("") == false)
                {
                    // The counting pass. It only counts eligible rows into cnt2 and collects their
                    // columns; no batch work happens here.
                    sr = new System.IO.StreamReader(filename, System.Text.Encoding.GetEncoding("Shift_JIS"));
                    string[] stArrayData;

                    while ((readLine = sr.ReadLine()) != null)
                    {
                        // The first empty line ends the counting pass, so rows below a blank line
                        // are left out of cnt2 and the progress maximum. The batch pass below, by
                        // contrast, skips blank lines and keeps reading.
                        if (readLine.Length > 0)
                        {
                            stArrayData = readLine.Split('\t');
                            if (stArrayData.Length > 13)
                            {
                                // Only rows with more than 13 columns are filtered: a row counts
                                // if its column 13 is "AMAZON_JP", or if column 13 is "DEFAULT" or
                                // empty and column 4 is not "0". Rows with 13 or fewer columns
                                // count unless column 0 is the "商品名" header.
                                if ((stArrayData[13].Equals("DEFAULT") == true && stArrayData[4].Equals("0") == false) || (stArrayData[13].Equals("") == true && stArrayData[4].Equals("0") == false) || stArrayData[13].Equals("AMAZON_JP") == true)
                                {
                                    // Column 10 and column 3 are appended to the shared syohinList
                                    // and priceList, which this method does not clear. syohinList
                                    // is later passed to MakeSetString for every output row.
                                    syohinList.Add(stArrayData[10]);
                                    priceList.Add(stArrayData[3]);
                                    cnt2++;
                                }
                            }
                            else if (stArrayData[0].Equals("商品名") == false)
                            {
                                syohinList.Add(stArrayData[10]);
                                priceList.Add(stArrayData[3]);
                                cnt2++;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }
                    sr.Close();
                }
                else
                {
                    syohinList.Add("");
                    priceList.Add("");
                }
                // cnt2 is the eligible-row total. It becomes the progress maximum and is lowered
                // later for each row dropped by the FBA stock check.
                label2.Text = cnt2.ToString();
                #endregion
                #region 出力ファイルの準備
                //出力ファイルの読み込み
                System.IO.FileStream fsOutputFile = new System.IO.FileStream(outfilename, System.IO.FileMode.Truncate, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite);
                // The input is reopened from the start for the batch pass, because the counting
                // reader has already been closed.
                srInputFile = new System.IO.StreamReader(filename, System.Text.Encoding.GetEncoding("Shift_JIS"));
                swOutputFile = new System.IO.StreamWriter(fsOutputFile, System.Text.Encoding.GetEncoding("Shift_JIS"));

                // The header depends on the radioButtonOutPut setting. "0" and any unknown value
                // give the same 14-column listing layout, "1" gives the three-column
                // sku/price/quantity layout, and "2" gives the wide layout with ten
                // price/condition pairs and ten seller triples.
                if (Properties.Settings.Default.radioButtonOutPut == "0")
                {
                    swOutputFile.WriteLine("商品ID\tproduct-id-type\t商品名\tsku\tコンディション\t" + "price" + "\t" + "提案価格" + "\t中古数\t新品数\tポジション\t商品コメント\tquantity\tadd-delete\twill-ship-internationally");
                }
                else if (Properties.Settings.Default.radioButtonOutPut == "1")
                {
                    swOutputFile.WriteLine("sku\tprice\tquantity");
                }
                else if (Properties.Settings.Default.radioButtonOutPut == "2")
                {
                    swOutputFile.WriteLine("通番\t商品ID\t商品名\tSKU\t出品価格" + "\tコンディション\t" + "提案価格" + "\t出品-提案\t定価\tポジション\tセールスランク\t価格1\t状態1\t価格2\t状態2\t価格3\t状態3\t価格4\t状態4\t価格5\t状態5\t価格6\t状態6\t価格7\t状態7\t価格8\t状態8\t価格9\t状態9\t価格10\t状態10\t中古数\t新品数\t重複数\t重複価格\t数量\t出品者ID1\t出品者名1\tFBAフラグ1\t出品者ID2\t出品者名2\tFBAフラグ2\t出品者ID3\t出品者名3\tFBAフラグ3\t出品者ID4\t出品者名4\tFBAフラグ4\t出品者ID5\t出品者名5\tFBAフラグ5\t出品者ID6\t出品者名6\tFBAフラグ6\t出品者ID7\t出品者名7\tFBAフラグ7\t出品者ID8\t出品者名8\tFBAフラグ8\t出品者ID9\t出品者名9\tFBAフラグ9\t出品者ID10\t出品者名10\tFBAフラグ10");
                }
                else
                {
                    swOutputFile.WriteLine("商品ID\tproduct-id-type\t商品名\tsku\tコンディション\t" + "price" + "\t" + "提案価格" + "\t中古数\t新品数\tポジション\t商品コメント\tquantity\tadd-delete\twill-ship-internationally");//デフォルト
                }
                // Always discards the first line as the header, whereas the counting pass
                // recognises the header by its text.
                readLine = srInputFile.ReadLine();//見出行を飛ばして・・
                // initButton also resets canceled to false, so a cancel left over from an earlier
                // run cannot stop this one.
                initButton();
                listView1.View = View.Details;
                // Redrawing of listView1 is suspended while result rows are added batch by batch.
                listView1.BeginUpdate();
                listView1.Items.Clear();
                progressBar1.Minimum = 0;
                progressBar1.Maximum = cnt2;


                #endregion

                #region 使用期限日のチェック
                string ApplicationId = Properties.Settings.Default.ApplicationId;

                // The usage-limit values are read as integers from the current user's registry. A
                // missing key or value, or a value that is not a DWORD, makes the lookup or cast
                // throw, which ends the run through the catch.
                Microsoft.Win32.RegistryKey regKey =
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\test\subU2", true);
                DateTime dt = DateTime.Now;

                int siyoidoYear;

                siyoidoYear = (int)regKey.GetValue("siyoKigenYear");
                int siyoidoMonth = (int)regKey.GetValue("siyoKigenMonth");
                string siyoidoMonthStr = "";
                // Month and day are zero-padded to two digits, so the limit forms an eight-digit
                // year-month-day number whose numeric order matches calendar order. For example,
                // month 3 and day 7 become "03" and "07".
                if (siyoidoMonth < 10)
                {
                    siyoidoMonthStr = "0" + siyoidoMonth.ToString();
                }
                else
                {
                    siyoidoMonthStr = siyoidoMonth.ToString();
                }
                int siyoidoDay = (int)regKey.GetValue("siyoKigenDay");
                string siyoidoDayStr = "";
                if (siyoidoDay < 10)
                {
                    siyoidoDayStr = "0" + siyoidoDay.ToString();
                }
                else
                {
                    siyoidoDayStr = siyoidoDay.ToString();
                }
                string siyoKigen = siyoidoYear.ToString() + siyoidoMonthStr + siyoidoDayStr;

                int siyoYear = (int)regKey.GetValue("siyoYear");
                int siyoMonth = (int)regKey.GetValue("siyoMonth");
                string siyoMonthStr = "";
                if (siyoMonth < 10)
                {
                    siyoMonthStr = "0" + siyoMonth.ToString();
                }
                else
                {
                    siyoMonthStr = siyoMonth.ToString();
                }
                int siyoDay = (int)regKey.GetValue("siyoDay");
                string siyoDayStr = "";
                if (siyoDay < 10)
                {
                    siyoDayStr = "0" + siyoDay.ToString();
                }
                else
                {
                    siyoDayStr = siyoDay.ToString();
                }
                string siyoYMD = siyoYear.ToString() + siyoMonthStr + siyoDayStr;

                // Today's date is built in the same eight-digit shape with the "00" format, so the
                // two sides compare as numbers of equal length.
                string SystemYMD = dt.Year.ToString() + dt.Month.ToString("00") + dt.Day.ToString("00");

                // The check fails only when the limit is earlier than today, so the run continues
                // on the limit day itself. The whole block is skipped when the ApplicationId
                // setting equals PASSWORD.
                if (int.Parse(siyoKigen) < int.Parse(SystemYMD))
                {
                    if (PASSWORD.Equals(ApplicationId) == false)
                    {
                        System.Windows.Forms.MessageBox.Show("使用期限日を超過しております。延伸の手続きをお願いします。使用期限日：" + siyoKigen);
                        System.Windows.Forms.Application.Exit();
                    }
                }
                #endregion
                #region 検索開始・終了番号設定
                // Non-numeric text in a range box keeps that box's default, 0 or 9999999, so an
                // empty box means no limit on that side.
                int startSearchNo = 0;//検索開始番号
                int endSearchNo = 9999999;//検索終了番号
                if (IsNumeric(textBoxKara.Text) == true)
                {
                    startSearchNo = int.Parse(textBoxKara.Text);
                }
                if (IsNumeric(textBoxMade.Text) == true)
                {
                    endSearchNo = int.Parse(textBoxMade.Text);
                }
                #endregion
                #region 検索開始番号までスキップ
                //スキップしつつ
                for (int i = 0; i <= startSearchNo - 2; i++)
                {
                    // Skips startSearchNo − 1 lines after the header, counting raw lines rather
                    // than eligible rows. A start of 0 or 1 skips nothing, and a start of 5 skips
                    // four lines (i = 0 to 3).
                    srInputFile.ReadLine();
                }
                string chk = "";
                char jyoken = ' ';
                int len = 0;
                #endregion
                //10個縛りで検索


                while (true)
                {
                    // cnt counts only the rows accepted into this batch. Rows that are blank, have
                    // "0" in column 4, fail the stock check or end up with no ASIN are read but
                    // not counted.
                    cnt = 0;
                    //バッチごとに空にする (10個に満たない最後のバッチで、前のバッチの ASIN を投げ直さない)
                    kensakuList = new string[10, 3];
                    //ここは一回で10個のASIN投げる
                    while (cnt < 10)
                    {
                        // Reading continues until ten rows are accepted or the stream ends, so one
                        // batch can consume more than ten lines.
                        if ((readLine = srInputFile.ReadLine()) != null)
                        {
                            if (readLine.Length != 0)
                            {
                                // 行ごとに新しい配列に入れる (前の行の値を残さない)。18 列目からは使わない
                                string[] strArrayData = new string[17];
                                string[] splitData = readLine.Split('\t');
                                // Copies at most 17 columns. Columns that a short row lacks stay
                                // null, which is why column 13 is set to "" just below.
                                int j = Math.Min(splitData.Length, strArrayData.Length);
                                for (int i = 0; i < j; i++)
                                {
                                    strArrayData[i] = splitData[i];
                                }
                                if (strArrayData[13] == null)
                                {
                                    strArrayData[13] = "";
                                }
                                // Column 11 holds the product code and is normalised. Codes of 7
                                // to 9 characters are left-padded with zeros to 10 (for example,
                                // "12345678" becomes "0012345678"), a 12-character code gets one
                                // leading zero to make 13, and 13-character codes are converted.
                                // Other lengths, such as a 10-character ASIN, pass through
                                // unchanged.
                                if (strArrayData[11].Length == 9)
                                {
                                    strArrayData[11] = "0" + strArrayData[11];
                                }
                                else if (strArrayData[11].Length == 8)
                                {
                                    strArrayData[11] = "00" + strArrayData[11];
                                }
                                else if (strArrayData[11].Length == 7)
                                {
                                    strArrayData[11] = "000" + strArrayData[11];
                                }
                                else if (strArrayData[11].Length == 13 || strArrayData[11].Length == 12)
                                {
                                    if (strArrayData[11].Length == 12)
                                    {
                                        strArrayData[11] = "0" + strArrayData[11];
                                    }
                                    string jan3keta = strArrayData[11].Substring(0, 3);
                                    // 13-digit codes that start with 978 are converted
                                    // arithmetically. All other codes go to the JanASIN cache
                                    // first and to ListMatchingProducts only on a miss;
                                    // checkJanASIN returns "" both when no row matches and after
                                    // an error.
                                    if (jan3keta == "978")
                                    {
                                        strArrayData[11] = ISBNcodeHenkan(strArrayData[11]);
                                    }
                                    else
                                    {
                                        string wkAsin = checkJanASIN(strArrayData[11]);
                                        if (wkAsin == "")
                                        {
                                            strArrayData[11] = ListMatchingProducts(strArrayData[11]);
                                        }
                                        else
                                        {
                                            strArrayData[11] = wkAsin;
                                        }
                                    }
                                }

                                bool flg = false;
                                // The FBA stock check applies only to rows whose column 13 is
                                // "AMAZON_JP", and only when the checkBoxZaikoAri setting is "1";
                                // it uses the ASIN produced above. A row without stock is dropped,
                                // and the total and the progress maximum shrink by one so the bar
                                // still ends at the real count.
                                if (strArrayData[13].Equals("AMAZON_JP") == true && Properties.Settings.Default.checkBoxZaikoAri == "1")
                                {
                                    flg = checkFBAZaikoSu(strArrayData[11]);
                                    if (flg == false)
                                    {
                                        cnt2--;
                                        label2.Text = cnt2.ToString();
                                        progressBar1.Maximum = cnt2;
                                    }
                                }
                                else
                                {
                                    flg = true;
                                }


                                //在庫ステータスが0のものはスキップ
                                if (strArrayData[4].Equals("0") == false && flg == true)
                                {
                                    // A null code comes from ListMatchingProducts when its lookup
                                    // returns no ASIN. Such a row is read but not added to the
                                    // batch.
                                    if (strArrayData[11] != null)
                                    {
                                        // Each kensakuList row holds three values: slot 0 is the
                                        // ASIN, slot 1 is column 2, which productAPI sends as the
                                        // SKU, and slot 2 is column 8, the condition code that
                                        // selects New, Used or Collectible.
                                        kensakuList[cnt, 0] = strArrayData[11];
                                        kensakuList[cnt, 1] = strArrayData[2];
                                        kensakuList[cnt, 2] = strArrayData[8];
                                        kekka[cnt, 0] = strArrayData[11];
                                        // When column 0 starts with a double-quote character, that
                                        // one character is removed; an empty column stays empty.
                                        chk = strArrayData[0];
                                        len = chk.Length;
                                        if (len > 0)
                                        {
                                            jyoken = chk[0];
                                            if (jyoken == '\"')
                                            {
                                                chk = chk.Substring(1, len - 1);
                                            }
                                        }
                                        else
                                        {
                                            chk = "";
                                        }
                                        // kekka keeps the input row for this slot: 0 is the ASIN,
                                        // 1 is column 0, 2 to 7 are columns 2, 3, 4, 8, 6 and 7, 8
                                        // is left empty, 9 is column 9 and 10 is column 13.
                                        // DisplayResponse passes slot 10 to insertRecycle.
                                        kekka[cnt, 1] = chk;
                                        kekka[cnt, 2] = strArrayData[2];
                                        kekka[cnt, 3] = strArrayData[3];
                                        kekka[cnt, 4] = strArrayData[4];
                                        kekka[cnt, 5] = strArrayData[8];
                                        kekka[cnt, 6] = strArrayData[6];
                                        kekka[cnt, 7] = strArrayData[7];
                                        kekka[cnt, 8] = "";//提案価格の項目上書き用
                                        kekka[cnt, 9] = strArrayData[9];
                                        if (strArrayData.Length >= 13)
                                        {
                                            kekka[cnt, 10] = strArrayData[13];
                                        }
                                        else
                                        {
                                            kekka[cnt, 10] = "";
                                        }

                                        cnt++;
                                    }
                                }
                            }
                        }
                        // EndOfStream is tested after every read, so the batch holding the last
                        // line is still processed and then ends the outer loop through yomifinish.
                        if (srInputFile.EndOfStream == true)
                        {
                            yomifinish = true;
                            break;
                        }
                    }

                    // kensakuList is cleared at the start of each batch, so in a shorter last batch
                    // the slots at cnt and above are null and productAPI counts only this batch.
                    string[,] wkKakaku = productAPI(kensakuList);

                    // Passing counter 0 reshapes every filled slot. The returned 10×57 array uses
                    // the same slot numbers as kekka and kensakuList.
                    kekkaTxt = DisplayResponse(wkKakaku, kensakuList, 0, kekka);


                    // Only slots below cnt hold this batch's rows. Higher slots of kekka can still
                    // hold an earlier batch's data and are not written.
                    for (int i = 0; i < cnt; i++)
                    {
                        if (kekka[i, 4] != "0")
                        {
                            kekkaTxtSet = MakeSetString(i, kekka, kekkaTxt, syohinList);
                            DisplayAndWrite(kekkaTxtSet, swOutputFile, OleDbCon);
                            kekkaTxtSet = kekkaTxtSet2;
                        }
                    }

                    // Called after every batch, once DisplayResponse has added this batch's
                    // no-offer rows to Recycle and the rows have been written.
                    selectRecycle();
                    deleteRecycle();

                    // cnt3 is the running total of handled rows, and label1 shows cnt3 +
                    // startSearchNo.
                    cnt3 = cnt3 + cnt + cntc;
                    // This lowers the count by one each batch when the progress value would pass
                    // Maximum. It can pass it by more (for example an out-of-stock row before the
                    // start number, which the counting pass left out), so the value is also capped.
                    if ((cnt3 + startSearchNo) > progressBar1.Maximum)
                    {
                        cnt3--;
                    }
                    progressBar1.Value = Math.Min(cnt3 + startSearchNo, progressBar1.Maximum);
                    label1.Text = (cnt3 + startSearchNo).ToString();
                    // DoEvents processes pending UI messages here, between batches, which is where
                    // the cancel dialog can set canceled before the check below.
                    System.Windows.Forms.Application.DoEvents();

                    //キャンセルダイアログでYesが選択された時
                    if (canceled == true)
                    {
                        System.Windows.Forms.MessageBox.Show(this, "ユーザーにより中止されました。");
                        break;
                    }

                    //投げるのを終えた時
                    if (cnt3 > endSearchNo - startSearchNo)
                    {
                        // The loop stops after the first batch that pushes cnt3 past end − start.
                        // Because batches are processed whole, the range can be overrun: with
                        // start 1 and end 15, the loop stops once cnt3 exceeds 14, which happens
                        // after the second batch at cnt3 = 20.
                        System.Windows.Forms.MessageBox.Show(this, "指定された範囲のチェックが完了しました。");
                        break;
                    }

                    cnt = 0;
                    cntc = 0;

                    //最後に達したらループを抜ける
                    if (yomifinish == true)
                    {
                        break;
                    }
                }
                // On a normal end both files are closed before searchBatchSearch runs on the
                // still-open connection. That connection is closed only after the optional feed.
                srInputFile.Close();
                swOutputFile.Close();
                searchBatchSearch(OleDbCon, "");

                // CNT_BatchRenban goes back to 1 only after a completed run.
                CNT_BatchRenban = 1;

                compSearchFlg = true;

                #region タイマー自動更新
                // The automatic update submits the output file as a price-and-quantity feed only
                // when ReportPreCheck passes and the output format setting is "1", the
                // sku/price/quantity layout. With any other format, a message asks for that format
                // instead. ReportPreCheck is evaluated first, so missing credentials show its
                // message even when the format is also wrong.
                if (Properties.Settings.Default.checkBoxAutoUp == "1")
                {
                    if (ReportPreCheck() == true && Properties.Settings.Default.radioButtonOutPut.Equals("1"))
                    {
                        labelStatus.Text = "価格改定処理を開始。しばらくお待ち下さい";
                        this.Update();


                        DateTime tdate = DateTime.Now;
                        // The time captured here is shown as the check's end time once the feed
                        // has been sent.
                        string time = tdate.ToString();
                        SubmitFeed("_POST_FLAT_FILE_PRICEANDQUANTITYONLY_UPDATE_DATA_");
                        labelStatus.Text = "価格チェック処理が完了しました。終了時刻：" + time + "\r\nタイマー価格改定中です。停止する場合は緊急停止ボタンをクリックしてください。";
                        this.Update();
                    }
                    else
                    {
                        if (Properties.Settings.Default.radioButtonOutPut.Equals("1") == false)//出力ファイルの形式＝価格と数量
                        {
                            System.Windows.Forms.MessageBox.Show("出力ファイルの形式を価格と数量に変更してください。");
                        }
                    }
                }

                #endregion

                // The completion box is not shown when the timer setting is on, so those runs
                // finish without waiting for a click.
                if (Properties.Settings.Default.checkBoxTimer == "0")
                {
                    System.Windows.Forms.MessageBox.Show("価格チェックが完了しました。");
                }
                OleDbCon.Close();
                goButton.TabIndex = 1;
                #region ストップウォッチStop
                sw.Stop();

                labelTime.Text = labelTime.Text + sw.Elapsed;//経過時間を表示する
                #endregion
            }
            catch (Exception Ee)
            {
                //読みかけの入力ファイル、書きかけの出力ファイル (書いた行は残す) と接続を閉じる
                if (sr != null) sr.Close();
                if (srInputFile != null) srInputFile.Close();
                if (swOutputFile != null) swOutputFile.Close();
                if (OleDbCon != null) OleDbCon.Close();
                System.Windows.Forms.MessageBox.Show(Ee.ToString(), this.Text,
                                                             MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
        }


        /// <summary>
        /// キャッシュJANとASINの確認
        /// </summary>
        /// <param name="wkJan"></param>
        /// <returns></returns>
        private string checkJanASIN(string wkJan)
        {
            // Looks up a cached ASIN for a code in the JanASIN table of the day's database, using
            // its own connection. It returns "" when no row matches and also after any error,
            // which is shown in a message box; the caller treats both cases as a miss. Only the
            // first matching row is read.
            string wkAsin = "";
            OleDbConnection OleDbCon = new OleDbConnection();
            Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + todayMdb + ";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            OleDbCon.ConnectionString = Properties.Settings.Default.ConnectionString;

            try
            {
                OleDbCon.Open();
                OleDbCommand cmdSql;

                cmdSql = new OleDbCommand("select ASIN from JanASIN where Jan = @jan", OleDbCon);

                // OLE DB binds parameters by position, so the single @jan placeholder receives
                // this 13-character WChar value.
                OleDbParameter OleDbPara1 = cmdSql.Parameters.Add("@jan", OleDbType.WChar, 13);
                OleDbPara1.Value = wkJan;



                OleDbDataReader dr;

                dr = cmdSql.ExecuteReader();
                if (dr.HasRows)
                {
                    dr.Read();
                    wkAsin = dr.GetString(0);
                }
                dr.Close();
                OleDbCon.Close();
            }


            catch (Exception E)
            {
                OleDbCon.Close();
                System.Windows.Forms.MessageBox.Show(E.Message, "通知 checkJanASIN");
            }
            return wkAsin;
        }
        /// <summary>
        /// ISBN13 (978～) を ISBN10 (書籍の ASIN) に変換する。チェックディジットは mod 11 (10 は X)
        /// </summary>
        /// <param name="isbn13"></param>
        /// <returns></returns>
        private string ISBNcodeHenkan(string isbn13)
        {
            // Takes the nine digits after 978, without the ISBN13 check digit, and weights them 10
            // down to 2. For 9781234567897 the digits are 123456789 and the weighted sum is 210.
            // Since 210 mod 11 is 1, the check is (11 − 1) mod 11 = 10, and the result is
            // 123456789X. A sum divisible by 11 gives check 0 through the outer mod.
            string isbn9 = isbn13.Substring(3, 9);
            int sum = 0;
            for (int i = 0; i < 9; i++)
            {
                sum += (10 - i) * (isbn9[i] - '0');
            }
            int check = (11 - sum % 11) % 11;
            if (check == 10)
            {
                return isbn9 + "X";
            }
            return isbn9 + check.ToString();
        }

        /// <summary>
        /// FBA在庫にそのASINの在庫（数量1以上）があるか
        /// </summary>
        /// <param name="asin"></param>
        /// <returns></returns>
        private bool checkFBAZaikoSu(string asin)
        {
            // Returns true only when FBAZaiko in the day's database has at least one row for this
            // ASIN with quantity above 0. Any error shows a message and returns false, which the
            // caller treats like no stock, dropping the row.
            bool rtnflg = false;
            OleDbConnection OleDbCon = new OleDbConnection();
            Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + todayMdb + ";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            OleDbCon.ConnectionString = Properties.Settings.Default.ConnectionString;

            try
            {
                OleDbCon.Open();
                OleDbCommand cmdSql = new OleDbCommand("select sku from FBAZaiko where asin = @asin and quantity > 0", OleDbCon);
                OleDbParameter OleDbPara1 = cmdSql.Parameters.Add("@asin", OleDbType.VarChar, 10);
                OleDbPara1.Value = asin;

                OleDbDataReader dr = cmdSql.ExecuteReader();
                if (dr.HasRows)
                {
                    rtnflg = true;
                }
                dr.Close();
                OleDbCon.Close();
            }
            catch (Exception E)
            {
                OleDbCon.Close();
                System.Windows.Forms.MessageBox.Show(E.Message, "通知 checkFBAZaikoSu");
            }
            return rtnflg;
        }

        /// <summary>
        /// 商品APIの結果を商品ごと・日ごとに checkKekkaKihon へ登録（同じ日の2回目は登録済みとして無視）
        /// </summary>
        /// <param name="kekka"></param>
        private void InsertcheckKekkaKihon(string[,] kekka)
        {
            // Writes one checkKekkaKihon row for each filled slot of productAPI's array, keyed by
            // the ASIN and today's yyyyMMdd date, over one connection for all ten slots. The slot
            // columns used are 0 to 7 of productAPI's layout. Each insert has its own try, so one
            // failing slot does not stop the remaining ones.
            OleDbConnection OleDbCon = new OleDbConnection();
            Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + todayMdb + ";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            OleDbCon.ConnectionString = Properties.Settings.Default.ConnectionString;
            string date = DateTime.Now.ToString("yyyyMMdd");

            try
            {
                OleDbCon.Open();
                for (int i = 0; i < 10; i++)
                {
                    //商品の取れなかった行は登録しない
                    if (kekka[i, 0] == null || kekka[i, 0] == "")
                    {
                        continue;
                    }
                    // Values are bound by position, so the Add calls must follow checkKekkaKihon's
                    // column order. A null text value is bound as DBNull.
                    OleDbCommand cmdSql = new OleDbCommand("insert into checkKekkaKihon values(@asin,@date,@title,@teika,@salesrank,@usedsu,@newsu,@productGroup,@smallImage)", OleDbCon);
                    cmdSql.Parameters.Add("@asin", OleDbType.VarChar, 10).Value = kekka[i, 0];
                    cmdSql.Parameters.Add("@date", OleDbType.VarChar, 8).Value = date;
                    cmdSql.Parameters.Add("@title", OleDbType.VarChar, 255).Value = (object)kekka[i, 1] ?? DBNull.Value;
                    //数値でない値（未取得）は空で登録
                    cmdSql.Parameters.Add("@teika", OleDbType.Double).Value = IsNumeric(kekka[i, 3]) ? (object)kekka[i, 3] : DBNull.Value;
                    cmdSql.Parameters.Add("@salesrank", OleDbType.Integer).Value = IsNumeric(kekka[i, 7]) ? (object)kekka[i, 7] : DBNull.Value;
                    cmdSql.Parameters.Add("@usedsu", OleDbType.Integer).Value = IsNumeric(kekka[i, 5]) ? (object)kekka[i, 5] : DBNull.Value;
                    cmdSql.Parameters.Add("@newsu", OleDbType.Integer).Value = IsNumeric(kekka[i, 6]) ? (object)kekka[i, 6] : DBNull.Value;
                    cmdSql.Parameters.Add("@productGroup", OleDbType.VarChar, 50).Value = (object)kekka[i, 2] ?? DBNull.Value;
                    cmdSql.Parameters.Add("@smallImage", OleDbType.VarChar, 255).Value = (object)kekka[i, 4] ?? DBNull.Value;
                    try
                    {
                        cmdSql.ExecuteNonQuery();
                    }
                    catch (Exception E)
                    {
                        // 同じ日に登録済み（キー重複）は無視する
                        if (E.Message.Equals("インデックス、主キー、またはリレーションシップで値が重複しているので、テーブルを変更できませんでした。重複する値のあるフィールドの値を変更するか、インデックスを削除してください。または重複する値を使用できるように再定義してください。") == false)
                        {
                            System.Windows.Forms.MessageBox.Show(E.Message, "通知 InsertcheckKekkaKihon");
                        }
                    }
                }
                OleDbCon.Close();
            }
            catch (Exception E)
            {
                System.Windows.Forms.MessageBox.Show(E.Message, "通知 InsertcheckKekkaKihon");
            }
        }

        /// <summary>
        /// 商品APIの結果(response)を MakeSetString が読む配列（57列）に並べる。
        /// 出品の取れなかった商品は出品ページから取り直すため Recycle に入れる
        /// </summary>
        /// <param name="response">productAPI の結果</param>
        /// <param name="kensakuList">ASIN、SKU、出品コード</param>
        /// <param name="counter">開始行</param>
        /// <param name="kekka">入力ファイルの行（[10] フルフィルメント）</param>
        /// <returns></returns>
        private string[,] DisplayResponse(string[,] response, string[,] kensakuList, int counter, string[,] kekka)
        {
            // Layout of each output row: columns 0–19 hold ten price/condition pairs, 20 the used
            // count, 21 the new count, 22 the list price and 24 the sales rank. Columns 25–44 hold
            // ten shipping/seller-name pairs, 45–54 ten FBA marks, 55 a fixed "0" and 56 the
            // product group. Column 23 is left null.
            string[,] ar = new string[10, 57];

            // Stops at the first empty ASIN slot. mainSearch passes a freshly cleared kensakuList,
            // so that slot marks the end of the batch.
            for (int i = counter; i < 10; i++)
            {
                if (kensakuList[i, 0] == null)
                {
                    break;
                }
                //状態は productAPI と同じく行の出品コードで決まる
                string cls = "Used";
                if (kensakuList[i, 2] == "11")
                {
                    cls = "New";
                }
                else if (kensakuList[i, 2] == "5" || kensakuList[i, 2] == "6" || kensakuList[i, 2] == "7" || kensakuList[i, 2] == "8")
                {
                    cls = "Collectible";
                }
                for (int j = 0; j < 10; j++)
                {
                    // Offer j occupies response columns 8+5j to 12+5j. A price of "0" is
                    // productAPI's default for a missing offer, so that pair stays null. For j =
                    // 2, the price comes from column 18 into column 4, and the condition input
                    // comes from column 19 into column 5. Shipping and seller name are copied
                    // either way.
                    if (response[i, 8 + j * 5] != "0")
                    {
                        ar[i, j * 2] = response[i, 8 + j * 5];//価格
                        ar[i, j * 2 + 1] = EditCondition(cls, response[i, 9 + j * 5]);//状態
                    }
                    ar[i, 25 + j * 2] = response[i, 11 + j * 5];//送料
                    ar[i, 26 + j * 2] = response[i, 10 + j * 5];//出品者名
                    // An offer whose flag field is "Amazon" gets a ○ in its FBA column. Any other
                    // value, including the default "", gives an empty string.
                    if (response[i, 12 + j * 5] == "Amazon")
                    {
                        ar[i, 45 + j] = "○";//FBA
                    }
                    else
                    {
                        ar[i, 45 + j] = "";
                    }
                }
                ar[i, 20] = response[i, 5];//中古数
                ar[i, 21] = response[i, 6];//新品数
                ar[i, 22] = response[i, 3];//定価
                ar[i, 24] = response[i, 7];//セールスランク
                ar[i, 55] = "0";//コレクタブル数（取得しない）
                ar[i, 56] = response[i, 2];//プロダクトグループ

                //出品が取れなかった商品は出品ページから取り直す
                if (response[i, 8] == "0")
                {
                    // The first offer's price is still "0" when productAPI stored no offers for
                    // this row. That includes every row when PriceHousiki is neither "0" nor "1".
                    // Such a row is queued with its ASIN, condition code, fulfilment column and
                    // product group.
                    insertRecycle(kensakuList[i, 0], kensakuList[i, 2], kekka[i, 10], response[i, 2]);
                }
            }
            return ar;
        }

        /// <summary>
        /// レポート・フィードの前の認証情報チェック（Form8 と同じ4項目）
        /// </summary>
        /// <returns></returns>
        private bool ReportPreCheck()
        {
            // Checks the four credential settings in order and stops at the first one that is
            // empty or null, so each call shows at most one message. On false, callers skip their
            // web-service step.
            if (Properties.Settings.Default.AWSAccessKeyID == "" || Properties.Settings.Default.AWSAccessKeyID == null)
            {
                MessageBox.Show("AWSアクセスキーに値を設定してください。");
                return false;
            }

            if (Properties.Settings.Default.HimituKey == "" || Properties.Settings.Default.HimituKey == null)
            {
                MessageBox.Show("秘密キーに値を設定してください。");
                return false;
            }

            if (Properties.Settings.Default.SyupinnsyaID == "" || Properties.Settings.Default.SyupinnsyaID == null)
            {
                MessageBox.Show("出品者IDに値を設定してください。");
                return false;
            }

            if (Properties.Settings.Default.MarketPlaceID == "" || Properties.Settings.Default.MarketPlaceID == null)
            {
                MessageBox.Show("マーケットプレイスIDに値を設定してください。");
                return false;
            }
            return true;
        }

        /// <summary>
        /// レポートのダウンロード（Form8 の DownReport に任せる）
        /// </summary>
        /// <param name="reportType"></param>
        private void DownReport(string reportType)
        {
            // Form8 is created only to run its report download. It is disposed in finally even
            // when the download throws, and the exception still reaches the caller's catch.
            Form8 form8 = new Form8();
            try
            {
                form8.DownReport(reportType);
            }
            finally
            {
                form8.Dispose();
            }
        }

        /// <summary>
        /// 出力ファイルをフィードとして送信（ContentMD5 は内容の MD5 の Base64）
        /// </summary>
        /// <param name="feedType"></param>
        private void SubmitFeed(string feedType)
        {
            // Sends the file named by the OutFileName setting, not the outfilename field, as a
            // feed of the given type to the .jp endpoint using the stored credentials.
            string AWSAccessKeyID = Properties.Settings.Default.AWSAccessKeyID;
            string HimituKey = Properties.Settings.Default.HimituKey;
            string SyupinnsyaID = Properties.Settings.Default.SyupinnsyaID;
            string MarketPlaceID = Properties.Settings.Default.MarketPlaceID;

            MarketplaceWebService.MarketplaceWebServiceConfig config = new MarketplaceWebService.MarketplaceWebServiceConfig();
            config.ServiceURL = "https://mws.amazonservices.jp";
            MarketplaceWebService.MarketplaceWebService service = new MarketplaceWebService.MarketplaceWebServiceClient(AWSAccessKeyID, HimituKey, "test", "00.00", config);

            MarketplaceWebService.Model.SubmitFeedRequest request = new MarketplaceWebService.Model.SubmitFeedRequest();
            request.Merchant = SyupinnsyaID;
            request.MarketplaceIdList = new MarketplaceWebService.Model.IdList();
            request.MarketplaceIdList.Id.Add(MarketPlaceID);
            request.FeedType = feedType;

            request.FeedContent = File.Open(Properties.Settings.Default.OutFileName, FileMode.Open, FileAccess.Read);
            MD5 md5 = MD5.Create();
            request.ContentMD5 = Convert.ToBase64String(md5.ComputeHash(request.FeedContent));
            //MD5 を計算したので先頭に戻して送る
            request.FeedContent.Position = 0;

            try
            {
                // Any service exception propagates to the caller after the stream has been closed.
                // The return value of SubmitFeed is not examined.
                service.SubmitFeed(request);
            }
            finally
            {
                request.FeedContent.Close();
            }
        }

        /// <summary>
        /// 前処理ボタン装飾
        /// </summary>
        private void initButton()
        {
            // Disables every action button except cancel for the length of the run, and clears
            // canceled, which the batch loop checks after each batch.
            goButton.Enabled = false;
            settingButton.Enabled = false;
            ButtonWriteFile.Enabled = false;
            cancelButton.Enabled = true;
            canceled = false;
            button_Sasine.Enabled = false;
            button_delSasine.Enabled = false;
            buttonReport.Enabled = false;
            button_Low.Enabled = false;
            button_DelLow.Enabled = false;
            buttonSearch.Enabled = false;
            button_Merchant.Enabled = false;
            button_DelMerchant.Enabled = false;

        }

        /// <summary>
        /// 後処理ボタン装飾
        /// </summary>
        private void modosiButton()
        {
            // Undoes initButton for every button except button_Merchant and button_DelMerchant,
            // which are decided below.
            goButton.Enabled = true;
            settingButton.Enabled = true;
            ButtonWriteFile.Enabled = true;
            cancelButton.Enabled = false;
            button_Sasine.Enabled = true;
            button_delSasine.Enabled = true;
            buttonReport.Enabled = true;
            button_Low.Enabled = true;
            button_DelLow.Enabled = true;
            buttonSearch.Enabled = true;
            //無視出品者の登録・削除は、セルのクリックと同じく選択中のセルが出品者の列のときだけ戻す
            dataGridViewBatchSearch_CellClick(this, null);
        }

        /// <summary>
        /// ISBNからASIN探し
        /// </summary>
        /// <param name="isbn13"></param>
        /// <returns></returns>
        private string ListMatchingProducts(string isbn13)
        {
            // Waits ten seconds before every lookup, so each uncached code adds at least that much
            // time to its batch. The first element of the service result is cached through
            // insertJanASIN and returned. A null element comes back as null, which mainSearch
            // handles as a row without an ASIN.
            System.Threading.Thread.Sleep(10000);
            string accessKeyId = Properties.Settings.Default.AWSAccessKeyID;
            string secretKey = Properties.Settings.Default.HimituKey;
            string sellerId = Properties.Settings.Default.SyupinnsyaID;
            string marketId = Properties.Settings.Default.MarketPlaceID;


            MarketplaceWebServiceProductsConfig config =
           new MarketplaceWebServiceProductsConfig();
            config.ServiceURL = "https://mws.amazonservices.jp/Products/2011-10-01";
            MarketplaceWebServiceProductsClient client = new MarketplaceWebServiceProductsClient("test", "00.00", accessKeyId, secretKey, config);


            ListMatchingProductsRequest request = new ListMatchingProductsRequest();

            request.SellerId = sellerId;
            request.MarketplaceId = marketId;
            request.Query = isbn13;
            request.QueryContextId = "All";

            string[] response = ListMatchingProductsSample.InvokeListMatchingProducts(client, request);

            //JANとASINをキャッシュ
            insertJanASIN(isbn13, response[0]);

            return response[0];
        }

        private void insertJanASIN(string wkJan, string wkAsin)
        {
            // Caches a code-to-ASIN pair in JanASIN. A null ASIN opens and closes the connection
            // without inserting anything. A duplicate-key error, recognised by its exact message
            // text, is ignored, so caching the same code again shows nothing; any other error is
            // shown.
            OleDbConnection OleDbCon = new OleDbConnection();
            string exeFolderPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // Unlike the reader, which uses filePath + todayMdb, this writes into fileNameMdb
            // under the executable folder.
            Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + exeFolderPath + fileNameMdb + ";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            OleDbCon.ConnectionString = Properties.Settings.Default.ConnectionString;

            try
            {
                OleDbCon.Open();
                OleDbCommand cmdSql = new OleDbCommand("insert into JanASIN values(@jan,@asin)", OleDbCon);
                OleDbParameter OleDbPara1 = cmdSql.Parameters.Add("@jan", OleDbType.VarChar, 13);
                OleDbPara1.Value = wkJan;
                OleDbParameter OleDbPara2 = cmdSql.Parameters.Add("@asin", OleDbType.VarChar, 10);
                OleDbPara2.Value = wkAsin;

                if (wkAsin != null)
                {
                    cmdSql.ExecuteNonQuery();
                }
                OleDbCon.Close();
            }
            catch (Exception E)
            {
                OleDbCon.Close();
                if (E.Message.Equals("インデックス、主キー、またはリレーションシップで値が重複しているので、テーブルを変更できませんでした。重複する値のあるフィールドの値を変更するか、インデックスを削除してください。または重複する値を使用できるように再定義してください。"))
                {
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(E.Message, "通知insertJanASIN");
                }
            }
        }
        /// <summary>
        /// 商品API（一番重要）
        /// </summary>
        /// <param name="inputCode"></param>
        /// <returns></returns>
        private string[,] productAPI(string[,] inputCode)
        {
            // Builds the batch's 10×58 result from three service calls: GetMatchingProduct for
            // columns 0–4 and 7, one GetLowestOfferListingsForSKU per row for up to ten offers,
            // and GetCompetitivePricingForASIN for columns 5–7. Columns 8–57 hold ten offers of
            // five fields each. The array is stored through InsertcheckKekkaKihon before it is
            // returned.
            string accessKeyId = Properties.Settings.Default.AWSAccessKeyID;
            string secretKey = Properties.Settings.Default.HimituKey;
            string sellerId = Properties.Settings.Default.SyupinnsyaID;
            string marketId = Properties.Settings.Default.MarketPlaceID;


            MarketplaceWebServiceProductsConfig config =
                new MarketplaceWebServiceProductsConfig();
            config.ServiceURL = "https://mws.amazonservices.jp/Products/2011-10-01";
            MarketplaceWebServiceProductsClient client = new MarketplaceWebServiceProductsClient("test", "00.00", accessKeyId, secretKey, config);


            int secPriceL = 0;
            int secPriceR = 0;
            int cnt = 0;
            int cnt2 = 0;
            // cnt is the number of leading non-null ASIN slots, and the first null slot ends the
            // batch; a last batch of 4 rows gives cnt 4.
            while (cnt2 < 10)
            {
                if (inputCode[cnt2, 0] == null)
                {
                    break;
                }
                cnt++;
                cnt2++;
            }
            string[,] kekka = new string[10, 58];
            cnt2 = 0;
            //１０個分の空配列を作成
            while (cnt2 < 10)
            {
                // Defaults: "0" in columns 5 and 6 and in each offer's price (8+5j) and shipping
                // (11+5j) columns, and "" everywhere else. DisplayResponse reads a price of "0" as
                // no offer.
                kekka[cnt2, 0] = "";
                kekka[cnt2, 1] = "";
                kekka[cnt2, 2] = "";
                kekka[cnt2, 3] = "";
                kekka[cnt2, 4] = "";
                kekka[cnt2, 5] = "0";
                kekka[cnt2, 6] = "0";
                kekka[cnt2, 7] = "";
                kekka[cnt2, 8] = "0";
                kekka[cnt2, 9] = "";
                kekka[cnt2, 10] = "";
                kekka[cnt2, 11] = "0";
                kekka[cnt2, 12] = "";
                kekka[cnt2, 13] = "0";
                kekka[cnt2, 14] = "";
                kekka[cnt2, 15] = "";
                kekka[cnt2, 16] = "0";
                kekka[cnt2, 17] = "";
                kekka[cnt2, 18] = "0";
                kekka[cnt2, 19] = "";
                kekka[cnt2, 20] = "";
                kekka[cnt2, 21] = "0";
                kekka[cnt2, 22] = "";
                kekka[cnt2, 23] = "0";
                kekka[cnt2, 24] = "";
                kekka[cnt2, 25] = "";
                kekka[cnt2, 26] = "0";
                kekka[cnt2, 27] = "";
                kekka[cnt2, 28] = "0";
                kekka[cnt2, 29] = "";
                kekka[cnt2, 30] = "";
                kekka[cnt2, 31] = "0";
                kekka[cnt2, 32] = "";
                kekka[cnt2, 33] = "0";
                kekka[cnt2, 34] = "";
                kekka[cnt2, 35] = "";
                kekka[cnt2, 36] = "0";
                kekka[cnt2, 37] = "";
                kekka[cnt2, 38] = "0";
                kekka[cnt2, 39] = "";
                kekka[cnt2, 40] = "";
                kekka[cnt2, 41] = "0";
                kekka[cnt2, 42] = "";
                kekka[cnt2, 43] = "0";
                kekka[cnt2, 44] = "";
                kekka[cnt2, 45] = "";
                kekka[cnt2, 46] = "0";
                kekka[cnt2, 47] = "";
                kekka[cnt2, 48] = "0";
                kekka[cnt2, 49] = "";
                kekka[cnt2, 50] = "";
                kekka[cnt2, 51] = "0";
                kekka[cnt2, 52] = "";
                kekka[cnt2, 53] = "0";
                kekka[cnt2, 54] = "";
                kekka[cnt2, 55] = "";
                kekka[cnt2, 56] = "0";
                kekka[cnt2, 57] = "";
                cnt2++;
            }

            //１０個分のレスポンスを格納するかいれつ
            string[,] resultGetMatchingProduct;
            string[,] resultGetLowestOfferListingsForSKU = new string[10, 51];

            //ASINで商品情報を取得するリクエスト
            GetMatchingProductRequest request = new GetMatchingProductRequest();
            request.SellerId = sellerId;
            request.MarketplaceId = marketId;

            //ASINのリストの型に代入
            ASINListType ASINList = new ASINListType();


            int[] tyofuku = new int[10];

            //リクエストに詰め込むASINにダブルが無いかを判別する
            for (int i = 0; i < cnt; i++)
            {
                // Marks every later repeat of an ASIN so that each ASIN is requested once. For
                // slots holding A, B, A, slot 2 is marked and the request carries A and B. Results
                // are matched back by ASIN, so a repeated slot receives the same product data.
                int j = i + 1;
                while (j < cnt)
                {
                    if (inputCode[i, 0].Equals(inputCode[j, 0]))
                    {
                        tyofuku[j] = 1;
                    }
                    j++;
                }
            }
            //重複していないASINだけをリクエストに詰め込む
            for (int i = 0; i < cnt; i++)
            {
                if (tyofuku[i] != 1)
                {
                    ASINList.ASIN.Add(inputCode[i, 0]);
                }
            }

            request.ASINList = ASINList;

            //うえで一覧をわたしてるリクエストを投げたレスポンス
            resultGetMatchingProduct = GetMatchingProductSample.InvokeGetMatchingProduct(client, request);

            //リクエストを投げたレスポンスを分解してかいれつに入れてくだされ
            for (int i = 0; i < cnt; i++)
            {
                // Result row i is matched to every input slot with the same ASIN, so the result
                // order need not follow the slot order. Result rows without an ASIN are skipped,
                // and unmatched slots keep their defaults.
                if (resultGetMatchingProduct[i, 0] == null)
                {
                    continue;
                }
                for (int j = 0; j < cnt; j++)
                {
                    if (inputCode[j, 0] == resultGetMatchingProduct[i, 0])
                    {
                        kekka[j, 1] = resultGetMatchingProduct[i, 3];
                        if (resultGetMatchingProduct[i, 2] != null)
                        {
                            kekka[j, 2] = resultGetMatchingProduct[i, 2];
                        }
                        else
                        {
                            kekka[j, 2] = "";
                        }
                        if (resultGetMatchingProduct[i, 1] != null)
                        {
                            int len = resultGetMatchingProduct[i, 1].Length;
                            // The price text loses its last three characters, so "1980.00" becomes
                            // "1980". A missing price becomes "0".
                            kekka[j, 3] = resultGetMatchingProduct[i, 1].Substring(0, len - 3);

                        }
                        else
                        {
                            kekka[j, 3] = "0";
                        }
                        kekka[j, 0] = resultGetMatchingProduct[i, 0];

                        kekka[j, 4] = resultGetMatchingProduct[i, 4];

                        // The rank set here is replaced below whenever the competitive pricing
                        // result contains the same ASIN.
                        kekka[j, 7] = resultGetMatchingProduct[i, 5];//セールスランク（売れているか）

                    }
                }
            }

            //商品名がとれていると判断したので提案価格に移る
            secPriceL = 0;
            // Offers are looked up only when the PriceHousiki setting is "0" or "1". Otherwise
            // every slot keeps the default offers.
            if ((Properties.Settings.Default.PriceHousiki == "1" || Properties.Settings.Default.PriceHousiki == "0"))
            {

                GetLowestOfferListingsForSKURequest request2 = new GetLowestOfferListingsForSKURequest();
                request2.SellerId = sellerId;

                request2.MarketplaceId = marketId;

                // 出品はコンディションを一つ決めて問い合わせるので、行ごとにその行のコンディションと SKU で問い合わせ、
                // 答えを行の位置に並べる
                for (int k = 0; k < cnt; k++)
                {
                    // Condition codes 1–4 give Used, 5–8 Collectible, 11 New and anything else
                    // Used, so the "New" set first is always overwritten.
                    request2.ItemCondition = "New";//日本語非対応
                    //中古
                    if (inputCode[k, 2] == "1" || inputCode[k, 2] == "2" || inputCode[k, 2] == "3" || inputCode[k, 2] == "4")
                    {
                        request2.ItemCondition = "Used";
                    }
                    //コレクタブル
                    else if (inputCode[k, 2] == "5" || inputCode[k, 2] == "6" || inputCode[k, 2] == "7" || inputCode[k, 2] == "8")
                    {
                        request2.ItemCondition = "Collectible";
                    }
                    //新品
                    else if (inputCode[k, 2] == "11")
                    {
                        request2.ItemCondition = "New";
                    }
                    else
                    {
                        request2.ItemCondition = "Used";
                    }

                    SellerSKUListType SellerSKUList = new SellerSKUListType();
                    // Each request carries one SKU, slot 1 of the row, so a batch of n rows makes
                    // n offer requests. Only row 0 of each answer is copied, into row k.
                    SellerSKUList.SellerSKU.Add(inputCode[k, 1]);
                    request2.SellerSKUList = SellerSKUList;

                    string[,] resultSKU = GetLowestOfferListingsForSKUSample.InvokeGetLowestOfferListingsForSKU(client, request2);
                    for (int c = 0; c < 51; c++)
                    {
                        resultGetLowestOfferListingsForSKU[k, c] = resultSKU[0, c];
                    }
                }
                // Offer rows are stored by row position i: row i holds the answer for row i's SKU.
                for (int i = 0; i < 10; i++)
                {
                    //出品の無いSKUは飛ばして次の行へ
                    if (resultGetLowestOfferListingsForSKU[i, 1] == null)
                    {
                        continue;
                    }
                    for (int j = 0; j < 10; j++)
                    {
                        // Offers are read until the first missing price. A row with three offers
                        // fills blocks 0–2 and leaves blocks 3–9 at their defaults.
                        if (resultGetLowestOfferListingsForSKU[i, 1 + j * 5] == null)
                        {
                            break;
                        }
                        // Answer offer j occupies columns 1+5j to 5+5j and lands in kekka columns
                        // 8+5j to 12+5j. Price and shipping lose their last three characters, so
                        // "300.00" becomes "300".
                        secPriceL = resultGetLowestOfferListingsForSKU[i, 1 + j * 5].Length;
                        secPriceR = resultGetLowestOfferListingsForSKU[i, 4 + j * 5].Length;

                        kekka[i, 8 + j * 5] = resultGetLowestOfferListingsForSKU[i, 1 + j * 5].Substring(0, secPriceL - 3);//リスティングプライス

                        kekka[i, 9 + j * 5] = resultGetLowestOfferListingsForSKU[i, 2 + j * 5];//出品者のID
                        kekka[i, 10 + j * 5] = resultGetLowestOfferListingsForSKU[i, 3 + j * 5];//出品者名
                        kekka[i, 11 + j * 5] = resultGetLowestOfferListingsForSKU[i, 4 + j * 5].Substring(0, secPriceR - 3);//出荷価格（送料用）
                        kekka[i, 12 + j * 5] = resultGetLowestOfferListingsForSKU[i, 5 + j * 5];//FBAフラグ
                    }
                }
            }


            GetCompetitivePricingForASINRequest request4 = new GetCompetitivePricingForASINRequest();
            request4.SellerId = sellerId;

            request4.MarketplaceId = marketId;

            // The deduplicated ASIN list is reused, so results are matched to rows by ASIN.
            request4.ASINList = ASINList;
            string[,] resultASIN = GetCompetitivePricingForASINSample.InvokeGetCompetitivePricingForASIN(client, request4);

            cnt2 = 0;

            // For each slot, any result row with the same ASIN overwrites columns 5, 6 and 7 with
            // result columns 2, 3 and 4. At most ten result rows are scanned per slot.
            while (cnt2 < cnt)
            {
                for (int i = 0; i < 10; i++)
                {
                    if (resultASIN[i, 0] == inputCode[cnt2, 0])
                    {
                        kekka[cnt2, 5] = resultASIN[i, 2];
                        kekka[cnt2, 6] = resultASIN[i, 3];
                        kekka[cnt2, 7] = resultASIN[i, 4];
                    }
                }
                cnt2++;
            }

            // Stores this batch's array in checkKekkaKihon before mainSearch receives it.
            InsertcheckKekkaKihon(kekka);

            return kekka;
        }
    }
}
