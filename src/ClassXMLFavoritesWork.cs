/*
 * Fills the run-command combo box with a fixed list of shell commands followed by the saved
 * favourite names, and adds or deletes favourite rows in the shared DataSet, saving the whole
 * DataSet to the XML file after each change. Unlike the notes and alarm helpers, the add and
 * delete methods do not reload the file first, so they act on whatever the DataSet held after the
 * last load.
 */
using System.Data;
using System.Windows.Forms;

namespace UserNetSend
{
	/// <summary>
	/// Descripción breve de ClassXMLFavoritesWork.
	/// </summary>
	public class ClassXMLFavoritesWork
	{
		public ClassXMLFavoritesWork()
		{
			
		}

		/// <summary>
		/// The built-in commands are added first, then each favourite's name from the file in row
		/// order. An error, such as an unreadable file, is shown in a message box.
		/// </summary>
		public static void LoadFavoritesFromXML(ComboBox comboBoxRun)
		{
			try
			{	
				comboBoxRun.Items.Clear();
				comboBoxRun.Items.Add("ipconfig ");
				comboBoxRun.Items.Add("ping " );
				comboBoxRun.Items.Add("net user");
				comboBoxRun.Items.Add("net accounts " );
				comboBoxRun.Items.Add("net help services " );
				comboBoxRun.Items.Add("net statistics workstation " );
				comboBoxRun.Items.Add("set "    );
				comboBoxRun.Items.Add("ver " );
				comboBoxRun.Items.Add("path " );
				comboBoxRun.Items.Add("defrag /? ");
				comboBoxRun.Items.Add("reg query HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Run");
				comboBoxRun.Items.Add("reg query HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion");

				ClassFileSystem.CheckFileExists();
				for(int i=0;i<ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Rows.Count;i++)
				{							
					string strInsert =ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_NAME].ToString();
					comboBoxRun.Items.Add(strInsert);
				}
			}
			catch(System.Exception x)
			{	MessageBox.Show("The favourites could not be loaded: " + x.Message);	}
		}

		/// <summary>
		/// Description and note are set to "1", and DeleteFavoriteToXML matches on all three
		/// columns, so deleting a favourite added here needs "1" for both. Duplicate names are
		/// accepted; the method returns true or throws.
		/// </summary>
		public static bool NewFavoriteToXML(string name)
		{
			// The FAVORITES table must already exist from an earlier CheckFileExists call;
			// otherwise the indexer yields null and NewRow throws.
			DataRow myRow = ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].NewRow();
			myRow[ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_NAME] =name;
			myRow[ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_DESCRIPTION] = "1";
			myRow[ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_NOTE] = "1";
			ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Rows.Add(myRow);
			
			ClassDataSetStructur.dsNetSend.AcceptChanges();
			ClassDataSetStructur.dsNetSend.WriteXml( ClassDataSetStructur.APP_FILE_NAME );

			return true;
		}

		/// <summary>
		/// Deletes only the first row whose name, description and note all equal the arguments as
		/// exact, case-sensitive strings, then saves and returns true; returns false when none
		/// matches. Returning straight after the delete stops the loop over a table that just
		/// shrank.
		/// </summary>
		public static bool DeleteFavoriteToXML(string name,string desc,string note)
		{
			for(int i=0;i<ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Rows.Count;i++)				
			{
				if(name == ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_NAME].ToString() &&
					desc == ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_DESCRIPTION].ToString() && 
					note == ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_NOTE].ToString() )
				{
					ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Rows[i].Delete();
					ClassDataSetStructur.dsNetSend.AcceptChanges();
					ClassDataSetStructur.dsNetSend.WriteXml( ClassDataSetStructur.APP_FILE_NAME );
					return true;
				}		
			}
			return false;
		}



	}
}
