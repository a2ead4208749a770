/*
 * A Windows Forms window that runs price checks and turns the day's results in a local Access
 * database into two upload files. The Go button runs one search at once, then can keep repeating
 * it on timer1. The stop and resume buttons share the canceled flag with the timer handler.
 * makeImportData reads today's rows for a list of ASINs and writes one basic-info file and one
 * price-history file. It uploads both by FTP and opens a server page after each upload.
 * EditCondition turns condition and subcondition strings into short Japanese labels.
 */
using System;
using System.Data.OleDb;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using System.Xml.XPath;
using HtmlAgilityPack;
using MarketplaceWebService;
using MarketplaceWebService.Model;
using MarketplaceWebServiceProducts;
using MarketplaceWebServiceProducts.Model;
using System.Reflection;

namespace Amazon1
{
    public partial class Form1 : Form
    {
        private string appId = "";
        private string filename = "";
        private string outfilename = "";
        private string discountrate1 = "";
        private string discountrate2 = "";
        private string compactDBFlg = "";
        private bool compSearchFlg = false;
        /// <summary>
        /// Set by the stop button and cleared by Go and resume. goButton_Click and timer1_Tick read
        /// it after each search to decide whether to start the timer again.
        /// </summary>
        private bool canceled = false;
        private string fileNameOutput = "";
        private string fileNameMdb = "";
        // 販売元のID(このソースには無い)。利用者が設定できるApplicationIdと一致しないよう起動ごとに新しいGuidとする
        private readonly string PASSWORD = Guid.NewGuid().ToString();
        private int IDX_SelectCell = 0;
        private int IDX_SelectCell_Col = 0;

        public Form1()
        {
            InitializeComponent();
            //EXEのフォルダとデータベース・出力ファイル名
            filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            // Each name keeps its leading backslash because callers join it straight onto a folder
            // path, as makeImportData does with exeDirPath + todayMdb.
            todayMdb = "\\uremasse.mdb";
            fileNameMdb = "\\uremasse.mdb";
            fileNameOutput = "\\Output.txt";
            syohinList = new System.Collections.ArrayList();
            priceList = new System.Collections.ArrayList();
        }

        /// <summary>
        /// 価格チェック開始(タイマーモードのときはタイマーを開始)
        /// </summary>
        private void goButton_Click(object sender, EventArgs e)
        {
            // Clear any earlier stop so the check after the search can start the timer.
            canceled = false;
            mainSearch();
            modosiButton();
            // The timer starts only when the saved setting is exactly the string "1" and the stop
            // button was not pressed while mainSearch ran. Otherwise this click does a single
            // pass.
            if (Properties.Settings.Default.checkBoxTimer == "1" && canceled == false)
            {
                timer1.Start();
            }
        }

        /// <summary>
        /// 再開
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Resume clears the stop flag and starts the timer but does not search at once; the
            // first search runs on the next tick.
            canceled = false;
            timer1.Start();
        }

