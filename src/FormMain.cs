/*
 * Provides the program's only window, which runs a typed command and shows its output, keeps a
 * list of favourite commands, and manages notes and alarms. Every edit follows one pattern: a
 * button handler passes the text boxes or pickers to a static XML helper class, then reloads the
 * matching list from that helper. The list is therefore always rebuilt from what the helper stored
 * and is never patched in place. On Load the form fills all three lists, and a one-second timer
 * asks the alarm helper whether an alarm is due.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace UserNetSend
{
	/// <summary>
	/// Summary description for FormMain.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPageCommands;
		private System.Windows.Forms.TabPage tabPageNotes;
		private System.Windows.Forms.TabPage tabPageAlarm;
		private System.Windows.Forms.ComboBox comboBoxRun;
		private System.Windows.Forms.Button buttonRun;
		private System.Windows.Forms.Button buttonAdd;
		private System.Windows.Forms.Button buttonRemove;
		private System.Windows.Forms.TextBox textBoxOut;
		private System.Windows.Forms.ListView listViewNotes;
		private System.Windows.Forms.ColumnHeader columnHeaderNotesName;
		private System.Windows.Forms.ColumnHeader columnHeaderNotesDescription;
		private System.Windows.Forms.ColumnHeader columnHeaderNotesNote;
		private System.Windows.Forms.ColumnHeader columnHeaderNotesID;
		private System.Windows.Forms.TextBox textBoxNotesName;
		private System.Windows.Forms.TextBox textBoxNotesDescription;
		private System.Windows.Forms.TextBox textBoxNotesNote;
		private System.Windows.Forms.Button buttonNewNote;
		private System.Windows.Forms.Button buttonSaveNote;
		private System.Windows.Forms.Button buttonDeleteNote;
		private System.Windows.Forms.ListView listViewAlarm;
		private System.Windows.Forms.ColumnHeader columnHeaderAlarmDate;
		private System.Windows.Forms.ColumnHeader columnHeaderAlarmTime;
		private System.Windows.Forms.ColumnHeader columnHeaderAlarmDescription;
		private System.Windows.Forms.ColumnHeader columnHeaderAlarmID;
		private System.Windows.Forms.DateTimePicker dateTimePickerAlarmDate;
		private System.Windows.Forms.DateTimePicker dateTimePickerAlarmTime;
		private System.Windows.Forms.TextBox textBoxAlarmDescription;
		private System.Windows.Forms.Button buttonNewAlarm;
		private System.Windows.Forms.Button buttonSaveAlarm;
		private System.Windows.Forms.Button buttonDeleteAlarm;
		private System.Windows.Forms.Button buttonAbout;
		/// <summary>
		/// Enabled in InitializeComponent with a 1000 ms interval, so alarm checks start as soon as
		/// the message loop runs. It is created with the components container, so disposing the
		/// form also disposes it.
		/// </summary>
		private System.Windows.Forms.Timer timerAlarm;
		private System.ComponentModel.IContainer components;


		public FormMain()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The container and the controls are released only on an explicit Dispose, not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPageCommands = new System.Windows.Forms.TabPage();
			this.tabPageNotes = new System.Windows.Forms.TabPage();
			this.tabPageAlarm = new System.Windows.Forms.TabPage();
			this.comboBoxRun = new System.Windows.Forms.ComboBox();
			this.buttonRun = new System.Windows.Forms.Button();
			this.buttonAdd = new System.Windows.Forms.Button();
			this.buttonRemove = new System.Windows.Forms.Button();
			this.textBoxOut = new System.Windows.Forms.TextBox();
			this.listViewNotes = new System.Windows.Forms.ListView();
			this.columnHeaderNotesName = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderNotesDescription = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderNotesNote = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderNotesID = new System.Windows.Forms.ColumnHeader();
			this.textBoxNotesName = new System.Windows.Forms.TextBox();
			this.textBoxNotesDescription = new System.Windows.Forms.TextBox();
			this.textBoxNotesNote = new System.Windows.Forms.TextBox();
			this.buttonNewNote = new System.Windows.Forms.Button();
			this.buttonSaveNote = new System.Windows.Forms.Button();
			this.buttonDeleteNote = new System.Windows.Forms.Button();
			this.listViewAlarm = new System.Windows.Forms.ListView();
			this.columnHeaderAlarmDate = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAlarmTime = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAlarmDescription = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderAlarmID = new System.Windows.Forms.ColumnHeader();
			this.dateTimePickerAlarmDate = new System.Windows.Forms.DateTimePicker();
			this.dateTimePickerAlarmTime = new System.Windows.Forms.DateTimePicker();
			this.textBoxAlarmDescription = new System.Windows.Forms.TextBox();
			this.buttonNewAlarm = new System.Windows.Forms.Button();
			this.buttonSaveAlarm = new System.Windows.Forms.Button();
			this.buttonDeleteAlarm = new System.Windows.Forms.Button();
			this.buttonAbout = new System.Windows.Forms.Button();
			this.timerAlarm = new System.Windows.Forms.Timer(this.components);
			this.tabControl1.SuspendLayout();
			this.tabPageCommands.SuspendLayout();
			this.tabPageNotes.SuspendLayout();
			this.tabPageAlarm.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPageCommands);
			this.tabControl1.Controls.Add(this.tabPageNotes);
			this.tabControl1.Controls.Add(this.tabPageAlarm);
			this.tabControl1.Location = new System.Drawing.Point(8, 8);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(504, 352);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPageCommands
			// 
			this.tabPageCommands.Controls.Add(this.textBoxOut);
			this.tabPageCommands.Controls.Add(this.buttonRemove);
			this.tabPageCommands.Controls.Add(this.buttonAdd);
			this.tabPageCommands.Controls.Add(this.buttonRun);
			this.tabPageCommands.Controls.Add(this.comboBoxRun);
			this.tabPageCommands.Name = "tabPageCommands";
			this.tabPageCommands.Text = "Commands";
			// 
			// comboBoxRun
			// 
			this.comboBoxRun.Location = new System.Drawing.Point(8, 8);
			this.comboBoxRun.Name = "comboBoxRun";
			this.comboBoxRun.Size = new System.Drawing.Size(272, 21);
			this.comboBoxRun.TabIndex = 0;
			// 
			// buttonRun
			// 
			this.buttonRun.Location = new System.Drawing.Point(288, 8);
			this.buttonRun.Name = "buttonRun";
			this.buttonRun.Size = new System.Drawing.Size(64, 24);
			this.buttonRun.TabIndex = 1;
			this.buttonRun.Text = "Run";
			this.buttonRun.Click += new System.EventHandler(this.buttonRun_Click);
			// 
			// buttonAdd
			// 
			this.buttonAdd.Location = new System.Drawing.Point(356, 8);
			this.buttonAdd.Name = "buttonAdd";
			this.buttonAdd.Size = new System.Drawing.Size(64, 24);
			this.buttonAdd.TabIndex = 2;
			this.buttonAdd.Text = "Add";
			this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
			// 
			// buttonRemove
			// 
			this.buttonRemove.Location = new System.Drawing.Point(424, 8);
			this.buttonRemove.Name = "buttonRemove";
			this.buttonRemove.Size = new System.Drawing.Size(64, 24);
			this.buttonRemove.TabIndex = 3;
			this.buttonRemove.Text = "Remove";
			this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
			// 
			// textBoxOut
			// 
			this.textBoxOut.Location = new System.Drawing.Point(8, 40);
			this.textBoxOut.Multiline = true;
			this.textBoxOut.Name = "textBoxOut";
			this.textBoxOut.ReadOnly = true;
			this.textBoxOut.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBoxOut.Size = new System.Drawing.Size(480, 276);
			this.textBoxOut.TabIndex = 4;
			// 
			// tabPageNotes
			// 
			this.tabPageNotes.Controls.Add(this.buttonDeleteNote);
			this.tabPageNotes.Controls.Add(this.buttonSaveNote);
			this.tabPageNotes.Controls.Add(this.buttonNewNote);
			this.tabPageNotes.Controls.Add(this.textBoxNotesNote);
			this.tabPageNotes.Controls.Add(this.textBoxNotesDescription);
			this.tabPageNotes.Controls.Add(this.textBoxNotesName);
			this.tabPageNotes.Controls.Add(this.listViewNotes);
			this.tabPageNotes.Name = "tabPageNotes";
			this.tabPageNotes.Text = "Notes";
			// 
			// listViewNotes
			// 
			this.listViewNotes.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderNotesName,
				this.columnHeaderNotesDescription,
				this.columnHeaderNotesNote,
				this.columnHeaderNotesID});
			this.listViewNotes.FullRowSelect = true;
			this.listViewNotes.HideSelection = false;
			this.listViewNotes.Location = new System.Drawing.Point(8, 8);
			this.listViewNotes.MultiSelect = false;
			this.listViewNotes.Name = "listViewNotes";
			this.listViewNotes.Size = new System.Drawing.Size(480, 240);
			this.listViewNotes.TabIndex = 0;
			this.listViewNotes.View = System.Windows.Forms.View.Details;
			this.listViewNotes.SelectedIndexChanged += new System.EventHandler(this.listViewNotes_SelectedIndexChanged);
			this.columnHeaderNotesName.Text = "Name";
			this.columnHeaderNotesName.Width = 120;
			this.columnHeaderNotesDescription.Text = "Description";
			this.columnHeaderNotesDescription.Width = 140;
			this.columnHeaderNotesNote.Text = "Note";
			this.columnHeaderNotesNote.Width = 160;
			this.columnHeaderNotesID.Text = "ID";
			this.columnHeaderNotesID.Width = 40;
			// 
			// textBoxNotesName
			// 
			this.textBoxNotesName.Location = new System.Drawing.Point(8, 256);
			this.textBoxNotesName.Name = "textBoxNotesName";
			this.textBoxNotesName.Size = new System.Drawing.Size(120, 20);
			this.textBoxNotesName.TabIndex = 1;
			// 
			// textBoxNotesDescription
			// 
			this.textBoxNotesDescription.Location = new System.Drawing.Point(136, 256);
			this.textBoxNotesDescription.Name = "textBoxNotesDescription";
			this.textBoxNotesDescription.Size = new System.Drawing.Size(352, 20);
			this.textBoxNotesDescription.TabIndex = 2;
			// 
			// textBoxNotesNote
			// 
			this.textBoxNotesNote.Location = new System.Drawing.Point(8, 288);
			this.textBoxNotesNote.Name = "textBoxNotesNote";
			this.textBoxNotesNote.Size = new System.Drawing.Size(264, 20);
			this.textBoxNotesNote.TabIndex = 3;
			// 
			// buttonNewNote
			// 
			this.buttonNewNote.Location = new System.Drawing.Point(280, 288);
			this.buttonNewNote.Name = "buttonNewNote";
			this.buttonNewNote.Size = new System.Drawing.Size(64, 24);
			this.buttonNewNote.TabIndex = 4;
			this.buttonNewNote.Text = "New";
			this.buttonNewNote.Click += new System.EventHandler(this.buttonNewNote_Click);
			// 
			// buttonSaveNote
			// 
			this.buttonSaveNote.Location = new System.Drawing.Point(352, 288);
			this.buttonSaveNote.Name = "buttonSaveNote";
			this.buttonSaveNote.Size = new System.Drawing.Size(64, 24);
			this.buttonSaveNote.TabIndex = 5;
			this.buttonSaveNote.Text = "Save";
			this.buttonSaveNote.Click += new System.EventHandler(this.buttonSaveNote_Click);
			// 
			// buttonDeleteNote
			// 
			this.buttonDeleteNote.Location = new System.Drawing.Point(424, 288);
			this.buttonDeleteNote.Name = "buttonDeleteNote";
			this.buttonDeleteNote.Size = new System.Drawing.Size(64, 24);
			this.buttonDeleteNote.TabIndex = 6;
			this.buttonDeleteNote.Text = "Delete";
			this.buttonDeleteNote.Click += new System.EventHandler(this.buttonDeleteNote_Click);
			// 
			// tabPageAlarm
			// 
			this.tabPageAlarm.Controls.Add(this.buttonDeleteAlarm);
			this.tabPageAlarm.Controls.Add(this.buttonSaveAlarm);
			this.tabPageAlarm.Controls.Add(this.buttonNewAlarm);
			this.tabPageAlarm.Controls.Add(this.textBoxAlarmDescription);
			this.tabPageAlarm.Controls.Add(this.dateTimePickerAlarmTime);
			this.tabPageAlarm.Controls.Add(this.dateTimePickerAlarmDate);
			this.tabPageAlarm.Controls.Add(this.listViewAlarm);
			this.tabPageAlarm.Name = "tabPageAlarm";
			this.tabPageAlarm.Text = "Alarms";
			// 
			// listViewAlarm
			// 
			this.listViewAlarm.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
				this.columnHeaderAlarmDate,
				this.columnHeaderAlarmTime,
				this.columnHeaderAlarmDescription,
				this.columnHeaderAlarmID});
			this.listViewAlarm.FullRowSelect = true;
			this.listViewAlarm.HideSelection = false;
			this.listViewAlarm.Location = new System.Drawing.Point(8, 8);
			this.listViewAlarm.MultiSelect = false;
			this.listViewAlarm.Name = "listViewAlarm";
			this.listViewAlarm.Size = new System.Drawing.Size(480, 240);
			this.listViewAlarm.TabIndex = 0;
			this.listViewAlarm.View = System.Windows.Forms.View.Details;
			this.listViewAlarm.SelectedIndexChanged += new System.EventHandler(this.listViewAlarm_SelectedIndexChanged);
			this.columnHeaderAlarmDate.Text = "Date";
			this.columnHeaderAlarmDate.Width = 100;
			this.columnHeaderAlarmTime.Text = "Time";
			this.columnHeaderAlarmTime.Width = 60;
			this.columnHeaderAlarmDescription.Text = "Description";
			this.columnHeaderAlarmDescription.Width = 260;
			this.columnHeaderAlarmID.Text = "ID";
			this.columnHeaderAlarmID.Width = 40;
			// 
			// dateTimePickerAlarmDate
			// 
			this.dateTimePickerAlarmDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePickerAlarmDate.Location = new System.Drawing.Point(8, 256);
			this.dateTimePickerAlarmDate.Name = "dateTimePickerAlarmDate";
			this.dateTimePickerAlarmDate.Size = new System.Drawing.Size(120, 20);
			this.dateTimePickerAlarmDate.TabIndex = 1;
			// 
			// dateTimePickerAlarmTime
			// 
			this.dateTimePickerAlarmTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
			this.dateTimePickerAlarmTime.Location = new System.Drawing.Point(136, 256);
			this.dateTimePickerAlarmTime.Name = "dateTimePickerAlarmTime";
			this.dateTimePickerAlarmTime.ShowUpDown = true;
			this.dateTimePickerAlarmTime.Size = new System.Drawing.Size(96, 20);
			this.dateTimePickerAlarmTime.TabIndex = 2;
			// 
			// textBoxAlarmDescription
			// 
			this.textBoxAlarmDescription.Location = new System.Drawing.Point(240, 256);
			this.textBoxAlarmDescription.Name = "textBoxAlarmDescription";
			this.textBoxAlarmDescription.Size = new System.Drawing.Size(248, 20);
			this.textBoxAlarmDescription.TabIndex = 3;
			// 
			// buttonNewAlarm
			// 
			this.buttonNewAlarm.Location = new System.Drawing.Point(280, 288);
			this.buttonNewAlarm.Name = "buttonNewAlarm";
			this.buttonNewAlarm.Size = new System.Drawing.Size(64, 24);
			this.buttonNewAlarm.TabIndex = 4;
			this.buttonNewAlarm.Text = "New";
			this.buttonNewAlarm.Click += new System.EventHandler(this.buttonNewAlarm_Click);
			// 
			// buttonSaveAlarm
			// 
			this.buttonSaveAlarm.Location = new System.Drawing.Point(352, 288);
			this.buttonSaveAlarm.Name = "buttonSaveAlarm";
			this.buttonSaveAlarm.Size = new System.Drawing.Size(64, 24);
			this.buttonSaveAlarm.TabIndex = 5;
			this.buttonSaveAlarm.Text = "Save";
			this.buttonSaveAlarm.Click += new System.EventHandler(this.buttonSaveAlarm_Click);
			// 
			// buttonDeleteAlarm
			// 
			this.buttonDeleteAlarm.Location = new System.Drawing.Point(424, 288);
			this.buttonDeleteAlarm.Name = "buttonDeleteAlarm";
			this.buttonDeleteAlarm.Size = new System.Drawing.Size(64, 24);
			this.buttonDeleteAlarm.TabIndex = 6;
			this.buttonDeleteAlarm.Text = "Delete";
			this.buttonDeleteAlarm.Click += new System.EventHandler(this.buttonDeleteAlarm_Click);
			// 
			// buttonAbout
			// 
			this.buttonAbout.Location = new System.Drawing.Point(440, 368);
			this.buttonAbout.Name = "buttonAbout";
			this.buttonAbout.Size = new System.Drawing.Size(72, 24);
			this.buttonAbout.TabIndex = 1;
			this.buttonAbout.Text = "About";
			this.buttonAbout.Click += new System.EventHandler(this.buttonAbout_Click);
			// 
			// timerAlarm
			// 
			this.timerAlarm.Enabled = true;
			this.timerAlarm.Interval = 1000;
			this.timerAlarm.Tick += new System.EventHandler(this.timerAlarm_Tick);
			// 
			// FormMain
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(520, 400);
			this.Controls.Add(this.buttonAbout);
			this.Controls.Add(this.tabControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "FormMain";
			this.Text = "UserNetSend";
			this.Load += new System.EventHandler(this.FormMain_Load);
			this.tabControl1.ResumeLayout(false);
			this.tabPageCommands.ResumeLayout(false);
			this.tabPageNotes.ResumeLayout(false);
			this.tabPageAlarm.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Runs the message loop on this STA thread and returns when this form closes.
			Application.Run(new FormMain());
		}

		private void FormMain_Load(object sender, System.EventArgs e)
		{
			// The favourites, notes and alarms are each filled from the store before the user can
			// interact with them.
			ClassXMLFavoritesWork.LoadFavoritesFromXML(comboBoxRun);
			ClassXMLNotesWork.LoadNotesFromXML(listViewNotes);
			ClassXMLAlarmWork.LoadAlarmFromXML(listViewAlarm);
		}

		private void buttonRun_Click(object sender, System.EventArgs e)
		{
			// The command's output is redirected into the output file, and the file is read only
			// when NetSendExe reports success. For example, "ipconfig " becomes "ipconfig  > "
			// followed by the output file's name.
			if(ClasNetSend.NetSendExe(comboBoxRun.Text + " > " + ClassDataSetStructur.APP_FILEOUT_NAME))
				textBoxOut.Text = ClasNetSend.NetSendReadOUT();
		}

		private void buttonAdd_Click(object sender, System.EventArgs e)
		{
			ClassXMLFavoritesWork.NewFavoriteToXML(comboBoxRun.Text);
			// Reloads the combo box so it shows the favourites as stored.
			ClassXMLFavoritesWork.LoadFavoritesFromXML(comboBoxRun);
		}

		/// <summary>
		/// A favourite's description and note are always "1".
		/// </summary>
		private void buttonRemove_Click(object sender, System.EventArgs e)
		{
			bool removed = ClassXMLFavoritesWork.DeleteFavoriteToXML(comboBoxRun.Text, "1", "1");
			// Reloads the combo box before any message is shown, whether or not the removal
			// succeeded.
			ClassXMLFavoritesWork.LoadFavoritesFromXML(comboBoxRun);
			if(!removed)
				MessageBox.Show(this, "\"" + comboBoxRun.Text + "\" is not a favourite.");
		}

		private void listViewNotes_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// This event is also raised when the selection is cleared. In that case there is no
			// row to copy, so the text boxes keep their values.
			if(listViewNotes.SelectedItems.Count == 0)	return;
			ListViewItem item = listViewNotes.SelectedItems[0];
			textBoxNotesName.Text = item.Text;
			// The sub-item indexes follow the column order Name, Description, Note, ID. Index 3
			// holds the ID used by Save and Delete.
			textBoxNotesDescription.Text = item.SubItems[1].Text;
			textBoxNotesNote.Text = item.SubItems[2].Text;
		}

		private void buttonNewNote_Click(object sender, System.EventArgs e)
		{
			ClassXMLNotesWork.NewNoteToXML(textBoxNotesName.Text, textBoxNotesDescription.Text, textBoxNotesNote.Text);
			ClassXMLNotesWork.LoadNotesFromXML(listViewNotes);
		}

		private void buttonSaveNote_Click(object sender, System.EventArgs e)
		{
			if(listViewNotes.SelectedItems.Count == 0)	return;
			// The row is identified by the ID in column 3, and its three fields take the current
			// text box values.
			ClassXMLNotesWork.SaveNoteToXML(listViewNotes.SelectedItems[0].SubItems[3].Text, textBoxNotesName.Text, textBoxNotesDescription.Text, textBoxNotesNote.Text);
			ClassXMLNotesWork.LoadNotesFromXML(listViewNotes);
		}

		private void buttonDeleteNote_Click(object sender, System.EventArgs e)
		{
			if(listViewNotes.SelectedItems.Count == 0)	return;
			// A failed delete is reported, but the list is reloaded either way.
			if(!ClassXMLNotesWork.DeleteNoteToXML(listViewNotes.SelectedItems[0].SubItems[3].Text))
				MessageBox.Show(this, "The note was not found.");
			ClassXMLNotesWork.LoadNotesFromXML(listViewNotes);
		}

		/// <summary>
		/// Times are stored as unpadded H:M, the form that checkAlarmToXML compares against.
		/// </summary>
		private void listViewAlarm_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if(listViewAlarm.SelectedItems.Count == 0)	return;
			ListViewItem item = listViewAlarm.SelectedItems[0];
			// The first column holds the short date string and column 1 holds the time. The time
			// picker shows only the time part of its parsed value.
			dateTimePickerAlarmDate.Value = DateTime.Parse(item.Text);
			dateTimePickerAlarmTime.Value = DateTime.Parse(item.SubItems[1].Text);
			textBoxAlarmDescription.Text = item.SubItems[2].Text;
		}

		private void buttonNewAlarm_Click(object sender, System.EventArgs e)
		{
			// The time is written as Hour + ":" + Minute, so 9:05 becomes "9:5" and 14:30 becomes
			// "14:30". The date uses the current culture's short date format.
			ClassXMLAlarmWork.NewAlarmToXML(dateTimePickerAlarmDate.Value.ToShortDateString(), dateTimePickerAlarmTime.Value.Hour + ":" + dateTimePickerAlarmTime.Value.Minute, textBoxAlarmDescription.Text);
			ClassXMLAlarmWork.LoadAlarmFromXML(listViewAlarm);
		}

		private void buttonSaveAlarm_Click(object sender, System.EventArgs e)
		{
			if(listViewAlarm.SelectedItems.Count == 0)	return;
			// Uses the same date and time strings as New, so a saved alarm is matched by the due
			// check in the same way.
			ClassXMLAlarmWork.SaveAlarmToXML(listViewAlarm.SelectedItems[0].SubItems[3].Text, dateTimePickerAlarmDate.Value.ToShortDateString(), dateTimePickerAlarmTime.Value.Hour + ":" + dateTimePickerAlarmTime.Value.Minute, textBoxAlarmDescription.Text);
			ClassXMLAlarmWork.LoadAlarmFromXML(listViewAlarm);
		}

		private void buttonDeleteAlarm_Click(object sender, System.EventArgs e)
		{
			if(listViewAlarm.SelectedItems.Count == 0)	return;
			if(!ClassXMLAlarmWork.DeleteAlarmToXML(listViewAlarm.SelectedItems[0].SubItems[3].Text))
				MessageBox.Show(this, "The alarm was not found.");
			ClassXMLAlarmWork.LoadAlarmFromXML(listViewAlarm);
		}

		private void timerAlarm_Tick(object sender, System.EventArgs e)
		{
			// Runs once per second. The message box is modal, so the form is blocked until the
			// user closes it.
			if(ClassXMLAlarmWork.checkAlarmToXML())
				MessageBox.Show(this, "An alarm is due.");
		}

		private void buttonAbout_Click(object sender, System.EventArgs e)
		{
			// The dialog is owned by this form and is disposed once it closes.
			using(FormAbout about = new FormAbout())
				about.ShowDialog(this);
		}
	}
}
