/*
 * Exports the BatchSearch table of an Access database into a tab-separated Shift_JIS text file, in
 * one of three layouts chosen on this dialog. The load handler presets the difference-only
 * checkbox and the layout radio buttons from one saved setting. The OK handler writes the header
 * for the chosen layout, reads the whole table through OleDb into a DataSet, and then writes one
 * line per row, either inline or through WriteDefault, WriteUpLoad or WriteGamen. All of them read
 * columns by fixed index, so they depend on the same column order in the table.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Data.OleDb;
using System.Reflection;

namespace Amazon1
{
    public partial class Form7 : Form
    {
        public Form7()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Because buttonOK has DialogResult set to OK, a dialog shown with ShowDialog closes with
        /// OK after this handler returns, including when the export failed and an error was shown.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            //アプリケーションの場所を見つける
            string startPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            //出力ファイル名
            string setFileName = Amazon1.Properties.Settings.Default.OutFileName;

            // The file is opened before the database is read and without a using block. If the
            // connection or the query fails, the file is left with only a header line, and only
            // the error is shown.
            StreamWriter writetext = new StreamWriter(setFileName, false, Encoding.GetEncoding("Shift_JIS"));

            // The header and the row writer below repeat the same radio-button checks in the same
            // order. When no button is checked, the default 14-column layout is used in both
            // places, so the header and the rows still match.
            if (radioButtonDefault.Checked)
            {
                writetext.WriteLine("商品ID\tproduct-id-type\t商品名\tSKU\tコンディション\t出品価格\t提案価格\t中古数\t新品数\tポジション\t商品コメント\t数量\tadd-delete\twill-ship-internationally");
            }
            else if (radioButtonUpLoad.Checked)
            {
                // Only two of the three header columns get values; each upload row ends with a
                // tab, which leaves quantity empty.
                writetext.WriteLine("sku\tprice\tquantity");
            }
            else if (radioButtonGamen.Checked)
            {
                writetext.WriteLine("通番\t商品ID\t商品名\tSKU\t出品価格\tコンディション\t提案価格\t出品-提案\t定価\tポジション\tｾｰﾙｽﾗﾝｸ\t価格1\t状態1\t価格2\t状態2\t価格3\t状態3\t価格4\t状態4\t価格5\t状態5\t価格6\t状態6\t価格7\t状態7\t価格8\t状態8\t価格9\t状態9\t価格10\t状態10\t中古数\t新品数\t重複数\t重複価格\t数量\t出品者ID1\t出品者名1\tFBAフラグ1\t出品者ID2\t出品者名2\tFBAフラグ2\t出品者ID3\t出品者名3\tFBAフラグ3\t出品者ID4\t出品者名4\tFBAフラグ4\t出品者ID5\t出品者名5\tFBAフラグ5\t出品者ID6\t出品者名6\tFBAフラグ6\t出品者ID7\t出品者名7\tFBAフラグ7\t出品者ID8\t出品者名8\tFBAフラグ8\t出品者ID9\t出品者名9\tFBAフラグ9\t出品者ID10\t出品者名10\tFBAフラグ10");
            }
            else
            {
                writetext.WriteLine("商品ID\tproduct-id-type\t商品名\tSKU\tコンディション\t出品価格\t提案価格\t中古数\t新品数\tポジション\t商品コメント\t数量\tadd-delete\twill-ship-internationally");
            }

            //データベースに接続する

            DataSet ds = new DataSet("BatchSearch");

            //接続するデータベースを指定する

            OleDbConnection con = new OleDbConnection();

            // The connection string is built by plain concatenation, so TodayMdb must start with a
            // path separator. For example, a startPath of C:\app and a TodayMdb of \today.mdb give
            // C:\app\today.mdb. The result also replaces the in-memory ConnectionString setting.
            Amazon1.Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + startPath
                                      + Amazon1.Properties.Settings.Default.TodayMdb + ";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

            con.ConnectionString = Amazon1.Properties.Settings.Default.ConnectionString;

            try
            {
                //データベースを開く
                con.Open();

                // SELECT * returns columns in table order, and every DRow[n] below relies on that
                // order. With the screen layout, index 4 is the listing price, 5 the condition, 6
                // the proposed price, 31 and 32 the used and new counts, and 35 the quantity.
                OleDbDataAdapter da = new OleDbDataAdapter("SELECT * FROM BatchSearch", con);

                // The whole table is loaded into memory before any row is written, so a failure
                // while filling leaves only the header in the file.
                da.Fill(ds, "BatchSearch");
                DataTable table = ds.Tables["BatchSearch"];

                //全ての行を処理する

                foreach (DataRow DRow in table.Rows)
                {                    
                    //Amazon価格差のみ出力（出力項目条件の前に記載）
                    //出品価格と提案価格が同じときは出力ファイルに書かない（ループせずにプログラム的に列指定で書く）
                    if (checkBoxSabunOutput.Checked)
                    {
                        // Equals compares the boxed values, so values of different CLR types are
                        // never equal and the row is written. For example, 1000 and 1000 of the
                        // same type are equal, and that row is skipped. Two DBNull values are also
                        // equal, so a row with both prices missing is skipped.
                        if (!DRow.ItemArray[4].Equals(DRow.ItemArray[6]))
                        {
                            // This nested chain must list the same layouts as the header chain
                            // above, or a row would be written in a layout that does not match the
                            // header.
                            if (radioButtonDefault.Checked)
                            {
                                WriteDefault(DRow, writetext);
                            }
                            else if (radioButtonUpLoad.Checked)
                            {
                                WriteUpLoad(DRow, writetext);
                            }
                            else if (radioButtonGamen.Checked)
                            {
                                WriteGamen(DRow, writetext);
                            }
                            else
                            {
                                WriteDefault(DRow, writetext);
                            }
                        }
                    }
                    else
                    {
                        if (radioButtonDefault.Checked)
                        {
                            // This must stay identical to WriteDefault; the unfiltered branch
                            // writes rows inline instead of calling it. 中古数 and 新品数 are
                            // tyukoSu DRow[31] and sinpinSu DRow[32]. The empty fields after
                            // DRow[1], DRow[32] and DRow[35] keep the row aligned with the
                            // 14-column default header.
                            writetext.WriteLine(DRow[1] + "\t\t" + DRow[2] + "\t" + DRow[3] + "\t" + DRow[5] + "\t" + DRow[4] + "\t" + DRow[6] + "\t" + DRow[31] + "\t" + DRow[32] + "\t\t\t" + DRow[35] + "\t\t");
                        }
                        else if (radioButtonUpLoad.Checked)
                        {
                            // This matches WriteUpLoad: it writes the SKU in DRow[3] and the
                            // proposed price in DRow[6], not the listing price in DRow[4]. The
                            // quantity field stays empty.
                            writetext.WriteLine(DRow[3] + "\t" + DRow[6]+ "\t");
                        }
                        else if (radioButtonGamen.Checked)
                        {
                            // Keep identical to WriteGamen. The table must have at least 66
                            // columns, or indexing throws and the error is reported by the catch
                            // below.
                            writetext.WriteLine(DRow[0] + "\t" + DRow[1] + "\t" + DRow[2] + "\t" + DRow[3]
                                               + "\t" + DRow[4] + "\t" + DRow[5] + "\t" + DRow[6] + "\t" + DRow[7]
                                               + "\t" + DRow[8] + "\t" + DRow[9] + "\t" + DRow[10] + "\t" + DRow[11]
                                               + "\t" + DRow[12] + "\t" + DRow[13] + "\t" + DRow[14] + "\t" + DRow[15]
                                               + "\t" + DRow[16] + "\t" + DRow[17] + "\t" + DRow[18] + "\t" + DRow[19]
                                               + "\t" + DRow[20] + "\t" + DRow[21] + "\t" + DRow[22] + "\t" + DRow[23]
                                               + "\t" + DRow[24] + "\t" + DRow[25] + "\t" + DRow[26] + "\t" + DRow[27]
                                               + "\t" + DRow[28] + "\t" + DRow[29] + "\t" + DRow[30] + "\t" + DRow[31]
                                               + "\t" + DRow[32] + "\t" + DRow[33] + "\t" + DRow[34] + "\t" + DRow[35]
                                               + "\t" + DRow[36] + "\t" + DRow[37] + "\t" + DRow[38] + "\t" + DRow[39]
                                               + "\t" + DRow[40] + "\t" + DRow[41] + "\t" + DRow[42] + "\t" + DRow[43]
                                               + "\t" + DRow[44] + "\t" + DRow[45] + "\t" + DRow[46] + "\t" + DRow[47]
                                               + "\t" + DRow[48] + "\t" + DRow[49] + "\t" + DRow[50] + "\t" + DRow[51]
                                               + "\t" + DRow[52] + "\t" + DRow[53] + "\t" + DRow[54] + "\t" + DRow[55]
                                               + "\t" + DRow[56] + "\t" + DRow[57] + "\t" + DRow[58] + "\t" + DRow[59]
                                               + "\t" + DRow[60] + "\t" + DRow[61] + "\t" + DRow[62] + "\t" + DRow[63]
                                               + "\t" + DRow[64] + "\t" + DRow[65]);
                        }
                        else
                        {
                            // This fallback has no radio button checked and writes the same line
                            // as the default layout.
                            writetext.WriteLine(DRow[1] + "\t\t" + DRow[2] + "\t" + DRow[3] + "\t" + DRow[5] + "\t" + DRow[4] + "\t" + DRow[6] + "\t" + DRow[31] + "\t" + DRow[32] + "\t\t\t" + DRow[35] + "\t\t");
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // After the message the writer is closed and the method returns. The finally block
                // still closes the connection before the return takes effect, and the success
                // message is not shown.
                MessageBox.Show(err.ToString(), this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                writetext.Close();
                return;
            }
            finally
            {
                // Closing a connection that never opened, for example when Open itself threw, does
                // nothing, so this line is fine on every path.
                con.Close();
            }

            //ファイルを閉じる
            writetext.Close();

            // This message is shown only when the export finished without an exception.
            MessageBox.Show("検索結果をファイルに出力しました");
        }

        //うれまっせデフォルト
        private void WriteDefault(DataRow DRow, StreamWriter writetext)
        {
            // The listing price in DRow[4] and the condition in DRow[5] are written in the reverse
            // of their table order, to follow the header order コンディション, then 出品価格. The 14 fields
            // are 1, empty, 2, 3, 5, 4, 6, 31, 32, empty, empty, 35, empty and empty.
            writetext.WriteLine(DRow[1] + "\t\t" + DRow[2] + "\t" + DRow[3] + "\t" + DRow[5] + "\t" + DRow[4] + "\t" + DRow[6] + "\t" + DRow[31] + "\t" + DRow[32] + "\t\t\t" + DRow[35] + "\t\t");
        }

        //価格と数量
        private void WriteUpLoad(DataRow DRow, StreamWriter writetext)
        {
            // The trailing tab makes a third, empty quantity field, so each row has as many fields
            // as the three-name upload header.
            writetext.WriteLine(DRow[3] + "\t" + DRow[6] + "\t");
        }

        //画面出力項目と同じ
        private void WriteGamen(DataRow DRow, StreamWriter writetext)
        {
            // All 66 columns are written in table order, one field for each header name in the
            // screen layout.
            writetext.WriteLine(DRow[0] + "\t" + DRow[1] + "\t" + DRow[2] + "\t" + DRow[3]
                                               + "\t" + DRow[4] + "\t" + DRow[5] + "\t" + DRow[6] + "\t" + DRow[7]
                                               + "\t" + DRow[8] + "\t" + DRow[9] + "\t" + DRow[10] + "\t" + DRow[11]
                                               + "\t" + DRow[12] + "\t" + DRow[13] + "\t" + DRow[14] + "\t" + DRow[15]
                                               + "\t" + DRow[16] + "\t" + DRow[17] + "\t" + DRow[18] + "\t" + DRow[19]
                                               + "\t" + DRow[20] + "\t" + DRow[21] + "\t" + DRow[22] + "\t" + DRow[23]
                                               + "\t" + DRow[24] + "\t" + DRow[25] + "\t" + DRow[26] + "\t" + DRow[27]
                                               + "\t" + DRow[28] + "\t" + DRow[29] + "\t" + DRow[30] + "\t" + DRow[31]
                                               + "\t" + DRow[32] + "\t" + DRow[33] + "\t" + DRow[34] + "\t" + DRow[35]
                                               + "\t" + DRow[36] + "\t" + DRow[37] + "\t" + DRow[38] + "\t" + DRow[39]
                                               + "\t" + DRow[40] + "\t" + DRow[41] + "\t" + DRow[42] + "\t" + DRow[43]
                                               + "\t" + DRow[44] + "\t" + DRow[45] + "\t" + DRow[46] + "\t" + DRow[47]
                                               + "\t" + DRow[48] + "\t" + DRow[49] + "\t" + DRow[50] + "\t" + DRow[51]
                                               + "\t" + DRow[52] + "\t" + DRow[53] + "\t" + DRow[54] + "\t" + DRow[55]
                                               + "\t" + DRow[56] + "\t" + DRow[57] + "\t" + DRow[58] + "\t" + DRow[59]
                                               + "\t" + DRow[60] + "\t" + DRow[61] + "\t" + DRow[62] + "\t" + DRow[63]
                                               + "\t" + DRow[64] + "\t" + DRow[65]);
        }

        /// <summary>
        /// A single setting drives both the checkbox and the layout. The value "1" checks the
        /// checkbox and selects 価格と数量. The value "0" clears it and selects the default layout. The
        /// value "2" clears it and selects the screen layout. Any other value, including an empty
        /// one, clears the checkbox and falls back to the default layout.
        /// </summary>
        private void Form7_Load_1(object sender, EventArgs e)
        {
            if (Amazon1.Properties.Settings.Default.checkBoxSabunOutPut.Equals("1"))
            {
                checkBoxSabunOutput.Checked = true;
            }
            else
            {
                checkBoxSabunOutput.Checked = false;
            }

            // Exactly one radio button is always checked when the form opens, so the no-selection
            // fallbacks in the OK handler are reached only if the selection is cleared in code.
            if (Amazon1.Properties.Settings.Default.checkBoxSabunOutPut.Equals("0"))
            {
                radioButtonDefault.Checked = true;
            }
            else if (Amazon1.Properties.Settings.Default.checkBoxSabunOutPut.Equals("1"))
            {
                radioButtonUpLoad.Checked = true;
            }
            else if (Amazon1.Properties.Settings.Default.checkBoxSabunOutPut.Equals("2"))
            {
                radioButtonGamen.Checked = true;
            }
            else
            {
                radioButtonDefault.Checked = true;
            }
        }
    }
}
