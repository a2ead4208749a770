/*
 * Edits the fixed price stored for one SKU in an Access database file kept in the executable's
 * folder. Load looks up the current price and shows it. OK then updates that row if a price was
 * found, or inserts a new row if not. Each database method builds the connection string anew,
 * stores it in the shared ConnectionString setting, and opens and closes its own connection.
 */
using System;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using OleDb = System.Data.OleDb;


namespace Amazon1
{
    public partial class Form6 : Form
    {
        /// <summary>
        /// Data Source is this folder joined to TodayMdb with nothing in between, so TodayMdb must
        /// begin with a separator: folder C:\App with TodayMdb \data.mdb gives C:\App\data.mdb.
        /// </summary>
        string filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        /// <summary>
        /// Read once when the form is built, as is the SKU below, so later changes to either
        /// setting don't reach an open form.
        /// </summary>
        string todayMdb = Properties.Settings.Default.TodayMdb;
        /// <summary>
        /// Stays empty when no row was found or the lookup failed. buttonOK_Click reads it to
        /// choose insert over update, and it isn't refreshed after a save.
        /// </summary>
        string price = "";
        string sku = Properties.Settings.Default.SKU;

        public Form6()
        {
            InitializeComponent();
        }

        private void Form6_Load(object sender, EventArgs e)
        {
            labelSKU.Text = Properties.Settings.Default.SKU;

            price = selectSKU(sku);

            textBoxSasine.Text = price;
        }

        /// <summary>
        /// Returns the stored fixed price for sku as a string. It returns "" when there is no row
        /// or the query fails, and only the first matching row is read.
        /// </summary>
        public string selectSKU(string sku)
        {
            string price = "";
            OleDb.OleDbConnection connection1 = new OleDb.OleDbConnection();

            //DB2に接続
            Properties.Settings.Default.ConnectionString =
                    "Provider=Microsoft.Jet.OLEDB.4.0;"
                    + "Data Source=" + filePath + todayMdb + ";"
                    + "Persist Security Info=False;"
                    + "User ID=Admin;"
                    + "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

            // The string is written into the shared setting before use, so other code reading
            // ConnectionString sees this database. A later Settings.Save, such as from the
            // preferences form, would also store it.
            connection1.ConnectionString = Properties.Settings.Default.ConnectionString;

            try
            {

                connection1.Open();

                OleDb.OleDbCommand com;
                OleDb.OleDbParameter param1;
                OleDb.OleDbDataReader reader;


                com = new OleDb.OleDbCommand("select Price from SKU where SKU = @SKU", connection1);
                param1 = com.Parameters.Add("@SKU", OleDb.OleDbType.WChar, 50);
                param1.Value = sku;


                reader = com.ExecuteReader();


                if (reader.HasRows)
                {
                    reader.Read();
                    // GetString requires the Price column to be a text column; a numeric column
                    // would throw and be reported through the catch.
                    price = reader.GetString(0);

                }

                reader.Close();
                connection1.Close();
                
            }


            catch (Exception e)
            {
                connection1.Close();
                // After a failure price is still empty, so Load shows a blank box and OK would
                // take the insert path.
                MessageBox.Show(e.Message, "通知 selectSKU");
            }

            return price;
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxSasine.Text == "")
            {
                MessageBox.Show("指値が空白です。数値を入力してください。");
                return;
            }

            else if (price != "")
            {
                // A price found at Load means a row exists, so that row is updated; otherwise a
                // new row is added.
                updateSKU(sku, textBoxSasine.Text);
            }
            else
            {
                addSKU(sku, textBoxSasine.Text);
            }
        }

        private void updateSKU(string SKU, string Sasine)
        {
            OleDb.OleDbConnection connection1 = new OleDb.OleDbConnection();


            //DB2に接続
            Properties.Settings.Default.ConnectionString =
                    "Provider=Microsoft.Jet.OLEDB.4.0;"
                    + "Data Source=" + filePath + todayMdb + ";"
                    + "Persist Security Info=False;"
                    + "User ID=Admin;"
                    + "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

            connection1.ConnectionString = Properties.Settings.Default.ConnectionString;

            try
            {

                connection1.Open();

                OleDb.OleDbCommand com;
                OleDb.OleDbParameter param1;
                OleDb.OleDbParameter param2;

                // OleDb binds parameters by position, not by name, so Price is added before SKU to
                // match their order in the statement.
                com = new OleDb.OleDbCommand("update SKU set Price = @Price where SKU = @SKU", connection1);
  

                param1 = com.Parameters.Add("@Price", OleDb.OleDbType.VarChar, 10);
                param1.Value = Sasine;

                param2 = com.Parameters.Add("@SKU", OleDb.OleDbType.VarChar, 50);
                param2.Value = SKU;

                // When no row matches, zero rows change without an error and the success message
                // still appears.
                com.ExecuteNonQuery();

                connection1.Close();
                MessageBox.Show("指値が更新されました");

            }


            catch (Exception e)
            {
                // Close is repeated here because an exception skips the Close in the try block.
                connection1.Close();
                MessageBox.Show(e.Message, "通知");
            }
        }

        private void addSKU(string SKU, string Sasine)
        {
            OleDb.OleDbConnection connection1 = new OleDb.OleDbConnection();


            //DB2に接続
            Properties.Settings.Default.ConnectionString =
                    "Provider=Microsoft.Jet.OLEDB.4.0;"
                    + "Data Source=" + filePath + todayMdb + ";"
                    + "Persist Security Info=False;"
                    + "User ID=Admin;"
                    + "Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

            connection1.ConnectionString = Properties.Settings.Default.ConnectionString;

            try
            {

                connection1.Open();

                OleDb.OleDbCommand com;
                OleDb.OleDbParameter param1;
                OleDb.OleDbParameter param2;

                // The insert names no columns, so it relies on the SKU table having exactly two
                // columns in the order SKU, Price, matching the order of the Add calls.
                com = new OleDb.OleDbCommand("insert into SKU values(@SKU,@Price)", connection1);

                param1 = com.Parameters.Add("@SKU", OleDb.OleDbType.VarChar, 50);
                param1.Value = SKU;

                param2 = com.Parameters.Add("@Price", OleDb.OleDbType.VarChar, 10);
                param2.Value = Sasine;

                com.ExecuteNonQuery();
                MessageBox.Show("指値が追加されました");
                connection1.Close();
                

            }


            catch (Exception e)
            {
                connection1.Close();
                MessageBox.Show(e.Message, "通知");
            }
        }

        private void textBoxSasine_KeyPress(object sender, KeyPressEventArgs e)
        {
            //押されたキーが 0～9でない場合は、イベントをキャンセルする
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != 8)
            {
                // Marking the key handled drops it. Only '0' to '9' and backspace (char 8) get
                // through, so typing 12a5 leaves 125, and '.' or '-' can't be entered.
                e.Handled = true;
            }
        }
    }
}
