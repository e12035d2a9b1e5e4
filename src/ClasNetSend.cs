/*
 * Runs a shell command by writing it into a batch file in the startup folder and starting that
 * file hidden, then later collects text from a fixed output file and deletes both files. The
 * static filereadbuf carries the text from readfile to NetSendReadOUT, so overlapping reads share
 * one buffer.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;

namespace UserNetSend
{
	/// <summary>
	/// Descripción breve de ClasNetSend.
	/// </summary>
	public class ClasNetSend
	{
		public ClasNetSend()
		{
			
		}
		private static string filereadbuf="";

		public static void starprocess(string cmd )
		{
			System.Diagnostics.Process.Start( cmd );
		}

		public static void starprocess(string cmd,string arg )
		{
			System.Diagnostics.Process.Start( cmd,arg );
		}
		public static bool NetSendExe(string cmd)
		{
			// FileMode.Create empties any existing batch file, so the seek to the end lands at
			// zero and the file holds only this one command.
			FileStream fs = new FileStream(ClassDataSetStructur.APP_FILEBAT_NAME, FileMode.Create, FileAccess.Write);
			StreamWriter sw = new StreamWriter(fs);
			sw.BaseStream.Seek(0,SeekOrigin.End);
			sw.WriteLine(cmd);
			sw.Flush();
			sw.Close();
			fs.Close();
			int _try =0;
			// Checks up to 1000 times for the file and returns false, starting nothing, if it
			// never appears.
			while (!File.Exists(ClassDataSetStructur.APP_FILEBAT_NAME))	{ _try++; if(_try >1000){ return false;} }
			ProcessStartInfo info = new ProcessStartInfo(ClassDataSetStructur.APP_FILEBAT_NAME);
			info.WindowStyle = ProcessWindowStyle.Hidden;

			// Process.Start does not wait, so the command may still be running when this returns
			// true.
			Process.Start(info);
			return true;
		}

		public static void deleteFiles()
		{
			if(File.Exists(ClassDataSetStructur.APP_FILEOUT_NAME))
				File.Delete(ClassDataSetStructur.APP_FILEOUT_NAME);
			if(File.Exists(ClassDataSetStructur.APP_FILEBAT_NAME))
				File.Delete(ClassDataSetStructur.APP_FILEBAT_NAME);	
		}

		public static string NetSendReadOUT( )
		{
			try
			{
				bool read=false;
				// readfile returns false on any exception, such as a missing or still-locked file,
				// so this loops until the output file can be opened and read.
				while(!read){	read = readfile(); }
				deleteFiles();
				return filereadbuf;
			}
			catch(Exception x)
			{	return x.Message;	}
		}

		private static bool readfile()
		{
			try
			{
				int buffsize = 10240;
				char[] buff = new char[buffsize];
				FileStream fs = new FileStream(ClassDataSetStructur.APP_FILEOUT_NAME,FileMode.Open,FileAccess.Read);
				StreamReader sr = new StreamReader(fs);
				int read  = sr.ReadBlock(buff,0,buffsize);
				Console.Write("Total Bytes Read = "+read+"\n");
				// Only the chars read are kept; output longer than 10240 chars is cut off.
				filereadbuf =new string(buff,0,read);
				sr.Close();
			
				return true;
			}
			catch(Exception)
			{	return false;	}
		}

	}
}
