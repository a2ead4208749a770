/*
 * Works out a new selling price for one product row from up to ten competing offers, and writes
 * the result as a tab-separated line. MakeSetString copies the row's input arrays into a 71-slot
 * string array and blanks offers from sellers found in the Merchant table. It then adds surcharges
 * to each offer, sorts the offers and sets a price from the three cheapest usable ones, unless the
 * SKU table holds a fixed price. Every database lookup opens its own connection to the Access file
 * at filePath + todayMdb. DisplayAndWrite then writes the array in the configured layout and
 * advances CNT_BatchRenban, which MakeSetString reads as the next row's sequence number, so each
 * row needs MakeSetString first and DisplayAndWrite second.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MarketplaceWebService;
using MarketplaceWebService.Model;
using MarketplaceWebServiceProducts;
using MarketplaceWebServiceProducts.Model;
using System.Xml.XPath;
using System.Xml.Serialization;
using System.Collections;
using HtmlAgilityPack;
using System.Data.OleDb;

namespace Amazon1
{
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Category names are matched exactly against ar[i, 56]. The match picks the FBA surcharge
        /// setting for each offer and the shipping amount that is subtracted from the final price.
        /// </summary>
        private const String BOOK = "Book";
        private const String DVD = "DVD";
        private const String MUSIC = "Music";
        private const String SOFTWARE = "Software";
        private const String VIDEOGAMES = "Video Games";
        private const String KITCHEN = "Kitchen";
        private const String HOBBY = "Hobby";
        private const String OFFICEPRODUCT = "Office Product";
        private const String WATCH = "Watch";
        private const String HOMEIMPROVEMENT = "Home Improvement";
        /// <summary>
        /// These are gap thresholds, parsed with int.Parse each time they are used and compared
        /// against the gaps a and b between the three cheapest offers. They must hold integer text
        /// whenever a price comparison is reached.
        /// </summary>
        private String hanteiSa1 = "";
        private String hanteiSa2 = "";
        /// <summary>
        /// MakeSetString keeps only "1" and turns any other value into "0", so the undercut below a
        /// competitor's price is either one unit or nothing.
        /// </summary>
        private String minus = "";
        /// <summary>
        /// This is the last index, inclusive, read from syohinList and priceList when counting
        /// earlier purchases. With 0 the count is skipped.
        /// </summary>
        private int inputlow = 0;
        /// <summary>
        /// The sequence number for output rows. It is read (zero-padded) by MakeSetString and
        /// incremented by DisplayAndWrite.
        /// </summary>
        private int CNT_BatchRenban = 0;
        /// <summary>
        /// Parallel lists: entry j of syohinList is a product key and entry j of priceList is the
        /// price that goes with it.
        /// </summary>
        private System.Collections.ArrayList syohinList;
        private System.Collections.ArrayList priceList;
        /// <summary>
        /// The folder and file name joined into the Access data source path for every lookup.
        /// </summary>
        private String filePath = "";
        private String todayMdb = "";

        /// <summary>
        /// Builds the output array for row i. Slots 9..28 hold ten price/condition pairs, 34..53
        /// hold ten surcharge/seller pairs, 55..64 hold ten per-offer flags, and 65/66 receive the
        /// chosen price and a reason code. The other slots carry input columns through to the
        /// output. It makes 12 database lookups per row: 10 seller checks, one fixed-price check
        /// and one floor check.
        /// </summary>
        String[] MakeSetString(int i, String[,] arrSetString, String[,] ar, System.Collections.ArrayList syohinList) {
            var CNT_Kounyu = 0;
            String[] setString = new String[71];
            String kagen = Amazon1.Properties.Settings.Default.textBoxKagen;
            String kagenFBA = Amazon1.Properties.Settings.Default.textBoxKagenFBA;
            String amaDiscount = Amazon1.Properties.Settings.Default.textBoxAmaDiscount;
            // 999999999 stands for "no matching seller found". Because of it, the Amazon discount
            // step only fires for a price of at least that size.
            int countFBA = 999999999;
            Boolean merchantflg = false;
            // This prefix marks a seller found in the Merchant table. Its slot's price is later
            // forced to "0", and the prefix lets the offer scan tell that slot apart from a true
            // end of offers.
            String chuui = "【無視】";

            // An empty discount becomes "0" so the later int.Parse does not fail.
            if (amaDiscount.Equals("")) {
                amaDiscount = "0";
            }
            //Zero Suppress
            if (CNT_BatchRenban < 10) {
                // Pads the counter to five digits: 7 gives "00007" and 123 gives "00123". From
                // 10000 up the number is written as it is.
                setString[0] = "0000" + CNT_BatchRenban.ToString();
            }
            else if (CNT_BatchRenban < 100) {
                setString[0] = "000" + CNT_BatchRenban.ToString();
            }
            else if (CNT_BatchRenban < 1000) {
                setString[0] = "00" + CNT_BatchRenban.ToString();
            }
            else if (CNT_BatchRenban < 10000) {
                setString[0] = "0" + CNT_BatchRenban.ToString();
            }
            else {
                setString[0] = CNT_BatchRenban.ToString();
            }
            // Slot 1 is the product key matched against syohinList, slot 3 the SKU used for every
            // lookup and the upload file, and slot 4 the current price, parsed later as cost and
            // used as the fallback price.
            setString[1] = arrSetString[i, 0];           
            setString[2] = arrSetString[i, 1];
            setString[3] = arrSetString[i, 2];
            setString[4] = arrSetString[i, 3];
            setString[5] = "";
            setString[6] = ar[i, 22];
            setString[7] = ar[i, 23];
            setString[8] = ar[i, 24];
            // A missing price becomes "0" and a missing condition "". A "0" price later counts as
            // an empty slot and is dropped from the ranking.
            if (ar[i, 0] != null) {
                setString[9] = ar[i, 0];
            } else {
                setString[9] = "0";
            }
            if (ar[i, 1] != null) {
                setString[10] = ar[i, 1];
            } else {
                setString[10] = "";
            }
            if (ar[i, 2] != null) {
                setString[11] = ar[i, 2];
            } else {
                setString[11] = "0";
            }
            if (ar[i, 3] != null) {
                setString[12] = ar[i, 3];
            } else {
                setString[12] = "";
            }
            if (ar[i, 4] != null) {
                setString[13] = ar[i, 4];
            } else {
                setString[13] = "0";
            }
            if (ar[i, 5] != null) {
                setString[14] = ar[i, 5];
            } else {
                setString[14] = "";
            }
            if (ar[i, 6] != null) {
                setString[15] = ar[i, 6];
            } else {
                setString[15] = "0";
            }
            if (ar[i, 7] != null) {
                setString[16] = ar[i, 7];
            } else {
                setString[16] = "";
            }
            if (ar[i, 8] != null) {
                setString[17] = ar[i, 8];
            } else {
                setString[17] = "0";
            }
            if (ar[i, 9] != null) {
                setString[18] = ar[i, 9];
            } else {
                setString[18] = "";
            }
            if (ar[i, 10] != null) {
                setString[19] = ar[i, 10];
            } else {
                setString[19] = "0";
            }
            if (ar[i, 11] != null) {
                setString[20] = ar[i, 11];
            } else {
                setString[20] = "";
            }
            if (ar[i, 12] != null) {
                setString[21] = ar[i, 12];
            } else {
                setString[21] = "0";
            }
            if (ar[i, 13] != null) {
                setString[22] = ar[i, 13];
            } else {
                setString[22] = "";
            }
            if (ar[i, 14] != null) {
                setString[23] = ar[i, 14];
            } else {
                setString[23] = "0";
            }
            if (ar[i, 15] != null) {
                setString[24] = ar[i, 15];
            } else {
                setString[24] = "";
            }
            if (ar[i, 16] != null) {
                setString[25] = ar[i, 16];
            } else {
                setString[25] = "0";
            }
            if (ar[i, 17] != null) {
                setString[26] = ar[i, 17];
            } else {
                setString[26] = "";
            }
            if (ar[i, 18] != null) {
                setString[27] = ar[i, 18];
            } else {
                setString[27] = "0";
            }
            if (ar[i, 19] != null) {
                setString[28] = ar[i, 19];
            } else {
                setString[28] = "";
            }
            // Slots 29 and 30, together with ar[i, 55], are the three flags tested for the "90俺様"
            // case.
            setString[29] = ar[i, 20];
            setString[30] = ar[i, 21];
            // This stays "0" unless the product is found twice or more in the purchase lists.
            setString[32] = "0";
            setString[33] = arrSetString[i, 4];
            // For offer k, slot 34+2k is an amount added to that offer's price and slot 35+2k is
            // its seller.
            setString[34] = ar[i, 25];
            // A listed seller gets the 【無視】 prefix, and its price and condition are wiped to "0"
            // and "". The offer then counts as empty in the ranking. The same step repeats for all
            // ten sellers.
            merchantflg = selectMerchant(ar[i, 26]);
            if (merchantflg) {
                setString[35] = chuui + ar[i, 26];
                setString[9] = "0";
                setString[10] = "";
            } else {
                setString[35] = ar[i, 26];
            }
            setString[36] = ar[i, 27];
            merchantflg = selectMerchant(ar[i, 28]);
            if (merchantflg) {
                setString[37] = chuui + ar[i, 28];
                setString[11] = "0";
                setString[12] = "";
            } else {
                setString[37] = ar[i, 28];
            }
            setString[38] = ar[i, 29];
            merchantflg = selectMerchant(ar[i, 30]);
            if (merchantflg) {
                setString[39] = chuui + ar[i, 30];
                setString[13] = "0";
                setString[14] = "";
            } else {
                setString[39] = ar[i, 30];
            }
            setString[40] = ar[i, 31];
            merchantflg = selectMerchant(ar[i, 32]);
            if (merchantflg) {
                setString[41] = chuui + ar[i, 32];
                setString[15] = "0";
                setString[16] = "";
            } else {
                setString[41] = ar[i, 32];
            }
            setString[42] = ar[i, 33];
            merchantflg = selectMerchant(ar[i, 34]);
            if (merchantflg) {
                setString[43] = chuui + ar[i, 34];
                setString[17] = "0";
                setString[18] = "";
            } else {
                setString[43] = ar[i, 34];
            }
            setString[44] = ar[i, 35];
            merchantflg = selectMerchant(ar[i, 36]);
            if (merchantflg) {
                setString[45] = chuui + ar[i, 36];
                setString[19] = "0";
                setString[20] = "";
            } else {
                setString[45] = ar[i, 36];
            }
            setString[46] = ar[i, 37];
            merchantflg = selectMerchant(ar[i, 38]);
            if (merchantflg) {
                setString[47] = chuui + ar[i, 38];
                setString[21] = "0";
                setString[22] = "";
            } else {
                setString[47] = ar[i, 38];
            }
            setString[48] = ar[i, 39];
            merchantflg = selectMerchant(ar[i, 40]);
            if (merchantflg) {
                setString[49] = chuui + ar[i, 40];
                setString[23] = "0";
                setString[24] = "";
            } else {
                setString[49] = ar[i, 40];
            }
            setString[50] = ar[i, 41];
            merchantflg = selectMerchant(ar[i, 42]);
            if (merchantflg) {
                setString[51] = chuui + ar[i, 42];
                setString[25] = "0";
                setString[26] = "";
            } else {
                setString[51] = ar[i, 42];
            }
            setString[52] = ar[i, 43];
            merchantflg = selectMerchant(ar[i, 44]);
            if (merchantflg) {
                setString[53] = chuui + ar[i, 44];
                setString[27] = "0";
                setString[28] = "";
            } else {
                setString[53] = ar[i, 44];
            }
            // Slot 54 is the first argument to chkDel, which decides which conditions are left out
            // of the three chosen prices.
            setString[54] = arrSetString[i, 5];
            // Slots 55..64 are per-offer flags, where "○" selects the FBA surcharge branch below.
            setString[55] = ar[i, 45];
            setString[56] = ar[i, 46];
            setString[57] = ar[i, 47];
            setString[58] = ar[i, 48];
            setString[59] = ar[i, 49];
            setString[60] = ar[i, 50];
            setString[61] = ar[i, 51];
            setString[62] = ar[i, 52];
            setString[63] = ar[i, 53];
            setString[64] = ar[i, 54];
            //FBAの値抜き出し
            for (var j = 0; j < 10; j++) {
                // Takes the raw price (before surcharges) of the first offer whose seller equals
                // the fixed seller ID as countFBA. A blocked seller never matches because of its
                // prefix. Reaching an empty seller stops the search and leaves the sentinel in
                // place, while a null seller does not stop it.
                if (setString[35 + j * 2] == "AN1VRQENFRJN5") {
                    countFBA = int.Parse(setString[9 + j * 2]);
                    break;
                } else if (setString[35 + j * 2] == "") {
                    countFBA = 999999999;
                    break;
                }
            }
            // Counts the matches of this product key in syohinList[0..inputlow]. Only the second
            // and later matches copy their priceList entry into slot 32, so the last such entry
            // wins. Example: matches at j = 2, 5 and 8 give a count of 3 and priceList[8].
            if (inputlow > 0) {
                for (var j = 0; j <= inputlow; j++) {
                    if (syohinList[j].Equals(setString[1])) {
                        if (CNT_Kounyu > 0) {
                            setString[32] = (string)priceList[j];
                        }
                        CNT_Kounyu++;
                    }
                }
            }
            setString[31] = CNT_Kounyu.ToString();
            //SKU参照
            var skuwk = selectSKU(setString[3]);
            //最低価格
            var selectLowprice = selectLowPrice(setString[3]);
            // A floor from the LowPrice table replaces both configured floors, kagen and kagenFBA.
            if (selectLowprice != "") {
                kagen = selectLowprice;
                kagenFBA = selectLowprice;
            }

            double[] wkSetValue = new double[10];
            var wkCondition = new String[10];
            // Listings whose arrSetString[i, 10] is "AMAZON_JP" take the "0" branch and all others
            // take "1". This choice also decides which floor is applied later.
            String percentage = "2";
            // This value is not reset per offer. It only changes when the category is non-null, so
            // a row with a null category adds a surcharge of 0 to every offer.
            int countfbahosei = 0;
            if (arrSetString[i, 10].Equals("AMAZON_JP")) {
                percentage = "0";
            } else {
                percentage = "1";
            }
            double shippingwk = 0;
            // A fixed price from the SKU table is used as it is, with reason "指値". All ranking,
            // floor and shipping steps are skipped.
            if (!skuwk.Equals("")) {
                //指値
                setString[65] = skuwk;
                setString[66] = "指値";
            } else {
                // j is advanced inside the body, not in the header. The loop stops once the price
                // of the next slot is "0" and that slot is not a blocked seller's, so every slot
                // after the first empty offer is never read and its wkSetValue stays 0.
                for (int j = 0; j < 10; ) {
                    // In the "1" branch, an offer flagged "○" gets the category's FBAHosei*1
                    // surcharge on top of its price plus its slot-34+2k amount.
                    if (percentage.Equals("1")) {
                        //小数の出るパーセント％
                        if (setString[55 + j] == "○") {
                            //FBAの場合
                            if (ar[i, 56] != null) {
                                // The category chain falls back to the Book setting for any
                                // category not listed. It is repeated identically for every offer
                                // in the row.
                                if (ar[i, 56].Equals(BOOK)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHosei1);
                                } else if (ar[i, 56].Equals(MUSIC)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiMusic1);
                                } else if (ar[i, 56].Equals(DVD)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiDVD1);
                                } else if (ar[i, 56].Equals(SOFTWARE)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiSoftware1);
                                } else if (ar[i, 56].Equals(VIDEOGAMES)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiTVGames1);
                                } else if (ar[i, 56].Equals(KITCHEN)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiKitchen1);
                                } else if (ar[i, 56].Equals(HOBBY)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiHobbys1);
                                } else if (ar[i, 56].Equals(OFFICEPRODUCT)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAOfficeProducts1);
                                } else if (ar[i, 56].Equals(WATCH)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAWatch1);
                                } else if (ar[i, 56].Equals(HOMEIMPROVEMENT)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHomeImprovement1);
                                } else {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHosei1);
                                }
                            }
                            // A price of nine or more characters, such as "123456789", is not
                            // parsed but set to 999999999, so it sorts after all real offers.
                            if (setString[9 + j * 2].Length < 9) {
                                // Example: price "1500", added amount "350" and a Book surcharge
                                // setting of 100 give a ranking value of 1950.
                                wkSetValue[j] = double.Parse(setString[9 + j * 2]) + countfbahosei + double.Parse(setString[34 + j * 2]);
                            } else {
                                wkSetValue[j] = 9.99999999E+8;
                            }
                        } else {
                            if (setString[9 + j * 2].Length < 9) {
                                wkSetValue[j] = double.Parse(setString[9 + j * 2]) + double.Parse(setString[34 + j * 2]);
                            } else {
                                wkSetValue[j] = 9.99999999E+8;
                            }
                        }
                    } else if (percentage.Equals("0")) {
                        //整数のパーセント％
                        if (setString[55 + j] != "○") {
                            // In the AMAZON_JP branch the surcharge (the *2 settings) goes to
                            // offers that are not flagged "○", the reverse of the branch above.
                            if (ar[i, 56] != null) {
                                if (ar[i, 56].Equals(BOOK)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHosei2);
                                } else if (ar[i, 56].Equals(MUSIC)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiMusic2);
                                } else if (ar[i, 56].Equals(DVD)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiDVD2);
                                } else if (ar[i, 56].Equals(SOFTWARE)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiSoftware2);
                                } else if (ar[i, 56].Equals(VIDEOGAMES)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiTVGames2);
                                } else if (ar[i, 56].Equals(KITCHEN)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiKitchen2);
                                } else if (ar[i, 56].Equals(HOBBY)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHoseiHobbys2);
                                } else if (ar[i, 56].Equals(OFFICEPRODUCT)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAOfficeProducts2);
                                } else if (ar[i, 56].Equals(WATCH)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAWatch2);
                                } else if (ar[i, 56].Equals(HOMEIMPROVEMENT)) {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHomeImprovement2);
                                } else {
                                    countfbahosei = int.Parse(Amazon1.Properties.Settings.Default.FBAHosei2);
                                }
                            }
                            if (setString[9 + j * 2].Length < 9) {
                                wkSetValue[j] = double.Parse(setString[9 + j * 2]) + countfbahosei + double.Parse(setString[34 + j * 2]);
                            } else {
                                wkSetValue[j] = 9.99999999E+8;
                            }
                        } else {
                            if (setString[9 + j * 2].Length < 9) {
                                // Unsurcharged offers here are summed with int.Parse, so both
                                // values must be whole numbers.
                                wkSetValue[j] = int.Parse(setString[9 + j * 2]) + int.Parse(setString[34 + j * 2]);
                            } else {
                                wkSetValue[j] = 9.99999999E+8;
                            }
                        }
                    } else {
                        if (setString[9 + j * 2].Length < 9) {
                            wkSetValue[j] = double.Parse(setString[9 + j * 2]) + double.Parse(setString[34 + j * 2]);
                        } else {
                            wkSetValue[j] = 9.99999999E+8;
                        }
                    }
                    // A blocked seller had its price forced to "0" above. Its slot stays 0, whatever
                    // shipping or surcharge it has, so it takes no part in the ranking.
                    if (setString[9 + j * 2] == "0") {
                        wkSetValue[j] = 0;
                    }
                    // The condition travels with the ranking value so the two stay paired through
                    // the sort.
                    wkCondition[j] = setString[10 + j * 2];
                    j++;
                    // A "0" price ends the offers, except in a blocked seller's slot (its seller
                    // has the 【無視】 prefix): the scan goes on past it to the later offers.
                    if (setString[9 + j * 2] == "0" && !(setString[35 + j * 2] + "").StartsWith(chuui)) {
                        break;
                    }
                }
                Entry[] table = { new Entry(wkSetValue[0], wkCondition[0]),   new Entry(wkSetValue[1], wkCondition[1]),
                                    new Entry(wkSetValue[2], wkCondition[2]), new Entry(wkSetValue[3], wkCondition[3]),
                                    new Entry(wkSetValue[4], wkCondition[4]), new Entry(wkSetValue[5], wkCondition[5]),
                                    new Entry(wkSetValue[6], wkCondition[6]), new Entry(wkSetValue[7], wkCondition[7]),
                                    new Entry(wkSetValue[8], wkCondition[8]), new Entry(wkSetValue[9], wkCondition[9]),
                                   };
                // The sort is ascending by value, so zero (empty or blocked) slots come first and
                // 999999999 values last. Array.Sort does not keep the original order of equal
                // values.
                Array.Sort(table);
                // Writes the non-zero values back from slot 0, shifted left by the number of
                // zeros. Example: seven zeros and three offers fill slots 0..2 with the totals
                // including surcharges. Slots 3..9 keep their earlier strings.
                var blankCounter = 0;
                for (int j = 0; j < 10; j++) {
                    if (table[j].price == 0) {
                        blankCounter++;
                    } else {
                        setString[9 + (j - blankCounter) * 2] = table[j].price.ToString();
                        setString[10 + (j - blankCounter) * 2] = table[j].condition;
                    }
                }
                // Takes up to three prices, in ranked order, whose condition chkDel does not
                // exclude. Unless AmaHigher is "1", the price must also not exceed countFBA. Any
                // price not found stays 0.
                double[] wkPrice = new double[3];
                var wkPriceNum = 0;
                for (int j = 0; j < 10; j++) {
                    if (Amazon1.Properties.Settings.Default.AmaHigher != "1") {
                        if (!chkDel(setString[54], setString[10 + j * 2]) && double.Parse(setString[9 + j * 2]) <= countFBA) {
                            wkPrice[wkPriceNum] = double.Parse(setString[9 + j * 2]);
                            wkPriceNum++;
                            if (wkPriceNum == 3) {
                                break;
                            }
                        }
                    } else {
                        if (!chkDel(setString[54], setString[10 + j * 2])) {
                            wkPrice[wkPriceNum] = double.Parse(setString[9 + j * 2]);
                            wkPriceNum++;
                            if (wkPriceNum == 3) {
                                break;
                            }
                        }
                    }
                }
                double wkPrice1 = wkPrice[0];
                double wkPrice2 = wkPrice[1];
                double wkPrice3 = wkPrice[2];

                // The current price (slot 4) is the cost that the ranked prices are compared
                // against.
                double cost = double.Parse(arrSetString[i, 3]);
                double val = 0;
                String val1 = "";
                if (minus != "1") {
                    minus = "0";
                }
                // With no usable competitor, or only one, the current price is kept and the reason
                // records which case it was. A missing third price copies the second, which makes
                // b equal 0.
                if (wkPrice1 == 0) {
                    val = cost;
                    val1 = "20対象無";
                } else if (wkPrice2 == 0) {
                    val = cost;
                    val1 = "30対象一";
                } else if (wkPrice3 == 0) {
                    wkPrice3 = wkPrice2;
                }
                // When exactly one of the three flags is "1" and the other two are "0", the price
                // becomes slot 6 times the Oresama setting. If slot 6 is "0", val is left as it
                // was and can fall through to the cost fallback below.
                if (setString[29] == "1" && ar[i, 55] == "0" && setString[30] == "0" ||
                        setString[29] == "0" && ar[i, 55] == "1" && setString[30] == "0" ||
                        setString[29] == "0" && ar[i, 55] == "0" && setString[30] == "1") {
                    val1 = "90俺様";
                    if (setString[6] != "0") {
                        val = double.Parse(setString[6]) * double.Parse(Amazon1.Properties.Settings.Default.textBoxOresama);
                    }
                }
                if (val1 == "") {
                    double a;
                    double b;
                    // Percent mode example: prices 1000, 1100 and 1300 give a = 10 and b ≈ 18.18.
                    // Absolute mode gives a = 100 and b = 200. Both are only computed when no
                    // earlier case has set a reason.
                    if (Amazon1.Properties.Settings.Default.checkBoxPercent == "1") {
                        a = wkPrice2 * 100 / wkPrice1 - 100;//単品％計算
                        b = wkPrice3 * 100 / wkPrice2 - 100;//3品％計算
                    } else {
                        a = wkPrice2 - wkPrice1;//単品％計算
                        b = wkPrice3 - wkPrice2;//3品％計算
                    }
                    // The current price equals the cheapest price. Example with minus "1", prices
                    // 1000/1100/1300 in percent mode and hanteiSa2 = 15: a ≥ 2 gives 1099 ("02"),
                    // then b > 15 raises it to 1299 ("04"). A tie with the second price gives the
                    // second price minus the undercut ("01").
                    if (cost == wkPrice1) {
                        //1シェルフの場合
                        if (wkPrice1 == wkPrice2) {
                            val = wkPrice2 - int.Parse(minus);
                            val1 = "01";//値下自重額1
                        } else {
                            if (a >= 2) {
                                val = wkPrice2 - int.Parse(minus);
                                val1 = "02";//値下自重額1
                            } else {
                                val = cost;
                                val1 = "03";//対象無し 1シェルフ
                            }
                        }
                        if (b > int.Parse(hanteiSa2)) {
                            val = wkPrice3 - int.Parse(minus);
                            val1 = "04";//値下自重額1
                        }
                    } else if (cost == wkPrice2) {
                        //2シェルフの場合
                        if (a > int.Parse(hanteiSa1)) {
                            // The current price equals the second-lowest. A large first gap jumps
                            // to just under the third price ("05"). Otherwise it drops to just
                            // under the cheapest ("06"), unless the second gap exceeds hanteiSa2
                            // ("07").
                            val = wkPrice3 - int.Parse(minus);
                            val1 = "05";//値下自重額2
                        } else {
                            val = wkPrice1 - int.Parse(minus);
                            val1 = "06";//値下自重額3
                            if (b > int.Parse(hanteiSa2)) {
                                val = wkPrice3 - int.Parse(minus);
                                val1 = "07";//値下自重額4
                            }
                        }
                    } else {
                        //3シェルフ以上
                        if (a > int.Parse(hanteiSa1)) {
                            // The current price is above the two cheapest, or matches none of
                            // them. A large first gap targets the third price when the second gap
                            // is also large ("08"), and the second price otherwise ("09"). A small
                            // first gap undercuts the cheapest ("10").
                            if (b > int.Parse(hanteiSa2)) {
                                val = wkPrice3 - int.Parse(minus);
                                val1 = "08";//値下自重額4
                            } else {
                                val = wkPrice2 - int.Parse(minus);
                                val1 = "09";//値下自重額5
                            }
                        } else {
                            val = wkPrice1 - int.Parse(minus);
                            val1 = "10";//値下自重額6
                        }
                    }
                }
                // The Amazon discount applies only when the price reaches countFBA, meaning the
                // raw price of the fixed seller's offer. With no such seller this requires a price
                // of at least 999999999.
                if (val >= countFBA && countFBA != 0) {
                    val -= int.Parse(amaDiscount);
                }
                // A numeric kagen turns on the floor. Non-AMAZON_JP listings are raised to kagen
                // and AMAZON_JP listings to kagenFBA, where an empty kagenFBA counts as 0. The
                // floor is applied before shipping is taken off.
                if (!kagen.Equals("")) {
                    if (IsNumeric(kagen)) {
                        if (percentage.Equals("1")) {
                            if (int.Parse(kagen) > val) {
                                val = int.Parse(kagen);
                            }
                        } else {
                            if (kagenFBA == "" || kagenFBA == null) {
                                kagenFBA = "0";
                            }
                            if (int.Parse(kagenFBA) > val) {
                                val = int.Parse(kagenFBA);
                            }
                        }
                    }
                }
                // Book, Music and DVD use their configured shipping amount, and all other
                // categories use 0. The amount is subtracted only from prices set by the ranking
                // cases, not from the 20, 30 or 90 cases.
                if (BOOK.Equals(ar[i, 56])) {
                    shippingwk = double.Parse(Amazon1.Properties.Settings.Default.textBoxBookShipping);
                } else if (MUSIC.Equals(ar[i, 56])) {
                    shippingwk = double.Parse(Amazon1.Properties.Settings.Default.textBoxMusicShipping);
                } else if (DVD.Equals(ar[i, 56])) {
                    shippingwk = double.Parse(Amazon1.Properties.Settings.Default.textBoxDVDShipping);
                } else {
                    shippingwk = 0;
                }
                if (val1 != "20対象無" && val1 != "30対象一" && val1 != "90俺様") {
                    val -= shippingwk;
                }
                // Example: a cheapest price of 200 with a Book shipping setting of 257 gives -57,
                // so the current price from slot 4 is used instead.
                if (val <= 0) {
                    //値下回数などによりデッドラインを越えてしまう
                    val = double.Parse(setString[4]);//最後は原価を基準とする。
                }
                // If the cheapest ranked offer's condition is "再生品", the current price is kept
                // whatever was computed.
                if (setString[10] == "再生品") {
                    val = double.Parse(setString[4]);//最後は原価を基準とする。
                }

                // The price is stored via double.ToString, so a whole number such as 1099 is
                // written without decimals.
                setString[65] = val.ToString();
                setString[66] = val1;
            }
            // Slots 67..70 carry input columns through unchanged for the default output layout.
            setString[67] = arrSetString[i, 6];
            setString[68] = arrSetString[i, 7];
            setString[69] = arrSetString[i, 8];
            setString[70] = arrSetString[i, 9];
            return setString;
        }
        /// <summary>
        /// Returns true when the seller appears in the Merchant table. On any error it returns
        /// false.
        /// </summary>
        private bool selectMerchant(String wkMerchant) {
            if (wkMerchant == null || wkMerchant == "") {
                // A null or empty seller is replaced with a placeholder value so the query always
                // has a parameter to bind.
                wkMerchant = "dummy";
            }
            bool rtnflg = false;
            var cn = new OleDbConnection();
            // The shared ConnectionString setting is rewritten on every call with the current file
            // path before the connection uses it.
            Amazon1.Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + todayMdb + ";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            cn.ConnectionString = Amazon1.Properties.Settings.Default.ConnectionString;
            try {
                cn.Open();
                // OleDb binds parameters by position, so the single added parameter fills the one
                // placeholder whatever its name.
                var cmd = new OleDbCommand("select Merchant from Merchant where Merchant = @Merchant", cn);
                OleDbDataReader dr;
                OleDbParameter param1 = cmd.Parameters.Add("@Merchant", OleDbType.WChar, 200);
                param1.Value = wkMerchant;
                dr = cmd.ExecuteReader();
                if (dr.HasRows) {
                    rtnflg = true;
                }
                dr.Close();
                cn.Close();
            } catch (Exception ex) {
                cn.Close();
                // The Jet error text saying @Merchant has no default value is swallowed with no
                // dialog. Every other error is shown in a message box.
                if (ex.Message.Equals("パラメータ @Merchant にはデフォルト値はありません。")) {
                } else {
                    MessageBox.Show(ex.Message, "通知 selectMerchant");
                }
            }
            return rtnflg;
        }
        /// <summary>
        /// Returns the LowPrice for a SKU, or "" when there is no row or on error. Only the first
        /// matching row is read.
        /// </summary>
        public String selectLowPrice(String sku) {
            String rtnstr = "";
            var cn = new OleDbConnection();
            Amazon1.Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + todayMdb + ";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            cn.ConnectionString = Amazon1.Properties.Settings.Default.ConnectionString;
            try {
                cn.Open();
                var cmd = new OleDbCommand("select LowPrice from LowPrice where SKU = @SKU", cn);
                OleDbDataReader dr;
                OleDbParameter param1 = cmd.Parameters.Add("@SKU", OleDbType.WChar, 50);
                param1.Value = sku;
                dr = cmd.ExecuteReader();
                if (dr.HasRows) {
                    dr.Read();
                    // GetString needs a text column. A DBNull or another type raises an error that
                    // goes to the message box and leaves the result "".
                    rtnstr = dr.GetString(0);
                }
                dr.Close();
                cn.Close();
            } catch (Exception ex) {
                cn.Close();
                MessageBox.Show(ex.Message, "通知 selectLowPrice");
            }
            return rtnstr;
        }
        /// <summary>
        /// Returns the fixed Price for a SKU from the SKU table, or "" when there is no row or on
        /// error. The connection and error handling work as in selectLowPrice.
        /// </summary>
        public String selectSKU(String sku) {
            String rtnstr = "";
            var cn = new OleDbConnection();
            Amazon1.Properties.Settings.Default.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + filePath + todayMdb + ";Persist Security Info=False;User ID=Admin;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";
            cn.ConnectionString = Amazon1.Properties.Settings.Default.ConnectionString;
            try {
                cn.Open();
                var cmd = new OleDbCommand("select Price from SKU where SKU = @SKU", cn);
                OleDbDataReader dr;
                OleDbParameter param1 = cmd.Parameters.Add("@SKU", OleDbType.WChar, 50);
                param1.Value = sku;
                dr = cmd.ExecuteReader();
                if (dr.HasRows) {
                    dr.Read();
                    rtnstr = dr.GetString(0);
                }
                dr.Close();
                cn.Close();
            } catch (Exception ex) {
                cn.Close();
                MessageBox.Show(ex.Message, "通知 selectSKU");
            }
            return rtnstr;
        }
        /// <summary>
        /// Writes one computed row and then records it through addBatchSearch.
        /// </summary>
        private void DisplayAndWrite(String[] setString, System.IO.StreamWriter writetext, OleDbConnection cn) {
            // The counter advances before the filter below, so skipped rows still use up a
            // sequence number. The array's slot 0 already holds the value from before this
            // increment.
            CNT_BatchRenban++;
            if (Amazon1.Properties.Settings.Default.checkBoxSabunOutPut == "1") {
                // In difference-only mode, a row is written only when the new price string differs
                // from the current one. The comparison is on text, so "1000" and "1000.00" count
                // as different.
                if (setString[4] != setString[65]) {
                    // "1" writes the upload layout and "2" the screen layout. "0" or any other
                    // value writes the default layout.
                    if (Amazon1.Properties.Settings.Default.radioButtonOutPut == "0") {
                        WriteDefault(setString, writetext);
                    } else if (Amazon1.Properties.Settings.Default.radioButtonOutPut == "1") {
                        WriteUpLoad(setString, writetext);
                    } else if (Amazon1.Properties.Settings.Default.radioButtonOutPut == "2") {
                        WriteGamen(setString, writetext);
                    } else {
                        WriteDefault(setString, writetext);
                    }
                }
            } else {
                if (Amazon1.Properties.Settings.Default.radioButtonOutPut == "0") {
                    WriteDefault(setString, writetext);
                } else if (Amazon1.Properties.Settings.Default.radioButtonOutPut == "1") {
                    WriteUpLoad(setString, writetext);
                } else if (Amazon1.Properties.Settings.Default.radioButtonOutPut == "2") {
                    WriteGamen(setString, writetext);
                } else {
                    WriteDefault(setString, writetext);
                }
            }
            // addBatchSearch runs for every row, whether or not the difference filter wrote it.
            addBatchSearch(setString, cn);
        }

        /// <summary>
        /// Writes fourteen tab-separated fields with no trailing tab: key, slot 67, slots 2, 3, 54,
        /// current price, new price, the flags in slots 29 and 30, the reason, then slots 68, 33,
        /// 69 and 70.
        /// </summary>
        private void WriteDefault(String[] setString, System.IO.StreamWriter writetext) {
            writetext.WriteLine(setString[1] + "\t" + setString[67] + "\t"
                + setString[2] + "\t" + setString[3] + "\t" + setString[54] + "\t" + setString[4] + "\t"
                + setString[65] + "\t" + setString[29] + "\t" + setString[30] + "\t" + setString[66] + "\t"
                + setString[68] + "\t" + setString[33] + "\t" + setString[69] + "\t" + setString[70]
                 );
        }
        /// <summary>
        /// Writes only the SKU and the new price, each followed by a tab.
        /// </summary>
        private void WriteUpLoad(String[] setString, System.IO.StreamWriter writetext) {
            writetext.WriteLine(setString[3] + "\t" + setString[65] + "\t");
        }
        /// <summary>
        /// 整数として読めるかを返す。呼び出し側は続けて int.Parse するので、null・空・小数は数値でない。
        /// </summary>
        private bool IsNumeric(String str) {
            int wk;
            // TryParse also rejects values outside the int range, such as "3000000000".
            return int.TryParse(str, out wk);
        }
    }

    /// <summary>
    /// 価格と状態の組。Array.Sort で価格の安い順に並ぶ。
    /// </summary>
    class Entry : IComparable {
        public double price;
        public String condition;

        public Entry(double price, String condition) {
            this.price = price;
            this.condition = condition;
        }

        public int CompareTo(object obj) {
            // Comparison is on price only. The cast throws if the other object is not an Entry.
            return price.CompareTo(((Entry)obj).price);
        }
    }
}
