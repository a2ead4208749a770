/*
 * Computes a proposed listing price from an Amazon item lookup response, and handles the main
 * form's buttons and grid clicks. DisplayResponse passes each error list to ErrorCheck, reads the
 * offer counts and up to three offer prices, and picks a price by comparing the current price with
 * those offers. It then applies discount rates and floors, and returns the price, used count, new
 * count and a marker. The click handlers save the selected grid row's SKU or URL, and todayMdb,
 * into Properties.Settings before opening a dialog, so the dialog can read them; some then reload
 * the grid through reloadBatchSearch. Each database helper builds a Jet OLE DB connection string
 * to filePath plus todayMdb, stores it in settings, and runs one parameterized command.
 */
namespace Amazon1 {
    using System;
    using System.Windows.Forms;

    using AmazonProductAdvtApi;
    using MarketplaceWebService;
    using MarketplaceWebServiceProducts;
    using MarketplaceWebServiceProducts.Model;

    using HtmlAgilityPack;
    using System.Data.OleDb;
    using Microsoft.Win32;
    using System.Diagnostics;

    /// <summary>
    /// This sample demonstrates how to make Item Lookup requests using C#
    /// </summary>
    public partial class Form1 : Form {

        /// <summary>
        /// データ抽出を行い文字列配列で返します。
        /// </summary>
        /// <param name="response">検索結果</param>
        /// <param name="price">Amazonの出品希望価格(計算を行っていない現状価格)</param>
        /// <returns>計算結果の価格、中古出品数、新品出品数、判定記号を返す。</returns>
        private string[] DisplayResponse(ItemLookupResponse response, int price, string condition, int counter)
        {
            // The finally calls listView1.EndUpdate() on every exit, including the early returns
            // and exceptions thrown by ErrorCheck or int.Parse.
            try
            {
                // Holds the price, used count, new count and marker. The early returns after the
                // one for a null Offer return this array with all four entries still null.
                string[] data = new string[4];
                int _totalUsed = 0;
                int _totalNew = 0;
                int _totalCollectible = 0;
                string hanteiWord = "";

                // ErrorCheck throws for any non-null error array, so a reported error stops
                // pricing and the exception reaches the caller.
                ErrorCheck(response.OperationRequest.Errors);

                string _price = "";

                // Every pass reads response.Items[0].Item[0] rather than the loop's item, so each
                // pass computes the same result and _price keeps the last one.
                foreach (Items items in response.Items) {
                    ErrorCheck(items.Request.Errors);
                    if (items.Item != null) {
                        foreach (Item item in items.Item) {
                            ErrorCheck(item.Errors);

                            // 値の初期化
                            int saikouka = 0;
                            // saikouka starts as the first offer's price and becomes the proposed
                            // price. newSyouhinJouhouKa holds the lowest new price and stays 0
                            // when there are no new offers.
                            int newSyouhinJouhouKa = 0;

                            // 読み取り失敗時はエラーを返す
                            _totalUsed = int.Parse(response.Items[0].Item[0].OfferSummary.TotalUsed);
                            _totalNew = int.Parse(response.Items[0].Item[0].OfferSummary.TotalNew);
                            _totalCollectible = int.Parse(response.Items[0].Item[0].OfferSummary.TotalCollectible);

                            // IsValid is compared as the string "True"; any other value returns
                            // the unfilled array.
                            if (response.Items[0].Request.IsValid.Equals("True")==true) {
                                // Setting LogFileName on the Default trace listener makes the
                                // Debug.WriteLine below also append to that file.
                                System.Diagnostics.DefaultTraceListener dtl = (System.Diagnostics.DefaultTraceListener)System.Diagnostics.Debug.Listeners["Default"];
                                // ファイルに出力
                            dtl.LogFileName = @"c:\debug.txt";

                            if (response.Items[0].Item[0].OfferSummary.LowestUsedPrice != null)
                                {

                                System.Diagnostics.Debug.WriteLine(response.Items[0].Item[0].OfferSummary.LowestUsedPrice.Amount);
                                }                             

                                // With no offers, the current price is returned unchanged with the
                                // counts and an empty marker.
                                if (response.Items[0].Item[0].Offers.Offer == null)
                                {
                                    data[0] = price.ToString();
                                    data[1] = _totalUsed.ToString();
                                    data[2] = _totalNew.ToString();
                                    data[3] = hanteiWord;
                                    return data;
                                }                                

                                // Assumes the first offer has a first listing with a Price; a null
                                // Amount returns the unfilled array.
                                if (response.Items[0].Item[0].Offers.Offer[0].OfferListing[0].Price.Amount != null) {
                                    saikouka = int.Parse(response.Items[0].Item[0].Offers.Offer[0].OfferListing[0].Price.Amount);
                                } else {
                                    return data;
                                }

                            } else {
                                return data;
                            }

                            if (_totalNew != 0) {
                                // 取得できなかったとき半角スペースの入った文字列が取得されるため
                                // nullでTryPasrse()できない仕様となることから
                                // nullで引っかかる場合はそれを通さないようにしました。
                                if (!string.IsNullOrEmpty(response.Items[0].Item[0].OfferSummary.LowestNewPrice.Amount)) {
                                    newSyouhinJouhouKa = int.Parse(response.Items[0].Item[0].OfferSummary.LowestNewPrice.Amount);
                                } else {
                                    return data;
                                }
                            }

                            // Second and third offer prices. Both stay 0 when they are not read.
                            int joutaiAkaji2=0;
                            int joutaiAkaji3=0;
                                          
                            // With two or more used offers, a priced second offer must be present,
                            // or the unfilled array is returned. With fewer than two, joutaiAkaji2
                            // stays 0, so joutaiHanteiSa1 becomes minus saikouka.
                            if (_totalUsed>=2) {
                                if (response.Items[0].Item[0].Offers.Offer.Length > 1) {
                                    if (!string.IsNullOrEmpty(response.Items[0].Item[0].Offers.Offer[1].OfferListing[0].Price.Amount)) {
                                        joutaiAkaji2 = int.Parse(response.Items[0].Item[0].Offers.Offer[1].OfferListing[0].Price.Amount);
                                    } else {
                                        return data;
                                    }
                                } else {
                                    return data;
                                }
                             }

                            // With fewer than three used offers (or fewer than three returned) the
                            // third price is taken as the first, making joutaiHanteiSa2 equal to
                            // saikouka minus joutaiAkaji2.
                            if (_totalUsed >= 3 && response.Items[0].Item[0].Offers.Offer.Length > 2) {
                                if (!string.IsNullOrEmpty(response.Items[0].Item[0].Offers.Offer[2].OfferListing[0].Price.Amount)) {
                                    joutaiAkaji3 = int.Parse(response.Items[0].Item[0].Offers.Offer[2].OfferListing[0].Price.Amount);
                                } else {
                                    return data;
                                }
                            } else {
                                joutaiAkaji3 = saikouka;
                            }

                            // The gaps between the first and second offers and between the second
                            // and third. Example: offers 1000, 1003 and 1010 give joutaiHanteiSa1
                            // = 3 and joutaiHanteiSa2 = 7.
                            int joutaiHanteiSa1 = joutaiAkaji2-saikouka;
                            int joutaiHanteiSa2 = joutaiAkaji3-joutaiAkaji2;
                      

                            // Any value other than "1" is reset to "0", so int.Parse(minus) below
                            // is the undercut amount of 0 or 1.
                            if (minus != "1") {
                                minus = "0";
                            }


                            // Branches on where the current price sits: equal to the first offer,
                            // equal to the second, or neither. Example: price 1000, offers
                            // 1000/1003/1010, minus "1", hanteiSa2 "5": the gap of 3 is at least
                            // 2, giving 1002 and ②; then 7 > 5 gives 1009 and ④.
                            if (price == saikouka) {
                                // 現在売価と最高価格が同じ場合の条件
                                if (saikouka == joutaiAkaji2 ) {
                                    saikouka = joutaiAkaji2 - int.Parse(minus);
                                    hanteiWord = "①";
                                } else { 
                                    // This branch compares with a fixed 2, not with hanteiSa1.
                                    if (joutaiHanteiSa1 >= 2) {
                                        saikouka = joutaiAkaji2 - int.Parse(minus);
                                        hanteiWord = "②";

                                    } else {
                                        saikouka = price;
                                        hanteiWord = "③";
                                    }
                                }

                                // Runs after ① to ③ and overrides them whenever the
                                // second-to-third gap exceeds hanteiSa2.
                                if (joutaiHanteiSa2 > int.Parse(hanteiSa2)) {
                                    saikouka = joutaiAkaji3 - int.Parse(minus);
                                    hanteiWord = "④";
                                }
                            } else if (price == joutaiAkaji2) {
                                // The current price equals the second offer. A first-to-second gap
                                // above hanteiSa1 moves to just under the third offer. Otherwise
                                // the price goes just under the first offer (⑥), unless the
                                // second-to-third gap exceeds hanteiSa2 (⑦).
                                if (joutaiHanteiSa1 > int.Parse(hanteiSa1)) {
                                    saikouka = joutaiAkaji3 - int.Parse(minus);
                                    hanteiWord = "⑤";
                                } else {
                                    saikouka = saikouka - int.Parse(minus);
                                    hanteiWord = "⑥";
                                    if (joutaiHanteiSa2 > int.Parse(hanteiSa2)) {
                                        saikouka = joutaiAkaji3 - int.Parse(minus);
                                        hanteiWord = "⑦";
                                    }
                                }
                            } else {
                                // The current price matches neither offer. Example: price 1200,
                                // offers 1000/1003/1010, hanteiSa1 "2", hanteiSa2 "5", minus "1":
                                // 3 > 2 and 7 > 5 give 1009 and ⑧. A gap of 7 that is not above
                                // hanteiSa2 would give 1002 and ⑨; a first gap not above hanteiSa1
                                // gives 999 and ⑩.
                                if (joutaiHanteiSa1 > int.Parse(hanteiSa1)) {
                                    if (joutaiHanteiSa2 > int.Parse(hanteiSa2)) {
                                        saikouka = joutaiAkaji3 - int.Parse(minus);
                                        hanteiWord = "⑧";
                                    } else {
                                        saikouka = joutaiAkaji2 - int.Parse(minus);
                                        hanteiWord = "⑨";
                                    }

                                } else {
                                    saikouka = saikouka - int.Parse(minus);
                                    hanteiWord = "⑩";
                                }
                            }

                            // 商品状態によっての出品条件
                            double Discount;

                            // ☆tuusan.php ブラビア対象 ☆is_テスト
                            if (_totalUsed == 1 && _totalNew == 1) {
                                // One used and one new offer replace the offer-based result with
                                // the lowest new price times discountrate1, truncated by the int
                                // cast. For example, 2000 with a rate of 0.9 gives 1800.
                                Discount = (newSyouhinJouhouKa * double.Parse(discountrate1));
                                saikouka = (int)Discount;
                                hanteiWord = "⑪";

                            // ☆tuusan.php 大量出品商品 ☆is_テスト
                            } else if (_totalUsed == 2 && _totalNew == 1)
                            {
                                // Same formula as ⑪ for two used offers and one new offer.
                                Discount = (newSyouhinJouhouKa * double.Parse(discountrate1));
                                saikouka = (int)Discount;
                                hanteiWord = "⑫";
                            }
                            else if ((_totalUsed == 1 && _totalCollectible == 0 && _totalNew == 0)
                                    || (_totalUsed == 0 && _totalCollectible == 1 && _totalNew == 0)
                                    ) {
                                // A lone used offer or a lone collectible offer gets the fixed
                                // value 9999998 and the marker ⑭, which also exempts it from the
                                // condition "4" discount below.
                                saikouka = 9999998;
                                hanteiWord = "⑭";
                            }
                            // ☆is_テスト
                            else if ((_totalUsed == 0 && _totalCollectible == 0 && _totalNew == 0)){
                                 // With no offers of any kind the current price is kept, and the
                                 // marker is left as set above.
                                 saikouka = price;
                            }

                            // For condition "4", the result is scaled by discountrate2 and
                            // truncated, and ⑬ replaces any earlier marker except ⑭.
                            if (condition=="4"&&hanteiWord!="⑭") {
                                Discount = (saikouka * double.Parse(discountrate2));
                                saikouka = (int)Discount;
                                hanteiWord = "⑬";
                            }


                            // A zero result becomes 1 and a negative one falls back to the current
                            // price. Example: a first offer of 1 under ⑩ with minus "1" gives 0,
                            // then 1.
                            if (saikouka == 0) {
                                saikouka = 1;
                            }
                            else if (saikouka <= 0) {
                                saikouka = price;
                            }

                            // Overwritten on each pass; only the last pass's value reaches
                            // data[0].
                            _price = saikouka.ToString();
                        }
                    }
                }
                // _price stays "" when no item was returned; the current price is returned then.
                if (_price == "") {
                    _price = price.ToString();
                }
                data[0] = _price;
                data[1] = _totalUsed.ToString();
                data[2] = _totalNew.ToString();
                data[3] = hanteiWord;

                return data;
            }
            finally { listView1.EndUpdate(); }
        }

       

