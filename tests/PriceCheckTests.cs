/*
 * Tests for Form1's price check. RunBatch replays, in order, the calls mainSearch makes after its
 * expiry check. The batch test runs it three times on one form against a local page server and
 * checks the output file, the result grid, the Recycle table and the submitted feed. The theories
 * call MakeSetString, chkDel, ISBNcodeHenkan and insertRecycle/selectRecycle directly by
 * reflection, each with a single hand-built item. All tests share Settings.Default, which
 * BaseSettings puts into a known state; the database, which ResetDb and Sql prepare; and the
 * folder named by MWS_STANDIN_DATA.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Amazon1.Properties;
using Xunit;

namespace Amazon1.Tests
{
    /// <summary>価格チェック (期限チェックの後ろ) と、それが拠る規則</summary>
    public class PriceCheckTests
    {
        /// <summary>
        /// RunBatch reads the listing and writes the output in Shift_JIS, and the assertions read
        /// the output back the same way.
        /// </summary>
        static readonly Encoding Sjis = Encoding.GetEncoding("Shift_JIS");

        // ---------- 補助 ----------

        static void Setting(string name, string v) { typeof(Settings).GetProperty(name).SetValue(Settings.Default, v); }

        /// <summary>テストが拠る設定をすべて既知の値に</summary>
        static void BaseSettings(string syutoku = "")
        {
            foreach (var p in typeof(Settings).GetProperties())
            {
                // Every condition-pair check box, such as checkBoxUho_Uka, starts at "1", and
                // every FBA setting except FBAZaikoDown starts at "0". FBA surcharges therefore
                // stay zero unless a test sets them.
                if (System.Text.RegularExpressions.Regex.IsMatch(p.Name, "^checkBox(New|Uho|Uhi|Uryo|Uka|Cho|Chi|Cryo|Cka)_")) Setting(p.Name, "1");
                else if (p.Name.StartsWith("FBA") && p.Name != "FBAZaikoDown") Setting(p.Name, "0");
            }
            // Each touched property must be string-typed, since the value is set as a string.
            // Syutoku takes the page server's base URL, or "" by default.
            foreach (var kv in new[] { "Minus=1", "Sa1=50", "Sa2=50", "checkBoxPercent=0", "AmaHigher=0", "textBoxKagen=", "textBoxKagenFBA=",
                "textBoxOresama=1", "textBoxBookShipping=0", "textBoxMusicShipping=0", "textBoxDVDShipping=0", "textBoxAmaDiscount=0",
                "PriceHousiki=0", "radioButtonOutPut=0", "checkBoxSabunOutPut=0", "checkBoxZaikoAri=0", "checkBoxAutoUp=0", "MerchantID=",
                "AWSAccessKeyID=key", "HimituKey=secret", "SyupinnsyaID=SELLER1", "MazvrpEzkicUL=L3ST69D5SFY727", "Syutoku=" + syutoku })
            {
                // Splitting at the first '=' lets "textBoxKagen=" set an empty string.
                int k = kv.IndexOf('=');
                Setting(kv.Substring(0, k), kv.Substring(k + 1));
            }
        }

        /// <summary>mainSearch が期限チェックの前に Settings から移すフィールド</summary>
        static Form1 NewForm()
        {
            // The values are copied once here, so Sa1, Sa2 or Minus changed after NewForm never
            // reach the form; every test calls it after BaseSettings.
            var f = new Form1();
            TestHelpers.Set(f, "hanteiSa1", Settings.Default.Sa1);
            TestHelpers.Set(f, "hanteiSa2", Settings.Default.Sa2);
            TestHelpers.Set(f, "minus", Settings.Default.Minus);
            return f;
        }

        /// <summary>uremasse.mdb に ; 区切りの SQL を流し、select の結果 (列は |、行は改行) を返す</summary>
        static string Sql(string sql)
        {
            var sb = new StringBuilder();
            // Splitting on ';' means no statement may hold ';' inside a literal, and a trailing
            // ';' would send an empty statement to Exec.
            foreach (var q in sql.Split(';'))
            {
                // "select" is matched case-sensitively after trimming; everything else is
                // executed.
                if (q.Trim().StartsWith("select"))
                {
                    foreach (DataRow r in TestHelpers.Rows(q).Rows) sb.Append(string.Join("|", r.ItemArray)).Append('\n');
                }
                else
                {
                    TestHelpers.Exec(q);
                }
            }
            // Trimming drops the last newline, and a query with no rows gives "", which tests
            // compare directly.
            return sb.ToString().Trim();
        }

        /// <summary>DisplayResponse(string[,],string[,],int,string[,]) (旧版と同じ引数の数なので型で選ぶ)</summary>
        internal static string[,] DisplayResponse(Form1 f, string[,] res, string[,] kensaku, string[,] kekka)
        {
            // The overload is chosen by exact parameter types, with 0 passed for the int.
            var m = typeof(Form1).GetMethod("DisplayResponse", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public, null,
                new[] { typeof(string[,]), typeof(string[,]), typeof(int), typeof(string[,]) }, null);
            // Unwrapping TargetInvocationException lets the test see the form's own exception.
            try { return (string[,])m.Invoke(f, new object[] { res, kensaku, 0, kekka }); }
            catch (TargetInvocationException e) { throw e.InnerException; }
        }

        /// <summary>出品ページを返す 127.0.0.1 の HTTP サーバ (getFromWebSiteHap が読む書式)。キーは "ASIN?condition"</summary>
        sealed class PageServer : IDisposable
        {
            readonly HttpListener listener = new HttpListener();
            public readonly string Url;
            /// <summary>
            /// Maps a key such as "B00000000C?used" to the inner HTML of the offer list.
            /// </summary>
            public readonly Dictionary<string, string> Pages = new Dictionary<string, string>();
            public PageServer()
            {
                // Binding to port 0 makes the system choose a free port. The TcpListener is
                // stopped so HttpListener can take that port.
                var t = new TcpListener(IPAddress.Loopback, 0);
                t.Start();
                Url = "http://127.0.0.1:" + ((IPEndPoint)t.LocalEndpoint).Port + "/";
                t.Stop();
                listener.Prefixes.Add(Url);
                listener.Start();
                // A background thread lets the process end even while GetContext is blocked.
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            // Once Dispose closes the listener, GetContext throws, and the empty
                            // catch ends the loop.
                            var c = listener.GetContext();
                            string body;
                            // A request for /B00000000C?condition=used looks up "B00000000C?used".
                            // A missing key leaves body null, which concatenates as empty and
                            // yields an empty offer list.
                            Pages.TryGetValue(c.Request.Url.AbsolutePath.Trim('/') + "?" + c.Request.QueryString["condition"], out body);
                            var b = Encoding.UTF8.GetBytes("<html><body><div id=\"olpOfferList\">" + body + "</div></body></html>");
                            c.Response.ContentType = "text/html; charset=utf-8";
                            c.Response.OutputStream.Write(b, 0, b.Length);
                            // Closing the response sends it and frees the connection for the next
                            // request.
                            c.Response.Close();
                        }
                    }
                    catch (Exception) { }
                }) { IsBackground = true }.Start();
            }
            /// <summary>"価格 コンディション 出品者ID 出品者名 [FBA]" の並びから出品ブロックを作る</summary>
            public static string Offers(params string[] offers)
            {
                var sb = new StringBuilder();
                foreach (var o in offers)
                {
                    var p = o.Split(' ');
                    // For example, "2600 Used-VeryGood A3SELLERY Fba_Shop FBA" gives "￥ 2,600",
                    // "Used - VeryGood", a link to /shops/A3SELLERY, the name "Fba Shop", and the
                    // FBA span because a fifth token exists. The price must parse as an int.
                    sb.Append("<div class=\"olpOffer\"><span class=\"olpOfferPrice\">￥ " + int.Parse(p[0]).ToString("#,0") + "</span>"
                        + "<span class=\"olpCondition\">" + p[1].Replace("-", " - ") + "</span>"
                        + "<span class=\"olpSellerName\"><a href=\"/shops/" + p[2] + "\">" + p[3].Replace('_', ' ') + "</a></span>"
                        + (p.Length > 4 ? "<span class=\"olpFba\">Amazon.co.jp 配送センターより発送されます</span>" : "") + "</div>\n");
                }
                return sb.ToString();
            }
            public void Dispose() { listener.Close(); }
        }

        // ---------- 価格チェック: 1 バッチを端から端まで ----------

        // 出品ファイルの行: SKU, 商品コード, 出品価格, コンディション, チャネル / カタログ: ASIN, JAN, 定価, 商品グループ
        // 出品 (Used): ASIN, サブコンディション, 価格, 送料, チャネル, 出品者名
        static readonly string[] Catalog = {
            "B000000002\t\t1000\tBook", "B000000003\t\t1000\tBook", "B000000004\t\t1000\tBook", "B000000005\t\t1000\tBook",
            "B000000006\t\t1000\tBook", "B000000007\t\t1000\tMusic", "B000000008\t\t1000\tBook", "4003101014\t9784003101018\t1000\tBook",
            "B00000000A\t4901234567894\t1000\tBook", "B00000000C\t\t1000\tBook" };
        /// <summary>
        /// Bad_Shop turns into "Bad Shop" in offers.txt, matching the Merchant row the batch test
        /// inserts.
        /// </summary>
        static readonly string[] OfferRows = {
            "B000000002 VeryGood 500 0 Merchant P1", "B000000002 VeryGood 600 0 Merchant P2",
            "B000000003 VeryGood 1000 0 Merchant P1", "B000000003 VeryGood 1050 0 Merchant P2", "B000000003 VeryGood 1100 0 Merchant P3",
            "B000000004 VeryGood 700 0 Merchant Bad_Shop", "B000000004 VeryGood 800 0 Merchant P1", "B000000004 VeryGood 900 0 Merchant P2", "B000000004 VeryGood 1100 0 Merchant P3",
            "B000000005 Acceptable 880 0 Merchant P1", "B000000005 Mint 900 0 Merchant P2", "B000000005 Mint 920 0 Merchant P3", "B000000005 Mint 1000 0 Merchant P4",
            "B000000006 VeryGood 1200 0 Merchant P1", "B000000006 VeryGood 1450 0 Amazon P2", "B000000006 VeryGood 1300 250 Merchant P3",
            "B000000007 VeryGood 850 0 Amazon P1", "B000000007 VeryGood 900 0 Merchant P2", "B000000007 VeryGood 1000 0 Merchant P3",
            "B000000008 VeryGood 900 0 Merchant P1",
            "4003101014 VeryGood 700 0 Merchant P1", "4003101014 VeryGood 720 0 Merchant P2", "4003101014 VeryGood 900 0 Merchant P3",
            "B00000000A VeryGood 1800 0 Merchant P1", "B00000000A VeryGood 1900 0 Merchant P2" };
        /// <summary>
        /// Fields are SKU, product id, price, condition code and channel. S9 and S10 use 13-digit
        /// JANs, S11's ASIN has no offers, and S6 and S8 are AMAZON_JP.
        /// </summary>
        static readonly string[] Listing = {
            "S2 B000000002 1000 2 DEFAULT", "S3 B000000003 1200 2 DEFAULT", "S4 B000000004 1000 2 DEFAULT", "S5 B000000005 1000 1 DEFAULT",
            "S11 B00000000C 3000 2 DEFAULT", "S6 B000000006 1500 2 AMAZON_JP", "S7 B000000007 1000 2 DEFAULT", "S8 B000000008 1000 2 AMAZON_JP",
            "S9 9784003101018 800 2 DEFAULT", "S10 4901234567894 2000 2 DEFAULT" };  // 出品のない S11 の後の行も出品を失わない

        // 手で出した提案価格と理由 (出品価格, 提案価格, 理由)。S8 は FBA 在庫が無いので出ない
        static readonly Dictionary<string, string[]> Expected = new Dictionary<string, string[]> {
            { "S2", new[] { "1000", "777", "指値" } },     // 指値 (SKU 表)
            { "S3", new[] { "1200", "1500", "10" } },      // 1000,1050,1100: a=50 → 999 "10"、下限 (LowPrice 表) 1500
            { "S4", new[] { "1000", "1099", "08" } },      // 無視する Bad Shop の 700 を除き 800,900,1100 → "08" 1100-1
            { "S5", new[] { "1000", "899", "10" } },       // ユーほ に対するユー可 880 は条件表で落ち 900,920,1000 → "10"
            { "S6", new[] { "1500", "1399", "10" } },      // FBA 出品: FBA でない出品に FBAHosei2 200 → 1400,1450,1750 → "10"
            { "S7", new[] { "1000", "969", "09" } },       // FBA の 850 に FBAHoseiMusic1 120 → 900,970,1000 → "09"
            { "S9", new[] { "800", "699", "10" } },        // 978 の JAN → ISBN-10 4003101014
            { "S10", new[] { "2000", "1899", "09" } },     // JAN → ListMatchingProducts → B00000000A; 1800,1900(,1900) → "09"
            { "S11", new[] { "3000", "3000", "20対象無" } }, // 出品なし → 今の価格、Recycle で出品ページから
        };

        /// <summary>mainSearch が期限チェックの後で呼ぶものを同じ順に (出品行の読み込みは mainSearch と同じに組む)</summary>
        static void RunBatch(Form1 f, string listing, string output)
        {
            // These fields are set here as mainSearch would set them; OutFileName also goes to
            // Settings.
            TestHelpers.Set(f, "filename", listing);
            TestHelpers.Set(f, "outfilename", output);
            Settings.Default.OutFileName = output;
            // One connection serves deleteBatchSearch, DisplayAndWrite and searchBatchSearch, and
            // is closed at the end.
            var con = TestHelpers.Open();
            TestHelpers.Call(f, "deleteBatchSearch", con);
            // The file is emptied first because FileMode.Open needs it to exist and must not keep
            // an earlier run's tail. FileShare.ReadWrite lets other handles open it while this
            // writer holds it.
            File.WriteAllText(output, "");
            var sw = new StreamWriter(new FileStream(output, FileMode.Open, FileAccess.Write, FileShare.ReadWrite), Sjis);
            // Layout "1" writes the feed header; the other layouts write 見出し.
            sw.WriteLine(Settings.Default.radioButtonOutPut == "1" ? "sku\tprice\tquantity" : "見出し");
            // Both arrays have 10 rows, so more than 10 kept listing rows would overflow.
            var kensakuList = new string[10, 3];
            var kekka = new string[10, 16];
            int cnt = 0;
            // Skip(1) drops the header. Column 2 is the SKU, 3 the price, 4 the quantity, 8 the
            // condition, 11 the product id and 13 the channel.
            foreach (var line in File.ReadAllLines(listing, Sjis).Skip(1))
            {
                var d = line.Split('\t');
                // A 13-character id is taken as a JAN. One starting 978 becomes an ISBN-10, for
                // example 9784003101018 → 4003101014. Any other is looked up with checkJanASIN
                // first and sent to ListMatchingProducts only when that returns "".
                if (d[11].Length == 13)
                {
                    if (d[11].Substring(0, 3) == "978") d[11] = (string)TestHelpers.Call(f, "ISBNcodeHenkan", d[11]);
                    else
                    {
                        string wkAsin = (string)TestHelpers.Call(f, "checkJanASIN", d[11]);
                        d[11] = wkAsin == "" ? (string)TestHelpers.Call(f, "ListMatchingProducts", d[11]) : wkAsin;
                    }
                }
                // Only AMAZON_JP rows with checkBoxZaikoAri "1" need checkFBAZaikoSu to be true.
                // In the batch test, S8 has FBAZaiko quantity 0 and is left out, leaving nine
                // rows.
                bool flg = !(d[13] == "AMAZON_JP" && Settings.Default.checkBoxZaikoAri == "1") || (bool)TestHelpers.Call(f, "checkFBAZaikoSu", d[11]);
                // Rows with quantity "0" or a null id are skipped; kept rows fill slot cnt in both
                // arrays.
                if (d[4] != "0" && flg && d[11] != null)
                {
                    kensakuList[cnt, 0] = d[11]; kensakuList[cnt, 1] = d[2]; kensakuList[cnt, 2] = d[8];
                    // The channel lands at index 10, where Make also puts it.
                    string[] k = { d[11], d[0], d[2], d[3], d[4], d[8], d[6], d[7], "", d[9], d[13] };
                    for (int j = 0; j < k.Length; j++) kekka[cnt, j] = k[j];
                    cnt++;
                }
            }
            // productAPI's result goes through DisplayResponse, and MakeSetString reads that array
            // row by row.
            var wkKakaku = (string[,])TestHelpers.Call(f, "productAPI", kensakuList);
            var kekkaTxt = DisplayResponse(f, wkKakaku, kensakuList, kekka);
            for (int i = 0; i < cnt; i++)
                if (kekka[i, 4] != "0")
                    TestHelpers.Call(f, "DisplayAndWrite", (string[])TestHelpers.Call(f, "MakeSetString", i, kekka, kekkaTxt, TestHelpers.Get(f, "syohinList")), sw, con);
            // selectRecycle fills slots for items without offers, such as S11, from the page
            // server; deleteRecycle then empties Recycle, which the test checks.
            TestHelpers.Call(f, "selectRecycle");
            TestHelpers.Call(f, "deleteRecycle");
            // The writer is closed before searchBatchSearch and SubmitFeed, so the feed, compared
            // byte for byte with the output, sees the whole file.
            sw.Close();
            TestHelpers.Call(f, "searchBatchSearch", con, "");
            TestHelpers.Set(f, "CNT_BatchRenban", 1);
            // Upload happens only when all three hold: checkBoxAutoUp "1", ReportPreCheck true and
            // layout "1".
            if (Settings.Default.checkBoxAutoUp == "1" && (bool)TestHelpers.Call(f, "ReportPreCheck") && Settings.Default.radioButtonOutPut == "1")
                TestHelpers.Call(f, "SubmitFeed", "_POST_FLAT_FILE_PRICEANDQUANTITYONLY_UPDATE_DATA_");
            // The connection is closed by reflection through its Close method.
            con.GetType().GetMethod("Close").Invoke(con, null);
        }

        [Fact]
        public void PriceCheckBehindTheExpiryCheck()
        {
            TestHelpers.ResetDb();
            string dir = Path.Combine(Path.GetTempPath(), "pricecheck" + Guid.NewGuid().ToString("N"));
            // The feeds subfolder is where the test later looks for the submitted feed.
            Directory.CreateDirectory(Path.Combine(dir, "feeds"));
            using (var server = new PageServer())
            {
                try
                {
                    Environment.SetEnvironmentVariable("MWS_STANDIN_DATA", dir);
                    BaseSettings(server.Url);
                    // Kagen 300 lies below every proposed price. FBAHosei1 and FBAHosei2 feed S11
                    // and S6, and FBAHoseiMusic1 feeds S7, the one Music item.
                    Setting("textBoxKagen", "300"); Setting("FBAHosei1", "100"); Setting("FBAHosei2", "200"); Setting("FBAHoseiMusic1", "120");
                    // Turning off Uho_Uka drops S5's Acceptable offer; ZaikoAri enables the
                    // FBAZaiko check that removes S8.
                    Setting("checkBoxUho_Uka", "0"); Setting("checkBoxZaikoAri", "1");
                    // Sets S2's fixed price to 777 and S3's floor to 1500, ignores Bad Shop, and
                    // gives S6 FBA stock of 3 and S8 stock of 0.
                    Sql("insert into SKU values('S2','777'); insert into LowPrice values('S3','1500'); insert into Merchant values('Bad Shop');"
                        + "insert into FBAZaiko values('S6','B000000006',3); insert into FBAZaiko values('S8','B000000008',0)");
                    // Each catalog line gets seven fields: ASIN, JAN, title, price, group, image
                    // URL and "123".
                    File.WriteAllLines(Path.Combine(dir, "catalog.txt"), Catalog.Select(c => c.Split('\t')).Select(c =>
                        string.Join("\t", c[0], c[1], "Title " + c[0], c[2], c[3], "http://img/" + c[0] + ".jpg", "123")));
                    // Every offer is Used; the seller ID is "ID" plus the name, and the name has
                    // spaces for underscores.
                    File.WriteAllLines(Path.Combine(dir, "offers.txt"), OfferRows.Select(o => o.Split(' ')).Select(o =>
                        string.Join("\t", o[0], "Used", o[1], o[2], o[3], o[4], "ID" + o[5], o[5].Replace('_', ' '))));
                    // A JAN is mapped to the first 10 characters of the first Catalog entry
                    // containing it, for example 9784003101018 → 4003101014.
                    File.WriteAllLines(Path.Combine(dir, "listings.txt"), Listing.Select(l => l.Split(' ')).Select(l =>
                        l[0] + "\t" + (l[1].Length == 13 ? Catalog.First(c => c.Contains(l[1])).Substring(0, 10) : l[1])));
                    string listing = Path.Combine(dir, "listing.txt");
                    // The columns sit at the indexes RunBatch reads: SKU at 2, price at 3,
                    // quantity "1" at 4, condition at 8, product id at 11 and channel at 13.
                    File.WriteAllLines(listing, new[] { "商品名\tx\tsku\tprice\tquantity\tx\tc6\tc7\tcondition\tc9\tc10\tproduct-id\tx\tchannel" }
                        .Concat(Listing.Select(l => l.Split(' ')).Select(l => string.Join("\t", "名前" + l[0], "", l[0], l[2], "1", "", "a", "b", l[3], "c", "", l[1], "", l[4]))), Sjis);
                    // 出品のない S11 の出品ページ: FBA の出品に FBAHosei1 が足される
                    server.Pages["B00000000C?used"] = PageServer.Offers("2500 Used-Good A2SELLERX Page_Shop", "2600 Used-VeryGood A3SELLERY Fba_Shop FBA", "2800 Used-Good A4SELLERZ Fba_Two FBA");

                    // The same form and database carry over through all three runs, so JanASIN
                    // rows learned in the first run serve the later ones.
                    var f = NewForm();
                    string output = Path.Combine(dir, "out.txt");
                    // 配置 0 (差分出力なし)、1 (差分出力・自動アップロード)、2 (画面)
                    foreach (var run in new[] { "0 0 0", "1 1 1", "2 0 0" })
                    {
                        // The three values are the layout, diff output and automatic upload.
                        var r = run.Split(' ');
                        Setting("radioButtonOutPut", r[0]); Setting("checkBoxSabunOutPut", r[1]); Setting("checkBoxAutoUp", r[2]);
                        if (r[0] == "1") // 2 回目からは JanASIN の控えだけが JAN を ASIN にできる
                            File.WriteAllLines(Path.Combine(dir, "catalog.txt"), File.ReadAllLines(Path.Combine(dir, "catalog.txt")).Select(c => c.Replace("4901234567894", "")));
                        Assert.Equal("", TestHelpers.WithModalCloser(() => RunBatch(f, listing, output)));

                        // The header line is skipped.
                        var lines = File.ReadAllLines(output, Sjis).Skip(1).Select(l => l.Split('\t')).ToList();
                        // With diff output, only SKUs whose proposed price differs from the
                        // listing price are written. S11, at 3000 against 3000, drops out, leaving
                        // eight.
                        var want = Expected.Where(e => r[1] == "0" || e.Value[0] != e.Value[1]).ToList();
                        Assert.Equal(want.Count, lines.Count);
                        foreach (var e in want)
                        {
                            // The SKU is in column 0 for layout 1 and column 3 otherwise; Single
                            // fails if a SKU is missing or repeated.
                            var l = lines.Single(x => x[r[0] == "1" ? 0 : 3] == e.Key);
                            // Layout 2 also writes the difference, for example S2's 1000−777 =
                            // 223, in column 7.
                            if (r[0] == "0") Assert.Equal(new[] { e.Value[0], e.Value[1], e.Value[2] }, new[] { l[5], l[6], l[9] });
                            else if (r[0] == "1") Assert.Equal(new[] { e.Value[1], "" }, new[] { l[1], l[2] });
                            else Assert.Equal(new[] { e.Value[0], e.Value[1], (int.Parse(e.Value[0]) - int.Parse(e.Value[1])).ToString(), e.Value[2] }, new[] { l[4], l[6], l[7], l[9] });
                        }
                        // BatchSearch (結果の表): 差分出力でも全行
                        var grid = (DataTable)((DataGridView)TestHelpers.Get(f, "dataGridViewBatchSearch")).DataSource;
                        // The grid holds all nine items in every run, including under diff output.
                        Assert.Equal(Expected.Count, grid.Rows.Count);
                        foreach (var e in Expected)
                        {
                            var row = grid.Select("SKU = '" + e.Key + "'").Single();
                            Assert.Equal(new[] { e.Value[1], e.Value[2] }, new[] { row["teianPrice"].ToString(), row["amazonnew"].ToString() });
                        }
                        // The ignored seller keeps slot 1, marked with 【無視】.
                        Assert.Equal("【無視】Bad Shop", grid.Select("SKU = 'S4'")[0]["merchantName1"].ToString());
                        // S9 shows the converted ISBN-10 as its product id.
                        Assert.Equal("4003101014", grid.Select("SKU = 'S9'")[0]["productId"].ToString());
                        var s11 = grid.Select("SKU = 'S11'")[0];
                        // S11 is a DEFAULT listing, so FBA page offers get FBAHosei1's 100
                        // (2600→2700, 2800→2900) and the ○ mark, while the 2500 offer is
                        // unchanged.
                        Assert.Equal("2500 ユー良 A2SELLERX Page Shop |2700 ユー非 A3SELLERY Fba Shop ○|2900 ユー良 A4SELLERZ Fba Two ○",
                            string.Join("|", Enumerable.Range(1, 3).Select(n => string.Join(" ", OfferCells(s11, n)))));
                        Assert.Equal("", Sql("select * from Recycle"));
                        if (r[2] == "1")
                        {
                            // Exactly one feed must exist, with the same bytes as the output file.
                            var feeds = Directory.GetFiles(Path.Combine(dir, "feeds"), "*.txt");
                            Assert.Single(feeds);
                            Assert.Equal(File.ReadAllBytes(output), File.ReadAllBytes(feeds[0]));
                        }
                    }
                    // The mapping from ListMatchingProducts was stored in JanASIN during the first
                    // run.
                    Assert.Equal("B00000000A", Sql("select ASIN from JanASIN where Jan = '4901234567894'"));
                }
                finally
                {
                    // The variable is cleared and the folder deleted before using disposes the
                    // server.
                    Environment.SetEnvironmentVariable("MWS_STANDIN_DATA", null);
                    Directory.Delete(dir, true);
                }
            }
        }

        static object[] OfferCells(DataRow r, int n)
        {
            // Five cells of offer slot n, in the order the S11 check joins them.
            return new object[] { r["price" + n], r["condition" + n], r["merchantId" + n], r["merchantName" + n], r["FBAKbn" + n] };
        }

        // ---------- 規則 ----------

        /// <summary>
        /// MakeSetString を 1 商品で呼ぶ。offers は "価格 状態 送料 出品者 [FBA]" (DisplayResponse の 57 列の形で渡す)
        /// </summary>
        static string[] Make(Form1 f, string cost, string channel, string cond, string group, string used, params string[] offers)
        {
            // Row 0 uses SKU T1, which the SKU and LowPrice rows in the theories target; the
            // channel goes at index 10.
            var kekka = new string[10, 16];
            string[] k = { "B0000000T1", "題名", "T1", cost, "1", cond, "", "", "", "", channel };
            for (int j = 0; j < k.Length; j++) kekka[0, j] = k[j];
            // For slot j, the price goes to 2j, the condition to 2j+1, shipping to 25+2j, the
            // seller to 26+2j and the FBA mark to 45+j; slot 1, for example, uses 2, 3, 27, 28 and
            // 46.
            var ar = new string[10, 57];
            for (int j = 0; j < 10; j++)
            {
                // Unused slots hold price "0", a null condition, shipping "0" and an empty seller.
                var o = j < offers.Length ? offers[j].Split(' ') : new[] { "0", null, "0", "" };
                ar[0, 2 * j] = o[0]; ar[0, 2 * j + 1] = o[1]; ar[0, 25 + 2 * j] = o[2]; ar[0, 26 + 2 * j] = o[3];
                ar[0, 45 + j] = o.Length > 4 ? "○" : "";
            }
            // Index 20 takes used and 21 is "0", the used and new counts the 90俺様 case relies on;
            // 22 holds the list price 2000 and 56 the group.
            ar[0, 20] = used; ar[0, 21] = "0"; ar[0, 22] = "2000"; ar[0, 24] = "100"; ar[0, 55] = "0"; ar[0, 56] = group;
            string[] r = null;
            // The call must raise no dialog text. The tests read the proposed price from r[65] and
            // the reason code from r[66].
            Assert.Equal("", TestHelpers.WithModalCloser(() => r = (string[])TestHelpers.Call(f, "MakeSetString", 0, kekka, ar, TestHelpers.Get(f, "syohinList"))));
            return r;
        }

        /// <summary>
        /// "800,820" becomes "800 ユー非 0 P0" and "820 ユー非 0 P1"; an empty string gives no offers.
        /// </summary>
        static string[] Offers(string prices) { return prices.Split(',').Where(p => p != "").Select((p, n) => p + " ユー非 0 P" + n).ToArray(); }

        [Theory]
        [InlineData("1000", "1000,1000,1020", "999", "01", "0", "5")]
        [InlineData("1000", "1000,1030,1040", "1029", "02", "0", "5")]
        [InlineData("1000", "1000,1001,1002", "1000", "03", "0", "5")]
        [InlineData("1000", "1000,1010,1200", "1000", "03", "1", "5")] // 割合で: 1% < 2 (差では 10 → "02")
        [InlineData("1000", "1000,1030,1100", "1099", "04", "0", "5")]
        [InlineData("1000", "900,1000,1010", "1009", "05", "0", "5")]
        [InlineData("1000", "980,1000,1010", "979", "06", "0", "5")]
        [InlineData("1000", "980,1000,1100", "1099", "07", "0", "5")]
        [InlineData("1200", "800,900,1000", "999", "08", "0", "5")]
        [InlineData("1200", "800,900,920", "899", "09", "0", "5")]
        [InlineData("1200", "800,820,1000", "799", "10", "0", "5")]
        [InlineData("1200", "", "1200", "20対象無", "0", "5")]
        [InlineData("1200", "800", "1200", "30対象一", "0", "5")]
        [InlineData("1200", "800", "4000", "90俺様", "0", "1")]   // 中古 1・新品 0: 定価 2000 × textBoxOresama 2
        public void ReasonCodes(string cost, string prices, string price, string code, string percent, string used)
        {
            // ResetDb clears the SKU, LowPrice and Merchant tables, so neither a fixed price nor a
            // floor alters these codes.
            TestHelpers.ResetDb();
            BaseSettings();
            // With textBoxOresama 2, the 90俺様 case gives 2000 × 2 = 4000.
            Setting("checkBoxPercent", percent); Setting("textBoxOresama", "2");
            var r = Make(NewForm(), cost, "DEFAULT", "2", "Book", used, Offers(prices));
            Assert.Equal(new[] { price, code }, new[] { r[65], r[66] });
        }

        [Theory]
        [InlineData("11", "新品", "checkBoxNew_New", "1", false)]
        [InlineData("11", "新品", "checkBoxNew_New", "0", true)]
        [InlineData("1", "ユー可", "checkBoxUho_Uka", "0", true)]
        [InlineData("4", "ユーほ", "checkBoxUka_Uho", "1", false)]
        [InlineData("8", "コレ良", "checkBoxCka_Cryo", "0", true)]
        [InlineData("2", "UsedLikeNew", "checkBoxUhi_Uhi", "0", false)] // 知らない表記は残す
        public void ChkDelConditionGrid(string mine, string theirs, string setting, string value, bool dropped)
        {
            // Starts with every pair box at "1", then changes only the one under test; no database
            // is used.
            BaseSettings();
            Setting(setting, value);
            // True means the competitor offer labelled theirs is dropped for the own condition
            // code mine.
            Assert.Equal(dropped, (bool)TestHelpers.Call(new Form1(), "chkDel", mine, theirs));
        }

        [Theory]
        [InlineData("A", 0, "1099", "08")]    // 先頭の無視: 送料 350 があっても順位に入らず 800,900,1100
        [InlineData("B", 1, "1049", "09")]    // 途中の無視: その後の出品も残り 900,1050 (送料込み),1100
        public void BlockedSeller(string seller, int slot, string price, string code)
        {
            TestHelpers.ResetDb();
            BaseSettings();
            Sql("insert into Merchant values('" + seller + "')");
            // Seller A's 700 offer adds 350 shipping, B, C and D ship free, and the seller named
            // by the theory is the one ignored.
            var r = Make(NewForm(), "1000", "DEFAULT", "2", "Book", "5", "700 ユー非 350 A", "800 ユー非 0 B", "900 ユー非 0 C", "1100 ユー非 0 D");
            // Slot 0 is read from r[35] and slot 1 from r[37].
            Assert.Equal("【無視】" + seller, r[35 + 2 * slot]);
            Assert.Equal(new[] { price, code }, new[] { r[65], r[66] });
        }

        [Fact]
        public void PlatformOffer_CompetitorsAboveItsPriceAreLeftOut()
        {
            TestHelpers.ResetDb();
            BaseSettings();
            // 出品者 AN1VRQENFRJN5 の 900 より高い 1200, 1300 は順位に入らない: 800,900(,900) → "09"
            var r = Make(NewForm(), "1000", "DEFAULT", "2", "Book", "5", "800 ユー非 0 P0", "900 ユー非 0 AN1VRQENFRJN5", "1200 ユー非 0 P2", "1300 ユー非 0 P3");
            Assert.Equal(new[] { "899", "09" }, new[] { r[65], r[66] });
        }

        [Fact]
        public void FixedPriceOverridesRankingAndFloor()
        {
            TestHelpers.ResetDb();
            BaseSettings();
            // A floor of 5000 would otherwise lift the price; the fixed 777 must still win.
            Setting("textBoxKagen", "5000");
            Sql("insert into SKU values('T1','777')");
            var r = Make(NewForm(), "1200", "DEFAULT", "2", "Book", "5", Offers("800,820,1000"));
            Assert.Equal(new[] { "777", "指値" }, new[] { r[65], r[66] });
        }

        [Theory]   // 手の値は 800,820,1000 → "10" 799
        [InlineData("DEFAULT", "1500", "", null, "0", "1500")]
        [InlineData("AMAZON_JP", "1", "1500", null, "0", "1500")]   // FBA 出品は textBoxKagenFBA
        [InlineData("AMAZON_JP", "", "1500", null, "0", "799")]     // textBoxKagen が空なら下限なし
        [InlineData("DEFAULT", "", "", "1600", "0", "1600")]        // LowPrice 表が両方の下限を置き換える
        [InlineData("AMAZON_JP", "500", "100", "1600", "0", "1600")]
        [InlineData("DEFAULT", "1500", "", null, "300", "1200")]    // 下限の後で本の送料を引く
        public void Floor(string channel, string kagen, string kagenFBA, string lowPrice, string bookShipping, string price)
        {
            TestHelpers.ResetDb();
            BaseSettings();
            // Ranking alone gives 799 with code "10"; each case expects the price after the floor,
            // while the code stays "10".
            Setting("textBoxKagen", kagen); Setting("textBoxKagenFBA", kagenFBA); Setting("textBoxBookShipping", bookShipping);
            // A LowPrice row is added only when the case gives one.
            if (lowPrice != null) Sql("insert into LowPrice values('T1','" + lowPrice + "')");
            var r = Make(NewForm(), "1200", channel, "2", "Book", "5", Offers("800,820,1000"));
            Assert.Equal(new[] { price, "10" }, new[] { r[65], r[66] });
        }

        [Theory]
        [InlineData("9784003101018", "4003101014")]
        [InlineData("9784003101094", "400310109X")]  // 検査数字 10 → X
        [InlineData("9784003101032", "4003101030")]  // 検査数字 11 → 0
        public void IsbnConversion(string jan, string asin)
        {
            // These follow the ISBN-10 check digit. For 400310101:
            // 4×10+0×9+0×8+3×7+1×6+0×5+1×4+0×3+1×2 = 73, and 11−(73 mod 11) = 4.
            Assert.Equal(asin, (string)TestHelpers.Call(new Form1(), "ISBNcodeHenkan", jan));
        }

        [Theory]   // FBA でない出品には FBA の出品に *1 の補正、FBA 出品には FBA でない出品に *2 の補正
        [InlineData("DEFAULT", "Book", "2", "used", "1000|ユー非||1200|ユー非|○|1300|ユー非|○")]
        [InlineData("AMAZON_JP", "DVD", "11", "new", "1070|新品||1100|新品|○|1270|新品|")]
        public void RecycleSurcharge(string fulfillment, string group, string cond, string page, string expected)
        {
            TestHelpers.ResetDb();
            using (var server = new PageServer())
            {
                BaseSettings(server.Url);
                // In these cases the DVD values (30 and 70) are applied to the DVD item in place
                // of 100 and 200.
                Setting("FBAHosei1", "100"); Setting("FBAHosei2", "200"); Setting("FBAHoseiDVD1", "30"); Setting("FBAHoseiDVD2", "70");
                string c = page == "new" ? "New" : "Used-VeryGood";
                // The third offer is FBA only when the own listing is DEFAULT, so each case has
                // offers on both sides.
                server.Pages["B0000000R1?" + page] = PageServer.Offers("1000 " + c + " A1 One", "1100 " + c + " A2 Two FBA", "1200 " + c + " A3 Three" + (fulfillment == "DEFAULT" ? " FBA" : ""));
                // selectRecycle writes the page's offers into this BatchSearch row.
                Sql("insert into BatchSearch (tuban, productId, SKU) values('00001','B0000000R1','R1')");
                var f = NewForm();
                Assert.Equal("", TestHelpers.WithModalCloser(() =>
                {
                    TestHelpers.Call(f, "insertRecycle", "B0000000R1", cond, fulfillment, group);
                    TestHelpers.Call(f, "selectRecycle");
                }));
                // For DEFAULT, FBA offers get 100: 1100→1200 and 1200→1300. For AMAZON_JP DVD,
                // non-FBA offers get 70: 1000→1070 and 1200→1270.
                Assert.Equal(expected, Sql("select price1,condition1,FBAKbn1,price2,condition2,FBAKbn2,price3,condition3,FBAKbn3 from BatchSearch"));
            }
        }
    }
}
