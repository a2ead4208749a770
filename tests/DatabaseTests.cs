/*
 * Calls private Form1 database routines by reflection through TestHelpers, each test first
 * resetting the database with TestHelpers.ResetDb. One test queues the same ASIN twice in Recycle;
 * the other inserts three BatchSearch rows and then filters them into dataGridViewBatchSearch by a
 * title keyword. Both run their calls inside TestHelpers.WithModalCloser and expect the text it
 * returns to be empty.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace Amazon1.Tests
{
    /// <summary>uremasse.mdb の読み書き: Recycle の待ち行列と一括検索の結果表示</summary>
    public class DatabaseTests
    {
        [Fact]
        public void InsertRecycle_AlreadyQueuedAsin_IsSilentAndQueuedOnce()
        {
            TestHelpers.ResetDb();
            var f = new Form1();
            string shown = TestHelpers.WithModalCloser(() =>
            {
                TestHelpers.Call(f, "insertRecycle", "B00TEST001", "1", "MFN", "Book");
                TestHelpers.Call(f, "insertRecycle", "B00TEST001", "2", "MFN", "Book");
            });
            Assert.Equal("", shown);
            DataTable queue = TestHelpers.Rows("select * from Recycle");
            Assert.Single(queue.Rows);
            // The single row keeps condition "1" from the first call, so the second call with "2"
            // neither added a row nor replaced the first.
            Assert.Equal("1", queue.Rows[0]["condition"]);
        }

        [Fact]
        public void SearchBatchSearch_Keyword_ShowsOnlyMatchingTitlesWithHeaders()
        {
            TestHelpers.ResetDb();
            var f = new Form1();
            f.Show();
            // One open connection is passed to all four calls and is closed by reflection only
            // after WithModalCloser has returned.
            object cn = TestHelpers.Open();
            string shown = TestHelpers.WithModalCloser(() =>
            {
                string[] titles = { "ハリー・ポッターと賢者の石", "銀河鉄道の夜", "ハリー・ポッターと秘密の部屋" };
                for (int i = 0; i < titles.Length; i++)
                {
                    // Each row is a 71-slot array that stays null where not set; for example, slot
                    // 65 is "1400" here, and the last assertion expects that amount back as 1400.0
                    // in column 6, headed 提案価格.
                    var s = new string[71];
                    s[0] = (i + 1).ToString(); s[1] = "B00TEST00" + i; s[2] = titles[i]; s[3] = "SKU" + i;
                    s[4] = "1500"; s[54] = "1"; s[65] = "1400"; s[66] = "";
                    TestHelpers.Call(f, "addBatchSearch", s, cn);
                }
                // ポッター occurs only in the first and third titles, and the assertion expects those
                // two in insertion order.
                TestHelpers.Call(f, "searchBatchSearch", cn, "ポッター");
            });
            TestHelpers.Call(cn, "Close");
            var grid = (DataGridView)TestHelpers.Get(f, "dataGridViewBatchSearch");
            var found = new List<string>();
            foreach (DataGridViewRow r in grid.Rows)
                if (!r.IsNewRow) found.Add(r.Cells[2].Value.ToString());
            string[] headers = { grid.Columns[0].HeaderText, grid.Columns[2].HeaderText, grid.Columns[6].HeaderText };
            object teian = grid.Rows[0].Cells[6].Value;
            // Every grid value is read before this call, because closing a form opened with Show
            // also disposes it.
            f.Close();
            Assert.Equal("", shown);
            Assert.Equal(new[] { "ハリー・ポッターと賢者の石", "ハリー・ポッターと秘密の部屋" }, found);
            Assert.Equal(new[] { "通番", "ﾀｲﾄﾙ", "提案価格" }, headers);
            // The expected value is a double, so the cell must hold the number 1400, not the
            // string "1400" that was passed in.
            Assert.Equal(1400.0, teian);
        }
    }
}