        /// <summary>
        /// Checks and throws an exception if ItemLookupResponse contains errors
        /// </summary>
        /// <param name="errors">errors returned in the response</param>
        private void ErrorCheck(ErrorsError[] errors) {
            // Null means no errors. Any non-null array, even an empty one, throws one
            // ApplicationException whose text is every message, each followed by CRLF.
            if (errors!=null) {
                string _errorString = null;
                foreach (ErrorsError error in errors) {
                    _errorString = _errorString + error.Message + "\r\n";
                }
                throw new ApplicationException(_errorString);
            }
        }
        

        /// <summary>
        /// todayMdb is saved to settings before Form7 opens modally, so the setting is already
        /// stored when the dialog runs. The dialog result is ignored and the dialog is disposed in
        /// finally.
        /// </summary>
        private void writeButton_Click(object sender, EventArgs e) {
            Properties.Settings.Default.TodayMdb = todayMdb;
            Properties.Settings.Default.Save();

            Form7 form7 = new Form7();
            try {
                if (form7.ShowDialog() == DialogResult.OK) { }
            } finally {
                if (form7 != null) form7.Dispose();
            }
        }

        private void cancelButton_Click_1(object sender, EventArgs e) {
            // Only sets the canceled flag; this handler stops no work itself.
            canceled = true;
        }

