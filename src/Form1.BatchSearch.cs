using System;
using System.Data;
using System.Windows.Forms;
using MarketplaceWebService;
using MarketplaceWebService.Model;
using MarketplaceWebServiceProducts;
using MarketplaceWebServiceProducts.Model;
using System.IO;
using System.Data.OleDb;

namespace Amazon1
{
    public partial class Form1 : Form
    {
        #region 05 後処理 txt書き出し
        /// <summary>
        /// Writes one tab-separated result row. The column order matches the header written for
        /// output layout "2" in mainSearch: serial number, slots 1 to 4, condition 54, suggested
        /// price 65, the profit, 6, 66, then 8 to 35, then the ten merchant groups with each FBA
        /// flag (55 to 64) placed after its id and name pair. setString needs at least 67 slots.
        /// The profit uses int.Parse, so null, "" or a decimal such as "1500.5" throws and the line
        /// is not written. For example 1800 and 1500 give 300, and a negative result means the
        /// price is below the suggestion.
        /// </summary>
        private void WriteGamen(string[] setString, StreamWriter writetext)
        {
            //利益を計算する。
            //定価出品の利益　＝　最安値出品－仕入れ値
            int rieki = (int.Parse(setString[4]) - int.Parse(setString[65]));

            // Null slots concatenate as empty fields, so every line keeps the same column count
            // even when offers are missing. CNT_BatchRenban is written as it stands and is not
            // advanced here.
            writetext.WriteLine(
                CNT_BatchRenban
                + "\t" + setString[1]
                + "\t" + setString[2]
                + "\t" + setString[3] 
                + "\t" + setString[4]
                + "\t" + setString[54]
                + "\t" + setString[65] 
                + "\t" + rieki.ToString() 
                + "\t" + setString[6] 
                + "\t" + setString[66] 
                + "\t" + setString[8] 
                + "\t" + setString[9] 
                + "\t" + setString[10] 
                + "\t" + setString[11] 
                + "\t" + setString[12]
                + "\t" + setString[13]
                + "\t" + setString[14]
                + "\t" + setString[15]
                + "\t" + setString[16]
                + "\t" + setString[17]
                + "\t" + setString[18]
                + "\t" + setString[19]
                + "\t" + setString[20]
                + "\t" + setString[21]
                + "\t" + setString[22]
                + "\t" + setString[23]
                + "\t" + setString[24]
                + "\t" + setString[25]
                + "\t" + setString[26]
                + "\t" + setString[27]
                + "\t" + setString[28]
                + "\t" + setString[29]
                + "\t" + setString[30]
                + "\t" + setString[31]
                + "\t" + setString[32]
                + "\t" + setString[33]
                + "\t" + setString[34]
                + "\t" + setString[35]
                + "\t" + setString[55]
                + "\t" + setString[36]
                + "\t" + setString[37]
                + "\t" + setString[56]
                + "\t" + setString[38]
                + "\t" + setString[39]
                + "\t" + setString[57]
                + "\t" + setString[40]
                + "\t" + setString[41]
                + "\t" + setString[58]
                + "\t" + setString[42]
                + "\t" + setString[43]
                + "\t" + setString[59]
                + "\t" + setString[44]
                + "\t" + setString[45]
                + "\t" + setString[60]
                + "\t" + setString[46]
                + "\t" + setString[47]
                + "\t" + setString[61]
                + "\t" + setString[48]
                + "\t" + setString[49]
                + "\t" + setString[62]
                + "\t" + setString[50]
                + "\t" + setString[51]
                + "\t" + setString[63]
                + "\t" + setString[52]
                + "\t" + setString[53]
                + "\t" + setString[64]
                );
        }
        #endregion

        #region 45 Access新品登録 GridView表示 削除 商品コード検索リセット
        /// <summary>
        /// Deletes every row of BatchSearch on a connection that must already be open. A failure is
        /// only shown in a message box, so the caller carries on, and old rows can stay mixed with
        /// the new ones.
        /// </summary>
        private void deleteBatchSearch(OleDbConnection cn)
        {
            try
            {
                OleDbCommand cmd = new OleDbCommand("delete from BatchSearch", cn);
                cmd.ExecuteNonQuery();
            }
            catch (Exception ep)
            {
                System.Windows.Forms.MessageBox.Show(ep.Message, "通知　deleteBatchSearch");
            }
        }

