/*
 * Drives the application's forms through reflection. Each test resets or seeds the uremasse.mdb
 * BatchSearch table with synthetic 66-column rows, opens Form1, Form3, Form4 or Form7, and invokes
 * private click handlers. It then checks database contents, grid rows, generated notice text or
 * output files. Dialogs opened by a handler are handled by TestHelpers.WithModalCloser: message
 * boxes are closed automatically, and other modal forms go to a callback that fills controls and
 * presses buttons through BeginInvoke. Settings.Default is shared across the whole process, so
 * tests assign the settings they depend on before opening a form.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;
using Settings = Amazon1.Properties.Settings;

namespace Amazon1.Tests
{
    /// <summary>画面とグリッド操作: 環境設定、指値、下限価格、検索、無視する出品者、通知文書、ファイル出力</summary>
    public class ScreensTests
    {
        /// <summary>uremasse.mdb に SQL を実行する。select なら 1 列目を改行でつないで返す</summary>
        static string Sql(string sql)
        {
            // The prefix check is case-sensitive, so only lowercase "select" queries return data;
            // anything else, including "SELECT ...", goes through Exec and yields "".
            if (!sql.StartsWith("select")) { TestHelpers.Exec(sql); return ""; }
            // An empty result joins to "", which the delete assertions rely on; two rows come back
            // as, for example, "1200\n1300" in the order the table returns them.
            return string.Join("\n", TestHelpers.Rows(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()));
        }

        // BatchSearch の数値の列 (価格・定価・件数)
        static readonly int[] Numeric = { 4, 6, 7, 8, 10, 11, 13, 15, 17, 19, 21, 23, 25, 27, 29, 31, 32, 33, 34, 35 };

        /// <summary>BatchSearch の 66 列の値: 数値の列は i*10、文字の列は "c"+i、それに tuban・title・SKU・出品価格・提案価格</summary>
        static string[] Row(string tuban, string title, string sku, int price, int teian)
        {
            // For example, column 7 is numeric and holds "70", while column 1 is not and holds
            // "c1"; these fixed values let the Form7 layouts predict "310", "320" and "350" for
            // columns 31, 32 and 35.
            var v = Enumerable.Range(0, 66).Select(i => Numeric.Contains(i) ? (i * 10).ToString() : "c" + i).ToArray();
            // Columns 4 and 6 are numeric columns, so the listing price and proposed price stay
            // numeric strings; the Form7 differential case compares exactly these two.
            v[0] = tuban; v[2] = title; v[3] = sku; v[4] = price.ToString(); v[6] = teian.ToString();
            return v;
        }

        /// <summary>
        /// Values are quoted and concatenated into the statement as they are, so no value may
        /// contain a single quote, and the array must match the table's 66 columns in order.
        /// </summary>
        static void Insert(string[] v) => Sql("insert into BatchSearch values('" + string.Join("','", v) + "')");

        /// <summary>メイン画面を開き、グリッドに BatchSearch を読み込む</summary>
        static Form1 ShowMain()
        {
            var f = new Form1();
            // The form is shown before the search handler runs, so its Load has completed; with
            // the search box still empty, the handler loads every BatchSearch row.
            f.Show();
            TestHelpers.Call(f, "buttonSearch_Click", f, EventArgs.Empty);
            return f;
        }

        static DataGridView Grid(Form1 f) => (DataGridView)TestHelpers.Get(f, "dataGridViewBatchSearch");

        /// <summary>handler で開くダイアログの textBox に値を入れて OK を押す。開いたときの textBox の値を返す</summary>
        static string Dialog(Form1 f, string handler, string box, string value)
        {
            // The value stays null if no dialog containing the box appears, so the caller's
            // equality assertion then fails.
            string loaded = null;
            bool clicked = false;
            TestHelpers.WithModalCloser(() => TestHelpers.Call(f, handler, f, EventArgs.Empty), d =>
            {
                // Returning false hands dialogs without the named box back to WithModalCloser,
                // which records and closes them.
                if (d.Controls[box] == null) return false;
                // Load の後で動くよう BeginInvoke で入力して OK を押す
                if (!clicked) d.BeginInvoke(new Action(() =>
                {
                    loaded = d.Controls[box].Text;
                    d.Controls[box].Text = value;
                    ((Button)d.Controls["buttonOK"]).PerformClick();
                }));
                // Timer ticks keep arriving while the dialog is open; the flag stops a second
                // input from being queued, and returning true keeps the closer from force-closing
                // the dialog before the queued click runs.
                clicked = true;
                return true;
            });
            return loaded;
        }

        [Fact]
        public void Form4_OkSavesSettings_CancelReloadsThem()
        {
            var s = Settings.Default;
            s.OutFileName = "before.txt"; s.Save();
            // 新しいプロファイルと同じにする: 保存した設定ファイルを消し、既定値を読み込む (代入されていない値も保存で失われない)
            foreach (string file in Directory.GetFiles(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "user.config", SearchOption.AllDirectories))
                if (file.Contains("Amazon1")) File.Delete(file);
            // After the saved files are deleted, Reload brings back default values, so the later
            // assertions on Minus and Syutoku check that defaults survive an OK save even though
            // they were never assigned.
            s.Reload();
            using (var f = new Form1())
            {
                object shownObject = null;
                bool clicked = false;
                // Each call runs kagenbutton_Click. On the first Form4 it sees, it records the
                // PropertyGrid's object, changes OutFileName and presses the given button. The
                // clicked flag must be reset before calling it again.
                Func<string, string, string> open = (value, button) => TestHelpers.WithModalCloser(() => TestHelpers.Call(f, "kagenbutton_Click", f, EventArgs.Empty), d =>
                {
                    // Non-Form4 dialogs return false, so the closer shuts them. A Form4 that has
                    // already been handled keeps returning true, so it is left open while its
                    // click is pending.
                    if (!(d is Form4) || clicked) return d is Form4;
                    clicked = true;
                    d.BeginInvoke(new Action(() =>
                    {
                        shownObject = ((PropertyGrid)d.Controls["propertyGrid1"]).SelectedObject;
                        s.OutFileName = value;   // PropertyGrid で編集したのと同じ
                        ((Button)d.Controls[button]).PerformClick();
                    }));
                    return true;
                });
                open("saved.txt", "buttonOK");
                // Assert.Same shows that the grid edits Settings.Default itself, which is why
                // assigning s.OutFileName directly is equivalent to an edit in the grid.
                Assert.Same(s, shownObject);
                // Reload throws away the in-memory values, so this check reads what the OK button
                // saved.
                s.Reload();
                Assert.Equal("saved.txt", s.OutFileName);
                Assert.Equal("1", s.Minus);
                Assert.Equal("http://www.amazon.co.jp/gp/offer-listing/", s.Syutoku);
                clicked = false;
                // The second pass presses button2; the value read afterwards is "saved.txt", not
                // the unsaved "discarded.txt".
                open("discarded.txt", "button2");
                Assert.Equal("saved.txt", s.OutFileName);
            }
        }

        /// <summary>指値 (Form6・SKU表) と下限価格 (Form9・LowPrice表) の追加・更新・削除</summary>
        [Theory]
        [InlineData("button_Sasine_Click", "button_delSasine_Click", "textBoxSasine", "select Price from SKU")]
        [InlineData("button_Low_Click", "button_DelLow_Click", "textBoxLowPrice", "select LowPrice from LowPrice")]
        public void PricePerSku_AddUpdateDelete(string open, string delete, string box, string select)
        {
            TestHelpers.ResetDb();
            Insert(Row("00001", "本A", "SKU-A", 1500, 1400));
            Insert(Row("00002", "本B", "SKU-B", 1500, 1400));
            using (var f = ShowMain())
            {
                // Index 1 selects the second grid row, SKU-B. Its first dialog therefore opens
                // with an empty box, and saving 1200 stores a row for SKU-B.
                TestHelpers.Set(f, "IDX_SelectCell", 1);
                Assert.Equal("", Dialog(f, open, box, "1200"));
                Assert.Equal("1200", Sql(select + " where SKU = 'SKU-B'"));
                // Reopening the dialog for the same SKU shows the stored 1200. After saving 1300,
                // the unfiltered select returns only "1300", so the save updated the row instead
                // of adding one.
                Assert.Equal("1200", Dialog(f, open, box, "1300"));
                Assert.Equal("1300", Sql(select));
                Assert.Equal(2, Grid(f).Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow));

                // The delete handler's confirmation boxes are answered with OK by the closer.
                TestHelpers.WithModalCloser(() => TestHelpers.Call(f, delete, f, EventArgs.Empty));
                Assert.Equal("", Sql(select));
            }
        }

        [Fact]
        public void SearchButton_ShowsOnlyTitlesWithKeyword()
        {
            TestHelpers.ResetDb();
            Insert(Row("00001", "りんごの本", "S1", 1000, 900));
            Insert(Row("00002", "みかんの本", "S2", 1000, 900));
            Insert(Row("00003", "青りんご図鑑", "S3", 1000, 900));
            using (var f = ShowMain())
            {
                // Find with true also searches nested containers, so the box is found wherever it
                // sits in the layout.
                f.Controls.Find("textBoxSearch", true)[0].Text = "りんご";
                TestHelpers.Call(f, "buttonSearch_Click", f, EventArgs.Empty);
                var titles = Grid(f).Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => r.Cells[2].Value.ToString());
                // A title matches when the keyword appears anywhere in it, including the middle,
                // and matching rows keep their insertion order.
                Assert.Equal(new[] { "りんごの本", "青りんご図鑑" }, titles);
            }
        }

        [Fact]
        public void MerchantButtons_AddAndRemoveSelectedSellerWithoutIgnoreMark()
        {
            TestHelpers.ResetDb();
            using (var empty = ShowMain())   // 行のない表の見出しのクリック・ダブルクリックは何もしない
            {
                // Row index -1 addresses the header cell of column 3.
                TestHelpers.Call(empty, "dataGridViewBatchSearch_CellClick", Grid(empty), new DataGridViewCellEventArgs(3, -1));
                TestHelpers.Call(empty, "dataGridViewBatchSearch_CellDoubleClick", Grid(empty), new DataGridViewCellEventArgs(3, -1));
            }
            var v = Row("00001", "本", "S1", 1000, 900);
            // Column 40 carries the seller name; here it is prefixed with the ignore mark.
            v[40] = "【無視】Book Shop";
            Insert(v);
            using (var f = ShowMain())
            {
                var grid = Grid(f);
                // The handler is called directly, so the current cell is set by hand, as a real
                // click would set it.
                grid.CurrentCell = grid[40, 0];
                TestHelpers.Call(f, "dataGridViewBatchSearch_CellClick", grid, new DataGridViewCellEventArgs(40, 0));
                Assert.True(f.Controls.Find("button_Merchant", true)[0].Enabled);

                TestHelpers.WithModalCloser(() => TestHelpers.Call(f, "button_Merchant_Click", f, EventArgs.Empty));
                // The seller is stored without the ignore-mark prefix.
                Assert.Equal("Book Shop", Sql("select Merchant from Merchant"));
                Assert.True((bool)TestHelpers.Call(f, "selectMerchant", "Book Shop"));

                TestHelpers.WithModalCloser(() => TestHelpers.Call(f, "button_DelMerchant_Click", f, EventArgs.Empty));
                Assert.Equal("", Sql("select Merchant from Merchant"));
            }
        }

        [Fact]
        public void Form3_BuildsBothNoticesFromOrderReportAndTemplate()
        {
            // A unique temp folder keeps parallel or repeated runs from sharing report and
            // template files.
            string dir = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            var sjis = Encoding.GetEncoding("Shift_JIS");
            Func<string, string, string, string> order = (item, date, customer) =>
                string.Join("\t", Enumerable.Range(0, 16).Select(i => i == 5 ? item : i == 12 ? date : i == 15 ? customer : "f" + i));
            string report = Path.Combine(dir, "order.txt"), template = Path.Combine(dir, "template.txt");
            // The file has one header line and then two orders, written in Shift_JIS like the
            // files the form reads.
            File.WriteAllText(report, "header\n" + order("猫の本", "2024-01-02", "山田様") + "\n" + order("犬の本", "2024-01-03", "佐藤様") + "\n", sjis);
            // 31 行目は読まれない
            File.WriteAllText(template, string.Join("\n", Enumerable.Range(0, 31).Select(i => "行" + i)) + "\n", sjis);
            // Form3_Load fills its paths from these settings, so they are set before the form is
            // created.
            Settings.Default.OrderFileName = report;
            Settings.Default.TemplateFileName = template;

            string mail = null, yuu = null;
            int rows = 0;
            bool opened = false, started = false;
            using (var main = new Form1())
                TestHelpers.WithModalCloser(() => TestHelpers.Call(main, "maketextButton_Click", main, EventArgs.Empty), d =>
                {
                    // The file picker's type is matched by name, and it is left open by returning
                    // true while the queued Open click runs.
                    if (d.GetType().Name == "DialogForm")
                    {
                        // ファイルを選ぶダイアログ (Mono): 設定済みの FileName のまま「Open」を押す
                        if (!opened) { opened = true; var b = FindButton(d, "Open"); d.BeginInvoke(new Action(() => b.PerformClick())); }
                        return true;
                    }
                    if (!(d is Form3) || started) return d is Form3;
                    started = true;
                    d.BeginInvoke(new Action(() =>
                    {
                        // Form3_Load が設定から入れたパスの注文管理レポートを表示する
                        ((Button)d.Controls["displayButton"]).PerformClick();
                        var list = (ListView)d.Controls["listView2"];
                        rows = list.Items.Count;
                        // Subitem 3 holds the customer; subitem 0 receives the tracking number,
                        // and the checked row is the one the notices are built from.
                        var item = list.Items.Cast<ListViewItem>().First(i => i.SubItems[3].Text == "佐藤様");
                        item.SubItems[0].Text = "TRACK-1";
                        item.Checked = true;
                        ((OpenFileDialog)TestHelpers.Get(d, "openFileDialog3")).FileName = template;
                        ((Button)d.Controls["readButton3"]).PerformClick();
                        ((Button)d.Controls["mailbin2Button"]).PerformClick();
                        // Both notice buttons write into mailText, so it is read after each click.
                        mail = d.Controls["mailText"].Text;
                        ((Button)d.Controls["yuumail2Button"]).PerformClick();
                        yuu = d.Controls["mailText"].Text;
                        // Closing the form ends the modal loop, so WithModalCloser and the handler
                        // can return.
                        d.Close();
                    }));
                    return true;
                });

            // Example: lines(5, 7) is "行5\n行6\n行7\n", covering both ends.
            Func<int, int, string> lines = (a, b) => string.Concat(Enumerable.Range(a, b - a + 1).Select(i => "行" + i + "\n"));
            Assert.Equal(2, rows);
            Assert.Equal("佐藤様" + lines(0, 4) + "「犬の本」\n" + lines(5, 7) + "TRACK-1\n" + lines(8, 29), mail);
            // The second notice has the same layout but no tracking number.
            Assert.Equal("佐藤様" + lines(0, 4) + "「犬の本」\n" + lines(5, 29), yuu);
            Directory.Delete(dir, true);
        }

        static Button FindButton(Control c, string text)
        {
            foreach (Control x in c.Controls)
            {
                // The "&" mnemonic marker is stripped, so "&Open" matches "Open".
                if (x is Button && x.Text.Replace("&", "") == text) return (Button)x;
                var b = FindButton(x, text);
                if (b != null) return b;
            }
            return null;
        }

        [Fact]
        public void ListViewItemComparer_FlipsOrderOnSameColumn_ComparesIntegers()
        {
            var a = new ListViewItem(new[] { "x", "12" });
            var b = new ListViewItem(new[] { "y", "5" });
            var c = new ListViewItemComparer(1, SortOrder.Ascending, ListViewItemComparer.ComparerMode.Integer);
            Assert.True(c.Compare(a, b) > 0);          // 文字列なら "12" < "5"
            // Assigning the column that is already sorted flips the order instead of resetting it.
            c.Column = 1;
            Assert.Equal(SortOrder.Descending, c.Order);
            Assert.True(c.Compare(a, b) < 0);
            // Switching to another column keeps the current Descending order.
            c.Column = 0;
            Assert.Equal(SortOrder.Descending, c.Order);
        }

        [Fact]
        public void Form7_WritesEachLayout_DifferentialOnAndOff()
        {
            TestHelpers.ResetDb();
            // The rows are built so that "same" has an equal listing price and proposed price,
            // while "diff" differs; with the differential checkbox set, only "diff" is expected.
            string[] same = Row("00001", "同じ", "S1", 1000, 1000), diff = Row("00002", "違う", "S2", 1200, 1100);
            Insert(same); Insert(diff);
            string output = Path.Combine(Path.GetTempPath(), "screens-" + Guid.NewGuid().ToString("N") + ".txt");
            Settings.Default.TodayMdb = "\\uremasse.mdb";
            Settings.Default.OutFileName = output;
            // 中古数・新品数は tyukoSu (31) と sinpinSu (32)
            Func<string[], string> def = v => v[1] + "\t\t" + v[2] + "\t" + v[3] + "\t" + v[5] + "\t" + v[4] + "\t" + v[6] + "\t310\t320\t\t\t350\t\t";
            Func<string[], string> up = v => v[3] + "\t" + v[6] + "\t";
            // The screen layout writes all 66 columns in table order.
            Func<string[], string> gamen = v => string.Join("\t", v);
            var layouts = new[] {
                Tuple.Create("radioButtonDefault", def, "商品ID\tproduct-id-type"),
                Tuple.Create("radioButtonUpLoad", up, "sku\tprice\tquantity"),
                Tuple.Create("radioButtonGamen", gamen, "通番\t商品ID") };
            // The loop makes six runs (three layouts, differential off and on), and each new Form7
            // overwrites the same output file.
            foreach (var l in layouts)
                foreach (bool sabun in new[] { false, true })
                    using (var f = new Form7())
                    {
                        ((RadioButton)TestHelpers.Get(f, l.Item1)).Checked = true;
                        ((CheckBox)TestHelpers.Get(f, "checkBoxSabunOutput")).Checked = sabun;
                        TestHelpers.WithModalCloser(() => TestHelpers.Call(f, "buttonOK_Click", f, EventArgs.Empty));
                        Assert.Equal(0, TestHelpers.OpenFiles("uremasse.mdb")); // 出力の後は接続が閉じている
                        string[] text = File.ReadAllLines(output, Encoding.GetEncoding("Shift_JIS"));
                        // Only the start of the header line is checked against each layout's first
                        // column names.
                        Assert.StartsWith(l.Item3, text[0]);
                        var expected = (sabun ? new[] { diff } : new[] { same, diff }).Select(l.Item2);
                        Assert.Equal(expected, text.Skip(1));
                    }
            File.Delete(output);
        }
    }
}
