/*
 * Tests drive the static XML helpers, the command runner and the forms directly, using xUnit. Each
 * test gets a new class instance: the constructor switches the working directory to a new
 * temporary folder and replaces the shared DataSet, and Dispose restores the directory and deletes
 * the folder. Parallel runs are disabled because every test shares that static DataSet and the
 * process-wide current directory.
 */
using System;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace UserNetSend.Tests
{
	/// <summary>
	/// The classes keep their data in the static DataSet and in files relative to the working
	/// directory, so each test starts with an empty DataSet in a fresh temporary directory.
	/// </summary>
	public class JobTests : IDisposable
	{
		/// <summary>
		/// Captured before the constructor changes the directory, so Dispose can restore it.
		/// </summary>
		private string oldDir = Environment.CurrentDirectory;
		/// <summary>
		/// A random name gives each test instance its own folder.
		/// </summary>
		private string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		public JobTests()
		{
			Directory.CreateDirectory(dir);
			Environment.CurrentDirectory = dir;
			ClassDataSetStructur.dsNetSend = new DataSet();
		}

		public void Dispose()
		{
			// The directory is restored first because Windows will not delete the process's
			// current directory.
			Environment.CurrentDirectory = oldDir;
			Directory.Delete(dir, true);
		}

		[Fact]
		public void StartShowsCommandsAndSavedNotes()
		{
			// The note is stored before the form exists, so the form's Load handler finds it.
			ClassXMLNotesWork.NewNoteToXML("shopping", "list", "milk");
			using(FormMain form = new FormMain())
			{
				// Showing the form raises Load, which fills the lists.
				form.Show();
				// Find searches all children because the controls sit inside tab pages.
				ComboBox combo = (ComboBox)form.Controls.Find("comboBoxRun", true)[0];
				ListView notes = (ListView)form.Controls.Find("listViewNotes", true)[0];
				// The DataSet is empty, so this entry must come from the favourites loader itself.
				Assert.True(combo.Items.Contains("ipconfig "));
				Assert.Equal("shopping", notes.Items[0].Text);
			}
		}

		[Fact]
		public void CommandOutputIsReadWholeAndFilesRemoved()
		{
			// Where StartupPath points when the program runs: the folder of UserNetSend.exe, not its shadow copy.
			ClassDataSetStructur.APP_FILEBAT_NAME = Path.GetDirectoryName(new Uri(typeof(FormMain).Assembly.CodeBase).LocalPath) + "\\netsend.bat";
			Assert.True(ClasNetSend.NetSendExe("echo over the wire > " + ClassDataSetStructur.APP_FILEOUT_NAME));
			Assert.Equal("over the wire\n", ClasNetSend.NetSendReadOUT());
			// The test requires the runner to remove both its output file and its batch file after
			// use.
			Assert.False(File.Exists(ClassDataSetStructur.APP_FILEOUT_NAME));
			Assert.False(File.Exists(ClassDataSetStructur.APP_FILEBAT_NAME));
		}

		[Fact]
		public void FavouritesAreAddedAndRemoved()
		{
			ComboBox combo = new ComboBox();
			ClassXMLFavoritesWork.LoadFavoritesFromXML(combo);
			// The test counts the built-in entries instead of hard-coding that number, so a new
			// favourite is expected right after them.
			int builtIn = combo.Items.Count;
			ClassXMLFavoritesWork.NewFavoriteToXML("uname -a");
			ClassXMLFavoritesWork.LoadFavoritesFromXML(combo);
			Assert.Equal("uname -a", combo.Items[builtIn]);
			Assert.True(ClassXMLFavoritesWork.DeleteFavoriteToXML("uname -a", "1", "1"));
			// The second delete finds nothing and returns false.
			Assert.False(ClassXMLFavoritesWork.DeleteFavoriteToXML("uname -a", "1", "1"));
			ClassXMLFavoritesWork.LoadFavoritesFromXML(combo);
			Assert.Equal(builtIn, combo.Items.Count);
		}

		[Fact]
		public void NotesAreRenumberedSavedTrimmedAndDeleted()
		{
			ListView list = new ListView();
			ClassXMLNotesWork.NewNoteToXML("a", "b", "c");
			ClassXMLNotesWork.NewNoteToXML("d", "e", "f");
			ClassXMLNotesWork.NewNoteToXML("g", "h", "i");
			// An empty table gives 2, so the IDs are 2, 3, 4 until the list renumbers them.
			Assert.True(ClassXMLNotesWork.DeleteNoteToXML("3"));
			ClassXMLNotesWork.LoadNotesFromXML(list);
			// Deleting ID 3 removes "d", leaving "a" and "g".
			Assert.Equal(2, list.Items.Count);
			Assert.Equal("g", list.Items[1].Text);
			// After reloading, "g" is renumbered from 4 to 2.
			Assert.Equal("2", list.Items[1].SubItems[3].Text);
			ClassXMLNotesWork.SaveNoteToXML("2", " x ", " y ", " z ");
			ClassXMLNotesWork.LoadNotesFromXML(list);
			// The padding spaces passed to Save are trimmed before storing.
			Assert.Equal("x|y|z", list.Items[1].Text + "|" + list.Items[1].SubItems[1].Text + "|" + list.Items[1].SubItems[2].Text);
			// No row has ID 9, so the delete returns false.
			Assert.False(ClassXMLNotesWork.DeleteNoteToXML("9"));
		}

		[Fact]
		public void AlarmsAreListedSavedAndDeleted()
		{
			ListView list = new ListView();
			// Unlike notes, alarm IDs start at 1 here: these two alarms get 1 and 2.
			ClassXMLAlarmWork.NewAlarmToXML("12/13/2026", "9:5", "wake");
			ClassXMLAlarmWork.NewAlarmToXML("12/14/2026", "10:0", "meet");
			// Leading and trailing spaces are trimmed, as column 3 of the second row shows.
			ClassXMLAlarmWork.SaveAlarmToXML("2", " 12/15/2026 ", " 11:30 ", " lunch ");
			ClassXMLAlarmWork.LoadAlarmFromXML(list);
			Assert.Equal("12/13/2026|9:5|wake|1", list.Items[0].Text + "|" + list.Items[0].SubItems[1].Text + "|" + list.Items[0].SubItems[2].Text + "|" + list.Items[0].SubItems[3].Text);
			Assert.Equal("12/15/2026|11:30|lunch|2", list.Items[1].Text + "|" + list.Items[1].SubItems[1].Text + "|" + list.Items[1].SubItems[2].Text + "|" + list.Items[1].SubItems[3].Text);
			Assert.True(ClassXMLAlarmWork.DeleteAlarmToXML("1"));
			Assert.False(ClassXMLAlarmWork.DeleteAlarmToXML("1"));
			ClassXMLAlarmWork.LoadAlarmFromXML(list);
			Assert.Equal("lunch", list.Items[0].SubItems[2].Text);
			Assert.Single(list.Items);
		}

		[Fact]
		public void AlarmIsDueOnlyAtSecondZeroOfItsMinute()
		{
			DateTime next = DateTime.Now.AddMinutes(1);
			// The seconds are cut to zero to get the exact moment the alarm matches.
			next = new DateTime(next.Year, next.Month, next.Day, next.Hour, next.Minute, 0);
			ClassXMLAlarmWork.NewAlarmToXML(next.ToShortDateString(), next.Hour + ":" + next.Minute, "due");
			while(DateTime.Now < next)	Thread.Sleep(20);
			// The check succeeds during second zero of the alarm's minute.
			Assert.True(ClassXMLAlarmWork.checkAlarmToXML());
			while(DateTime.Now.Second == 0)	Thread.Sleep(20);
			// Once the clock leaves second zero, the same alarm is no longer due.
			Assert.False(ClassXMLAlarmWork.checkAlarmToXML());
			// An unreadable file makes no alarm due and does not throw out of the timer's tick.
			File.WriteAllText(ClassDataSetStructur.APP_FILE_NAME, "<NewDataSet><ALARM>");
			Assert.False(ClassXMLAlarmWork.checkAlarmToXML());
		}

		[Fact]
		public void FileWithOnlyNotesKeepsThemAndGetsTheOtherTables()
		{
			// This file holds a NOTES table only, with no ALARM or FAVORITES tables.
			File.WriteAllText(ClassDataSetStructur.APP_FILE_NAME, "<NewDataSet><NOTES><ID>1</ID><name>kept</name></NOTES></NewDataSet>");
			// Loading keeps the existing note row and adds the missing tables and columns.
			ClassFileSystem.CheckFileExists();
			Assert.Equal("kept", ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_NOTES_NAME].Rows[0][ClassDataSetStructur.TABLE_COLUMNS_NOTES_NAME]);
			Assert.True(ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_ALARM_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_ALARM_TIME));
			Assert.True(ClassDataSetStructur.dsNetSend.Tables[ClassDataSetStructur.TABLE_FAVORITES_NAME].Columns.Contains(ClassDataSetStructur.TABLE_COLUMNS_FAVORITES_NOTE));
		}

		[Fact]
		public void AboutWindowHasItsIcon()
		{
			using(FormAbout about = new FormAbout())
				Assert.Equal(new System.Drawing.Size(16, 16), about.Icon.Size);
		}
	}
}