        /// <summary>
        /// Inserts one result row from the same 67-slot array that WriteGamen writes. Every failure
        /// is caught here, so the caller is never told whether the row was stored.
        /// </summary>
        private void addBatchSearch(string[] setString ,OleDbConnection cn)
        //商品情報を登録する
        {
            try
            {
                // The insert names no columns, so each value goes into the BatchSearch column at
                // the same position. OLE DB binds the @ placeholders by position, not by name, so
                // the Parameters.Add calls below must follow the placeholder list exactly. Moving
                // one call shifts every later value into the wrong column.
                OleDbCommand cmd = new OleDbCommand("insert into BatchSearch values(@tuban,@produtId,@title,@SKU,@price,@condition,@teianPrice,@saPrice,@teika,@amazonnew,@amazonnew340,@price1,@condition1,@price2,@condition2,@price3,@condition3,@price4,@condition4,@price5,@condition5,@price6,@condition6,@price7,@condition7,@price8,@condition8,@price9,@condition9,@price10,@condition10,@tyukoSu,@sinpinSu,@tyofukuSu,@tyofukuPrice,@quantity,@merchantId1,@merchantName1,@FBAKbn1,@merchantId2,@merchantName2,@FBAKbn2,@merchantId3,@merchantName3,@FBAKbn3,@merchantId4,@merchantName4,@FBAKbn4,@merchantId5,@merchantName5,@FBAKbn5,@merchantId6,@merchantName6,@FBAKbn6,@merchantId7,@merchantName7,@FBAKbn7,@merchantId8,@merchantName8,@FBAKbn8,@merchantId9,@merchantName9,@FBAKbn9,@merchantId10,@merchantName10,@FBAKbn10)", cn);
                OleDbParameter p1 = cmd.Parameters.Add("@tuban", OleDbType.VarChar, 5); p1.Value = setString[0];
                OleDbParameter p2 = cmd.Parameters.Add("@productId", OleDbType.VarChar, 10); p2.Value = setString[1];
                OleDbParameter p3 = cmd.Parameters.Add("@title", OleDbType.VarChar, 50); p3.Value = setString[2];
                OleDbParameter p4 = cmd.Parameters.Add("@SKU", OleDbType.VarChar, 50); p4.Value = setString[3];
                // double.Parse has no null guard here, so a missing price or suggested price ends
                // the insert in the catch below.
                OleDbParameter p5 = cmd.Parameters.Add("@price", OleDbType.Double); p5.Value = double.Parse(setString[4]);

                // The condition code in setString[54] is replaced in place by its label, so the
                // caller's array holds the label afterwards. Running this mapping twice on one
                // array turns every label into 不明, because no label equals one of the codes.
                if (setString[54].Equals("11"))
                    setString[54] = "新品";
                else if (setString[54].Equals("1"))
                    setString[54] = "ユーほ";
                else if (setString[54].Equals("2"))
                    setString[54] = "ユー非";
                else if (setString[54].Equals("3"))
                    setString[54] = "ユー良";
                else if (setString[54].Equals("4"))
                    setString[54] = "ユー可";
                else if (setString[54].Equals("5"))
                    setString[54] = "コレほ";
                else if (setString[54].Equals("6"))
                    setString[54] = "コレ非";
                else if (setString[54].Equals("7"))
                    setString[54] = "コレ良";
                else if (setString[54].Equals("8"))
                    setString[54] = "コレ可";
                else if (setString[54].Equals("10"))
                    setString[54] = "再生品";
                else
                    setString[54] = "不明";

                OleDbParameter p6 = cmd.Parameters.Add("@condition", OleDbType.VarChar, 10); p6.Value = setString[54];
                OleDbParameter p7 = cmd.Parameters.Add("@teianPrice", OleDbType.Double); p7.Value = double.Parse(setString[65]);
                // The difference is computed the same way as rieki in WriteGamen; for example 1800
                // and 1500 give 300. This uses double.Parse, so "1800.5" is accepted here while
                // int.Parse in WriteGamen throws on it.
                OleDbParameter p8 = cmd.Parameters.Add("@saPrice", OleDbType.Double); p8.Value = double.Parse(setString[4]) - double.Parse(setString[65]);
                OleDbParameter p9 = cmd.Parameters.Add("@teika", OleDbType.Integer);
                // A null slot becomes 0, but an empty or non-integer string still makes int.Parse
                // throw, and the whole insert is skipped. The same holds for each null check that
                // follows; only quantity below also treats "" as 0.
                if (!(setString[6] == null)) { p9.Value = int.Parse(setString[6]); }
                else { p9.Value = 0; }
                OleDbParameter p10 = cmd.Parameters.Add("@amazonnew", OleDbType.VarChar, 10);
                // This slot has no null fallback, unlike its neighbours, so its Value is passed on
                // as it stands.
                p10.Value = setString[66];
                OleDbParameter p11 = cmd.Parameters.Add("@amazonnew340", OleDbType.Integer);
                if (!(setString[8] == null)) { p11.Value = int.Parse(setString[8]); }
                else { p11.Value = 0; }
                OleDbParameter p12 = cmd.Parameters.Add("@price1", OleDbType.Double);
                if (!(setString[9] == null)) { p12.Value = double.Parse(setString[9]); }
                else { p12.Value = 0; }
                OleDbParameter p13 = cmd.Parameters.Add("@condition1", OleDbType.VarChar, 10);
                if (!(setString[10] == null)) { p13.Value = setString[10]; }
                else { p13.Value = ""; }
                OleDbParameter p14 = cmd.Parameters.Add("@price2", OleDbType.Double);
                if (!(setString[11] == null)) { p14.Value = double.Parse(setString[11]); }
                else { p14.Value = 0; }
                OleDbParameter p15 = cmd.Parameters.Add("@condition2", OleDbType.VarChar, 10);
                if (!(setString[12] == null)) { p15.Value = setString[12]; }
                else { p15.Value = ""; }
                OleDbParameter p16 = cmd.Parameters.Add("@price3", OleDbType.Double);
                if (!(setString[13] == null)) { p16.Value = double.Parse(setString[13]); }
                else { p16.Value = 0; }
                OleDbParameter p17 = cmd.Parameters.Add("@condition3", OleDbType.VarChar, 10);
                if (!(setString[14] == null)) { p17.Value = setString[14]; }
                else { p17.Value = ""; }
                OleDbParameter p18 = cmd.Parameters.Add("@price4", OleDbType.Double);
                if (!(setString[15] == null)) { p18.Value = double.Parse(setString[15]); }
                else { p18.Value = 0; }
                OleDbParameter p19 = cmd.Parameters.Add("@condition4", OleDbType.VarChar, 10);
                if (!(setString[16] == null)) { p19.Value = setString[16]; }
                else { p19.Value = ""; }
                OleDbParameter p20 = cmd.Parameters.Add("@price5", OleDbType.Double);
                if (!(setString[17] == null)) { p20.Value = double.Parse(setString[17]); }
                else { p20.Value = 0; }
                OleDbParameter p21 = cmd.Parameters.Add("@condition5", OleDbType.VarChar, 10);
                if (!(setString[18] == null)) { p21.Value = setString[18]; }
                else { p21.Value = ""; }
                OleDbParameter p22 = cmd.Parameters.Add("@price6", OleDbType.Double);
                if (!(setString[19] == null)) { p22.Value = double.Parse(setString[19]); }
                else { p22.Value = 0; }
                OleDbParameter p23 = cmd.Parameters.Add("@condition6", OleDbType.VarChar, 10);
                if (!(setString[20] == null)) { p23.Value = setString[20]; }
                else { p23.Value = ""; }
                OleDbParameter p24 = cmd.Parameters.Add("@price7", OleDbType.Double);
                if (!(setString[21] == null)) { p24.Value = double.Parse(setString[21]); }
                else { p24.Value = 0; }
                OleDbParameter p25 = cmd.Parameters.Add("@condition7", OleDbType.VarChar, 10);
                if (!(setString[22] == null)) { p25.Value = setString[22]; }
                else { p25.Value = ""; }
                OleDbParameter p26 = cmd.Parameters.Add("@price8", OleDbType.Double);
                if (!(setString[23] == null)) { p26.Value = double.Parse(setString[23]); }
                else { p26.Value = 0; }
                OleDbParameter p27 = cmd.Parameters.Add("@condition8", OleDbType.VarChar, 10);
                if (!(setString[24] == null)) { p27.Value = setString[24]; }
                else { p27.Value = ""; }
                OleDbParameter p28 = cmd.Parameters.Add("@price9", OleDbType.Double);
                if (!(setString[25] == null)) { p28.Value = double.Parse(setString[25]); }
                else { p28.Value = 0; }
                OleDbParameter p29 = cmd.Parameters.Add("@condition9", OleDbType.VarChar, 10);
                if (!(setString[26] == null)) { p29.Value = setString[26]; }
                else { p29.Value = ""; }
                OleDbParameter p30 = cmd.Parameters.Add("@price10", OleDbType.Double);
                if (!(setString[27] == null)) { p30.Value = double.Parse(setString[27]); }
                else { p30.Value = 0; }
                OleDbParameter p31 = cmd.Parameters.Add("@condition10", OleDbType.VarChar, 10);
                if (!(setString[28] == null)) { p31.Value = setString[28]; }
                else { p31.Value = ""; }
                OleDbParameter p32 = cmd.Parameters.Add("@tyukoSu", OleDbType.Integer);
                if (!(setString[29] == null)) { p32.Value = int.Parse(setString[29]); }
                else { p32.Value = 0; }
                OleDbParameter p33 = cmd.Parameters.Add("@sinpinSu", OleDbType.Integer);
                if (!(setString[30] == null)) { p33.Value = int.Parse(setString[30]); }
                else { p33.Value = 0; }
                OleDbParameter p34 = cmd.Parameters.Add("@tyofukuSu", OleDbType.Integer);
                if (!(setString[31] == null)) { p34.Value = int.Parse(setString[31]); }
                else { p34.Value = 0; }
                OleDbParameter p35 = cmd.Parameters.Add("@tyofukuPrice", OleDbType.Integer);
                if (!(setString[32] == null)) { p35.Value = int.Parse(setString[32]); }
                else { p35.Value = 0; }
                OleDbParameter p36 = cmd.Parameters.Add("@quantity", OleDbType.Integer);
                if (!(setString[33] == null) && setString[33] != "") { p36.Value = int.Parse(setString[33]); }
                else { p36.Value = 0; }
                OleDbParameter p37 = cmd.Parameters.Add("@merchantId1", OleDbType.VarChar, 15);
                p37.Value = setString[34];
                if (!(setString[34] == null)) { p37.Value = setString[34]; }
                else { p37.Value = ""; }
                OleDbParameter p38 = cmd.Parameters.Add("@merchantName1", OleDbType.VarChar, 200);
                if (!(setString[35] == null)) { p38.Value = setString[35]; }
                else { p38.Value = ""; }
                // The FBA flag is sized for one character, such as the "○" mark that
                // DisplayResponse puts in its FBA columns.
                OleDbParameter p39 = cmd.Parameters.Add("@FBAKbn1", OleDbType.VarChar, 1);
                if (!(setString[55] == null)) { p39.Value = setString[55]; }
                else { p39.Value = ""; }
                OleDbParameter p40 = cmd.Parameters.Add("@merchantId2", OleDbType.VarChar, 15);
                if (!(setString[36] == null)) { p40.Value = setString[36]; }
                else { p40.Value = ""; }
                OleDbParameter p41 = cmd.Parameters.Add("@merchantName2", OleDbType.VarChar, 200);
                if (!(setString[37] == null)) { p41.Value = setString[37]; }
                else { p41.Value = ""; }
                OleDbParameter p42 = cmd.Parameters.Add("@FBAKbn2", OleDbType.VarChar, 1);
                if (!(setString[56] == null)) { p42.Value = setString[56]; }
                else { p42.Value = ""; }
                OleDbParameter p43 = cmd.Parameters.Add("@merchantId3", OleDbType.VarChar, 15);
                if (!(setString[38] == null)) { p43.Value = setString[38]; }
                else { p43.Value = ""; }
                OleDbParameter p44 = cmd.Parameters.Add("@merchantName3", OleDbType.VarChar, 200);
                if (!(setString[39] == null)) { p44.Value = setString[39]; }
                else { p44.Value = ""; }
                OleDbParameter p45 = cmd.Parameters.Add("@FBAKbn3", OleDbType.VarChar, 1);
                if (!(setString[57] == null)) { p45.Value = setString[57]; }
                else { p45.Value = ""; }
                OleDbParameter p46 = cmd.Parameters.Add("@merchantId4", OleDbType.VarChar, 15);
                if (!(setString[40] == null)) { p46.Value = setString[40]; }
                else { p46.Value = ""; }
                OleDbParameter p47 = cmd.Parameters.Add("@merchantName4", OleDbType.VarChar, 200);
                if (!(setString[41] == null)) { p47.Value = setString[41]; }
                else { p47.Value = ""; }
                OleDbParameter p48 = cmd.Parameters.Add("@FBAKbn4", OleDbType.VarChar, 1);
                if (!(setString[58] == null)) { p48.Value = setString[58]; }
                else { p48.Value = ""; }
                OleDbParameter p49 = cmd.Parameters.Add("@merchantId5", OleDbType.VarChar, 15);
                if (!(setString[42] == null)) { p49.Value = setString[42]; }
                else { p49.Value = ""; }
                OleDbParameter p50 = cmd.Parameters.Add("@merchantName5", OleDbType.VarChar, 200);
                if (!(setString[43] == null)) { p50.Value = setString[43]; }
                else { p50.Value = ""; }
                OleDbParameter p51 = cmd.Parameters.Add("@FBAKbn5", OleDbType.VarChar, 1);
                if (!(setString[59] == null)) { p51.Value = setString[59]; }
                else { p51.Value = ""; }
                OleDbParameter p52 = cmd.Parameters.Add("@merchantId6", OleDbType.VarChar, 15);
                if (!(setString[44] == null)) { p52.Value = setString[44]; }
                else { p52.Value = ""; }
                OleDbParameter p53 = cmd.Parameters.Add("@merchantName6", OleDbType.VarChar, 200);
                if (!(setString[45] == null)) { p53.Value = setString[45]; }
                else { p53.Value = ""; }
                OleDbParameter p54 = cmd.Parameters.Add("@FBAKbn6", OleDbType.VarChar, 1);
                if (!(setString[60] == null)) { p54.Value = setString[60]; }
                else { p54.Value = ""; }
                OleDbParameter p55 = cmd.Parameters.Add("@merchantId7", OleDbType.VarChar, 15);
                if (!(setString[46] == null)) { p55.Value = setString[46]; }
                else { p55.Value = ""; }
                OleDbParameter p56 = cmd.Parameters.Add("@merchantName7", OleDbType.VarChar, 200);
                if (!(setString[47] == null)) { p56.Value = setString[47]; }
                else { p56.Value = ""; }
                OleDbParameter p57 = cmd.Parameters.Add("@FBAKbn7", OleDbType.VarChar, 1);
                if (!(setString[61] == null)) { p57.Value = setString[61]; }
                else { p57.Value = ""; }
                OleDbParameter p58 = cmd.Parameters.Add("@merchantId8", OleDbType.VarChar, 15);
                if (!(setString[48] == null)) { p58.Value = setString[48]; }
                else { p58.Value = ""; }
                OleDbParameter p59 = cmd.Parameters.Add("@merchantName8", OleDbType.VarChar, 200);
                if (!(setString[49] == null)) { p59.Value = setString[49]; }
                else { p59.Value = ""; }
                OleDbParameter p60 = cmd.Parameters.Add("@FBAKbn8", OleDbType.VarChar, 1);
                if (!(setString[62] == null)) { p60.Value = setString[62]; }
                else { p60.Value = ""; }
                OleDbParameter p61 = cmd.Parameters.Add("@merchantId9", OleDbType.VarChar, 15);
                if (!(setString[50] == null)) { p61.Value = setString[50]; }
                else { p61.Value = ""; }
                OleDbParameter p62 = cmd.Parameters.Add("@merchantName9", OleDbType.VarChar, 200);
                if (!(setString[51] == null)) { p62.Value = setString[51]; }
                else { p62.Value = ""; }
                OleDbParameter p63 = cmd.Parameters.Add("@FBAKbn9", OleDbType.VarChar, 1);
                if (!(setString[63] == null)) { p63.Value = setString[63]; }
                else { p63.Value = ""; }
                OleDbParameter p64 = cmd.Parameters.Add("@merchantId10", OleDbType.VarChar, 15);
                p64.Value = setString[52];
                if (!(setString[52] == null)) { p64.Value = setString[52]; }
                else { p64.Value = ""; }
                OleDbParameter p65 = cmd.Parameters.Add("@merchantName10", OleDbType.VarChar, 200);
                if (!(setString[53] == null)) { p65.Value = setString[53]; }
                else { p65.Value = ""; }
                OleDbParameter p66 = cmd.Parameters.Add("@FBAKbn10", OleDbType.VarChar, 1);
                if (!(setString[64] == null)) { p66.Value = setString[64]; }
                else { p66.Value = ""; }
                cmd.ExecuteNonQuery();
            }
            catch (Exception ep)
            //仕入れ先が７番目にはないときがあるとエラーが出てしまう
            {
                // Only these two exact missing-default messages are kept silent. Any other
                // failure, such as a FormatException from a parse above, is shown, and the row is
                // not inserted. The test compares against the Japanese message text, so a
                // differently localised provider shows these two messages as well.
                if (!ep.Message.Equals("パラメータ @merchantId7 にはデフォルト値はありません。"))
                {
                    //KeywordもしくはproductIDの値にデフォルト値がない場合エラーでる　
                    if (!ep.Message.Equals("パラメータ @productId にはデフォルト値はありません。"))
                    {
                        System.Windows.Forms.MessageBox.Show(ep.Message, "通知 addBatchSearch");
                    }
                }
            }
        }

