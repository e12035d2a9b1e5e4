/*
 * Holds the names shared across the program: the one static DataSet that all XML helpers read and
 * write, the file paths, and the table and column names for the NOTES, ALARM and FAVORITES tables.
 */
using System.Data; 
using System.Windows.Forms;

namespace UserNetSend
{
	/// <summary>
	/// Descripción breve de ClassDataSetStructur.
	/// </summary>
	public class ClassDataSetStructur
	{
		public ClassDataSetStructur()
		{
			
		}

		//DATASET STRUCTURE
		public static DataSet dsNetSend = new DataSet();

		//COMMON DATA VARIABLES
		public static string APP_FILE_NAME = "NetSendData.xml";
		public static string APP_FILETMP_NAME = "netsendoutTMP.txt";
		/// <summary>
		/// Built from the startup folder, whereas APP_FILE_NAME above is relative and resolves
		/// against the current working directory.
		/// </summary>
		public static string APP_FILEBAT_NAME = System.Windows.Forms.Application.StartupPath + "\\netsend.bat"; 

		/// <summary>
		/// ClasNetSend reads command output from this path and deletes it afterwards.
		/// </summary>
		public static string APP_FILEOUT_NAME = "c:\\out.txt";

		// ALARM DATA VARIABLES
		public static string TABLE_ALARM_NAME="ALARM";
		/// <summary>
		/// ClassFileSystem reads and writes every table's IDs through TABLE_COLUMNS_NOTES_ID, so
		/// this column name must stay equal to it.
		/// </summary>
		public static string TABLE_COLUMNS_ALARM_ID="ID";
		public static string TABLE_COLUMNS_ALARM_DATE="date";
		public static string TABLE_COLUMNS_ALARM_TIME="time";
		public static string TABLE_COLUMNS_ALARM_DESCRIPTION="description";

		// NOTES DATA VARIABLES
		public static string TABLE_NOTES_NAME="NOTES";
		public static string TABLE_COLUMNS_NOTES_ID="ID";
		public static string TABLE_COLUMNS_NOTES_NAME="name";
		public static string TABLE_COLUMNS_NOTES_DESCRIPTION="description";
		public static string TABLE_COLUMNS_NOTES_NOTE="note";

		// FAVORITES
		public static string TABLE_FAVORITES_NAME="FAVORITES";
		public static string TABLE_COLUMNS_FAVORITES_NAME="name";
		public static string TABLE_COLUMNS_FAVORITES_DESCRIPTION="description";
		public static string TABLE_COLUMNS_FAVORITES_NOTE="note";

	}
}