        private void maketextButton_Click(object sender, EventArgs e) {

            // Opens Form3 modally, ignores its result, and disposes it even if ShowDialog throws.
            Form3 form3 = new Form3();
            try {
                if (form3.ShowDialog() == DialogResult.OK) { }
            } finally {
                if (form3 != null) form3.Dispose();
            }
        }

        private void kagenbutton_Click(object sender, EventArgs e) {
            // Opens Form4 modally and disposes it afterwards; the result is not used.
            Form4 form4 = new Form4();
            try {
                if (form4.ShowDialog() == DialogResult.OK) { }
            } finally {
                if (form4 != null) form4.Dispose();
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e) {
          
        }

        private void buttonReport_Click(object sender, EventArgs e) {
            // Opens Form8 modally and disposes it afterwards; the result is not used.
            Form8 form8 = new Form8();
            try {
                if (form8.ShowDialog() == DialogResult.OK) { }
            } finally {
                if (form8 != null) form8.Dispose();
            }
        }

       private void button1_Click(object sender, EventArgs e) {
          // Shows the CompactDBFlg setting's value in a message box.
          MessageBox.Show(Amazon1.Properties.Settings.Default.CompactDBFlg);

        }

        private void dataGridViewBatchSearch_CellContentClick(object sender, DataGridViewCellEventArgs e) {
           //行のない表の見出しのクリックでは選択行がない
           if (dataGridViewBatchSearch.CurrentRow == null) {
               return;
           }
           // Records the clicked row, which the button handlers below use as the row to read.
           IDX_SelectCell = dataGridViewBatchSearch.CurrentRow.Index;
        }

        private void dataGridViewBatchSearch_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
            //指し値最安値登録
            if (dataGridViewBatchSearch.CurrentRow == null) {
                return;
            }
            IDX_SelectCell = dataGridViewBatchSearch.CurrentRow.Index;
            // Column 1 of the selected row is saved as ItemURL before Form5 opens; a null cell
            // Value would throw here.
            Properties.Settings.Default.ItemURL = dataGridViewBatchSearch[1, IDX_SelectCell].Value.ToString();
            Properties.Settings.Default.Save();
            Form5 form5 = new Form5();
            try {
                if (form5.ShowDialog() == DialogResult.OK) { }
            } finally {
                if (form5 != null) form5.Dispose();
            }
        }