        /// <summary>
        /// Loads BatchSearch into the grid. An empty keyword loads all rows; any other keyword
        /// loads only rows whose title contains it. keyword must not be null, since Equals is
        /// called on it.
        /// </summary>
        private void searchBatchSearch(OleDbConnection cn, string keyword)
        {
            OleDbDataAdapter da;
     
            //全ての商品情報
            DataSet ds = new DataSet("dsMerchant");
            if (keyword.Equals(""))
            {
                da = new OleDbDataAdapter("SELECT * FROM BatchSearch ORDER BY tuban", cn);
            }
            else
            {
                da = new OleDbDataAdapter("SELECT * FROM BatchSearch Where title like ? ORDER BY tuban", cn);
                // The keyword is bound to the ? placeholder, so quotes in it are matched as text.
                // A % or _ typed in the keyword still acts as a wildcard inside the LIKE pattern.
                da.SelectCommand.Parameters.AddWithValue("@keyword", "%" + keyword + "%");
            }
            // Fill leaves the connection open or closed as it found it; mainSearch calls this
            // while its connection is still open.
            da.Fill(ds, "dsMerchant");
            // Replacing DataSource rebuilds the grid columns from the table, so the header texts
            // below must be set again after every load.
            dataGridViewBatchSearch.DataSource = ds.Tables["dsMerchant"];

            #region 列名の割り当て
            // Headers are set by column index, so they depend on the table's column order, the
            // same order addBatchSearch inserts in. The table needs at least 66 columns, or the
            // last assignments throw. Column 1 keeps its field name as its header.
            dataGridViewBatchSearch.Columns[0].HeaderText = "通番";
            dataGridViewBatchSearch.Columns[2].HeaderText = "ﾀｲﾄﾙ";
            dataGridViewBatchSearch.Columns[3].HeaderText = "SKU";
            dataGridViewBatchSearch.Columns[4].HeaderText = "出品価格";
            dataGridViewBatchSearch.Columns[5].HeaderText = "ｺﾝﾃﾞｨｼｮﾝ";
            dataGridViewBatchSearch.Columns[6].HeaderText = "提案価格";
            dataGridViewBatchSearch.Columns[7].HeaderText = "出品-提案";
            dataGridViewBatchSearch.Columns[8].HeaderText = "定価";
            dataGridViewBatchSearch.Columns[9].HeaderText = "ポジション";
            dataGridViewBatchSearch.Columns[10].HeaderText = "ｾｰﾙｽﾗﾝｸ";
            dataGridViewBatchSearch.Columns[11].HeaderText = "価格1";
            dataGridViewBatchSearch.Columns[12].HeaderText = "状態1";
            dataGridViewBatchSearch.Columns[13].HeaderText = "価格2";
            dataGridViewBatchSearch.Columns[14].HeaderText = "状態2";
            dataGridViewBatchSearch.Columns[15].HeaderText = "価格3";
            dataGridViewBatchSearch.Columns[16].HeaderText = "状態3";
            dataGridViewBatchSearch.Columns[17].HeaderText = "価格4";
            dataGridViewBatchSearch.Columns[18].HeaderText = "状態4";
            dataGridViewBatchSearch.Columns[19].HeaderText = "価格5";
            dataGridViewBatchSearch.Columns[20].HeaderText = "状態5";
            dataGridViewBatchSearch.Columns[21].HeaderText = "価格6";
            dataGridViewBatchSearch.Columns[22].HeaderText = "状態6";
            dataGridViewBatchSearch.Columns[23].HeaderText = "価格7";
            dataGridViewBatchSearch.Columns[24].HeaderText = "状態7";
            dataGridViewBatchSearch.Columns[25].HeaderText = "価格8";
            dataGridViewBatchSearch.Columns[26].HeaderText = "状態8";
            dataGridViewBatchSearch.Columns[27].HeaderText = "価格9";
            dataGridViewBatchSearch.Columns[28].HeaderText = "状態9";
            dataGridViewBatchSearch.Columns[29].HeaderText = "価格10";
            dataGridViewBatchSearch.Columns[30].HeaderText = "状態10";
            dataGridViewBatchSearch.Columns[31].HeaderText = "中古数";
            dataGridViewBatchSearch.Columns[32].HeaderText = "新品数";
            dataGridViewBatchSearch.Columns[33].HeaderText = "重複数";
            dataGridViewBatchSearch.Columns[34].HeaderText = "重複価格";
            dataGridViewBatchSearch.Columns[35].HeaderText = "数量";
            dataGridViewBatchSearch.Columns[36].HeaderText = "送料1";
            dataGridViewBatchSearch.Columns[37].HeaderText = "ﾏｰﾁｬﾝﾄ名1";
            dataGridViewBatchSearch.Columns[38].HeaderText = "FBA1";
            dataGridViewBatchSearch.Columns[39].HeaderText = "送料2";
            dataGridViewBatchSearch.Columns[40].HeaderText = "ﾏｰﾁｬﾝﾄ名2";
            dataGridViewBatchSearch.Columns[41].HeaderText = "FBA2";
            dataGridViewBatchSearch.Columns[42].HeaderText = "送料3";
            dataGridViewBatchSearch.Columns[43].HeaderText = "ﾏｰﾁｬﾝﾄ名3";
            dataGridViewBatchSearch.Columns[44].HeaderText = "FBA3";
            dataGridViewBatchSearch.Columns[45].HeaderText = "送料4";
            dataGridViewBatchSearch.Columns[46].HeaderText = "ﾏｰﾁｬﾝﾄ名4";
            dataGridViewBatchSearch.Columns[47].HeaderText = "FBA4";
            dataGridViewBatchSearch.Columns[48].HeaderText = "送料5";
            dataGridViewBatchSearch.Columns[49].HeaderText = "ﾏｰﾁｬﾝﾄ名5";
            dataGridViewBatchSearch.Columns[50].HeaderText = "FBA5";
            dataGridViewBatchSearch.Columns[51].HeaderText = "送料6";
            dataGridViewBatchSearch.Columns[52].HeaderText = "ﾏｰﾁｬﾝﾄ名6";
            dataGridViewBatchSearch.Columns[53].HeaderText = "FBA6";
            dataGridViewBatchSearch.Columns[54].HeaderText = "送料7";
            dataGridViewBatchSearch.Columns[55].HeaderText = "ﾏｰﾁｬﾝﾄ名7";
            dataGridViewBatchSearch.Columns[56].HeaderText = "FBA7";
            dataGridViewBatchSearch.Columns[57].HeaderText = "送料8";
            dataGridViewBatchSearch.Columns[58].HeaderText = "ﾏｰﾁｬﾝﾄ名8";
            dataGridViewBatchSearch.Columns[59].HeaderText = "FBA8";
            dataGridViewBatchSearch.Columns[60].HeaderText = "送料9";
            dataGridViewBatchSearch.Columns[61].HeaderText = "ﾏｰﾁｬﾝﾄ名9";
            dataGridViewBatchSearch.Columns[62].HeaderText = "FBA9";
            dataGridViewBatchSearch.Columns[63].HeaderText = "送料10";
            dataGridViewBatchSearch.Columns[64].HeaderText = "ﾏｰﾁｬﾝﾄ名10";
            dataGridViewBatchSearch.Columns[65].HeaderText = "FBA10";
            #endregion
        }
        #endregion
    }
}
