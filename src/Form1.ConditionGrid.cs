/*
 * Looks up a per-pair flag in a nine-by-nine table of string settings, and tracks which cell of
 * the batch search grid the user last clicked. chkDel maps its first argument, one of the codes
 * "11" and "1" to "8", to a row of settings, and its second argument, one of nine Japanese
 * condition labels, to a column. It then turns that setting into a boolean. The click handler
 * records the current row and column indices in form fields. It enables two merchant buttons only
 * when the clicked column is one of ten fixed indices.
 */
using System;
using System.Windows.Forms;
using MarketplaceWebServiceProducts;
using MarketplaceWebServiceProducts.Model;
using MarketplaceWebService;

using Amazon1.Properties;

namespace Amazon1
{
    public partial class Form1: Form
    {
		/// <summary>
		/// Returns true only when both codes are recognised and the setting for that pair holds
		/// anything other than "1". A recognised pair whose setting is "1" returns false, and an
		/// unrecognised myCond or taninCond leaves flag at its starting false. Each setting name
		/// joins a row part chosen by myCond with a column part chosen by taninCond, so the table
		/// is read as Settings.Default.checkBox{Row}_{Column}, giving eighty-one settings in all.
		/// </summary>
		private bool chkDel(string myCond, string taninCond)
		{
			// This starting false is what the caller receives for any pair not listed below. For
			// example, chkDel("9", "新品") and chkDel("1", "") both return false without reading any
			// setting.
			bool flag = false;
			// The myCond tests are separate if statements, not an else-if chain, but one string
			// can equal at most one of "11" and "1" to "8", so at most one block assigns flag. The
			// comparison is exact, so "01" or " 1" matches nothing. A null myCond throws on this
			// first Equals call.
			if (myCond.Equals("11"))
			{
				// Within every block the nine labels select the column part of the setting name in
				// the same order: 新品 to New, ユーほ to Uho, ユー非 to Uhi, ユー良 to Uryo, ユー可 to Uka, コレほ
				// to Cho, コレ非 to Chi, コレ良 to Cryo and コレ可 to Cka.
				if (taninCond.Equals("新品"))
				{
					// Only the exact string "1" counts as set; "0", "", "true" or any other value
					// makes flag true. Here chkDel("11", "新品") reads checkBoxNew_New.
					if (Settings.Default.checkBoxNew_New.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユーほ"))
				{
					if (Settings.Default.checkBoxNew_Uho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー非"))
				{
					if (Settings.Default.checkBoxNew_Uhi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー良"))
				{
					if (Settings.Default.checkBoxNew_Uryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー可"))
				{
					if (Settings.Default.checkBoxNew_Uka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレほ"))
				{
					if (Settings.Default.checkBoxNew_Cho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ非"))
				{
					if (Settings.Default.checkBoxNew_Chi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ良"))
				{
					if (Settings.Default.checkBoxNew_Cryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ可"))
				{
					if (Settings.Default.checkBoxNew_Cka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
			}
			// Row and column share the same name parts. "11" is the New row, then "1" to "8" are
			// the Uho, Uhi, Uryo, Uka, Cho, Chi, Cryo and Cka rows, matching the order of the
			// column labels.
			if (myCond.Equals("1"))
			{
				if (taninCond.Equals("新品"))
				{
					if (Settings.Default.checkBoxUho_New.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユーほ"))
				{
					if (Settings.Default.checkBoxUho_Uho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー非"))
				{
					if (Settings.Default.checkBoxUho_Uhi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー良"))
				{
					if (Settings.Default.checkBoxUho_Uryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー可"))
				{
					if (Settings.Default.checkBoxUho_Uka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレほ"))
				{
					if (Settings.Default.checkBoxUho_Cho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ非"))
				{
					if (Settings.Default.checkBoxUho_Chi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ良"))
				{
					if (Settings.Default.checkBoxUho_Cryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ可"))
				{
					if (Settings.Default.checkBoxUho_Cka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
			}
			// Worked case: chkDel("2", "コレ可") passes every earlier label test in this block,
			// reaches its last branch and reads checkBoxUhi_Cka.
			if (myCond.Equals("2"))
			{
				if (taninCond.Equals("新品"))
				{
					if (Settings.Default.checkBoxUhi_New.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユーほ"))
				{
					if (Settings.Default.checkBoxUhi_Uho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー非"))
				{
					if (Settings.Default.checkBoxUhi_Uhi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー良"))
				{
					if (Settings.Default.checkBoxUhi_Uryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー可"))
				{
					if (Settings.Default.checkBoxUhi_Uka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレほ"))
				{
					if (Settings.Default.checkBoxUhi_Cho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ非"))
				{
					if (Settings.Default.checkBoxUhi_Chi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ良"))
				{
					if (Settings.Default.checkBoxUhi_Cryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ可"))
				{
					if (Settings.Default.checkBoxUhi_Cka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
			}
			if (myCond.Equals("3"))
			{
				if (taninCond.Equals("新品"))
				{
					// Example for row "3": if checkBoxUryo_New holds "1", chkDel("3", "新品")
					// returns false; if it holds "0", the same call returns true.
					if (Settings.Default.checkBoxUryo_New.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユーほ"))
				{
					if (Settings.Default.checkBoxUryo_Uho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー非"))
				{
					if (Settings.Default.checkBoxUryo_Uhi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー良"))
				{
					if (Settings.Default.checkBoxUryo_Uryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー可"))
				{
					if (Settings.Default.checkBoxUryo_Uka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレほ"))
				{
					if (Settings.Default.checkBoxUryo_Cho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ非"))
				{
					if (Settings.Default.checkBoxUryo_Chi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ良"))
				{
					if (Settings.Default.checkBoxUryo_Cryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ可"))
				{
					if (Settings.Default.checkBoxUryo_Cka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
			}
			if (myCond.Equals("4"))
			{
				if (taninCond.Equals("新品"))
				{
					if (Settings.Default.checkBoxUka_New.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユーほ"))
				{
					if (Settings.Default.checkBoxUka_Uho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー非"))
				{
					if (Settings.Default.checkBoxUka_Uhi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー良"))
				{
					if (Settings.Default.checkBoxUka_Uryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー可"))
				{
					// Diagonal settings like this one, where row and column parts are the same,
					// are read exactly like any other cell. Nothing in the method treats a pair of
					// equal conditions specially.
					if (Settings.Default.checkBoxUka_Uka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレほ"))
				{
					if (Settings.Default.checkBoxUka_Cho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ非"))
				{
					if (Settings.Default.checkBoxUka_Chi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ良"))
				{
					if (Settings.Default.checkBoxUka_Cryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ可"))
				{
					if (Settings.Default.checkBoxUka_Cka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
			}
			if (myCond.Equals("5"))
			{
				if (taninCond.Equals("新品"))
				{
					if (Settings.Default.checkBoxCho_New.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユーほ"))
				{
					if (Settings.Default.checkBoxCho_Uho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー非"))
				{
					if (Settings.Default.checkBoxCho_Uhi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー良"))
				{
					if (Settings.Default.checkBoxCho_Uryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー可"))
				{
					if (Settings.Default.checkBoxCho_Uka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレほ"))
				{
					if (Settings.Default.checkBoxCho_Cho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ非"))
				{
					if (Settings.Default.checkBoxCho_Chi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ良"))
				{
					if (Settings.Default.checkBoxCho_Cryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ可"))
				{
					if (Settings.Default.checkBoxCho_Cka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
			}
			if (myCond.Equals("6"))
			{
				if (taninCond.Equals("新品"))
				{
					if (Settings.Default.checkBoxChi_New.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユーほ"))
				{
					if (Settings.Default.checkBoxChi_Uho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー非"))
				{
					if (Settings.Default.checkBoxChi_Uhi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー良"))
				{
					if (Settings.Default.checkBoxChi_Uryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー可"))
				{
					if (Settings.Default.checkBoxChi_Uka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレほ"))
				{
					if (Settings.Default.checkBoxChi_Cho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ非"))
				{
					if (Settings.Default.checkBoxChi_Chi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ良"))
				{
					if (Settings.Default.checkBoxChi_Cryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ可"))
				{
					if (Settings.Default.checkBoxChi_Cka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
			}
			if (myCond.Equals("7"))
			{
				if (taninCond.Equals("新品"))
				{
					if (Settings.Default.checkBoxCryo_New.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユーほ"))
				{
					if (Settings.Default.checkBoxCryo_Uho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー非"))
				{
					if (Settings.Default.checkBoxCryo_Uhi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー良"))
				{
					if (Settings.Default.checkBoxCryo_Uryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー可"))
				{
					if (Settings.Default.checkBoxCryo_Uka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレほ"))
				{
					if (Settings.Default.checkBoxCryo_Cho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ非"))
				{
					if (Settings.Default.checkBoxCryo_Chi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ良"))
				{
					if (Settings.Default.checkBoxCryo_Cryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ可"))
				{
					if (Settings.Default.checkBoxCryo_Cka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
			}
			// "8" is the last row code; a myCond outside these nine values never leads to a
			// settings read.
			if (myCond.Equals("8"))
			{
				if (taninCond.Equals("新品"))
				{
					if (Settings.Default.checkBoxCka_New.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユーほ"))
				{
					if (Settings.Default.checkBoxCka_Uho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー非"))
				{
					if (Settings.Default.checkBoxCka_Uhi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー良"))
				{
					if (Settings.Default.checkBoxCka_Uryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("ユー可"))
				{
					if (Settings.Default.checkBoxCka_Uka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレほ"))
				{
					if (Settings.Default.checkBoxCka_Cho.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ非"))
				{
					if (Settings.Default.checkBoxCka_Chi.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ良"))
				{
					if (Settings.Default.checkBoxCka_Cryo.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
				else if (taninCond.Equals("コレ可"))
				{
					if (Settings.Default.checkBoxCka_Cka.Equals("1"))
					{
						flag = false;
					}
					else
					{
						flag = true;
					}
				}
			}
			// flag is assigned only inside the single matching branch, so each call's result comes
			// from at most one setting.
			return flag;
		}

		/// <summary>
		/// Runs on a click in any cell of dataGridViewBatchSearch, header cells included. It keeps
		/// the merchant buttons' enabled state in step with the selected column.
		/// </summary>
		private void dataGridViewBatchSearch_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Row and column are read from CurrentRow and CurrentCell rather than from e. They are
			// stored in the fields whatever column was clicked, before the column test. A header
			// click on a grid with no rows has no current row, and changes nothing.
			if (this.dataGridViewBatchSearch.CurrentRow == null)
			{
				return;
			}
			// IDX_SelectCell holds the zero-based index of the current row.
			this.IDX_SelectCell = this.dataGridViewBatchSearch.CurrentRow.Index;
			this.IDX_SelectCell_Col = this.dataGridViewBatchSearch.CurrentCell.ColumnIndex;
			// The ten enabling columns run from 37 to 64 in steps of 3. A column qualifies when it
			// lies in that range and (column - 37) is divisible by 3. Column 43 gives 6 and
			// enables the buttons; column 44 gives 7 and disables them. Inserting or removing grid
			// columns before index 37 shifts every one of these positions.
			if (this.IDX_SelectCell_Col == 37 || this.IDX_SelectCell_Col == 40 || this.IDX_SelectCell_Col == 43 || this.IDX_SelectCell_Col == 46 || this.IDX_SelectCell_Col == 49 || this.IDX_SelectCell_Col == 52 || this.IDX_SelectCell_Col == 55 || this.IDX_SelectCell_Col == 58 || this.IDX_SelectCell_Col == 61 || this.IDX_SelectCell_Col == 64)
			{
				// Both buttons are enabled or disabled together; neither has a condition of its
				// own.
				this.button_Merchant.Enabled = true;
				this.button_DelMerchant.Enabled = true;
			}
			else
			{
				// Any other column disables them again, so the buttons reflect only the most
				// recent click and not any earlier selection.
				this.button_Merchant.Enabled = false;
				this.button_DelMerchant.Enabled = false;
			}
		}
	}
}