        /// <summary>
        /// 停止
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            timer1.Stop();
            canceled = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Stopping first means the next interval is counted from the end of this search, not
            // its start. If the stop button sets canceled during the search, the timer simply
            // stays stopped.
            timer1.Stop();
            mainSearch();
            modosiButton();
            if (canceled == false)
            {
                timer1.Start();
            }
        }

        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Saves user settings such as checkBoxTimer and the FTP account, so they carry over to
            // the next start.
            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Reads column 0 of the first cnt rows of arAsin as ASINs. For each ASIN that has a
        /// checkKekkaKihon row dated today, it writes one line to each file. ASINs without such a
        /// row are skipped in both files. Both files are then uploaded and deleted locally.
        /// </summary>
        private void makeImportData(string[,] arAsin, int cnt)
        {

            // Eight minimum prices for the current ASIN, in this order: fulfillment-center sellers
            // with condition codes 1 to 4 (price+shipping, then price), other sellers with codes 1
            // to 4 (same pair), then the same four for condition code 11.
            double[] ar_yen = new double[8];
            string asin = "";

            DateTime dt = DateTime.Now;
            // An eight-character yyyyMMdd string. It names the local files and is matched against
            // the date columns, so only rows stored today are exported.
            string today = dt.ToString("yyyyMMdd");
            string exeDirPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string importKihon = exeDirPath + "\\importKihon_" + today + ".txt";
            string importRireki = exeDirPath + "\\importRireki_" + today + ".txt";
            // Both files are overwritten (append is false) and written as UTF-8, tab-separated
            // with one line per ASIN.
            StreamWriter sw = new StreamWriter(importKihon, false, System.Text.Encoding.GetEncoding("utf-8"));
            StreamWriter sw2 = new StreamWriter(importRireki, false, System.Text.Encoding.GetEncoding("utf-8"));
            OleDbConnection cn = new OleDbConnection();


            // Opens the Jet 4.0 Access database at the executable's folder plus todayMdb.
            cn.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + exeDirPath + todayMdb + ";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=<db-password>";
            try
            {
                cn.Open();

                for (int i = 0; i < cnt; i++)
                {
                    asin = arAsin[i, 0].ToString();
                    // Fetches today's basic row for this ASIN. dr stays open through the eight
                    // price queries because its sales-rank and count columns are written only at
                    // the end of the history line.
                    OleDbCommand cmd = new OleDbCommand("SELECT asin,date,title,teika,salesrank,usedsu,newsu ,productGroup ,smallImage " +
                            "FROM checkKekkaKihon WHERE asin = @asin AND date = @date", cn);

                    // OleDb binds parameters by position, not by name, so asin must be added
                    // before date to match the order of the placeholders in the SQL. The sizes 10
                    // and 8 fit an ASIN and the yyyyMMdd string.
                    OleDbParameter pAsin = cmd.Parameters.Add("@asin", OleDbType.VarChar, 10);
                    pAsin.Value = arAsin[i, 0].ToString();
                    OleDbParameter pDate = cmd.Parameters.Add("@date", OleDbType.VarChar, 8);
                    pDate.Value = today;

                    OleDbDataReader dr = cmd.ExecuteReader();

                    if (dr.HasRows)
                    {
                        dr.Read();
                        // Basic line: ASIN, title (column 2), teika as float (column 3),
                        // productGroup (column 7), a literal "-" and today's date.
                        sw.WriteLine(arAsin[i, 0].ToString() + "\t" + dr.GetString(2) + "\t"
                                    + dr.GetFloat(3) + "\t" + dr.GetString(7)
                                    + "\t-\t" + today);
                        


                        // WHERE fixes both asin and date, so GROUP BY asin, date gives at most one
                        // row. The while loop therefore sets the slot at most once, and with no
                        // matching offers the slot stays 0. The same pattern holds for all eight
                        // queries.
                        OleDbCommand cmdFBA = new OleDbCommand("SELECT MIN(price+shipping) AS usedFbaShipping " +
                                                            "FROM CheckKekkaMerchant " +
                                                            "WHERE asin = @asin AND date = @date AND condition " +
                                                            "in (1,2,3,4) AND fba = 'Amazon.co.jp 配送センターより発送されます' " +
                                                            "GROUP BY asin, date ", cn);

                        pAsin = cmdFBA.Parameters.Add("@asin", OleDbType.VarChar, 10);
                        pAsin.Value = arAsin[i, 0].ToString();
                        pDate = cmdFBA.Parameters.Add("@date", OleDbType.VarChar, 8);
                        pDate.Value = today;
                        OleDbDataReader dr_FBA = cmdFBA.ExecuteReader();
                        if (dr_FBA.HasRows)
                        {
                            while (dr_FBA.Read())
                            {
                                ar_yen[0] = dr_FBA.GetDouble(0);
                            }
                        }
                        dr_FBA.Close();


                        // Same filter as the query above, but without shipping: the lowest bare
                        // price from the fulfillment center for codes 1 to 4, stored in slot 1.
                        OleDbCommand cmdCondFBA = new OleDbCommand("SELECT MIN(price) AS usedFBA " +
                                                            "FROM CheckKekkaMerchant " +
                                                            "WHERE asin = @asin AND date = @date AND condition " +
                                                            "in (1,2,3,4) AND fba = 'Amazon.co.jp 配送センターより発送されます' " +
                                                            "GROUP BY asin, date ", cn);
                        pAsin = cmdCondFBA.Parameters.Add("@asin", OleDbType.VarChar, 10);
                        pAsin.Value = arAsin[i, 0].ToString();
                        pDate = cmdCondFBA.Parameters.Add("@date", OleDbType.VarChar, 8);
                        pDate.Value = today;
                        OleDbDataReader dr_CondFBA = cmdCondFBA.ExecuteReader();
                        if (dr_CondFBA.HasRows)
                        {
                            while (dr_CondFBA.Read())
                            {
                                ar_yen[1] = dr_CondFBA.GetDouble(0);
                            }
                        }
                        dr_CondFBA.Close();




                        // fba <> the fixed fulfillment-center text selects every other seller for
                        // codes 1 to 4. Slot 2 adds shipping and slot 3 (next query) does not.
                        OleDbCommand cmdOth = new OleDbCommand("SELECT MIN(price+shipping) AS usedShipping " +
                                                            "FROM CheckKekkaMerchant " +
                                                            " WHERE asin = @asin AND date = @date AND condition " +
                                                            "in (1,2,3,4) AND fba <> 'Amazon.co.jp 配送センターより発送されます' " +
                                                            "GROUP BY asin, date ", cn);
                        pAsin = cmdOth.Parameters.Add("@asin", OleDbType.VarChar, 10);
                        pAsin.Value = arAsin[i, 0].ToString();
                        pDate = cmdOth.Parameters.Add("@date", OleDbType.VarChar, 8);
                        pDate.Value = today;
                        OleDbDataReader dr_Oth = cmdOth.ExecuteReader();
                        if (dr_Oth.HasRows)
                        {
                            while (dr_Oth.Read())
                            {
                                ar_yen[2] = dr_Oth.GetDouble(0);
                            }
                        }
                        dr_Oth.Close();


                        OleDbCommand cmdCondOth = new OleDbCommand("SELECT MIN(price) AS used " +
                                                                    "FROM CheckKekkaMerchant " +
                                                                    "WHERE asin = @asin AND date = @date AND condition " +
                                                                    "in (1,2,3,4) AND fba <> 'Amazon.co.jp 配送センターより発送されます' " +
                                                                    "GROUP BY asin, date ", cn);
                        pAsin = cmdCondOth.Parameters.Add("@asin", OleDbType.VarChar, 10);
                        pAsin.Value = arAsin[i, 0].ToString();
                        pDate = cmdCondOth.Parameters.Add("@date", OleDbType.VarChar, 8);
                        pDate.Value = today;
                        OleDbDataReader dr_CondOth = cmdCondOth.ExecuteReader();
                        if (dr_CondOth.HasRows)
                        {
                            while (dr_CondOth.Read())
                            {
                                ar_yen[3] = dr_CondOth.GetDouble(0);
                            }
                        }
                        dr_CondOth.Close();



                        // Condition code 11 only, fulfillment-center offers. Slot 4 is
                        // price+shipping and slot 5 (next query) is the bare price.
                        OleDbCommand cmdNewFBA = new OleDbCommand("SELECT MIN(price+shipping) AS newFbaShipping" +
                                                            " FROM CheckKekkaMerchant " +
                                                            " WHERE asin = @asin AND date = @date AND condition = 11" +
                                                            " AND fba = 'Amazon.co.jp 配送センターより発送されます' " +
                                                            " GROUP BY asin, date ", cn);
                        pAsin = cmdNewFBA.Parameters.Add("@asin", OleDbType.VarChar, 10);
                        pAsin.Value = arAsin[i, 0].ToString();
                        pDate = cmdNewFBA.Parameters.Add("@date", OleDbType.VarChar, 8);
                        pDate.Value = today;
                        OleDbDataReader dr_NewFBA = cmdNewFBA.ExecuteReader();
                        if (dr_NewFBA.HasRows)
                        {
                            while (dr_NewFBA.Read())
                            {
                                ar_yen[4] = dr_NewFBA.GetDouble(0);
                            }
                        }
                        dr_NewFBA.Close();

                        OleDbCommand cmdCondNewFBA = new OleDbCommand("SELECT MIN(price) AS newFBA" +
                                                            " FROM CheckKekkaMerchant " +
                                                            " WHERE asin = @asin AND date = @date AND condition =11" +
                                                            " AND fba = 'Amazon.co.jp 配送センターより発送されます' " +
                                                            " GROUP BY asin, date ", cn);
                        pAsin = cmdCondNewFBA.Parameters.Add("@asin", OleDbType.VarChar, 10);
                        pAsin.Value = arAsin[i, 0].ToString();
                        pDate = cmdCondNewFBA.Parameters.Add("@date", OleDbType.VarChar, 8);
                        pDate.Value = today;
                        OleDbDataReader dr_CondNewFBA = cmdCondNewFBA.ExecuteReader();
                        if (dr_CondNewFBA.HasRows)
                        {
                            while (dr_CondNewFBA.Read())
                            {
                                ar_yen[5] = dr_CondNewFBA.GetDouble(0);
                            }
                        }
                        dr_CondNewFBA.Close();



                        // Condition code 11 only, sellers other than the fulfillment center. Slot
                        // 6 is price+shipping and slot 7 (next query) is the bare price.
                        OleDbCommand cmdNewOth = new OleDbCommand("SELECT MIN(price+shipping) AS newShipping" +
                                                            " FROM CheckKekkaMerchant " +
                                                            " WHERE asin = @asin AND date = @date AND condition = 11" +
                                                            " AND fba <> 'Amazon.co.jp 配送センターより発送されます' " +
                                                            " GROUP BY asin, date ", cn);
                        pAsin = cmdNewOth.Parameters.Add("@asin", OleDbType.VarChar, 10);
                        pAsin.Value = arAsin[i, 0].ToString();
                        pDate = cmdNewOth.Parameters.Add("@date", OleDbType.VarChar, 8);
                        pDate.Value = today;
                        OleDbDataReader dr_NewOth = cmdNewOth.ExecuteReader();
                        if (dr_NewOth.HasRows)
                        {
                            while (dr_NewOth.Read())
                            {
                                ar_yen[6] = dr_NewOth.GetDouble(0);
                            }
                        }
                        dr_NewOth.Close();

                        OleDbCommand cmdCondNewOth = new OleDbCommand("SELECT MIN(price) AS new" +
                                                            " FROM CheckKekkaMerchant " +
                                                            " WHERE asin = @asin AND date = @date AND condition = 11" +
                                                            " AND fba <> 'Amazon.co.jp 配送センターより発送されます' " +
                                                            " GROUP BY asin, date ", cn);
                        pAsin = cmdCondNewOth.Parameters.Add("@asin", OleDbType.VarChar, 10);
                        pAsin.Value = arAsin[i, 0].ToString();
                        pDate = cmdCondNewOth.Parameters.Add("@date", OleDbType.VarChar, 8);
                        pDate.Value = today;
                        OleDbDataReader dr_CondNewOth = cmdCondNewOth.ExecuteReader();
                        if (dr_CondNewOth.HasRows)
                        {
                            while (dr_CondNewOth.Read())
                            {
                                ar_yen[7] = dr_CondNewOth.GetDouble(0);
                            }
                        }
                        dr_CondNewOth.Close();

                        // History line: ASIN, date, the eight prices in slot order, then columns
                        // 4, 5 and 6 of the basic row read as Int32. For example, an ASIN with
                        // only one matching offer, code 11 from another seller at 1200 plus 350
                        // shipping, gets 0 in slots 0 to 5, 1550 in slot 6 and 1200 in slot 7.
                        sw2.WriteLine(arAsin[i, 0].ToString() + "\t" + today + "\t" + ar_yen[0] + "\t" 
                                     + ar_yen[1] + "\t" + ar_yen[2] + "\t" + ar_yen[3] + "\t" + ar_yen[4]
                                     + "\t" + ar_yen[5] + "\t" + ar_yen[6] + "\t" + ar_yen[7] + "\t" 
                                     + dr.GetInt32(4) + "\t" + dr.GetInt32(5) + "\t" + dr.GetInt32(6));
      
                        // The slots are reset because the array is shared by all ASINs. Without
                        // this, a price found for one ASIN would be written again for the next
                        // ASIN that has no matching offers.
                        ar_yen[0] = 0;
                        ar_yen[1] = 0;
                        ar_yen[2] = 0;
                        ar_yen[3] = 0;
                        ar_yen[4] = 0;
                        ar_yen[5] = 0;
                        ar_yen[6] = 0;
                        ar_yen[7] = 0;

                    }
                }

                // The writers must be closed before upload so that all data is flushed to disk. If
                // an exception occurs earlier, control jumps to the catch, which closes the files
                // and the connection but leaves the files undeleted.
                sw.Close();
                sw2.Close();

                // The FTP login comes from user settings. The remote file names have no date
                // suffix, unlike the local ones.
                WebClient wc = new WebClient();
                // アップロード先のアカウントは環境設定 (FTPUser, FTPPassword) から
                wc.Credentials = new System.Net.NetworkCredential(Properties.Settings.Default.FTPUser, Properties.Settings.Default.FTPPassword);
                // The order matters: each file is uploaded before its import page is opened, so
                // the page runs after its file is on the server. UploadFile blocks until the
                // transfer ends.
                wc.UploadFile("ftp://ftp.import.example/dev/22AsinImport/importKihon.txt", importKihon);
                //処理を呼び出す
                string url = "http://import.example/dev/22AsinImport/import_products.php";
                System.Uri u = new System.Uri(url);
                // Navigate only starts loading in the embedded browser and returns at once. The
                // code does not wait for the import page or check its result.
                webBrowser1.Navigate(u);
                wc.UploadFile("ftp://ftp.import.example/dev/22AsinImport/importRireki.txt", importRireki);
                //処理を呼び出す
                url = "http://import.example/dev/22AsinImport/import_product_histories.php";
                u = new System.Uri(url);
                webBrowser2.Navigate(u);


                // The local copies are removed only after both uploads and both navigations have
                // been started without an exception.
                File.Delete(importKihon);
                File.Delete(importRireki);

                cn.Close();
            }
            catch (Exception ex)
            {
                // Closing the writers and the connection here releases the file handles and the
                // database even when a query, a write or an upload throws.
                sw.Close();
                sw2.Close();
                cn.Close();
                // asin holds the last ASIN read in the loop, so the caption shows how far the
                // export got. If the failure happens during upload, it shows the final ASIN.
                MessageBox.Show(ex.Message, "通知 up asin:" + asin
                                + "日付:" + today);
            }
        }


        /// <summary>
        /// Returns a short label. A null condition counts as empty. "New" maps to one label, and
        /// "Used" and "Collectible" each map four subconditions to labels. Any other condition,
        /// including empty, gives the 再生品 label. subCondition is read only for Used or Collectible
        /// and must be non-null in those cases.
        /// </summary>
        private string EditCondition(String condition, String subCondition)
        {
            string strCondition = "";

            if (condition == null)
            {
                condition = "";
            }

            if (condition.Equals("New"))
            {
                strCondition = "新品";
            }
            else if (condition.Equals("Used"))
            {
                // Matching is case-sensitive and accepts only the two spellings shown, e.g. "Good"
                // or "good". "GOOD" or "Very Good" fall through to the else branch below.
                if (subCondition.Equals("mint") || subCondition.Equals("Mint"))
                {
                    strCondition = "ユーほ";
                }
                else if (subCondition.Equals("verygood") || subCondition.Equals("VeryGood"))
                {
                    strCondition = "ユー非";
                }
                else if (subCondition.Equals("good") || subCondition.Equals("Good"))
                {
                    strCondition = "ユー良";
                }
                else if (subCondition.Equals("acceptable") || subCondition.Equals("Acceptable"))
                {
                    strCondition = "ユー可";
                }
                else
                {
                    // Unknown subconditions keep the raw text: condition "Used" with subCondition
                    // "Club" returns "UsedClub".
                    strCondition = condition + subCondition;
                }
            }
            else if (condition.Equals("Collectible"))
            {
                if (subCondition.Equals("mint") || subCondition.Equals("Mint"))
                {
                    strCondition = "コレほ";
                }
                else if (subCondition.Equals("verygood") || subCondition.Equals("VeryGood"))
                {
                    strCondition = "コレ非";
                }
                else if (subCondition.Equals("good") || subCondition.Equals("Good"))
                {
                    strCondition = "コレ良";
                }
                else if (subCondition.Equals("acceptable") || subCondition.Equals("Acceptable"))
                {
                    strCondition = "コレ可";
                }
                else
                {
                    strCondition = condition + subCondition;
                }
            }
            else
            {
                // Reached for every condition other than New, Used and Collectible, including the
                // empty string that a null condition becomes.
                strCondition = "再生品";
            }
            return strCondition;
        }
    }
}