        private void button_Sasine_Click(object sender, EventArgs e) {
            //指し値より少し安く設定する場合
            Properties.Settings.Default.SKU = dataGridViewBatchSearch[3, IDX_SelectCell].Value.ToString();
            Properties.Settings.Default.TodayMdb = todayMdb;
            Properties.Settings.Default.Save();

            Form6 form6 = new Form6();
            try {
                if (form6.ShowDialog() == DialogResult.OK) { }
            } finally {
                if (form6 != null) form6.Dispose();
            }


            reloadBatchSearch("");
        }

        private void button_delSasine_Click(object sender, EventArgs e) {
            // Deletes by the SKU in column 3 of the selected row. The grid is not reloaded
            // afterwards.
            string sku = dataGridViewBatchSearch[3, IDX_SelectCell].Value.ToString();
            deleteSKU(sku);
        }

        private void deleteSKU(string sku) {

            OleDbConnection con = new OleDbConnection();
            string fullPath = filePath + todayMdb;
            // The connection string is written to settings but not saved here.
            Properties.Settings.Default.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;" + @"Data Source=" + fullPath + @";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
            con.ConnectionString = Properties.Settings.Default.ConnectionString;
            try {
                con.Open();
                OleDbCommand com = new OleDbCommand("delete from SKU where SKU = @SKU", con);
                // OleDb binds parameters by position, so this single parameter fills the one
                // placeholder whatever its name.
                OleDbParameter ole1 = com.Parameters.Add("@SKU", OleDbType.VarChar, 50);
                ole1.Value = sku;
                com.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("指し値設定が削除されました");
            } catch (Exception ex) { con.Close(); MessageBox.Show(ex.Message, "通知deleteSKU"); }                  
            }

