/*
 * Loads, adds, edits and deletes notes in the shared DataSet, saving the whole DataSet to the XML
 * file after each change. Loading renumbers the notes first, so the IDs shown in the list, which
 * are later passed to SaveNoteToXML and DeleteNoteToXML, are the row positions 1 to n at load
 * time. Each static method reloads the file before working.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace UserNetSend
{
	/// <summary>
	/// Descripción breve de ClassXMLNotesWork.
	/// </summary>
	public class ClassXMLNotesWork
	{
		public ClassXMLNotesWork()
		{
			
		}

		/// <summary>
		/// Because of the renumbering, deleting note 2 of 1, 2, 3 leaves 1, 3 in the file until the
		/// next load closes the gap to 1, 2.
		/// </summary>
		public static void LoadNotesFromXML(ListView listToFill)
		{
			try
			{				
				ClassFileSystem.checkID(ClassDataSetStructur.TABLE_NOTES_NAME);
				ClassFileSystem.CheckFileExists();

				listToFill.Items.Clear();
				for(int i=0;i<ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Rows.Count;i++)
				{
					ListViewItem newItem = new ListViewItem();
					newItem.Text = ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_NOTES_NAME].ToString(); newItem.ImageIndex=0;//name
					newItem.SubItems.Add( ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_NOTES_DESCRIPTION].ToString() );//description
					newItem.SubItems.Add( ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_NOTES_NOTE].ToString() );//note
					// The ID sits in subitem index 3, after name, description and note; edits and
					// deletes need it from there.
					newItem.SubItems.Add( ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_NOTES_ID].ToString() );//id
					listToFill.Items.Add(newItem);
	
				}
			}
			catch(Exception x)
			{	MessageBox.Show("The notes could not be loaded: " + x.Message);	}
		}

		/// <summary>
		/// Unlike NewAlarmToXML there is no renumbering here: the ID is the current maximum plus
		/// one, so IDs 1, 2, 5 give 6 and an empty table gives 2.
		/// </summary>
		public static void NewNoteToXML(string name,string desc,string note)
		{
			ClassFileSystem.CheckFileExists();

			DataRow myRow = ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].NewRow();
			myRow[ClassDataSetStructur.TABLE_COLUMNS_NOTES_ID] = ClassFileSystem.getNewID(ClassDataSetStructur.TABLE_NOTES_NAME);
			myRow[ClassDataSetStructur.TABLE_COLUMNS_NOTES_NAME] = name;
			myRow[ClassDataSetStructur.TABLE_COLUMNS_NOTES_DESCRIPTION] = desc;
			myRow[ClassDataSetStructur.TABLE_COLUMNS_NOTES_NOTE] = note;
			ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Rows.Add(myRow);
			
			ClassDataSetStructur.dsNetSend.AcceptChanges();
			ClassDataSetStructur.dsNetSend.WriteXml( ClassDataSetStructur.APP_FILE_NAME );
		}

		/// <summary>
		/// Updates only the first row whose ID matches, trimming each value; an unmatched id
		/// changes and saves nothing, and an id that does not form a valid filter expression makes
		/// Select throw.
		/// </summary>
		public static void SaveNoteToXML(string id,string name,string desc,string note)
		{
			ClassFileSystem.CheckFileExists();

			DataRow[] Rows = ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Select(ClassDataSetStructur.TABLE_COLUMNS_NOTES_ID + "=" + id);
			if (Rows.Length > 0)
			{
				Rows[0][ClassDataSetStructur.TABLE_COLUMNS_NOTES_NAME] = name.Trim();
				Rows[0][ClassDataSetStructur.TABLE_COLUMNS_NOTES_DESCRIPTION] = desc.Trim();
				Rows[0][ClassDataSetStructur.TABLE_COLUMNS_NOTES_NOTE] = note.Trim();
				ClassDataSetStructur.dsNetSend.AcceptChanges();
				ClassDataSetStructur.dsNetSend.WriteXml( ClassDataSetStructur.APP_FILE_NAME );
			}
		}

		/// <summary>
		/// Returns true only when a matching row was deleted and the file saved.
		/// </summary>
		public static bool DeleteNoteToXML(string id)
		{
			ClassFileSystem.CheckFileExists();

			DataRow[] Rows = ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Select(ClassDataSetStructur.TABLE_COLUMNS_NOTES_ID + "=" + id);
			bool ret=false;
			if (Rows.Length > 0)
			{
				Rows[0].Delete();
				ClassDataSetStructur.dsNetSend.AcceptChanges();
				ClassDataSetStructur.dsNetSend.WriteXml( ClassDataSetStructur.APP_FILE_NAME );
				ret= true;
			}
			return ret;
		}



	}
}
