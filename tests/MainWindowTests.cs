using System;
using System.IO;
using System.Windows.Forms;
using Xunit;
using Settings = Amazon1.Properties.Settings;

namespace Amazon1.Tests
{
    /// <summary>メイン画面: 価格チェック開始と使用期限チェック、タイマーの停止・再開</summary>
    public class MainWindowTests
    {
        [Fact]
        public void GoButtonStopsAtExpiryCheckWithoutRegistryEntry()
        {
            // 期限チェックが無ければ 1 件の出品が照会・出力されるだけのデータを用意する
            TestHelpers.ResetDb();
            string dir = Path.Combine(Path.GetTempPath(), "mainwin-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "reports"));
            // One product, B000000001, with one Used offer at 1200 plus 0 shipping and SKU-1
            // listed against it, so every lookup for SKU-1 finds data.
            File.WriteAllText(Path.Combine(dir, "catalog.txt"), "B000000001\t4900000000001\t本\t1500\tBook\thttp://img/1.jpg\t100\n");
            File.WriteAllText(Path.Combine(dir, "offers.txt"), "B000000001\tUsed\tGood\t1200\t0\tMerchant\tA1\tShop\n");
            File.WriteAllText(Path.Combine(dir, "listings.txt"), "SKU-1\tB000000001\n");
            Environment.SetEnvironmentVariable("MWS_STANDIN_DATA", dir);
            string input = Path.Combine(dir, "listing.txt"), output = Path.Combine(dir, "out.txt");
            // 自動ダウンロードで出品詳細レポートが入力ファイルに、在庫レポートがカレントフォルダに書かれる
            File.WriteAllText(Path.Combine(dir, "reports", "_GET_AFN_INVENTORY_DATA_.txt"), "seller-sku\tx\tasin\tc\tw\tq\r\nSKU-1\tX1\tB000000001\tc\tw\t1\r\n");
            File.WriteAllText(Path.Combine(dir, "reports", "_GET_MERCHANT_LISTINGS_DATA_.txt"), "商品名\tx\tSKU\t価格\t数量\t5\t6\t7\tコンディション\t9\t10\t商品ID\t12\tfulfillment\r\n"
                + "本\tx\tSKU-1\t1500\t1\t5\t6\t7\t3\t9\tB000000001\tB000000001\t12\tDEFAULT\r\n"
                + "本2\tx\tSKU-2\t900\t1\t5\t6\t7\t3\t9\tB000000002\tB000000002\t12\r\n", System.Text.Encoding.GetEncoding("Shift_JIS")); // 13 列の行
            // The output file starts as "before", so the later check that this text is gone proves
            // that the run rewrote the file.
            File.WriteAllText(output, "before");
            var s = Settings.Default;
            // Every property goes back to its default before the fields the run needs are set on
            // the next lines.
            foreach (System.Configuration.SettingsProperty p in s.Properties) s[p.Name] = p.DefaultValue; // 保存はしない
            // The fetch URL points at the loopback address, so any request sent there stays on
            // this machine.
            s.FileName = input; s.OutFileName = output; s.radioButtonOutPut = "1"; s.Syutoku = "http://127.0.0.1:9/";
            s.checkBoxAutoDown = "1"; s.FBAZaikoDown = "1";
            s.AWSAccessKeyID = "key"; s.HimituKey = "secret"; s.SyupinnsyaID = "seller"; s.MarketPlaceID = "A1VC38T7YXB528";

            string cwd = Environment.CurrentDirectory;
            // The inventory report is written to the current directory, so it is moved into the
            // temporary folder and restored in finally, before the form is disposed.
            Environment.CurrentDirectory = dir;
            using (var form = new Form1())
            try
            {
                // The handler is invoked by reflection with the form as sender, as a button click
                // would do.
                string shown = TestHelpers.WithModalCloser(() => TestHelpers.Call(form, "goButton_Click", form, EventArgs.Empty));

                // mainSearch の catch のエラー表示 (見出しはフォームの Text): 入力ファイルを読んだ後、レジストリの読み取りで止まる
                Assert.StartsWith(form.Text + "|", shown);
                Assert.Contains("NullReferenceException", shown);
                Assert.Equal("2", form.Controls["label2"].Text);
                Assert.Equal(1, Convert.ToInt32(TestHelpers.Rows("select count(*) from FBAZaiko").Rows[0][0]));
                Assert.Equal(0, Convert.ToInt32(TestHelpers.Rows("select count(*) from BatchSearch").Rows[0][0]));
                // FileShare.ReadWrite lets this read open the file even if another handle still
                // has it open for writing.
                using (var r = new StreamReader(new FileStream(output, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                    Assert.DoesNotContain("before", r.ReadToEnd());
                var c = form.Controls;
                // After the failure the buttons for starting, settings, writing and searching are
                // enabled again, and cancel is disabled.
                Assert.True(c["goButton"].Enabled && c["settingButton"].Enabled && c["ButtonWriteFile"].Enabled && c["buttonSearch"].Enabled);
                Assert.False(c["cancelButton"].Enabled);
                Assert.False(((Timer)TestHelpers.Get(form, "timer1")).Enabled);
            }
            finally { Environment.CurrentDirectory = cwd; }
        }

        [Fact]
        public void StopAndRestartTimer()
        {
            using (var form = new Form1())
            {
                var timer = (Timer)TestHelpers.Get(form, "timer1");
                // Starting the timer is expected to clear canceled, and stopping it with
                // button3_Click sets canceled; a second start must clear it again.
                TestHelpers.Call(form, "button2_Click", form, EventArgs.Empty);
                Assert.True(timer.Enabled);
                TestHelpers.Call(form, "button3_Click", form, EventArgs.Empty);
                Assert.False(timer.Enabled);
                Assert.True((bool)TestHelpers.Get(form, "canceled"));
                TestHelpers.Call(form, "button2_Click", form, EventArgs.Empty);
                Assert.True(timer.Enabled);
                Assert.False((bool)TestHelpers.Get(form, "canceled"));
                // The timer is stopped by hand so the form is disposed with it not running.
                timer.Stop();
            }
        }
    }
}
