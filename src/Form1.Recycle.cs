/*
 * Keeps a queue table named Recycle in a Jet database file and refreshes the competing offers for
 * each queued product. insertRecycle adds a queue row. selectRecycle walks the queue, downloads up
 * to ten offers per ASIN through getFromWebSiteHap, adds a per-category surcharge to their prices,
 * and passes the result to updateBatchSearchRecycle, which writes it into the matching BatchSearch
 * row. deleteRecycle then empties the queue. A 10-by-6 string array carries the data from the
 * fetch to the write: column 0 is the price, 1 and 2 the condition parts, 3 and 4 the seller id
 * and name, and 5 the FBA text, and a null price marks the end of the offers. Each method opens
 * its own connection to filePath plus todayMdb, so each write runs on a second connection while
 * selectRecycle still holds its reader open.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Xml.XPath;
using HtmlAgilityPack;


namespace Amazon1
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Works through every queued row in Recycle. For each one it fetches the current offers
        /// again, adds the category surcharge to the offer prices, and writes the result into
        /// BatchSearch. Any exception ends the whole pass, so the rows after the failing one are
        /// not processed in that run.
        /// </summary>
        private void selectRecycle()
        {
            //an OleDb ADO.NET connection
            OleDbConnection connection = new OleDbConnection();

            // The connection string is rebuilt and saved into the settings on every call. filePath
            // and todayMdb are joined directly, so filePath must already end with a path
            // separator.
            Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath +todayMdb + ";Persist Security Info=False;" + "User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";


            // The connection takes its string back from the settings property written just above,
            // so for this call the saved setting and the connection point at the same database
            // file.
            connection.ConnectionString = Properties.Settings.Default.ConnectionString;



            OleDbCommand command;
            OleDbDataReader reader;
            // Holds the surcharge for the offer being adjusted. It starts at 0 and goes back to 0
            // after each offer, so an amount chosen for one offer never carries into the next
            // offer or the next queued row.
            int intFBAHosei=0;

            // Copied out of the reader for each row. wkAsin is also the key that
            // updateBatchSearchRecycle uses to find the BatchSearch row.
            string wkAsin;
            string wkCondition;
            string wkFulfillment;
            string wkResponseGroup;
            // Receives the 10-by-6 offer array for the current ASIN. Its price column is
            // overwritten in place with the adjusted prices before the array is handed on to
            // updateBatchSearchRecycle.
            string[,] wkResponse;
            
            try
            {
                // If the file cannot be opened, the exception goes straight to the catch below,
                // and nothing is fetched or written in this pass.
                connection.Open();

                // The order of this select list fixes the indexes 0 to 3 used with GetString
                // below. There is no ORDER BY, so queued rows are processed in whatever order the
                // provider returns them.
                command = new OleDbCommand("select ASIN,condition,fulfillment,responsegroup from Recycle" ,connection );

                //データベースにクエリを行います
                reader = command.ExecuteReader();

                //クエリの結果、行が返される場合は、HasRows は true になります
                if (reader.HasRows)
                {

                    //行コレクション内の行を反復処理します
                    while (reader.Read())
                    {
                        // GetString throws on DBNull, so all four Recycle columns must hold text
                        // for every row.
                        wkAsin = reader.GetString(0);
                        // Index 1 is the condition code that getFromWebSiteHap turns into the new,
                        // used or collectible page.
                        wkCondition = reader.GetString(1);
                        // Index 2 picks which of the two surcharge branches runs. Only the exact
                        // text "AMAZON_JP" takes the Amazon branch, and any other value, differing
                        // case included, takes the first branch.
                        wkFulfillment = reader.GetString(2);
                        // Index 3 is the category that decides which setting supplies the
                        // surcharge.
                        wkResponseGroup = reader.GetString(3);

                        //ウェブサイトよりJAN検索して返されたリスポンスデータを取得する
                        wkResponse = getFromWebSiteHap(wkAsin, Properties.Settings.Default.Syutoku, wkCondition);


                        //出品者がAmazon以外の場合
                        if (wkFulfillment != "AMAZON_JP")
                        {
                            // 回数分繰り返す
                            for (int i = 0; i < 10; i++)
                            {
                                // A null price marks the end of the returned offers. Fewer than
                                // ten offers leave the remaining slots null, and those slots are
                                // stored later as price 0.
                                if (wkResponse[i, 0] == null)
                                {
                                    // The break leaves only the offer loop. The queued row still
                                    // goes on to updateBatchSearchRecycle, with the slots after
                                    // this one left as they came back.
                                    break;

                                }

                                // FBA の出品 (列 5 あり) には補正額を足す
                                if (wkResponse[i, 5] != null)
                                {
                                    // When the response group is null, no setting is read and the
                                    // surcharge stays at 0.
                                    if (wkResponseGroup != null)
                                    {
                                        // The group is tested against the category constants in
                                        // turn, and the first match wins. Equals compares
                                        // case-sensitively, so a group that differs from a
                                        // constant only in case falls through to the book
                                        // surcharge at the end.
                                        if (wkResponseGroup.Equals(BOOK))
                                        {
                                            // Each setting is parsed on every use. A blank or
                                            // non-numeric setting throws a FormatException, which
                                            // ends the pass in the catch.
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHosei1);
                                        }
                                        else if (wkResponseGroup.Equals(MUSIC)) //Music
                                        {
                                            // Music and each later category read their own setting
                                            // from the set ending in 1. Only the category decides
                                            // the amount, and the price itself plays no part.
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiMusic1);
                                        }
                                        else if (wkResponseGroup.Equals(DVD)) //dvd
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiDVD1);
                                        }
                                        else if (wkResponseGroup.Equals(SOFTWARE)) //Software
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiSoftware1);
                                        }
                                        else if (wkResponseGroup.Equals(VIDEOGAMES)) //Video Games
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiTVGames1);
                                        }
                                        else if (wkResponseGroup.Equals(KITCHEN)) // Kitchen
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiKitchen1);
                                        }
                                        else if (wkResponseGroup.Equals(HOBBY)) //Hobbys
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiHobbys1);
                                        }
                                        else if (wkResponseGroup.Equals(OFFICEPRODUCT)) //Office Products
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAOfficeProducts1);
                                        }
                                        else if (wkResponseGroup.Equals(WATCH)) // Watch
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAWatch1);
                                        }
                                        else if (wkResponseGroup.Equals(HOMEIMPROVEMENT)) //Home Improvement
                                        {
                                            // Worked example: with FBAHomeImprovement1 set to
                                            // "300", a non-Amazon FBA offer priced "2000" is
                                            // stored as "2300".
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHomeImprovement1);
                                        }
                                        else
                                        {
                                            // Any response group that is not one of the listed
                                            // constants falls back to the book surcharge.
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHosei1);
                                        }
                                    }
                                }

                                // Prices are whole numbers held as strings, and the surcharge is
                                // added to them. For example, "1500" with a surcharge of 200 is
                                // stored back as "1700". A price that is not an integer makes
                                // int.Parse throw, and the pass ends in the catch below.
                                int intPrice = int.Parse(wkResponse[i, 0]) + intFBAHosei;
                                // The result is written back as a string so the array stays all
                                // strings. This adjusted value is what updateBatchSearchRecycle
                                // stores in the Double price column, so the surcharge is what
                                // BatchSearch shows.
                                wkResponse[i, 0] = (intPrice).ToString();
                                // The surcharge is reset after every offer. An offer that sets no
                                // surcharge of its own therefore gets 0 added, not the value left
                                // over from the previous offer.
                                intFBAHosei = 0;


                            }
                        }
                        //出品者がAmazonの場合

                        else
                        {
                            // 回数分繰り返す
                            for (int i = 0; i < 10; i++)
                            {
                                // A null price ends the list here as well, so only the slots that
                                // are filled are adjusted.
                                if (wkResponse[i, 0] == null)
                                {
                                    // Stopping here leaves the empty slots null, and
                                    // updateBatchSearchRecycle turns those into price 0.
                                    break;

                                }



                                // In this branch the surcharge applies only to offers whose column
                                // 5 is empty. The non-Amazon branch tests for the opposite case,
                                // and it draws its amounts from the settings ending in 1 rather
                                // than 2.
                                if (wkResponse[i, 5] == null)
                                {
                                    // A null group reads no setting, so intFBAHosei stays 0 and
                                    // the offer price is written back unchanged.
                                    if (wkResponseGroup != null)
                                    {
                                        // Book
                                        if (wkResponseGroup.Equals(BOOK))
                                        {
                                            // Worked example: for a book queued with fulfillment
                                            // "AMAZON_JP" and FBAHosei2 set to "100", an offer
                                            // with no FBA text priced "1200" becomes "1300".
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHosei2);
                                        }

                                            // Music
                                        else if (wkResponseGroup.Equals(MUSIC))
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiMusic2);
                                        }


                                        // DVD
                                        else if (wkResponseGroup.Equals(DVD))
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiDVD2);
                                        }


                                        // Software
                                        else if (wkResponseGroup.Equals(SOFTWARE))
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiSoftware2);
                                        }


                                        // Video Games
                                        else if (wkResponseGroup.Equals(VIDEOGAMES))
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiTVGames2);
                                        }


                                        // Kitchen
                                        else if (wkResponseGroup.Equals(KITCHEN))
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiKitchen2);
                                        }


                                        // Hobby
                                        else if (wkResponseGroup.Equals(HOBBY))
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHoseiHobbys2);
                                        }


                                        // 'Office Products
                                        else if (wkResponseGroup.Equals(OFFICEPRODUCT))
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAOfficeProducts2);
                                        }


                                        // Watch
                                        else if (wkResponseGroup.Equals(WATCH))
                                        {
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAWatch2);
                                        }


                                        // Home Improvement
                                        else if (wkResponseGroup.Equals(HOMEIMPROVEMENT))
                                        {
                                            // Home improvement is the last named category. Any
                                            // other non-null group continues to the book setting
                                            // in the else below.
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHomeImprovement2);
                                        }


                                        else
                                        {
                                            // An unknown response group falls back to the book
                                            // surcharge from the second set of settings.
                                            intFBAHosei = int.Parse(Properties.Settings.Default.FBAHosei2);
                                        }
                                    }


                                }

                                // Same arithmetic as the non-Amazon branch. For example, "980"
                                // with a surcharge of 150 becomes "1130". Offers whose column 5 is
                                // set get 0 added, because intFBAHosei is reset below.
                                int intPrice = int.Parse(wkResponse[i, 0]) + intFBAHosei;
                                wkResponse[i, 0] = (intPrice).ToString();
                                // The reset serves the same purpose as in the other branch: the
                                // next offer starts from 0 whether or not its column 5 is set.
                                intFBAHosei = 0;

                            }

                        }

                        //Amazonサイトから返されたオブジェクトをuodateBatchSearch関数を移動
                        updateBatchSearchRecycle(wkAsin, wkResponse);






                    }
                }



                // These closes run only when every queued row has gone through without an
                // exception. The reader is closed before its connection.
                reader.Close();
                connection.Close();
            }
            catch (Exception ee)
            {
                // Closing here releases the file after a failed row. Rows already written to
                // BatchSearch keep their new values, because each update ran on its own connection
                // and was not part of this pass.
                connection.Close();
                // The message box names the method, so the user can tell which step failed.
                MessageBox.Show(ee.Message,"通知 selectRecycle");
            }
            

           
        }

        /// <summary>
        /// 出品ページ (url + asin + "/?condition=" + new|used|collectible) を読み、出品ごとに
        /// [0] 価格の数字、[1] 状態、[2] 副状態 (新品は null)、[3] 出品者ID、[4] 出品者名、
        /// [5] FBA の文言 (FBA でなければ null) を返す。最大10件、ページの順。
        /// </summary>
        private string[,] getFromWebSiteHap(string asin, string url, string condition)
        {
            // Every element starts null. Slots that no offer fills stay null, which selectRecycle
            // reads as the end of the list and updateBatchSearchRecycle stores as price 0 with
            // empty merchant fields.
            string[,] wkResponse = new string[10, 6];

            //出品コードから状態を選ぶ (11 新品、5～8 コレクタブル、それ以外 中古)
            string wkCondition = "used";
            // The code is compared as a whole string, so "11" matches but "011" or " 11" do not. A
            // null code fails every test and keeps the default "used".
            if (condition == "11")
            {
                wkCondition = "new";
            }
            else if (condition == "5" || condition == "6" || condition == "7" || condition == "8")
            {
                // Example: code "6" selects collectible, while code "3" keeps used.
                wkCondition = "collectible";
            }

            System.Net.WebClient client = new System.Net.WebClient();
            // The downloaded page text is decoded with the UTF-8 encoding set here.
            client.Encoding = Encoding.UTF8;
            HtmlAgilityPack.HtmlDocument doc = new HtmlAgilityPack.HtmlDocument();
            // The address is url + asin + "/?condition=" + the chosen word, so the Syutoku setting
            // passed in as url must end where the ASIN belongs. A failed download throws, and when
            // called from selectRecycle that ends the whole pass.
            doc.LoadHtml(client.DownloadString(url + asin + "/?condition=" + wkCondition));
            // The client is disposed once the page text is in doc. All parsing below works on the
            // in-memory document.
            client.Dispose();

            // The class attribute must equal olpOffer exactly, so an element whose class list
            // holds more than that one name is not selected. HtmlAgilityPack returns null rather
            // than an empty collection when nothing matches, so the null check below is required.
            HtmlNodeCollection offers = doc.DocumentNode.SelectNodes("//div[@class='olpOffer']");
            if (offers == null)
            {
                // With no offers the array comes back all null. selectRecycle then adjusts
                // nothing, and BatchSearch receives price 0 in all ten slots.
                return wkResponse;
            }
            int i = 0;
            foreach (HtmlNode offer in offers)
            {
                // Only the first ten offers in page order fit the array. Any further offers are
                // ignored.
                if (i >= 10)
                {
                    break;
                }
                //価格 "￥ 1,280" → "1280"
                HtmlNode node = offer.SelectSingleNode(".//span[@class='olpOfferPrice']");
                if (node != null)
                {
                    // Only the ASCII digits 0 to 9 are kept, so separators, the currency sign and
                    // spaces all drop out. Full-width digits are not counted as digits.
                    StringBuilder price = new StringBuilder();
                    foreach (char c in node.InnerText)
                    {
                        if (c >= '0' && c <= '9')
                        {
                            price.Append(c);
                        }
                    }
                    // If the price span is missing, slot 0 stays null, and selectRecycle then
                    // stops at this offer even when later offers have prices. If the span holds no
                    // ASCII digits, the slot holds an empty string, which counts as not null.
                    wkResponse[i, 0] = price.ToString();
                }
                //状態 "Used - VeryGood" または "New"
                node = offer.SelectSingleNode(".//span[@class='olpCondition']");
                if (node != null)
                {
                    // Entities are decoded before the text is split on '-'. For example, "Used -
                    // Very Good" gives "Used" in column 1 and "Very Good" in column 2, while "New"
                    // fills only column 1. Anything after a second hyphen is dropped.
                    string[] cond = HtmlEntity.DeEntitize(node.InnerText).Split('-');
                    // Split always returns at least one element, so cond[0] exists even when the
                    // text has no hyphen.
                    wkResponse[i, 1] = cond[0].Trim();
                    if (cond.Length > 1)
                    {
                        wkResponse[i, 2] = cond[1].Trim();
                    }
                }
                //出品者 <a href="/shops/出品者ID">出品者名</a>
                node = offer.SelectSingleNode(".//span[@class='olpSellerName']/a");
                if (node != null)
                {
                    // GetAttributeValue returns the empty default when the link has no href.
                    // IndexOf then finds nothing and column 3 stays null.
                    string href = node.GetAttributeValue("href", "");
                    int pos = href.IndexOf("/shops/");
                    if (pos >= 0)
                    {
                        // 7 is the length of "/shops/", so the id is everything after it,
                        // including any further path or query text in the href.
                        wkResponse[i, 3] = href.Substring(pos + 7);
                    }
                    // The name is stored even when the href has no "/shops/" part. In that case
                    // column 3 stays null and is written as an empty merchant id.
                    wkResponse[i, 4] = HtmlEntity.DeEntitize(node.InnerText).Trim();
                }
                //FBA
                node = offer.SelectSingleNode(".//span[@class='olpFba']");
                if (node != null)
                {
                    // Any text in the FBA span makes column 5 non-null. The content is not
                    // checked, and its presence alone drives both the surcharge choice and the "○"
                    // mark.
                    wkResponse[i, 5] = HtmlEntity.DeEntitize(node.InnerText).Trim();
                }
                // i advances once per offer element. An offer with none of the four spans
                // therefore still takes a slot, with every column null.
                i++;
            }
            // The array always has ten rows, and the filled ones come first in page order.
            return wkResponse;
        }

       

       


        /// <summary>
        /// Empties the whole Recycle queue with no filter. Call it only after the queued rows have
        /// been processed, or they are lost.
        /// </summary>
        private void deleteRecycle()
        {
            // This is a fresh connection for this call, and it shares nothing with selectRecycle's
            // connection or reader.
            OleDbConnection connection = new OleDbConnection();

            // The string is built and saved the same way as in selectRecycle, so both methods
            // reach the same file as long as filePath and todayMdb do not change between the
            // calls.
            Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + todayMdb + ";Persist Security Info=False;" + "User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";


            connection.ConnectionString = Properties.Settings.Default.ConnectionString;





            OleDbCommand command;
            
            try
            {
                // A failure to open goes to the catch and leaves the queue as it was.
                connection.Open();

                // ExecuteNonQuery on an empty table succeeds and simply affects no rows.
                command = new OleDbCommand("delete from Recycle", connection);
                // There is no WHERE clause, so every row is removed, including rows added after
                // the last selectRecycle pass.
                command.ExecuteNonQuery();


                connection.Close();
                
            }
            catch (Exception ee)
            {
                // The title names this method so this failure can be told apart from the other
                // Recycle operations.
                MessageBox.Show(ee.Message, "通知　deleteRecycle");
            }


        }

        /// <summary>
        /// Copies up to ten offers into the single BatchSearch row whose productId matches. If no
        /// row matches, the update affects nothing and raises no error.
        /// </summary>
        private void updateBatchSearchRecycle(string wkASIN, string[,] webResponse)
        {

            //---------------------------- Open the OleDb ADO.NET connection
            OleDbConnection connection = new OleDbConnection();

            // The string is rebuilt here too, because this method opens its own connection while
            // the caller's reader is still open on the same file.
            Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + todayMdb + ";Persist Security Info=False;" + "User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";


            connection.ConnectionString = Properties.Settings.Default.ConnectionString;


            try
            {
                // Any failure from here on is caught inside this method, which shows a message and
                // returns. selectRecycle then carries on with its next queued row instead of
                // ending the pass.
                connection.Open();


                // OleDb binds parameters by position, not by name. The Add calls below must follow
                // exactly the order of the placeholders in this statement: five per offer, offers
                // 1 to 10, then productId last.
                OleDbCommand command = new OleDbCommand("update BatchSearch set " +
                    " price1 = @price1 ,condition1 = @condition1 ,merchantId1 = @merchantId1, merchantName1 = @merchantName1, FBAKbn1 = @FBAKbn1,"+
                    " price2 = @price2 ,condition2 = @condition2 ,merchantId2 = @merchantId2, merchantName2 = @merchantName2, FBAKbn2 = @FBAKbn2,"+
                    " price3 = @price3 ,condition3 = @condition3 ,merchantId3 = @merchantId3, merchantName3 = @merchantName3, FBAKbn3 = @FBAKbn3,"+
                    " price4 = @price4 ,condition4 = @condition4 ,merchantId4 = @merchantId4, merchantName4 = @merchantName4, FBAKbn4 = @FBAKbn4,"+
                    " price5 = @price5 ,condition5 = @condition5 ,merchantId5 = @merchantId5, merchantName5 = @merchantName5, FBAKbn5 = @FBAKbn5,"+
                    " price6 = @price6 ,condition6 = @condition6 ,merchantId6 = @merchantId6, merchantName6 = @merchantName6, FBAKbn6 = @FBAKbn6,"+
                    " price7 = @price7 ,condition7 = @condition7 ,merchantId7 = @merchantId7, merchantName7 = @merchantName7, FBAKbn7 = @FBAKbn7,"+
                    " price8 = @price8 ,condition8 = @condition8 ,merchantId8 = @merchantId8, merchantName8 = @merchantName8, FBAKbn8 = @FBAKbn8,"+
                    " price9 = @price9 ,condition9 = @condition9 ,merchantId9 = @merchantId9, merchantName9 = @merchantName9, FBAKbn9 = @FBAKbn9 ,"+
                    " price10 = @price10 ,condition10 = @condition10 ,merchantId10 = @merchantId10, merchantName10 = @merchantName10, FBAKbn10 = @FBAKbn10"+
                    " where productId = @productId", connection);

               // An empty slot is stored as price 0. A filled slot is passed as a string, and the
               // provider converts it to a Double when the command runs.
               OleDbParameter   wkPrice1 = command.Parameters.Add("@price1", OleDbType.Double);
                // Slot 1 comes from array row 0. A null price means no offer in this slot, and it
                // is written as 0 so the column receives a number.
                if (webResponse[0, 0] == null)
                {
                    wkPrice1.Value = 0;
                }
                else
                {
                    // For example, the adjusted text "1700" is stored as the number 1700.
                    wkPrice1.Value = webResponse[0, 0];
                }
                // The 10-character limit applies to whatever EditCondition returns for this slot.
                OleDbParameter wkCondition1 = command.Parameters.Add("@condition1", OleDbType.VarChar, 10);
                // Condition is built from columns 1 and 2 of the offer, and the result is sent as
                // VarChar of length 10.
                wkCondition1.Value = EditCondition(webResponse[0, 1],webResponse[0,2]);
                // Merchant ids are limited to 15 characters, and names below to 200.
                OleDbParameter wkMerchantId1 = command.Parameters.Add("@merchantId1", OleDbType.VarChar, 15);
                // Null merchant ids and names are stored as empty strings, so these columns never
                // receive a null from here.
                if (webResponse[0, 3] != null)
                {
                    wkMerchantId1.Value = webResponse[0, 3];
                }
                else
                {
                    wkMerchantId1.Value = "";
                }
                OleDbParameter wkMerchantName1 = command.Parameters.Add("@merchantName1", OleDbType.VarChar, 200);
                if (webResponse[0, 4] == null)
                {
                    wkMerchantName1.Value = "";
                }
                else
                {
                    wkMerchantName1.Value = webResponse[0, 4];
                }
                // The FBA column gets "○" when column 5 of the offer is set, or when the merchant
                // name is exactly "amazon.co.jp". Otherwise it gets an empty string.
                OleDbParameter wkFBAKbn1 = command.Parameters.Add("@FBAKbn1", OleDbType.VarChar, 1);
                // Column 5 is tested first. The merchant-name test only runs for offers without
                // FBA text, and either test yields the same mark.
                if (webResponse[0, 5] != null)
                {
                    wkFBAKbn1.Value = "○";
                }
                else
                {
                    // Two strings compared with == are compared by value, case-sensitively.
                    // "Amazon.co.jp" would not match.
                    if (webResponse[0, 4] == "amazon.co.jp")
                    {
                        wkFBAKbn1.Value = "○";
                    }
                    else
                    {
                        wkFBAKbn1.Value = "";
                    }
                }
                // Slot 2 comes from array row 1. Each block that follows repeats the same five
                // parameters for the next row, up to row 9 for slot 10, and their Add order
                // matches the statement.
                OleDbParameter wkPrice2 = command.Parameters.Add("@price2", OleDbType.Double);
                if (webResponse[1, 0] == null)
                {
                    wkPrice2.Value = 0;
                }
                else
                {
                    wkPrice2.Value = webResponse[1, 0];
                }
                OleDbParameter wkCondition2 = command.Parameters.Add("@condition2", OleDbType.VarChar, 10);
                wkCondition2.Value = EditCondition(webResponse[1, 1],webResponse[1,2]);
                OleDbParameter wkMerchantId2 = command.Parameters.Add("@merchantId2", OleDbType.VarChar, 15);
                if (webResponse[1, 3] != null)
                {
                    wkMerchantId2.Value = webResponse[1, 3];
                }
                else
                {
                    wkMerchantId2.Value = "";
                }
                OleDbParameter wkMerchantName2 = command.Parameters.Add("@merchantName2", OleDbType.VarChar, 200);
                if (webResponse[1, 4] == null)
                {
                    wkMerchantName2.Value = "";
                }
                else
                {
                    wkMerchantName2.Value = webResponse[1, 4];
                }
                OleDbParameter wkFBAKbn2 = command.Parameters.Add("@FBAKbn2", OleDbType.VarChar, 1);
                if (webResponse[1, 5] != null)
                {
                    wkFBAKbn2.Value = "○";
                }
                else
                {
                    if (webResponse[1, 4] == "amazon.co.jp")
                    {
                        wkFBAKbn2.Value = "○";
                    }
                    else
                    {
                        wkFBAKbn2.Value = "";
                    }
                }
                OleDbParameter wkPrice3 = command.Parameters.Add("@price3", OleDbType.Double);
                // Slot 3, array row 2: the same rule applies, with null written as 0.
                if (webResponse[2, 0] == null)
                {
                    wkPrice3.Value = 0;
                }
                else
                {
                    wkPrice3.Value = webResponse[2, 0];
                }
                OleDbParameter wkCondition3 = command.Parameters.Add("@condition3", OleDbType.VarChar, 10);
                wkCondition3.Value = EditCondition(webResponse[2, 1],webResponse[2,2]);
                OleDbParameter wkMerchantId3 = command.Parameters.Add("@merchantId3", OleDbType.VarChar, 15);
                if (webResponse[2, 3] != null)
                {
                    wkMerchantId3.Value = webResponse[2, 3];
                }
                else
                {
                    wkMerchantId3.Value = "";
                }
                OleDbParameter wkMerchantName3 = command.Parameters.Add("@merchantName3", OleDbType.VarChar, 200);
                if (webResponse[2, 4] == null)
                {
                    wkMerchantName3.Value = "";
                }
                else
                {
                    wkMerchantName3.Value = webResponse[2, 4];
                }
                OleDbParameter wkFBAKbn3 = command.Parameters.Add("@FBAKbn3", OleDbType.VarChar, 1);
                if (webResponse[2, 5] != null)
                {
                    wkFBAKbn3.Value = "○";
                }
                else
                {
                    if (webResponse[2, 4] == "amazon.co.jp")
                    {
                        wkFBAKbn3.Value = "○";
                    }
                    else
                    {
                        wkFBAKbn3.Value = "";
                    }
                }


                // Slot 4, array row 3. The price, condition, id, name and FBA mark are added in
                // the same order as the statement lists them.
                OleDbParameter wkPrice4 = command.Parameters.Add("@price4", OleDbType.Double);
                if (webResponse[3, 0] == null)
                {
                    wkPrice4.Value = 0;
                }
                else
                {
                    wkPrice4.Value = webResponse[3, 0];
                }
                OleDbParameter wkCondition4 = command.Parameters.Add("@condition4", OleDbType.VarChar, 10);
                wkCondition4.Value = EditCondition(webResponse[3, 1],webResponse[3,2]);
                OleDbParameter wkMerchantId4 = command.Parameters.Add("@merchantId4", OleDbType.VarChar, 15);
                if (webResponse[3, 3] != null)
                {
                    wkMerchantId4.Value = webResponse[3, 3];
                }
                else
                {
                    wkMerchantId4.Value = "";
                }
                OleDbParameter wkMerchantName4 = command.Parameters.Add("@merchantName4", OleDbType.VarChar, 200);
                if (webResponse[3, 4] == null)
                {
                    wkMerchantName4.Value = "";
                }
                else
                {
                    wkMerchantName4.Value = webResponse[3, 4];
                }
                OleDbParameter wkFBAKbn4 = command.Parameters.Add("@FBAKbn4", OleDbType.VarChar, 1);
                if (webResponse[3, 5] != null)
                {
                    wkFBAKbn4.Value = "○";
                }
                else
                {
                    if (webResponse[3, 4] == "amazon.co.jp")
                    {
                        wkFBAKbn4.Value = "○";
                    }
                    else
                    {
                        wkFBAKbn4.Value = "";
                    }
                }

                OleDbParameter wkPrice5 = command.Parameters.Add("@price5", OleDbType.Double);
                // This value is replaced by the null check just below.
                wkPrice5.Value = webResponse[4, 0];

                if (webResponse[4, 0] == null)
                {
                    wkPrice5.Value = 0;
                }
                else
                {
                    wkPrice5.Value = webResponse[4, 0];
                }
                OleDbParameter wkCondition5 = command.Parameters.Add("@condition5", OleDbType.VarChar, 10);
                wkCondition5.Value = EditCondition(webResponse[4, 1],webResponse[4,2]);
                OleDbParameter wkMerchantId5 = command.Parameters.Add("@merchantId5", OleDbType.VarChar, 15);
                if (webResponse[4, 3] != null)
                {
                    wkMerchantId5.Value = webResponse[4, 3];
                }
                else
                {
                    wkMerchantId5.Value = "";
                }
                OleDbParameter wkMerchantName5 = command.Parameters.Add("@merchantName5", OleDbType.VarChar, 200);
                if (webResponse[4, 4] == null)
                {
                    wkMerchantName5.Value = "";
                }
                else
                {
                    wkMerchantName5.Value = webResponse[4, 4];
                }
                OleDbParameter wkFBAKbn5 = command.Parameters.Add("@FBAKbn5", OleDbType.VarChar, 1);
                if (webResponse[4, 5] != null)
                {
                    wkFBAKbn5.Value = "○";
                }
                else
                {
                    if (webResponse[4, 4] == "amazon.co.jp")
                    {
                        wkFBAKbn5.Value = "○";
                    }
                    else
                    {
                        wkFBAKbn5.Value = "";
                    }
                }
                // Slot 6 reads array row 5. A slot after the last filled offer gets price 0, empty
                // merchant fields and an empty FBA mark.
                OleDbParameter wkPrice6 = command.Parameters.Add("@price6", OleDbType.Double);
                if (webResponse[5, 0] == null)
                {
                    wkPrice6.Value = 0;
                }
                else
                {
                    wkPrice6.Value = webResponse[5, 0];
                }
                OleDbParameter wkCondition6 = command.Parameters.Add("@condition6", OleDbType.VarChar, 10);
                wkCondition6.Value = EditCondition(webResponse[5, 1],webResponse[5,2]);
                OleDbParameter wkMerchantId6 = command.Parameters.Add("@merchantId6", OleDbType.VarChar, 15);
                if (webResponse[5, 3] != null)
                {
                    wkMerchantId6.Value = webResponse[5, 3];
                }
                else
                {
                    wkMerchantId6.Value = "";
                }
                OleDbParameter wkMerchantName6 = command.Parameters.Add("@merchantName6", OleDbType.VarChar, 200);
                if (webResponse[5, 4] == null)
                {
                    wkMerchantName6.Value = "";
                }
                else
                {
                    wkMerchantName6.Value = webResponse[5, 4];
                }
                OleDbParameter wkFBAKbn6 = command.Parameters.Add("@FBAKbn6", OleDbType.VarChar, 1);
                if (webResponse[5, 5] != null)
                {
                    wkFBAKbn6.Value = "○";
                }
                else
                {
                    if (webResponse[5, 4] == "amazon.co.jp")
                    {
                        wkFBAKbn6.Value = "○";
                    }
                    else
                    {
                        wkFBAKbn6.Value = "";
                    }
                }

                // Slot 7 reads array row 6, following the same five-parameter pattern.
                OleDbParameter wkPrice7 = command.Parameters.Add("@price7", OleDbType.Double);
                if (webResponse[6, 0] == null)
                {
                    wkPrice7.Value = 0;
                }
                else
                {
                    wkPrice7.Value = webResponse[6, 0];
                }
                OleDbParameter wkCondition7 = command.Parameters.Add("@condition7", OleDbType.VarChar, 10);
                wkCondition7.Value = EditCondition(webResponse[6, 1],webResponse[6,2]);
                OleDbParameter wkMerchantId7 = command.Parameters.Add("@merchantId7", OleDbType.VarChar, 15);
                if (webResponse[6, 3] != null)
                {
                    wkMerchantId7.Value = webResponse[6, 3];
                }
                else
                {
                    wkMerchantId7.Value = "";
                }
                OleDbParameter wkMerchantName7 = command.Parameters.Add("@merchantName7", OleDbType.VarChar, 200);
                if (webResponse[6, 4] == null)
                {
                    wkMerchantName7.Value = "";
                }
                else
                {
                    wkMerchantName7.Value = webResponse[6, 4];
                }
                OleDbParameter wkFBAKbn7 = command.Parameters.Add("@FBAKbn7", OleDbType.VarChar, 1);
                if (webResponse[6, 5] != null)
                {
                    wkFBAKbn7.Value = "○";
                }
                else
                {
                    if (webResponse[6, 4] == "amazon.co.jp")
                    {
                        wkFBAKbn7.Value = "○";
                    }
                    else
                    {
                        wkFBAKbn7.Value = "";
                    }
                }

                // Slot 8 reads array row 7.
                OleDbParameter wkPrice8 = command.Parameters.Add("@price8", OleDbType.Double);
                if (webResponse[7, 0] == null)
                {
                    wkPrice8.Value = 0;
                }
                else
                {
                    wkPrice8.Value = webResponse[7, 0];
                }
                OleDbParameter wkCondition8 = command.Parameters.Add("@condition8", OleDbType.VarChar, 10);
                wkCondition8.Value = EditCondition(webResponse[7, 1],webResponse[7,2]);
                OleDbParameter wkMerchantId8 = command.Parameters.Add("@merchantId8", OleDbType.VarChar, 15);
                if (webResponse[7, 3] != null)
                {
                    wkMerchantId8.Value = webResponse[7, 3];
                }
                else
                {
                    wkMerchantId8.Value = "";
                }
                OleDbParameter wkMerchantName8 = command.Parameters.Add("@merchantName8", OleDbType.VarChar, 200);
                if (webResponse[7, 4] == null)
                {
                    wkMerchantName8.Value = "";
                }
                else
                {
                    wkMerchantName8.Value = webResponse[7, 4];
                }
                OleDbParameter wkFBAKbn8 = command.Parameters.Add("@FBAKbn8", OleDbType.VarChar, 1);
                if (webResponse[7, 5] != null)
                {
                    wkFBAKbn8.Value = "○";
                }
                else
                {
                    if (webResponse[7, 4] == "amazon.co.jp")
                    {
                        wkFBAKbn8.Value = "○";
                    }
                    else
                    {
                        wkFBAKbn8.Value = "";
                    }
                }
                // Slot 9 reads array row 8.
                OleDbParameter wkPrice9 = command.Parameters.Add("@price9", OleDbType.Double);
                if (webResponse[8, 0] == null)
                {
                    wkPrice9.Value = 0;
                }
                else
                {
                    wkPrice9.Value = webResponse[8, 0];
                }
                OleDbParameter wkCondition9 = command.Parameters.Add("@condition9", OleDbType.VarChar, 10);
                wkCondition9.Value = EditCondition(webResponse[8, 1],webResponse[8,2]);
                OleDbParameter wkMerchantId9 = command.Parameters.Add("@merchantId9", OleDbType.VarChar, 15);
                if (webResponse[8, 3] != null)
                {
                    wkMerchantId9.Value = webResponse[8, 3];
                }
                else
                {
                    wkMerchantId9.Value = "";
                }
                OleDbParameter wkMerchantName9 = command.Parameters.Add("@merchantName9", OleDbType.VarChar, 200);
                if (webResponse[8, 4] == null)
                {
                    wkMerchantName9.Value = "";
                }
                else
                {
                    wkMerchantName9.Value = webResponse[8, 4];
                }
                OleDbParameter wkFBAKbn9 = command.Parameters.Add("@FBAKbn9", OleDbType.VarChar, 1);
                if (webResponse[8, 5] != null)
                {
                    wkFBAKbn9.Value = "○";
                }
                else
                {
                    if (webResponse[8, 4] == "amazon.co.jp")
                    {
                        wkFBAKbn9.Value = "○";
                    }
                    else
                    {
                        wkFBAKbn9.Value = "";
                    }
                }

                // Slot 10 reads array row 9, the last row the array has. It is filled only when
                // the page listed ten or more offers.
                OleDbParameter wkPrice10 = command.Parameters.Add("@price10", OleDbType.Double);
                if (webResponse[9, 0] == null)
                {
                    wkPrice10.Value = 0;
                }
                else
                {
                    wkPrice10.Value = webResponse[9, 0];
                }
                OleDbParameter wkCondition10 = command.Parameters.Add("@condition10", OleDbType.VarChar, 10);
                wkCondition10.Value = EditCondition(webResponse[9, 1],webResponse[9,2]);
                OleDbParameter wkMerchantId10 = command.Parameters.Add("@merchantId10", OleDbType.VarChar, 15);
                if (webResponse[9, 3] != null)
                {
                    wkMerchantId10.Value = webResponse[9, 3];
                }
                else
                {
                    wkMerchantId10.Value = "";
                }
                OleDbParameter wkMerchantName10 = command.Parameters.Add("@merchantName10", OleDbType.VarChar, 200);
                if (webResponse[9, 4] == null)
                {
                    wkMerchantName10.Value = "";
                }
                else
                {
                    wkMerchantName10.Value = webResponse[9, 4];
                }
                OleDbParameter wkFBAKbn10 = command.Parameters.Add("@FBAKbn10", OleDbType.VarChar, 1);
                if (webResponse[9, 5] != null)
                {
                    wkFBAKbn10.Value = "○";
                }
                else
                {
                    if (webResponse[9, 4] == "amazon.co.jp")
                    {
                        wkFBAKbn10.Value = "○";
                    }
                    else
                    {
                        wkFBAKbn10.Value = "";
                    }
                }

                // productId is added last to match its position in the WHERE clause. It is limited
                // to VarChar of length 10.
                OleDbParameter pProductId = command.Parameters.Add("@productId", OleDbType.VarChar, 10);
                // wkASIN is the ASIN read from the Recycle row. It must equal the productId text
                // exactly for the update to find the row.
                pProductId.Value = wkASIN;


                // Every BatchSearch row whose productId equals the ASIN receives the same ten
                // offers. The number of affected rows is not checked.
                command.ExecuteNonQuery();
                // This close releases the file before selectRecycle moves on to its next queued
                // row.
                connection.Close();



            }
            catch (Exception ee)
            {
                // Errors are shown without the ASIN, so the failing product cannot be identified
                // from the message alone.
                MessageBox.Show(ee.Message, "通知");
               
            }
        }



        /// <summary>
        /// Adds one product to the Recycle queue. Adding an ASIN that is already queued is
        /// expected, and it is silently ignored (see the catch).
        /// </summary>
        private void insertRecycle(string wkAsin, string wkCondition, string wkFulfillment, string wkResponseGroup)
        {

            //---------------------------- Open the OleDb ADO.NET connection
            OleDbConnection connection = new OleDbConnection();
            // Unlike the other three methods, this one sets the string only on this connection and
            // does not store it in the settings.
            connection.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + todayMdb + ";Persist Security Info=False;" + "User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";


            try
            {
                // A failure to open is handled by the same catch. Because its message is not the
                // duplicate-key text, it is shown together with the ASIN.
                connection.Open();


                // VALUES without a column list fills the columns in table order, so Recycle must
                // have exactly these four columns in this order.
                OleDbCommand command = new OleDbCommand("INSERT INTO Recycle VALUES(@asin,@condition,@fulfillment,@responsegroup)", connection);

                // The Adds must follow the placeholder order, since OleDb binds by position.
                OleDbParameter pAsin = command.Parameters.Add("@asin", OleDbType.VarChar, 10);
                // The ASIN parameter allows up to 10 characters, the same size that productId has
                // in updateBatchSearchRecycle.
                pAsin.Value = wkAsin;
                OleDbParameter pCondition = command.Parameters.Add("@condition", OleDbType.VarChar, 2);
                // Two characters are enough for condition codes such as "11", which
                // getFromWebSiteHap later maps to a page condition.
                pCondition.Value = wkCondition;
                OleDbParameter pFulfillment = command.Parameters.Add("@fulfillment", OleDbType.VarChar, 20);
                // Fulfillment is stored as given. selectRecycle later compares it with "AMAZON_JP"
                // exactly to choose the surcharge branch.
                pFulfillment.Value = wkFulfillment;
                OleDbParameter pResponseGroup = command.Parameters.Add("@responsegroup", OleDbType.VarChar, 30);
                // The response group is stored as given. selectRecycle later matches it against
                // the category constants to pick which surcharge setting applies.
                pResponseGroup.Value = wkResponseGroup;


                // A duplicate key makes this throw, and the catch tells that case apart from other
                // failures by its message.
                command.ExecuteNonQuery();
                connection.Close();



            }
            catch (Exception ee)
            {
                // A duplicate key is recognised by comparing the provider's Japanese error text. A
                // different message language or wording would cause duplicates to be reported as
                // errors instead of being ignored.
                if (ee.Message.Equals("インデックス、主キー、またはリレーションシップで値が重複しているので、テーブルを変更できませんでした。重複する値のあるフィールドの値を変更するか、インデックスを削除してください。または重複する値を使用できるように再定義してください。"))
                {
                    // In the duplicate case the connection is closed and nothing is shown. The row
                    // already queued stays as it is, and the new condition, fulfillment and group
                    // are not stored.
                    connection.Close();
                }
                else { 
                    // The message includes the ASIN and condition so the user can see which row
                    // failed to insert.
                    MessageBox.Show(ee.Message + "asin:" + wkAsin + " condition:" + wkCondition, "通知 insertRecycle");
                }
               
            }
        }
    }
}