        private void button_Low_Click(object sender, EventArgs e) {
            //下限価格の設定（SKUは設定経由でForm9に渡す）
            Properties.Settings.Default.SKU = dataGridViewBatchSearch[3, IDX_SelectCell].Value.ToString();
            Properties.Settings.Default.TodayMdb = todayMdb;
            Properties.Settings.Default.Save();

            Form9 form9 = new Form9();
            try {
                if (form9.ShowDialog() == DialogResult.OK) { }
            } finally {
                if (form9 != null) form9.Dispose();
            }

            //Form9を閉じた後にグリッドを読み直す
            reloadBatchSearch("");
        }

        private void button_DelLow_Click(object sender, EventArgs e) {
            string sku = dataGridViewBatchSearch[3, IDX_SelectCell].Value.ToString();
            deleteLowPrice(sku);
        }

        private void deleteLowPrice(string sku) {
            OleDbConnection con = new OleDbConnection();
            string fullPath = filePath + todayMdb;
            // Same connection setup as deleteSKU, but deletes from the LowPrice table.
            Properties.Settings.Default.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;" + @"Data Source=" + fullPath + @";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
            con.ConnectionString = Properties.Settings.Default.ConnectionString;
            try {
                con.Open();
                OleDbCommand com = new OleDbCommand("delete from LowPrice where SKU = @SKU", con);
                OleDbParameter ole1 = com.Parameters.Add("@SKU", OleDbType.VarChar, 50);
                ole1.Value = sku;
                com.ExecuteNonQuery();
                con.Close();
                MessageBox.Show("下限価格設定が削除されました");
            } catch (Exception ex) { con.Close(); MessageBox.Show(ex.Message, "通知deleteLowPrice"); }
        }

        private void buttonSearch_Click(object sender, EventArgs e) {
            //タイトルにキーワードを含む行だけをグリッドに表示する（空白なら全件）
            reloadBatchSearch(textBoxSearch.Text);
        }

