/*
 * Reads, adds, edits and deletes alarm rows in the shared DataSet, writing the whole DataSet back
 * to the XML file after each change. Each static method first reloads the file through
 * ClassFileSystem.CheckFileExists, so changes apply to the file's current contents.
 * checkAlarmToXML is the time check: it reports whether any stored alarm time equals the current
 * hour and minute.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace UserNetSend
{
	/// <summary>
	/// Descripción breve de ClassXMLAlarmWork.
	/// </summary>
	public class ClassXMLAlarmWork
	{
		public ClassXMLAlarmWork()
		{
			
		}

		/// <summary>
		/// Fills one list item per alarm: the date as text, then time, description and ID subitems.
		/// Edits and deletes look rows up by that ID. An error, such as an unreadable file, is shown
		/// in a message box.
		/// </summary>
		public static void LoadAlarmFromXML(ListView listToFill)
		{
			try
			{				
				ClassFileSystem.CheckFileExists();
	
				listToFill.Items.Clear();
				for(int i=0;i<ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Rows.Count;i++)
				{

					ListViewItem newItem = new ListViewItem();
					newItem.Text = ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_ALARM_DATE].ToString();  //date
					newItem.ImageIndex=1;//current item
					newItem.SubItems.Add( ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_ALARM_TIME].ToString() );//time
					newItem.SubItems.Add( ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_ALARM_DESCRIPTION].ToString() );//description
					newItem.SubItems.Add( ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_ALARM_ID].ToString() );//id

					listToFill.Items.Add(newItem);
				
				}
			}
			catch(Exception x)
			{	MessageBox.Show("The alarms could not be loaded: " + x.Message);	}
		}

		/// <summary>
		/// checkID renumbers the alarms 1 to n and saves them, so getNewID, which reloads that
		/// saved file, yields n+1; with three alarms the new one gets 4, and with none it gets 2
		/// because of getNewID's floor. Values are stored untrimmed.
		/// </summary>
		public static void NewAlarmToXML(string date,string time,string desc)
		{
			ClassFileSystem.checkID(ClassDataSetStructur.TABLE_ALARM_NAME);
			ClassFileSystem.CheckFileExists();
                        
			DataRow myRow = ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].NewRow();
			myRow[ClassDataSetStructur.TABLE_COLUMNS_ALARM_ID] = ClassFileSystem.getNewID(ClassDataSetStructur.TABLE_ALARM_NAME);
			myRow[ClassDataSetStructur.TABLE_COLUMNS_ALARM_DATE] =date;
			myRow[ClassDataSetStructur.TABLE_COLUMNS_ALARM_TIME] = time;
			myRow[ClassDataSetStructur.TABLE_COLUMNS_ALARM_DESCRIPTION] = desc;
			ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Rows.Add(myRow);
			
			ClassDataSetStructur.dsNetSend.AcceptChanges();
			ClassDataSetStructur.dsNetSend.WriteXml( ClassDataSetStructur.APP_FILE_NAME );
		}

		/// <summary>
		/// Select filters on the text "ID=" followed by id; an id that does not form a valid
		/// expression makes Select throw, and one matching no row leaves the file untouched. Only
		/// the first match is updated, with trimmed values.
		/// </summary>
		public static void SaveAlarmToXML(string id,string date,string time,string desc)
		{
			ClassFileSystem.CheckFileExists();
			DataRow[] Rows = ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Select(ClassDataSetStructur.TABLE_COLUMNS_ALARM_ID + "=" + id);
			if (Rows.Length > 0)
			{
				Rows[0][ClassDataSetStructur.TABLE_COLUMNS_ALARM_DATE] = date.Trim();
				Rows[0][ClassDataSetStructur.TABLE_COLUMNS_ALARM_TIME] = time.Trim();
				Rows[0][ClassDataSetStructur.TABLE_COLUMNS_ALARM_DESCRIPTION] = desc.Trim();
				ClassDataSetStructur.dsNetSend.AcceptChanges();
				ClassDataSetStructur.dsNetSend.WriteXml( ClassDataSetStructur.APP_FILE_NAME );
			}
		}

		/// <summary>
		/// Returns true only when a matching row was deleted and the file saved. Delete followed by
		/// AcceptChanges removes the row before the write; the remaining IDs keep their gaps until
		/// checkID next renumbers them.
		/// </summary>
		public static bool DeleteAlarmToXML(string id)
		{
			ClassFileSystem.CheckFileExists();
			DataRow[] Rows = ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Select(ClassDataSetStructur.TABLE_COLUMNS_ALARM_ID + "=" + id);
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

		public static bool checkAlarmToXML()
		{
			try{ ClassFileSystem.CheckFileExists(); } catch{ return false; }
			// Only second 0 of a minute can match, so a caller polling several times within that
			// second may see true more than once.
			if(DateTime.Now.Second > 0)	return false;

			try
			{

				ClassFileSystem.CheckFileExists();

				string hour = DateTime.Now.Hour.ToString();
				string min = DateTime.Now.Minute.ToString();
				// Hour and minute come without leading zeros, so 9:05 gives "9:5"; a stored time
				// matches only in that form.
				string time = hour.Trim() + ":"+min.Trim(); 

				for(int i=0;i<ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Rows.Count;i++)
				{							
					string alarmTime = ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_ALARM_TIME].ToString();
					// Both sides are trimmed, so surrounding spaces do not stop a match; the date
					// column is not consulted.
					if(alarmTime.Trim() == time.Trim())	return true;
				}
			}
			catch{}
			return false;
		}


	}
}
