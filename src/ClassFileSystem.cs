/*
 * Keeps the shared DataSet in step with the XML file and makes sure the expected tables and
 * columns exist. CheckFileExists is the entry point the other helpers call first: it writes the
 * DataSet out when the file is missing, otherwise clears and reloads it from the file, then adds
 * any missing table or column. checkID renumbers a table's IDs and saves them; getNewID computes
 * the next ID. Both index rows by the notes ID column name, which the alarm table shares.
 */
using System;
using System.Data;
using System.IO;        
using System.Windows.Forms;

namespace UserNetSend
{
	/// <summary>
	/// Descripción breve de ClassFileSystem.
	/// </summary>
	public class ClassFileSystem
	{
		public ClassFileSystem()
		{
			
		}

		/// <summary>
		/// Renumbers every row of the table as 1, 2, 3 and so on in row order, replacing the old
		/// IDs, then writes the file; for IDs 2, 5, 9 the result is 1, 2, 3. Any exception, such as
		/// an unknown table name, is swallowed and the method returns silently.
		/// </summary>
		public static void checkID(string tableName)
		{
			try
			{
				// Reloading first makes the renumbering act on the file's current rows.
				ClassFileSystem.CheckFileExists();
				for(int i=0;i<ClassDataSetStructur.dsNetSend.Tables[tableName].Rows.Count;i++)
				{							
					int val= i + 1; 
					ClassDataSetStructur.dsNetSend.Tables[tableName].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_NOTES_ID]= val.ToString();
				}
				ClassDataSetStructur.dsNetSend.AcceptChanges();			
				ClassDataSetStructur.dsNetSend.WriteXml( ClassDataSetStructur.APP_FILE_NAME );
			}
			catch{}
		}

		/// <summary>
		/// Returns the largest ID plus one with a floor, since ret starts at 1: an empty table
		/// gives 2 and IDs 1, 4, 3 give 5. If an ID fails to parse or the table is missing, the
		/// catch returns the largest value seen so far plus one.
		/// </summary>
		public static int getNewID(string tableName)
		{
			int ret = 1;
			try
			{
				// The reload discards in-memory rows that were never written to the file.
				ClassFileSystem.CheckFileExists();
				for(int i=0;i<ClassDataSetStructur.dsNetSend.Tables[tableName].Rows.Count;i++)
				{							
					int val= int.Parse(ClassDataSetStructur.dsNetSend.Tables[tableName].Rows[i][ClassDataSetStructur.TABLE_COLUMNS_NOTES_ID].ToString()); 
					if(val>ret)  ret=val;
				}
				return ret+1;
			}
			catch{return ret+1;}
		}

		/// <summary>
		/// Clear removes rows only, so the tables and columns stay and ReadXml fills them from the
		/// file. When the file is missing, the DataSet is written first and the tables added below
		/// exist only in memory until the next save.
		/// </summary>
		public static void CheckFileExists()
		{
			if(!File.Exists(ClassDataSetStructur.APP_FILE_NAME))
				ClassDataSetStructur.dsNetSend.WriteXml( ClassDataSetStructur.APP_FILE_NAME );
			else
			{
				ClassDataSetStructur.dsNetSend.Clear();
				ClassDataSetStructur.dsNetSend.ReadXml( ClassDataSetStructur.APP_FILE_NAME );
			}				
			checkTablesXMLFile();			
		}

		/// <summary>
		/// Adds each of the three tables and each of their columns only when absent, so repeated
		/// calls change nothing, and a file lacking a column is patched in memory. Columns added by
		/// name hold strings. Nothing is written to disk here.
		/// </summary>
		private static void checkTablesXMLFile()
		{
			//NOTES
			if(!ClassDataSetStructur.dsNetSend.Tables.Contains(ClassDataSetStructur.TABLE_NOTES_NAME))				
			{
				DataTable myTable = new DataTable(ClassDataSetStructur.TABLE_NOTES_NAME);
				ClassDataSetStructur.dsNetSend.Tables.Add(myTable);
			}
			if(!ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_NOTES_ID))
				ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Columns.Add(ClassDataSetStructur.TABLE_COLUMNS_NOTES_ID);
			if(!ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_NOTES_NAME))
				ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Columns.Add(ClassDataSetStructur.TABLE_COLUMNS_NOTES_NAME);
			if(!ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_NOTES_DESCRIPTION))
				ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Columns.Add(ClassDataSetStructur.TABLE_COLUMNS_NOTES_DESCRIPTION);
			if(!ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_NOTES_NOTE))
				ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Columns.Add(ClassDataSetStructur.TABLE_COLUMNS_NOTES_NOTE);

			//ALARM
			if(!ClassDataSetStructur.dsNetSend.Tables.Contains(ClassDataSetStructur.TABLE_ALARM_NAME))
			{
				DataTable AlarmTable = new DataTable(ClassDataSetStructur.TABLE_ALARM_NAME);
				ClassDataSetStructur.dsNetSend.Tables.Add(AlarmTable);
			}
			if(!ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_ALARM_ID))
				ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Columns.Add(ClassDataSetStructur.TABLE_COLUMNS_ALARM_ID);
			if(!ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_ALARM_DATE))
				ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Columns.Add(ClassDataSetStructur.TABLE_COLUMNS_ALARM_DATE);
			if(!ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_ALARM_TIME))
				ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Columns.Add(ClassDataSetStructur.TABLE_COLUMNS_ALARM_TIME);
			if(!ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_ALARM_DESCRIPTION))
				ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Columns.Add(ClassDataSetStructur.TABLE_COLUMNS_ALARM_DESCRIPTION);

			//FAVORITES
			if(!ClassDataSetStructur.dsNetSend.Tables.Contains(ClassDataSetStructur.TABLE_FAVORITES_NAME))
			{
				DataTable myTable = new DataTable(ClassDataSetStructur.TABLE_FAVORITES_NAME);
				ClassDataSetStructur.dsNetSend.Tables.Add(myTable);
			}
			if(!ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_NAME))
				ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Columns.Add(ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_NAME);
			if(!ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_DESCRIPTION))
				ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Columns.Add(ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_DESCRIPTION);
			if(!ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_NOTE))
				ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Columns.Add(ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_NOTE);

			// Marks the added schema and loaded rows as unchanged.
			ClassDataSetStructur.dsNetSend.AcceptChanges();
		}
	}
}
