/*
 * Edits the lower-bound price for one SKU, taken from the SKU setting, in the LowPrice table of an
 * Access database beside the program. On load, selectLowPrice fetches any existing price into the
 * shared price field and the text box. The OK click then calls updateLowPrice if a price was found
 * and addLowPrice if not. A key filter limits typing to digits and backspace.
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
    public partial class Form9 : Form
    {
        /// <summary>
        /// todayMdb is appended straight after the folder path with no separator, so the TodayMdb
        /// setting must begin with a backslash.
        /// </summary>
        string filePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
        string todayMdb = Properties.Settings.Default.TodayMdb;
        /// <summary>
        /// Set only by Form9_Load. Empty means no row existed for the SKU, which makes the OK click
        /// insert instead of update.
        /// </summary>
        string price = "";
        /// <summary>
        /// Read once when the form is built. Form9_Load fills the label from the same setting
        /// again.
        /// </summary>
        string sku = Properties.Settings.Default.SKU;

        public Form9()
        {
            InitializeComponent();
        }

        private void Form9_Load(object sender, EventArgs e)
        {
            labelSKU.Text = Properties.Settings.Default.SKU;

            price = selectLowPrice(sku);

            textBoxLowPrice.Text = price;
        }

        /// <summary>
        /// Returns the first matching LowPrice as text, or "" when no row matches or any error
        /// occurs. GetString needs a text column; any other column type throws, which is caught and
        /// also yields "".
        /// </summary>
        public string selectLowPrice(string sku)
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

            connection1.ConnectionString = Properties.Settings.Default.ConnectionString;

            try
            {

                connection1.Open();

                OleDb.OleDbCommand com;
                OleDb.OleDbParameter param1;
                OleDb.OleDbDataReader reader;


                com = new OleDb.OleDbCommand("select LowPrice from LowPrice where SKU = @SKU", connection1);
                param1 = com.Parameters.Add("@SKU", OleDb.OleDbType.WChar, 50);
                param1.Value = sku;


                reader = com.ExecuteReader();


                if (reader.HasRows)
                {
                    reader.Read();
                    price = reader.GetString(0);

                }

                reader.Close();
                connection1.Close();
                
            }


            catch (Exception e)
            {
                connection1.Close();
                MessageBox.Show(e.Message, "通知 writeListView");
            }

            return price;
        }

        /// <summary>
        /// An empty box only shows a message. With DialogResult.OK on the button, a modally shown
        /// form still closes afterward.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (textBoxLowPrice.Text == "")
            {
                MessageBox.Show("下限価格が空白です。数値を入力してください。");
                return;
            }

            else if (price != "")
            {
                updateLowPrice(sku, textBoxLowPrice.Text);
            }
            else
            {
                addLowPrice(sku, textBoxLowPrice.Text);
            }
        }

        /// <summary>
        /// LowPrice is added before SKU because OLE DB binds by position in the order of the
        /// placeholders in the UPDATE text. Swapping the Add calls would swap the values. The price
        /// is stored as text of at most 10 characters.
        /// </summary>
        private void updateLowPrice(string SKU, string LowPrice)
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

                com = new OleDb.OleDbCommand("update LowPrice set LowPrice = @LowPrice where SKU = @SKU", connection1);
  

                param1 = com.Parameters.Add("@LowPrice", OleDb.OleDbType.VarChar, 10);
                param1.Value = LowPrice;

                param2 = com.Parameters.Add("@SKU", OleDb.OleDbType.VarChar, 50);
                param2.Value = SKU;

                com.ExecuteNonQuery();

                connection1.Close();
                MessageBox.Show("下限価格が更新されました");

            }


            catch (Exception e)
            {
                connection1.Close();
                MessageBox.Show(e.Message, "通知");
            }
        }

        /// <summary>
        /// The INSERT has no column list, so the table's columns must be SKU then LowPrice. A row
        /// that already exists for the SKU would make Jet reject the insert, which is shown in the
        /// catch below.
        /// </summary>
        private void addLowPrice(string SKU, string LowPrice)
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

                com = new OleDb.OleDbCommand("insert into LowPrice values(@SKU,@LowPrice)", connection1);

                param1 = com.Parameters.Add("@SKU", OleDb.OleDbType.VarChar, 50);
                param1.Value = SKU;

                param2 = com.Parameters.Add("@LowPrice", OleDb.OleDbType.VarChar, 10);
                param2.Value = LowPrice;

                com.ExecuteNonQuery();
                MessageBox.Show("下限価格が追加されました");
                connection1.Close();
                

            }


            catch (Exception e)
            {
                connection1.Close();
                MessageBox.Show(e.Message, "通知");
            }
        }

        /// <summary>
        /// Only '0' to '9' and backspace (code 8) get through. The decimal point and minus sign are
        /// rejected, so only non-negative whole numbers can be typed.
        /// </summary>
        private void textBoxLowPrice_KeyPress(object sender, KeyPressEventArgs e)
        {
            //押されたキーが 0～9でない場合は、イベントをキャンセルする
            if ((e.KeyChar < '0' || '9' < e.KeyChar) && e.KeyChar != 8)
            {
                e.Handled = true;
            }
        }




        

        


        
        
            
    }
}