        /// <summary>
        /// データベースに接続し、keyword を含む行でグリッドを読み直す。
        /// </summary>
        private void reloadBatchSearch(string keyword) {
            OleDbConnection con = new OleDbConnection();
            string fullPath = filePath + todayMdb;
            Properties.Settings.Default.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;" + @"Data Source=" + fullPath + @";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
            con.ConnectionString = Properties.Settings.Default.ConnectionString;
            // Open sits outside the try, so a failed open propagates to the button handler. Once
            // it is open, finally always closes the connection after searchBatchSearch.
            con.Open();
            try {
                searchBatchSearch(con, keyword);
            } finally {
                con.Close();
            }
        }

        /// <summary>
        /// 選択した出品者名のセル（IDX_SelectCell行、IDX_SelectCell_Col列）から、先頭の【無視】を除いた出品者名を返す。
        /// </summary>
        private string selectedMerchantName() {
            // Reads row IDX_SelectCell at column IDX_SelectCell_Col. Example: "【無視】Shop" becomes
            // "Shop", and a name without the prefix is returned as is.
            string merchant = dataGridViewBatchSearch[IDX_SelectCell_Col, IDX_SelectCell].Value.ToString();
            if (merchant.StartsWith("【無視】")) {
                merchant = merchant.Substring("【無視】".Length);
            }
            return merchant;
        }

        private void button_Merchant_Click(object sender, EventArgs e) {
            //無視する出品者に追加
            execMerchant("insert into Merchant (Merchant) values (@Merchant)", "無視する出品者に追加されました");
        }

        private void button_DelMerchant_Click(object sender, EventArgs e) {
            //無視する出品者から削除
            execMerchant("delete from Merchant where Merchant = @Merchant", "無視する出品者から削除されました");
        }

        /// <summary>
        /// 選択した出品者名を引数に Merchant 表へ sql を実行し、message を表示する。
        /// </summary>
        private void execMerchant(string sql, string message) {
            OleDbConnection con = new OleDbConnection();
            string fullPath = filePath + todayMdb;
            Properties.Settings.Default.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;" + @"Data Source=" + fullPath + @";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
            con.ConnectionString = Properties.Settings.Default.ConnectionString;
            try {
                con.Open();
                OleDbCommand com = new OleDbCommand(sql, con);
                // One WChar(200) parameter serves both the insert and the delete, since each
                // statement has exactly one placeholder.
                OleDbParameter ole1 = com.Parameters.Add("@Merchant", OleDbType.WChar, 200);
                ole1.Value = selectedMerchantName();
                com.ExecuteNonQuery();
                con.Close();
                MessageBox.Show(message);
            } catch (Exception ex) { con.Close(); MessageBox.Show(ex.Message, "通知execMerchant"); }
        }

        private void updateBatchSearch(string teianPrice, string tuban) {

            OleDbConnection con = new OleDbConnection();
            string fullPath = filePath + todayMdb;
            Properties.Settings.Default.ConnectionString = @"Provider=Microsoft.Jet.OLEDB.4.0;" + @"Data Source=" + fullPath + @";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=DB_PASSWORD_PLACEHOLDER";
            con.ConnectionString = Properties.Settings.Default.ConnectionString;

            try {
                con.Open();

                // Writes the proposed price onto the BatchSearch row whose tuban matches.
                OleDbCommand com = new OleDbCommand("update BatchSearch set " +
             "teianPrice = @teianPrice where tuban = @tuban", con);

                // OleDb binds by position, so parameters must be added in the order teianPrice,
                // then tuban, to match the SQL. Sizes are 10 and 5 characters.
                OleDbParameter ole1 = com.Parameters.Add("@teianPrice", OleDbType.VarChar, 10);
                ole1.Value = teianPrice;
                OleDbParameter ole2 = com.Parameters.Add("@tuban", OleDbType.VarChar, 5);
                ole2.Value = tuban;

                com.ExecuteNonQuery();

                con.Close();

            } catch (Exception ex) { con.Close(); MessageBox.Show(ex.Message, "通知"); }

        }
    }
}
