/*
 * Restores the HPLDB SQL Server database from a script backup the user picks, then brings it up to
 * the newest schema. RestoreDatabase first probes the server and HPLDB on a short-lived
 * connection. It asks before replacing existing data, checks the backup's first-line version
 * marker, and drops the old database through DeleteDatabase. It then creates the database, builds
 * the tables only up to the backup's version, streams the remaining backup lines in as batches,
 * and applies the later version scripts. Last come the constraint, trigger, function, view and
 * procedure scripts of every version. Both ExecuteChunkByChunk overloads share one SqlCommand on
 * the restore connection, and the outcome reaches the caller only as text in MessageToShow.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data.SqlClient;
using System.Linq;
using System.Text.RegularExpressions;

namespace MiveTor
{
	static partial class Program
	{
		/// <summary>
		/// Returns nothing; every outcome, including cancellation, a missing server and failure, is
		/// reported by setting MessageToShow before returning. The steps keep a fixed order. The
		/// marker check comes before DeleteDatabase, and CREATE_DB comes before ChangeDatabase. The
		/// version-specific table scripts run before the backup rows, since those rows were written
		/// for the table layout of their own version.
		/// </summary>
		private static void RestoreDatabase()
		{
			// ShowDialog blocks until the user closes the dialog, and like other modal Windows
			// Forms dialogs it needs to be called from a single-threaded apartment thread.
			OpenFileDialog openFileDialog = new OpenFileDialog();
			// Any file can be picked here; whether it really is a backup is decided later, from
			// its first line alone.
			openFileDialog.Filter = "All Files|*.*";
			openFileDialog.Title = "Please locate backup file";
			// The empty value survives only on the return path below, so every later use of
			// fileName sees the chosen path.
			string fileName = "";
			// Any result other than OK, such as Cancel from closing the dialog, ends the method
			// with MessageToShow left as it was.
			DialogResult result = openFileDialog.ShowDialog();
			if (result == DialogResult.OK)
			{
				fileName = openFileDialog.FileName;
			}
			else
				return;

			// Both flags are assigned at the end of the try block and in the catch block below,
			// which is what makes them definitely assigned when they are read after the finally
			// block.
			bool existsSQLEngine;
			bool existsHPLDB;
			// This first connection only probes the server and HPLDB; it is closed in the finally
			// block, and a fresh connection is opened later for the restore itself.
			SqlConnection connection = null;
			// Stays null until the restore try block opens the backup, which is why the final
			// cleanup disposes it with the null-conditional operator.
			StreamReader reader = null;
			try
			{
				// Any exception from constructing or opening this connection is read as no usable
				// database engine, and the user is pointed to setup instead of being shown the
				// error.
				connection = new SqlConnection(DBConnectionString);
				connection.Open();
				// Set only after Open succeeds, so the flag means the server accepted a connection
				// built from DBConnectionString.
				existsSQLEngine = true;
				// The inner try keeps a missing HPLDB apart from a missing server: only
				// ChangeDatabase can fail inside it, and that failure clears existsHPLDB alone.
				try
				{
					// ChangeDatabase throws when HPLDB does not exist or cannot be entered on this
					// connection, and both cases are treated as no existing database.
					connection.ChangeDatabase("HPLDB");
					existsHPLDB = true;
				}
				catch (Exception)
				{
					existsHPLDB = false;
				}
			}
			catch (Exception)
			{
				// existsHPLDB is set here as well, or it would not be definitely assigned for the
				// check further down.
				existsSQLEngine = false;
				existsHPLDB = false;
			}
			finally
			{
				// Close and Dispose run only if Open succeeded; the variable is reset to null so
				// no closed connection is carried into the restore step, where it is assigned
				// again.
				if (connection != null
					&& connection.State == System.Data.ConnectionState.Open)
				{
					connection.Close();
					connection.Dispose();
					connection = null;
				}
			}
			// Without a server there is nothing to restore into, so the method returns before the
			// chosen file is read or checked.
			if (!existsSQLEngine)
			{
				MessageToShow = "Please select setup database option to configure the database engine for the first time.";
				return;
			}
			else
			{
				// When HPLDB is missing, neither the confirmation nor the marker check runs; an
				// unknown first line is then caught by the switch default further down.
				if (existsHPLDB)
				{
					// The message box is modal and blocks until answered; only Yes goes on, and No
					// reaches the else branch with nothing dropped.
					if (System.Windows.Forms.MessageBox.Show("This will replace your existing data, are you sure?",
						"Holiday Manager", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.Yes)
                    {
						//Keep the existing database when the file's first line matches no version case below.
						if (!Regex.IsMatch(File.ReadLines(fileName).FirstOrDefault() ?? "", @"^/\*DBVERSION([1-9]|1[0-9]|2[0-6])\*/$"))
						{
							MessageToShow = "Error reading database version from backup file.";
							return;
						}
						//Delete existing database (if exists).
						DeleteDatabase();
                    }
					else
                    {
						// Cancelling returns before anything is dropped or read from the backup.
						MessageToShow = "Restoration cancelled.";
						return;
					}

				}
			}

			// Set before the work starts; the success, failure and version-error branches below
			// overwrite it.
			MessageToShow = "Restoring Holiday Manager database...";
			try
			{
				// The file is opened again here, apart from any earlier first-line check, so this
				// reader starts at the first line.
				reader = new StreamReader(fileName);
				// Reading the marker here means the StreamReader overload of ExecuteChunkByChunk
				// starts at the backup's second line and never sends the marker as SQL. On an
				// empty file line is null, and a null string matches no case in the switch, so it
				// falls to default.
				string line = reader.ReadLine();
				// This connection stays open for the whole restore and is closed in the finally
				// block at the end.
				connection = new SqlConnection(DBConnectionString);
				connection.Open();
				// CREATE_DB is sent as one command, not split at separators, and before
				// ChangeDatabase, so it runs in whichever database the connection string opens.
				// The same command object is then reused, with only CommandText changing, for
				// every later batch.
				SqlCommand command = new SqlCommand(DBScript.CREATE_DB, connection);
				command.ExecuteNonQuery();
				// After this call every batch sent on the shared command runs inside HPLDB, so
				// unqualified object names in the later scripts resolve there.
				connection.ChangeDatabase("HPLDB");
				// Each case follows the same rule. It builds the schema exactly up to the backup's
				// version, loads the backup rows into it, then applies every later TABLE_Vn and
				// DATA_Vn pair in ascending order. The backup rows therefore always meet the table
				// layout they were written for, and later DATA_Vn scripts migrate them forward. A
				// new schema version needs a new case here, a new pair appended to every earlier
				// case, and its number in the marker check before DeleteDatabase.
				switch (line)
                {
					// Example: a version 1 backup gets only the CREATE_TABLE_V1 layout, then its
					// rows, then the V2 to V26 table and data scripts in one concatenated string.
					case "/*DBVERSION1*/":
						// Table scripts up to the backup's own version run without their DATA
						// scripts, because no rows exist yet to migrate.
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						// Reads from the backup's second line to the end of the file; afterwards
						// the reader sits at end of file.
						ExecuteChunkByChunk(reader, command);
						// The scripts are joined into one string before splitting. A script that
						// does not end with the separator therefore has its last batch sent
						// together with the first batch of the next script. DROP_V16 sits between
						// TABLE_V16 and DATA_V16, as it does in every case.
						ExecuteChunkByChunk(
							DBScript.TABLE_V2 + DBScript.DATA_V2 +
							DBScript.TABLE_V3 + DBScript.DATA_V3 +
							DBScript.TABLE_V4 + DBScript.DATA_V4 +
							DBScript.TABLE_V5 + DBScript.DATA_V5 +
							DBScript.TABLE_V6 + DBScript.DATA_V6 +
							DBScript.TABLE_V7 + DBScript.DATA_V7 +
							DBScript.TABLE_V8 + DBScript.DATA_V8 +
							DBScript.TABLE_V9 + DBScript.DATA_V9 +
							DBScript.TABLE_V10 + DBScript.DATA_V10 +
							DBScript.TABLE_V11 + DBScript.DATA_V11 +
							DBScript.TABLE_V12 + DBScript.DATA_V12 +
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					// Version 2 differs from version 1 only in that TABLE_V2 moves before the rows
					// and the TABLE_V2, DATA_V2 pair leaves the tail; the following cases up to
					// version 12 repeat this shift one version at a time.
					case "/*DBVERSION2*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1 + DBScript.TABLE_V2, command);
						// The rows-load step always follows the schema call and comes before the
						// migration call, so its position in the sequence sets which layout the
						// backup rows meet.
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(
							DBScript.TABLE_V3 + DBScript.DATA_V3 +
							DBScript.TABLE_V4 + DBScript.DATA_V4 +
							DBScript.TABLE_V5 + DBScript.DATA_V5 +
							DBScript.TABLE_V6 + DBScript.DATA_V6 +
							DBScript.TABLE_V7 + DBScript.DATA_V7 +
							DBScript.TABLE_V8 + DBScript.DATA_V8 +
							DBScript.TABLE_V9 + DBScript.DATA_V9 +
							DBScript.TABLE_V10 + DBScript.DATA_V10 +
							DBScript.TABLE_V11 + DBScript.DATA_V11 +
							DBScript.TABLE_V12 + DBScript.DATA_V12 +
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION3*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1 + DBScript.TABLE_V2 + DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(
							DBScript.TABLE_V4 + DBScript.DATA_V4 +
							DBScript.TABLE_V5 + DBScript.DATA_V5 +
							DBScript.TABLE_V6 + DBScript.DATA_V6 +
							DBScript.TABLE_V7 + DBScript.DATA_V7 +
							DBScript.TABLE_V8 + DBScript.DATA_V8 +
							DBScript.TABLE_V9 + DBScript.DATA_V9 +
							DBScript.TABLE_V10 + DBScript.DATA_V10 +
							DBScript.TABLE_V11 + DBScript.DATA_V11 +
							DBScript.TABLE_V12 + DBScript.DATA_V12 +
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION4*/":
						// For version 4 the first call builds the layout from CREATE_TABLE_V1
						// through TABLE_V4 in one concatenated string, split at separators like
						// every other call.
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1 + DBScript.TABLE_V2 + DBScript.TABLE_V3 + DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(
							DBScript.TABLE_V5 + DBScript.DATA_V5 +
							DBScript.TABLE_V6 + DBScript.DATA_V6 +
							DBScript.TABLE_V7 + DBScript.DATA_V7 +
							DBScript.TABLE_V8 + DBScript.DATA_V8 +
							DBScript.TABLE_V9 + DBScript.DATA_V9 +
							DBScript.TABLE_V10 + DBScript.DATA_V10 +
							DBScript.TABLE_V11 + DBScript.DATA_V11 +
							DBScript.TABLE_V12 + DBScript.DATA_V12 +
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION5*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1 + DBScript.TABLE_V2 + DBScript.TABLE_V3 + DBScript.TABLE_V4 + DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(
							DBScript.TABLE_V6 + DBScript.DATA_V6 +
							DBScript.TABLE_V7 + DBScript.DATA_V7 +
							DBScript.TABLE_V8 + DBScript.DATA_V8 +
							DBScript.TABLE_V9 + DBScript.DATA_V9 +
							DBScript.TABLE_V10 + DBScript.DATA_V10 +
							DBScript.TABLE_V11 + DBScript.DATA_V11 +
							DBScript.TABLE_V12 + DBScript.DATA_V12 +
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION6*/":
						// Example for version 6: CREATE_TABLE_V1 and TABLE_V2 through TABLE_V6 run
						// before the rows, and the tail starts with the TABLE_V7, DATA_V7 pair.
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1 + DBScript.TABLE_V2 + DBScript.TABLE_V3 + DBScript.TABLE_V4 +
							DBScript.TABLE_V5 + DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(
							DBScript.TABLE_V7 + DBScript.DATA_V7 +
							DBScript.TABLE_V8 + DBScript.DATA_V8 +
							DBScript.TABLE_V9 + DBScript.DATA_V9 +
							DBScript.TABLE_V10 + DBScript.DATA_V10 +
							DBScript.TABLE_V11 + DBScript.DATA_V11 +
							DBScript.TABLE_V12 + DBScript.DATA_V12 +
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION7*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1 + DBScript.TABLE_V2 + DBScript.TABLE_V3 + DBScript.TABLE_V4 +
							DBScript.TABLE_V5 + DBScript.TABLE_V6 + DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(
							DBScript.TABLE_V8 + DBScript.DATA_V8 +
							DBScript.TABLE_V9 + DBScript.DATA_V9 +
							DBScript.TABLE_V10 + DBScript.DATA_V10 +
							DBScript.TABLE_V11 + DBScript.DATA_V11 +
							DBScript.TABLE_V12 + DBScript.DATA_V12 +
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION8*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1 + DBScript.TABLE_V2 + DBScript.TABLE_V3 + DBScript.TABLE_V4 +
							DBScript.TABLE_V5 + DBScript.TABLE_V6 + DBScript.TABLE_V7 + DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(
							DBScript.TABLE_V9 + DBScript.DATA_V9 +
							DBScript.TABLE_V10 + DBScript.DATA_V10 +
							DBScript.TABLE_V11 + DBScript.DATA_V11 +
							DBScript.TABLE_V12 + DBScript.DATA_V12 +
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION9*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1 + DBScript.TABLE_V2 + DBScript.TABLE_V3 + DBScript.TABLE_V4 +
							DBScript.TABLE_V5 + DBScript.TABLE_V6 + DBScript.TABLE_V7 + DBScript.TABLE_V8 + DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(
							DBScript.TABLE_V10 + DBScript.DATA_V10 +
							DBScript.TABLE_V11 + DBScript.DATA_V11 +
							DBScript.TABLE_V12 + DBScript.DATA_V12 +
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION10*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1 + DBScript.TABLE_V2 + DBScript.TABLE_V3 + DBScript.TABLE_V4 +
							DBScript.TABLE_V5 + DBScript.TABLE_V6 + DBScript.TABLE_V7 + DBScript.TABLE_V8 + DBScript.TABLE_V9 +
							DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(
							DBScript.TABLE_V11 + DBScript.DATA_V11 +
							DBScript.TABLE_V12 + DBScript.DATA_V12 +
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION11*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1 + DBScript.TABLE_V2 + DBScript.TABLE_V3 + DBScript.TABLE_V4 +
							DBScript.TABLE_V5 + DBScript.TABLE_V6 + DBScript.TABLE_V7 + DBScript.TABLE_V8 + DBScript.TABLE_V9 +
							DBScript.TABLE_V10 + DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(
							DBScript.TABLE_V12 + DBScript.DATA_V12 +
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION12*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1 + DBScript.TABLE_V2 + DBScript.TABLE_V3 + DBScript.TABLE_V4 +
							DBScript.TABLE_V5 + DBScript.TABLE_V6 + DBScript.TABLE_V7 + DBScript.TABLE_V8 + DBScript.TABLE_V9 +
							DBScript.TABLE_V10 + DBScript.TABLE_V11 + DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(
							DBScript.TABLE_V13 + DBScript.DATA_V13 +
							DBScript.TABLE_V14 + DBScript.DATA_V14 +
							DBScript.TABLE_V15 + DBScript.DATA_V15 +
							DBScript.TABLE_V16 + DBScript.DROP_V16 + DBScript.DATA_V16 +
							DBScript.TABLE_V17 + DBScript.DATA_V17 +
							DBScript.TABLE_V18 + DBScript.DATA_V18 +
							DBScript.TABLE_V19 + DBScript.DATA_V19 +
							DBScript.TABLE_V20 + DBScript.DATA_V20 +
							DBScript.TABLE_V21 + DBScript.DATA_V21 +
							DBScript.TABLE_V22 + DBScript.DATA_V22 +
							DBScript.TABLE_V23 + DBScript.DATA_V23 +
							DBScript.TABLE_V24 + DBScript.DATA_V24 +
							DBScript.TABLE_V25 + DBScript.DATA_V25 +
							DBScript.TABLE_V26 + DBScript.DATA_V26, command);
						break;
					// From version 13 on, each script is passed to ExecuteChunkByChunk alone, so
					// no batch can span two scripts, unlike the concatenated calls in the earlier
					// cases.
					case "/*DBVERSION13*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						// A version 13 backup is loaded once TABLE_V13 exists and before TABLE_V14
						// changes the layout.
						ExecuteChunkByChunk(reader, command);
						// TABLE_V14 and DATA_V14 are the first pair applied to version 13 rows; in
						// each pair the TABLE script comes first, so the DATA script meets the new
						// layout.
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.DATA_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.DATA_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						// DROP_V16 runs after TABLE_V16 and before DATA_V16, the same order the
						// concatenated strings of the earlier cases use.
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.DATA_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.DATA_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.DATA_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.DATA_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.DATA_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.DATA_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.DATA_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.DATA_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.DATA_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION14*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.DATA_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.DATA_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.DATA_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.DATA_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.DATA_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.DATA_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.DATA_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.DATA_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.DATA_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.DATA_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION15*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.DATA_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.DATA_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.DATA_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.DATA_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.DATA_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.DATA_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.DATA_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.DATA_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.DATA_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					// A version 16 backup is loaded only after DROP_V16 has run, so its rows meet
					// the layout left by that script.
					case "/*DBVERSION16*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.DATA_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.DATA_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.DATA_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.DATA_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.DATA_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.DATA_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.DATA_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.DATA_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION17*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.DATA_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.DATA_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.DATA_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.DATA_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.DATA_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.DATA_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.DATA_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION18*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.DATA_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.DATA_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.DATA_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.DATA_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.DATA_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.DATA_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION19*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(reader, command);
						// Only the version 19 path calls FixBandPricesErrorByV19. It gets the same
						// command, so it runs on the restore connection inside HPLDB, after the
						// backup rows and before TABLE_V20.
						FixBandPricesErrorByV19(command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.DATA_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.DATA_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.DATA_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.DATA_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.DATA_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION20*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.DATA_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.DATA_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.DATA_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.DATA_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION21*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.DATA_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.DATA_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.DATA_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION22*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.DATA_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.DATA_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION23*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.DATA_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION24*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					case "/*DBVERSION25*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(reader, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						ExecuteChunkByChunk(DBScript.DATA_V26, command);
						break;
					// A version 26 backup needs the full set of table scripts, but no DATA script
					// follows its rows, since this switch knows no newer version.
					case "/*DBVERSION26*/":
						ExecuteChunkByChunk(DBScript.CREATE_TABLE_V1, command);
						ExecuteChunkByChunk(DBScript.TABLE_V2, command);
						ExecuteChunkByChunk(DBScript.TABLE_V3, command);
						ExecuteChunkByChunk(DBScript.TABLE_V4, command);
						ExecuteChunkByChunk(DBScript.TABLE_V5, command);
						ExecuteChunkByChunk(DBScript.TABLE_V6, command);
						ExecuteChunkByChunk(DBScript.TABLE_V7, command);
						ExecuteChunkByChunk(DBScript.TABLE_V8, command);
						ExecuteChunkByChunk(DBScript.TABLE_V9, command);
						ExecuteChunkByChunk(DBScript.TABLE_V10, command);
						ExecuteChunkByChunk(DBScript.TABLE_V11, command);
						ExecuteChunkByChunk(DBScript.TABLE_V12, command);
						ExecuteChunkByChunk(DBScript.TABLE_V13, command);
						ExecuteChunkByChunk(DBScript.TABLE_V14, command);
						ExecuteChunkByChunk(DBScript.TABLE_V15, command);
						ExecuteChunkByChunk(DBScript.TABLE_V16, command);
						ExecuteChunkByChunk(DBScript.DROP_V16, command);
						ExecuteChunkByChunk(DBScript.TABLE_V17, command);
						ExecuteChunkByChunk(DBScript.TABLE_V18, command);
						ExecuteChunkByChunk(DBScript.TABLE_V19, command);
						ExecuteChunkByChunk(DBScript.TABLE_V20, command);
						ExecuteChunkByChunk(DBScript.TABLE_V21, command);
						ExecuteChunkByChunk(DBScript.TABLE_V22, command);
						ExecuteChunkByChunk(DBScript.TABLE_V23, command);
						ExecuteChunkByChunk(DBScript.TABLE_V24, command);
						ExecuteChunkByChunk(DBScript.TABLE_V25, command);
						ExecuteChunkByChunk(DBScript.DATA_V25, command);
						ExecuteChunkByChunk(DBScript.TABLE_V26, command);
						// The last step for the newest version: the backup rows go into the
						// current layout as they are.
						ExecuteChunkByChunk(reader, command);
						break;
					// When HPLDB already existed, the marker check above limits the first line to
					// the 26 case strings, so only a restore without a previous database, or one
					// from an empty file, reaches here. The database made by CREATE_DB stays in
					// place, and the finally block still releases the reader and the connection.
					default:
						MessageToShow = "Error reading database version from backup file.";
						return;

				}
				// These scripts run after every case, whatever the backup version, and only after
				// all rows and DATA scripts. None of the objects they create exist while those
				// inserts run, so triggers defined here do not fire for the restored rows.
				ExecuteChunkByChunk(DBScript.ADD_CONSTRAINT_V1, command);
				ExecuteChunkByChunk(DBScript.CREATE_TRIGGER_V1, command);
				ExecuteChunkByChunk(DBScript.CREATE_FUNCTION_V1, command);
				ExecuteChunkByChunk(DBScript.CREATE_VIEW_V1, command);
				ExecuteChunkByChunk(DBScript.CREATE_PROCEDURE_V1, command);

				// Each version adds one group of five scripts, in the order constraint, trigger,
				// function, view, procedure. The groups run in ascending version order, so each
				// group runs with the objects of all earlier groups already in place.
				ExecuteChunkByChunk(DBScript.CONSTRAINT_V2, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V2, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V2, command);
				ExecuteChunkByChunk(DBScript.VIEW_V2, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V2, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V3, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V3, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V3, command);
				ExecuteChunkByChunk(DBScript.VIEW_V3, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V3, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V4, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V4, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V4, command);
				ExecuteChunkByChunk(DBScript.VIEW_V4, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V4, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V5, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V5, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V5, command);
				ExecuteChunkByChunk(DBScript.VIEW_V5, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V5, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V6, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V6, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V6, command);
				ExecuteChunkByChunk(DBScript.VIEW_V6, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V6, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V7, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V7, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V7, command);
				ExecuteChunkByChunk(DBScript.VIEW_V7, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V7, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V8, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V8, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V8, command);
				ExecuteChunkByChunk(DBScript.VIEW_V8, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V8, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V9, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V9, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V9, command);
				ExecuteChunkByChunk(DBScript.VIEW_V9, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V9, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V10, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V10, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V10, command);
				ExecuteChunkByChunk(DBScript.VIEW_V10, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V10, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V11, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V11, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V11, command);
				ExecuteChunkByChunk(DBScript.VIEW_V11, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V11, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V12, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V12, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V12, command);
				ExecuteChunkByChunk(DBScript.VIEW_V12, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V12, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V13, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V13, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V13, command);
				ExecuteChunkByChunk(DBScript.VIEW_V13, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V13, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V14, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V14, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V14, command);
				ExecuteChunkByChunk(DBScript.VIEW_V14, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V14, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V15, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V15, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V15, command);
				ExecuteChunkByChunk(DBScript.VIEW_V15, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V15, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V16, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V16, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V16, command);
				ExecuteChunkByChunk(DBScript.VIEW_V16, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V16, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V17, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V17, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V17, command);
				ExecuteChunkByChunk(DBScript.VIEW_V17, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V17, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V18, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V18, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V18, command);
				ExecuteChunkByChunk(DBScript.VIEW_V18, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V18, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V19, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V19, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V19, command);
				ExecuteChunkByChunk(DBScript.VIEW_V19, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V19, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V20, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V20, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V20, command);
				ExecuteChunkByChunk(DBScript.VIEW_V20, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V20, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V21, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V21, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V21, command);
				ExecuteChunkByChunk(DBScript.VIEW_V21, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V21, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V22, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V22, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V22, command);
				ExecuteChunkByChunk(DBScript.VIEW_V22, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V22, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V23, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V23, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V23, command);
				ExecuteChunkByChunk(DBScript.VIEW_V23, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V23, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V24, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V24, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V24, command);
				ExecuteChunkByChunk(DBScript.VIEW_V24, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V24, command);

				ExecuteChunkByChunk(DBScript.CONSTRAINT_V25, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V25, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V25, command);
				ExecuteChunkByChunk(DBScript.VIEW_V25, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V25, command);

				// The V26 group runs last; a group for a newer version belongs after it, which
				// keeps the ascending order.
				ExecuteChunkByChunk(DBScript.CONSTRAINT_V26, command);
				ExecuteChunkByChunk(DBScript.TRIGGER_V26, command);
				ExecuteChunkByChunk(DBScript.FUNCTION_V26, command);
				ExecuteChunkByChunk(DBScript.VIEW_V26, command);
				ExecuteChunkByChunk(DBScript.PROCEDURE_V26, command);

				// Reached only when CREATE_DB, every batch and, for version 19,
				// FixBandPricesErrorByV19 finished without an exception.
				MessageToShow = "Database restoration completed.";
			}
			catch (SqlException)
			{
				// Any SqlException from CREATE_DB, ChangeDatabase or a batch ends up here, and its
				// text is not kept. Other exceptions, such as an I/O error from the reader, are
				// not caught here and leave the method once the finally block has run.
				MessageToShow = "Database restoration failed.";
			}
			finally
			{
				// The backup file and the restore connection are released on every path.
				reader?.Dispose();
				// connection is null here only if constructing it threw; Close on a connection
				// that is already closed raises no error.
				connection?.Close();
			}
		}

		//Runs a DBScript text batch by batch, split at the separator line as UpgradeDatabase splits.
		private static void ExecuteChunkByChunk(string script, SqlCommand command)
		{
			foreach (string strText in script.Split(new string[] { "GO /* Run upto this */" }, StringSplitOptions.RemoveEmptyEntries))
			{
				// Only the text changes between batches; the command keeps its connection, so each
				// batch runs on the restore connection inside HPLDB.
				command.CommandText = strText;
				// An exception from one batch leaves the loop at once, so the later batches of
				// this script are never sent.
				command.ExecuteNonQuery();
			}
		}

		//Runs the rest of a backup file one batch at a time: the lines before each separator line,
		//then what is left at the end of the file. A batch of white space alone is not sent.
		private static void ExecuteChunkByChunk(StreamReader reader, SqlCommand command)
		{
			// Collects the lines of the current batch; it is cleared after each send, so no line
			// is sent twice.
			StringBuilder chunk = new StringBuilder();
			string line;
			do
			{
				// ReadLine strips the line ending and AppendLine adds a newline back, so
				// statements spread over several lines stay separated inside a batch.
				line = reader.ReadLine();
				// The separator must match the whole line exactly; trailing spaces or a change of
				// case make it an ordinary SQL line. Example: the lines "INSERT a", the separator,
				// "INSERT b", then end of file, send "INSERT a" and "INSERT b" as two batches.
				if (line != null && line != "GO /* Run upto this */")
					chunk.AppendLine(line);
				else if (chunk.ToString().Trim() != "")
				{
					// The null line at end of file also reaches this branch, which is how a final
					// batch with no separator after it gets sent.
					command.CommandText = chunk.ToString();
					command.ExecuteNonQuery();
					// Clear runs only after a successful send; when ExecuteNonQuery throws, the
					// exception leaves the method with the rest of the file unread.
					chunk.Clear();
				}
			} while (line != null);
		}

		//Delete existing database (if exists). The pools are cleared first, since a pooled
		//connection may still sit inside HPLDB.
		private static void DeleteDatabase()
		{
			// ClearAllPools discards idle pooled connections, including the probe connection that
			// RestoreDatabase closed after switching it to HPLDB.
			SqlConnection.ClearAllPools();
			// The using block disposes the connection even when the DROP statement throws.
			using (SqlConnection connection = new SqlConnection(DBConnectionString))
			{
				connection.Open();
				// IF EXISTS lets the statement finish without error when HPLDB is already gone. If
				// the drop fails, for example because another session still uses the database, the
				// exception goes back to RestoreDatabase, where this call sits outside any try
				// block.
				new SqlCommand("DROP DATABASE IF EXISTS HPLDB;", connection).ExecuteNonQuery();
			}
		}
	}
}
