/*
 * Lets the user fetch one or both of two seller reports from the Amazon Marketplace Web Service
 * and, for the FBA stock report, reload a local Access table from it. The OK click checks four
 * credential settings, runs DownReport once for each checked box (listings first), then saves the
 * box states that Form8_Load restores next time. DownReport requests a report, polls its status
 * and writes it to a file. For the stock report it then empties FBAZaiko through deleteFBAZaiko
 * and adds one row per data line through insertFBAZaiko. Each database helper rebuilds the shared
 * ConnectionString setting and opens its own connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MarketplaceWebService;
using MarketplaceWebService.Model;
using MarketplaceWebService.Samples;
using System.IO;
using HtmlAgilityPack;
using System.Reflection;
using OleDb = System.Data.OleDb;


namespace Amazon1
{
    public partial class Form8 : Form
    {
        public Form8()
        {
            InitializeComponent();
        }





        /// <summary>
        /// The four settings are checked in order, and the first one that is empty or null stops
        /// the handler before any download or save. Because the designer gives this button
        /// DialogResult.OK, a modally shown form still closes after the handler returns, early
        /// return included. Each DownReport call blocks until its report is finished or abandoned,
        /// so the two reports run one after the other.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.AWSAccessKeyID == "" || Properties.Settings.Default.AWSAccessKeyID == null)
            {
                MessageBox.Show("AWSアクセスキーに値を設定してください。");
                return;
            }

            if (Properties.Settings.Default.HimituKey == "" || Properties.Settings.Default.HimituKey == null)
            {
                MessageBox.Show("秘密キーに値を設定してください。");
                return;
            }

            if (Properties.Settings.Default.SyupinnsyaID == "" || Properties.Settings.Default.SyupinnsyaID == null)
            {
                MessageBox.Show("出品者IDに値を設定してください。");
                return;
            }

            if (Properties.Settings.Default.MarketPlaceID == "" || Properties.Settings.Default.MarketPlaceID == null)
            {
                MessageBox.Show("マーケットプレイスIDに値を設定してください。");
                return;
            }

            if (checkBox_syosai.Checked)
            {
                DownReport("_GET_MERCHANT_LISTINGS_DATA_");
            }

            if (checkBox_FBAZaiko.Checked)
            {
                DownReport("_GET_AFN_INVENTORY_DATA_");
            }

            // The box states are stored as "1" or "0" strings, the same form Form8_Load compares
            // against. They are saved even when a download was abandoned.
            if (checkBox_syosai.Checked)
            {
                Properties.Settings.Default.checkBox_syosai = "1";
            }
            else 
            {
                Properties.Settings.Default.checkBox_syosai = "0";
            }

            if (checkBox_FBAZaiko.Checked)
            {
                Properties.Settings.Default.checkBox_FBAZaiko = "1";
            }
            else
            {
                Properties.Settings.Default.checkBox_FBAZaiko = "0";
            }

            // Persists the settings so the next Form8_Load sees these choices.
            Properties.Settings.Default.Save();
            


        }


        /// <summary>
        /// Empties the FBAZaiko table before a stock reload. The database file sits next to the
        /// running assembly. An error is shown, not thrown, so the import that follows still runs
        /// against whatever rows remain.
        /// </summary>
        private void deleteFBAZaiko()
        {
            //接続を構築
            OleDb.OleDbConnection connection1 = new OleDb.OleDbConnection();
            //DBの存在するフォルダのパスを取得
            string filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string todayMdb = "\\uremasse.mdb";
            // This overwrites the shared ConnectionString setting, so any value stored there
            // earlier is replaced.
            Properties.Settings.Default.ConnectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;"
                + "Data Source=" + filePath + todayMdb + ";"
                + "Persist Security Info=False;"
                + "User ID=Admin;"
                + "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";


            connection1.ConnectionString = Properties.Settings.Default.ConnectionString;

            try
            {
                connection1.Open();

                OleDb.OleDbCommand com;

                // No WHERE clause, so every row is removed.
                com = new OleDb.OleDbCommand("delete from FBAZaiko", connection1);

                com.ExecuteNonQuery();

                connection1.Close();



            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "通知");

            }

        }



        /// <summary>
        /// Inserts one stock line that was split on tabs. Only columns 0, 2 and 5 are used, as SKU,
        /// ASIN and quantity. For example, the line "A\tx\tB\ty\tz\t3" gives the row (A, B, 3). The
        /// INSERT has no column list, so the table's first three columns must be in that order.
        /// </summary>
        private void insertFBAZaiko(string[] FBAZaiko)
        {
            //接続を構築
            OleDb.OleDbConnection connection1 = new OleDb.OleDbConnection();
            //DBの存在するフォルダのパスを取得
            string filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string todayMdb = "\\uremasse.mdb";
            Properties.Settings.Default.ConnectionString =
                "Provider=Microsoft.Jet.OLEDB.4.0;"
                + "Data Source=" + filePath + todayMdb + ";"
                + "Persist Security Info=False;"
                + "User ID=Admin;"
                + "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";


            connection1.ConnectionString = Properties.Settings.Default.ConnectionString;

            try
            {
                connection1.Open();

                OleDb.OleDbCommand com;
                OleDb.OleDbParameter param1;
                OleDb.OleDbParameter param2;
                OleDb.OleDbParameter param3;



                //パラメータの利用
                com = new OleDb.OleDbCommand("insert into FBAZaiko values(@sku,@asin,@quantity)", connection1);
                // OLE DB binds parameters by position, not by name, so these Add calls must stay
                // in the same order as the placeholders in the SQL text.
                param1 = com.Parameters.Add("@sku", OleDb.OleDbType.VarChar, 50);
                param1.Value = FBAZaiko[0];

                param2 = com.Parameters.Add("@asin", OleDb.OleDbType.VarChar, 10);
                param2.Value = FBAZaiko[2];

                param3 = com.Parameters.Add("@quantity", OleDb.OleDbType.Numeric);
                // int.Parse runs before ExecuteNonQuery, so a non-numeric or empty quantity throws
                // and no row is written. A line with fewer than six columns also throws here, from
                // the indexing.
                param3.Value = int.Parse(FBAZaiko[5]);



                com.ExecuteNonQuery();


                connection1.Close();

            }
            catch (Exception e)
            {
                connection1.Close();
                // Two failures are dropped without notice: a quantity that fails int.Parse, and a
                // row that Jet rejects as a duplicate key. Both are matched by their exact message
                // text. Any other error shows one message box per line.
                if (e.Message == "入力文字列の形式が正しくありません。")
                {

                }
                else if (e.Message == "インデックス、主キー、またはリレーションシップで値が重複しているので、テーブルを変更できませんでした。重複する値のあるフィールドの値を変更するか、インデックスを削除してください。または重複する値を使用できるように再定義してください。")
                {

                }
                else
                {
                    MessageBox.Show(e.Message, "通知");
                }




            }



        }



        /// <summary>
        /// Any stored value other than "1", "0" included, leaves the box unchecked.
        /// </summary>
        private void Form8_Load(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.checkBox_syosai.Equals("1"))
            {
                checkBox_syosai.Checked = true;
            }
            else
            {
                checkBox_syosai.Checked = false; 
            }

            if (Properties.Settings.Default.checkBox_FBAZaiko.Equals("1"))
            {
                checkBox_FBAZaiko.Checked = true;
            }
            else
            {
                checkBox_FBAZaiko.Checked = false;
            }

        }





        /// <summary>
        /// Requests one report, polls until it is ready, then saves it to a file. For the stock
        /// report it also reloads the FBAZaiko table from that file. The UI thread is blocked for
        /// the whole wait; only the status labels are painted during it.
        /// </summary>
        internal void DownReport(string reportType)
        {

            string AWSAccessKeyID = Properties.Settings.Default.AWSAccessKeyID;
            string HimituKey = Properties.Settings.Default.HimituKey;
            string SyupinnsyaID = Properties.Settings.Default.SyupinnsyaID;
            string MarketPlaceID = Properties.Settings.Default.MarketPlaceID;
            string reportRequestId = "";
            // Both elements start as null, so the polling loop below always runs at least once.
            string[] result = new string[2];

            // The label text changes here, but with the UI thread blocked it only appears when the
            // loop below calls Refresh.
            if (reportType == "_GET_MERCHANT_LISTINGS_DATA_")
            {
                label_Syosai.Text = "作成中";
            }
            else if (reportType == "_GET_AFN_INVENTORY_DATA_")
            {
                label_FBAZaiko.Text = "作成中";  
            }

            MarketplaceWebService.MarketplaceWebServiceConfig config = new MarketplaceWebService.MarketplaceWebServiceConfig();
            MarketplaceWebService.MarketplaceWebService service = new MarketplaceWebService.MarketplaceWebServiceClient(AWSAccessKeyID, HimituKey, "test", "00.00", config);
            config.ServiceURL = "https://mws.amazonservices.jp";

            // New RequestReport request.
            MarketplaceWebService.Model.RequestReportRequest request = new MarketplaceWebService.Model.RequestReportRequest();

            request.Merchant = SyupinnsyaID;


            request.MarketplaceIdList = new MarketplaceWebService.Model.IdList();
            request.MarketplaceIdList.Id = new List<String> { MarketPlaceID };

            request.ReportType = reportType;
            



            // The returned request ID is the only link between this request and the status polls
            // that follow.
            reportRequestId = MarketplaceWebService.Samples.RequestReportSample.InvokeRequestReport(service, request);



            // The status query is filtered to that single request ID, so result describes only
            // this report.
            MarketplaceWebService.Model.GetReportRequestListRequest request2 = new MarketplaceWebService.Model.GetReportRequestListRequest();
            request2.Merchant = SyupinnsyaID;


            MarketplaceWebService.Model.IdList reportRequestIdList = new MarketplaceWebService.Model.IdList();
            reportRequestIdList.Id.Add(reportRequestId);

            request2.ReportRequestIdList = reportRequestIdList;

            int num = 0;

            // result[0] holds the processing status and result[1] the report ID. The 5-second
            // sleep comes before each poll, so the first check happens 5 seconds in. With the num
            // == 100 cap, the wait ends after about 101 polls, roughly 8.5 minutes. Both status
            // labels are painted again every 0.1 seconds of the sleep, so the status shows.
            while (result[0] != "_DONE_")
            {
                for (int wait = 0; wait < 50; wait++)
                {
                    label_Syosai.Refresh();
                    label_FBAZaiko.Refresh();
                    System.Threading.Thread.Sleep(100);
                }
                result = MarketplaceWebService.Samples.GetReportRequestListSample.InvokeGetReportRequestList(service, request2);



                // Any other status, such as one still in progress, keeps the loop going. When the
                // loop breaks, result[0] is not _DONE_, so the download block below is skipped and
                // the status label stays at its in-progress text.
                if (result[0] == "_CANCELLED_" || result[0] == "_DONE_NO_DATA_" || num == 100)
                {
                    MessageBox.Show("レポートは作成されませんでした。レポート出力設定を見直してください。");
                    break;
                }

                num++;

            }

            if (result[0] == "_DONE_")
            {
                // report_name only matters for the stock report, where it becomes the output file
                // name.
                string report_name = "";
                if (reportType == "_GET_MERCHANT_LISTINGS_DATA_")
                {
                    label_Syosai.Text = "コンプリート";

                    report_name = "出品詳細レポート";
                }
                 else if (reportType == "_GET_AFN_INVENTORY_DATA_")
                {
                    label_FBAZaiko.Text = "コンプリート";
                    report_name = "FBA在庫レポート";
                }


                //レポートの取得
                MarketplaceWebService.Model.GetReportRequest request3 = new MarketplaceWebService.Model.GetReportRequest();
                //代理出品者ID
                request3.Merchant = SyupinnsyaID;
                //レポートをダウンロードするには、GetReportRequestListの呼び出しによって返されたレポート ID を渡す必要があります
                request3.ReportId = result[1];

                //_GET_MERCHANT_LISTINGS_DATA_　の情報を　ファイルに出力する
                if (reportType == "_GET_MERCHANT_LISTINGS_DATA_")
                {
                    // Create truncates, so an earlier, longer file leaves nothing behind. The stream
                    // is closed after the download so the price check can open the file.
                    request3.Report = File.Open(Properties.Settings.Default.FileName, FileMode.Create, FileAccess.ReadWrite);

                    GetReportSample.InvokeGetReport(service, request3);
                    request3.Report.Close();

                }
                //_GET_AFN_INVENTORY_DATA_　の情報を　ファイルに出力する
                else if (reportType == "_GET_AFN_INVENTORY_DATA_")
                {
                    // The stock report goes to a file named after report_name, in the current
                    // working directory. Create truncates an earlier, longer file.
                    request3.Report = File.Open(report_name + ".txt", FileMode.Create, FileAccess.ReadWrite);

                    // The downloaded report is decoded as Shift_JIS.
                    GetReportSample.InvokeGetReport(service, request3);
                    System.IO.StreamReader sr2 = new System.IO.StreamReader(request3.Report,
                    System.Text.Encoding.GetEncoding("Shift_JIS"));

                    string stringLine = "";

                    string[] csv2;

                    //まず１行読み込む（ヘッダーはスキップ）
                    stringLine = sr2.ReadLine();
                    // The table is emptied after the header line is read and before any insert. A
                    // file with only a header therefore leaves FBAZaiko empty. Every data line
                    // opens and closes its own connection in insertFBAZaiko.
                    deleteFBAZaiko();
                    //最後の行まで繰り返し
                    while ((stringLine = sr2.ReadLine()) != null)
                    {
                        //CSVファイルの値を読み込む
                        csv2 = stringLine.Split('\t');
                        //csv[0]...0列目、csv[1]...1列目、…
                        insertFBAZaiko(csv2);
                    }
                    // Closing the reader also closes the FileStream it wraps, releasing the stock
                    // report file.
                    sr2.Close();


                }
              
            }


        }

        
        
    }
}
