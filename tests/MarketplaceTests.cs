/*
 * Tests that drive Form8's report download and Form1's productAPI against data files in a fresh
 * temporary folder named by MWS_STANDIN_DATA. Each test resets the database, writes the report,
 * catalog, listing and offer files, then runs the form inside TestHelpers.WithModalCloser and
 * checks labels, saved files, FBAZaiko rows or the result arrays. State is shared with the rest of
 * the process: the environment variable, Properties.Settings.Default and, for the download, the
 * current directory. The download helper restores the current directory in a finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Amazon1.Tests
{
    /// <summary>マーケットプレイス Web サービス (MWS_STANDIN_DATA のデータ) を使う仕事: レポートのダウンロードと商品 API</summary>
    public class MarketplaceTests
    {
        /// <summary>stand-in のデータフォルダを作り、MWS_STANDIN_DATA に指定する</summary>
        static string DataFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "mws-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "reports"));
            // The variable is process-wide and is not cleared here, so it keeps naming this folder
            // until another call or test replaces it.
            Environment.SetEnvironmentVariable("MWS_STANDIN_DATA", dir);
            return dir;
        }

        [Fact]
        public void Form8_DownloadsListingReportToFileAndStockReportIntoFBAZaiko()
        {
            // Resetting first leaves FBAZaiko empty, so the row counts below see only this test's
            // imports.
            TestHelpers.ResetDb();
            string dir = DataFolder();
            // Both reports are written in Shift_JIS, and the listing check compares raw bytes, so
            // the saved file must match these bytes exactly.
            Encoding sjis = Encoding.GetEncoding("Shift_JIS");
            var s = Properties.Settings.Default;
            s.AWSAccessKeyID = "key"; s.HimituKey = "secret"; s.SyupinnsyaID = "seller"; s.MarketPlaceID = "A1VC38T7YXB528";
            // The listing report is saved to FileName; the helper reads it back after each
            // download.
            s.FileName = Path.Combine(dir, "listing.txt");
            // Each stockRows string is appended after this header, so callers pass data rows only.
            const string stockHeader = "seller-sku\tfulfillment-channel-sku\tasin\tcondition-type\tWarehouse-Condition-code\tQuantity Available\r\n";
            // 二つのレポートを書いてダウンロードし、出品詳細レポートのファイルがそのレポートだけを持つことを確かめる。出た通知を返す
            Func<string, string, string> download = (listingText, stockRows) =>
            {
                byte[] listing = sjis.GetBytes(listingText);
                File.WriteAllBytes(Path.Combine(dir, "reports", "_GET_MERCHANT_LISTINGS_DATA_.txt"), listing);
                File.WriteAllBytes(Path.Combine(dir, "reports", "_GET_AFN_INVENTORY_DATA_.txt"), sjis.GetBytes(stockHeader + stockRows));
                // The current directory is process-wide, so it is saved here and put back in
                // finally even when an assertion fails.
                string cwd = Environment.CurrentDirectory, shown, seen = "";
                Environment.CurrentDirectory = dir; // 在庫レポートはカレントフォルダに書かれる
                try
                {
                    var f = new Form8();
                    bool started = false;
                    // 待つ間も画面が描き直され、状態の表示が見える
                    var status = (Label)TestHelpers.Get(f, "label_Syosai");
                    // Paint fires on every repaint, so seen gathers each text the label showed
                    // during the work, separated by "|"; finding 作成中 there proves the in-progress
                    // state was drawn and not only the final one.
                    status.Paint += (o, e) => seen += status.Text + "|";
                    // WithModalCloser runs ShowDialog and hands each modal form to the callback;
                    // its returned string is passed back to the caller for assertions.
                    shown = TestHelpers.WithModalCloser(() => f.ShowDialog(), d =>
                    {
                        // Only Form8 itself is driven; any other dialog gets false.
                        if (d != f) return false;
                        // BeginInvoke queues the clicks on the form's message loop, so they run
                        // once the dialog is up and not inside this callback.
                        if (!started) d.BeginInvoke(new Action(() =>
                        {
                            ((CheckBox)TestHelpers.Get(f, "checkBox_syosai")).Checked = true;
                            ((CheckBox)TestHelpers.Get(f, "checkBox_FBAZaiko")).Checked = true;
                            ((Button)TestHelpers.Get(f, "buttonOK")).PerformClick();
                        }));
                        // started keeps the clicks from being queued a second time if the callback
                        // sees the form again.
                        started = true;
                        return true;
                    });
                    Assert.Equal("コンプリート", ((Label)TestHelpers.Get(f, "label_Syosai")).Text);
                    Assert.Equal("コンプリート", ((Label)TestHelpers.Get(f, "label_FBAZaiko")).Text);
                    Assert.Contains("作成中", seen);
                }
                finally { Environment.CurrentDirectory = cwd; }
                // Checked after the directory is restored: the saved file must hold exactly this
                // call's listing report.
                Assert.Equal(listing, File.ReadAllBytes(s.FileName));
                return shown;
            };
            // Four stock rows with quantities 3, abc, 0 and 5. Only the non-numeric one may be
            // dropped.
            download("item-name\tlisting-id\tseller-sku\tprice\r\n銀河鉄道の夜\t0101\tSKU-A\t1280\r\n風の又三郎\t0102\tSKU-B\t980\r\n",
                "SKU-A\tX001\tB000000001\tUsedGood\tSELLABLE\t3\r\n"
                + "SKU-B\tX002\tB000000002\tNewItem\tSELLABLE\tabc\r\n"
                + "SKU-C\tX003\tB000000003\tNewItem\tSELLABLE\t0\r\n"
                + "SKU-D\tX004\tB000000004\tNewItem\tSELLABLE\t5\r\n");

            // 数量が数字でない行は入らない
            DataTable stock = TestHelpers.Rows("select sku, asin, quantity from FBAZaiko order by sku");
            // Three rows remain: SKU-A, SKU-C and SKU-D. Ordering by sku puts A at index 0 and C
            // at index 1, so a zero quantity is kept.
            Assert.Equal(3, stock.Rows.Count);
            Assert.Equal("SKU-A|B000000001|3", string.Join("|", stock.Rows[0].ItemArray));
            Assert.Equal("SKU-C|B000000003|0", string.Join("|", stock.Rows[1].ItemArray));

            // 二度目のレポートが短くても、前のファイルの残りは残らない
            Assert.Equal("", download("item-name\tlisting-id\tseller-sku\tprice\r\n", "SKU-E\tX005\tB000000005\tNewItem\tSELLABLE\t1\r\n"));
            // The second download must show no dialog text, and only SKU-E may remain afterwards,
            // so each import replaces the earlier FBAZaiko rows rather than adding to them.
            Assert.Equal("SKU-E|B000000005|1", string.Join("\n", TestHelpers.Rows("select sku, asin, quantity from FBAZaiko").Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray))));
        }

        [Fact]
        public void ProductAPI_BatchWithAnItemWithoutOffers_KeepsOtherItemsOffers()
        {
            // Starts from an empty database, so the result depends only on the three files written
            // below.
            TestHelpers.ResetDb();
            string dir = DataFolder();
            // Fields are ASIN, JAN, title, list price, group, image URL and a last value.
            // B000000002 leaves the price and last value empty, and these come back as "0" and ""
            // in result row 1.
            File.WriteAllText(Path.Combine(dir, "catalog.txt"),
                "B000000001\t4900000000001\t銀河鉄道の夜\t1500\tBook\thttp://img/1.jpg\t1200\n"
                + "B000000002\t4900000000002\t風の又三郎\t\tBook\thttp://img/2.jpg\t\n"
                + "B000000003\t4900000000003\t注文の多い料理店\t900\tBook\thttp://img/3.jpg\t55\n", Encoding.UTF8);
            // SKU-4 maps to the same ASIN as SKU-1, so one ASIN appears twice in the batch.
            File.WriteAllText(Path.Combine(dir, "listings.txt"), "SKU-1\tB000000001\nSKU-2\tB000000002\nSKU-3\tB000000003\nSKU-4\tB000000001\n", Encoding.UTF8);
            // Fields are ASIN, condition, subcondition, price, shipping, channel, seller ID and
            // seller name.
            File.WriteAllText(Path.Combine(dir, "offers.txt"),
                "B000000001\tUsed\tGood\t1000\t350\tMerchant\tS1\t本屋A\n"
                + "B000000001\tUsed\tVeryGood\t1100\t0\tAmazon\tS2\t本屋B\n"      // 送料込みでは一番安い
                + "B000000001\tNew\tNew\t900\t0\tAmazon\tS3\t本屋C\n"             // 新品の行 (SKU-4) だけの出品
                + "B000000002\tNew\tNew\t2000\t0\tMerchant\tS1\t本屋A\n"          // 中古の出品なし
                + "B000000003\tUsed\tAcceptable\t700\t80\tMerchant\tS4\t本屋D\n", Encoding.UTF8);
            Properties.Settings.Default.PriceHousiki = "0";

            // 中古 (2) と新品 (11) が混じり、同じ ASIN が二度ある一バッチ
            var input = new string[10, 3];
            // Each entry gives the ASIN, SKU and condition code; the six unused rows of input stay
            // null.
            string[] rows = { "B000000001 SKU-1 2", "B000000002 SKU-2 2", "B000000001 SKU-4 11", "B000000003 SKU-3 2" };
            for (int i = 0; i < rows.Length; i++)
            {
                var r = rows[i].Split(' ');
                input[i, 0] = r[0]; input[i, 1] = r[1]; input[i, 2] = r[2];
            }
            var f = new Form1();
            string[,] kekka = null, ar = null;
            // Column 10 carries the channel, the same index Make in PriceCheckTests uses for the
            // item array DisplayResponse reads.
            var lines = new string[10, 16];
            for (int i = 0; i < rows.Length; i++) lines[i, 10] = "DEFAULT";
            // Both calls run inside WithModalCloser, so any dialog they open is closed and its
            // text returned in shown.
            string shown = TestHelpers.WithModalCloser(() =>
            {
                kekka = (string[,])TestHelpers.Call(f, "productAPI", (object)input);
                ar = PriceCheckTests.DisplayResponse(f, kekka, input, lines);
            });

            Assert.Equal("", shown);
            // Every item row has 58 columns.
            Assert.Equal(58, kekka.GetLength(1));
            // Columns 5 and 6 match the counts in offers.txt for B000000001: two Used and one New.
            // Column 7 is the catalog's last value, 1200.
            Assert.Equal("B000000001|銀河鉄道の夜|Book|1500|http://img/1.jpg|2|1|1200", Row(kekka, 0, 0, 8));
            // Offers follow from column 8 in groups of five: price, subcondition, seller name,
            // shipping, channel. VeryGood 1100+0 = 1100 comes before Good 1000+350 = 1350, so
            // order follows price plus shipping. Column 18 holds "0" for the empty third slot, and
            // the New 900 offer is absent because this row asks for condition 2.
            Assert.Equal("1100|VeryGood|本屋B|0|Amazon|1000|Good|本屋A|350|Merchant|0", Row(kekka, 0, 8, 11));
            // With no Used offer, column 8 is "0"; the empty catalog price also reads "0".
            Assert.Equal("B000000002|風の又三郎|Book|0|http://img/2.jpg|0|1||0", Row(kekka, 1, 0, 9));
            // Same ASIN as row 0, but condition 11 yields only the New offer from 本屋C.
            Assert.Equal("B000000001|銀河鉄道の夜|Book|1500|http://img/1.jpg|2|1|1200|900|New|本屋C|0|Amazon|0", Row(kekka, 2, 0, 14));
            Assert.Equal("B000000003|注文の多い料理店|Book|900|http://img/3.jpg|1|0|55|700|Acceptable|本屋D|80|Merchant|0",
                Row(kekka, 3, 0, 14));
            // DisplayResponse's column 1 is the first offer's condition label, chosen by each
            // row's own condition code.
            Assert.Equal("ユー非|新品", ar[0, 1] + "|" + ar[2, 1]); // 状態も行ごとのコンディションで
        }

        /// <summary>
        /// Joins count cells of one row from column from with "|". The range must fit in the array
        /// or indexing throws.
        /// </summary>
        static string Row(string[,] a, int row, int from, int count)
        {
            var cells = new string[count];
            for (int c = 0; c < count; c++) cells[c] = a[row, from + c];
            return string.Join("|", cells);
        }
    }
}
