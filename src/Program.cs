using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;

namespace MiveTor
{
    static partial class Program
    {
        // The outcome of the job that ran, shown by Main when it holds text.
        private static string MessageToShow = "";
        // The server that holds HPLDB, from the HPLDB connection string in App.config.
        private static string DBConnectionString = ConfigurationManager.ConnectionStrings["HPLDB"].ConnectionString;

        /// <summary>
        /// The start: the first argument picks the job, upgrade or restore.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Only the first argument is read, and any further arguments are ignored. With no
            // arguments, option becomes empty text, which matches neither job and so leads to the
            // usage message. For example, "MiveTor.exe upgrade extra" runs the upgrade, while
            // "MiveTor.exe" alone shows only the usage text.
            string option = args.Length > 0 ? args[0] : "";
            // The comparisons are exact and case-sensitive, so "Upgrade" or " upgrade" falls
            // through to the usage message instead of running a job. Each job runs to the end on
            // this thread before the check below reads MessageToShow. UpgradeDatabase sets that
            // field on every path by which it returns normally.
            if (option == "upgrade")
                UpgradeDatabase();
            else if (option == "restore")
                RestoreDatabase();
            else
                MessageToShow = "Usage: MiveTor.exe upgrade | restore";
            // A box appears only when MessageToShow holds some text; with empty text the process
            // just ends. If a job throws an exception it does not catch, control leaves Main
            // before this check and no box appears. MessageBox is a Windows Forms call, and the
            // STAThread attribute on Main puts this thread in the single-threaded apartment that
            // Windows Forms expects.
            if (MessageToShow != "")
                MessageBox.Show(MessageToShow, "Holiday Manager");
        }

        /// <summary>
        /// Brings the HPLDB database from its stored schema version up to 26.0. It reports the
        /// outcome only through MessageToShow: it has no return value and throws nothing for a
        /// SqlException. It assumes DBConnectionString reaches a server where HPLDB exists and
        /// tblSystemSetups has a DATABASE_VERSION row.
        /// </summary>
        private static void UpgradeDatabase() 
        {
            #region Global Variables Decleration
            // Declared before the try so the finally block can reach it. It stays null if the
            // SqlConnection constructor throws, which is why the finally block closes it through a
            // null-conditional call.
            SqlConnection Cn = null;
            #endregion
            // Set before any database work starts. Each outcome below writes its own text over it,
            // including the 26.0 branch, the unknown-version branch, success and the SqlException
            // catch.
            MessageToShow = "Upgrading Holiday Manager database...";
            // The try covers connecting, reading the version, the repair steps and every script
            // batch, so a SqlException from any of them reaches the single catch below. Other
            // exception types are not caught here and pass out of the method.
            try
            {
                // The connection string is the value from the HPLDB configuration entry. This one
                // connection carries every command in the method: the version query, both repair
                // steps and all the script batches.
                Cn = new SqlConnection(DBConnectionString);
                // Opening is the first step that reaches the server. A SqlException here, such as
                // an unreachable server or a refused login, goes straight to the catch, so nothing
                // is read or changed.
                Cn.Open();
                // Switches the open connection to HPLDB. Every later unqualified name, such as
                // tblSystemSetups and tblBandPrices, and the INFORMATION_SCHEMA lookup in
                // FixPkErrorOfv16, then resolves in that database, whatever initial catalog the
                // connection string names. It has to run after Open and before the first command.
                Cn.ChangeDatabase("HPLDB");
                // The same command object is passed later to FixPkErrorOfv16 and
                // FixBandPricesErrorByV19, and both overwrite its CommandText. The batch loop
                // builds its own commands, so whatever text those calls leave in this object is
                // not run again.
                SqlCommand sqlCmd = new SqlCommand("Select SystemKeyValue from tblSystemSetups Where SystemKeyName='DATABASE_VERSION'", Cn);
                // ExecuteScalar returns the first column of the first row, and ToString turns it
                // into the text the switch compares. The match is exact: a stored "16.0" selects
                // the 16.0 case, but "16", "16.00" or "016.0" goes to the default branch. A NULL
                // value becomes empty text through DBNull, and that also goes to the default
                // branch.
                string strDBVersion = sqlCmd.ExecuteScalar().ToString();
                // Gets the batches produced by splitting the joined script at the marker, once the
                // switch has chosen which pieces to join.
                string[] strDBScript;
                // Starts empty. Each upgrade case assigns the whole joined script to it, while the
                // 26.0 and default branches return before it is read.
                string strDBScriptAll = "";
                // Picks the starting point from the stored version text. The case for version N
                // joins the pieces of versions N+1 through 26, so every case ends with the same
                // V26 pieces, and each case equals the one before it minus that case's first seven
                // pieces. Adding a later target version means adding its seven pieces to the end
                // of every upgrade case and giving the 26.0 text a case of its own.
                switch (strDBVersion)
                {
                    #region Database Version 1.0
                    // A database at 1.0 is the furthest behind, so it gets the longest script,
                    // covering every version from 2 through 26.
                    case "1.0":
                        {
                            // 25 versions of seven pieces each give 175 pieces. They are joined in
                            // ascending version order, so each version's statements run after
                            // those of the version before it. Within a version the order is table,
                            // data, constraint, trigger, function, view and procedure, so a
                            // version's table statements always run before its other pieces. No
                            // repair step runs for this starting version.
                            strDBScriptAll = DBScript.TABLE_V2 +
                                            DBScript.DATA_V2 +
                                            DBScript.CONSTRAINT_V2 +
                                            DBScript.TRIGGER_V2 +
                                            DBScript.FUNCTION_V2 +
                                            DBScript.VIEW_V2 +
                                            DBScript.PROCEDURE_V2 +
                                            DBScript.TABLE_V3 +
                                            DBScript.DATA_V3 +
                                            DBScript.CONSTRAINT_V3 +
                                            DBScript.TRIGGER_V3 +
                                            DBScript.FUNCTION_V3 +
                                            DBScript.VIEW_V3 +
                                            DBScript.PROCEDURE_V3 +
                                            DBScript.TABLE_V4 +
                                            DBScript.DATA_V4 +
                                            DBScript.CONSTRAINT_V4 +
                                            DBScript.TRIGGER_V4 +
                                            DBScript.FUNCTION_V4 +
                                            DBScript.VIEW_V4 +
                                            DBScript.PROCEDURE_V4 +
                                            DBScript.TABLE_V5 +
                                            DBScript.DATA_V5 +
                                            DBScript.CONSTRAINT_V5 +
                                            DBScript.TRIGGER_V5 +
                                            DBScript.FUNCTION_V5 +
                                            DBScript.VIEW_V5 +
                                            DBScript.PROCEDURE_V5 +
                                            DBScript.TABLE_V6 +
                                            DBScript.DATA_V6 +
                                            DBScript.CONSTRAINT_V6 +
                                            DBScript.TRIGGER_V6 +
                                            DBScript.FUNCTION_V6 +
                                            DBScript.VIEW_V6 +
                                            DBScript.PROCEDURE_V6 +
                                            DBScript.TABLE_V7 +
                                            DBScript.DATA_V7 +
                                            DBScript.CONSTRAINT_V7 +
                                            DBScript.TRIGGER_V7 +
                                            DBScript.FUNCTION_V7 +
                                            DBScript.VIEW_V7 +
                                            DBScript.PROCEDURE_V7 +
                                            DBScript.TABLE_V8 +
                                            DBScript.DATA_V8 +
                                            DBScript.CONSTRAINT_V8 +
                                            DBScript.TRIGGER_V8 +
                                            DBScript.FUNCTION_V8 +
                                            DBScript.VIEW_V8 +
                                            DBScript.PROCEDURE_V8 +
                                            DBScript.TABLE_V9 +
                                            DBScript.DATA_V9 +
                                            DBScript.CONSTRAINT_V9 +
                                            DBScript.TRIGGER_V9 +
                                            DBScript.FUNCTION_V9 +
                                            DBScript.VIEW_V9 +
                                            DBScript.PROCEDURE_V9 +
                                            DBScript.TABLE_V10 +
                                            DBScript.DATA_V10 +
                                            DBScript.CONSTRAINT_V10 +
                                            DBScript.TRIGGER_V10 +
                                            DBScript.FUNCTION_V10 +
                                            DBScript.VIEW_V10 +
                                            DBScript.PROCEDURE_V10 +
                                            DBScript.TABLE_V11 +
                                            DBScript.DATA_V11 +
                                            DBScript.CONSTRAINT_V11 +
                                            DBScript.TRIGGER_V11 +
                                            DBScript.FUNCTION_V11 +
                                            DBScript.VIEW_V11 +
                                            DBScript.PROCEDURE_V11 +
                                            DBScript.TABLE_V12 +
                                            DBScript.DATA_V12 +
                                            DBScript.CONSTRAINT_V12 +
                                            DBScript.TRIGGER_V12 +
                                            DBScript.FUNCTION_V12 +
                                            DBScript.VIEW_V12 +
                                            DBScript.PROCEDURE_V12 +
                                            DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with the 175 joined pieces in strDBScriptAll, and
                            // control moves on to the split and the batch loop. How many batches
                            // run depends on how many markers those pieces contain, not on the
                            // number of pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 2.0
                    // A database at 2.0 already stands at version 2, so its script starts with
                    // version 3.
                    case "2.0":
                        {
                            // The same script as the 1.0 case without its seven V2 pieces: 24
                            // versions and 168 pieces, from TABLE_V3 through PROCEDURE_V26 in
                            // version order.
                            strDBScriptAll = DBScript.TABLE_V3 +
                                            DBScript.DATA_V3 +
                                            DBScript.CONSTRAINT_V3 +
                                            DBScript.TRIGGER_V3 +
                                            DBScript.FUNCTION_V3 +
                                            DBScript.VIEW_V3 +
                                            DBScript.PROCEDURE_V3 +
                                            DBScript.TABLE_V4 +
                                            DBScript.DATA_V4 +
                                            DBScript.CONSTRAINT_V4 +
                                            DBScript.TRIGGER_V4 +
                                            DBScript.FUNCTION_V4 +
                                            DBScript.VIEW_V4 +
                                            DBScript.PROCEDURE_V4 +
                                            DBScript.TABLE_V5 +
                                            DBScript.DATA_V5 +
                                            DBScript.CONSTRAINT_V5 +
                                            DBScript.TRIGGER_V5 +
                                            DBScript.FUNCTION_V5 +
                                            DBScript.VIEW_V5 +
                                            DBScript.PROCEDURE_V5 +
                                            DBScript.TABLE_V6 +
                                            DBScript.DATA_V6 +
                                            DBScript.CONSTRAINT_V6 +
                                            DBScript.TRIGGER_V6 +
                                            DBScript.FUNCTION_V6 +
                                            DBScript.VIEW_V6 +
                                            DBScript.PROCEDURE_V6 +
                                            DBScript.TABLE_V7 +
                                            DBScript.DATA_V7 +
                                            DBScript.CONSTRAINT_V7 +
                                            DBScript.TRIGGER_V7 +
                                            DBScript.FUNCTION_V7 +
                                            DBScript.VIEW_V7 +
                                            DBScript.PROCEDURE_V7 +
                                            DBScript.TABLE_V8 +
                                            DBScript.DATA_V8 +
                                            DBScript.CONSTRAINT_V8 +
                                            DBScript.TRIGGER_V8 +
                                            DBScript.FUNCTION_V8 +
                                            DBScript.VIEW_V8 +
                                            DBScript.PROCEDURE_V8 +
                                            DBScript.TABLE_V9 +
                                            DBScript.DATA_V9 +
                                            DBScript.CONSTRAINT_V9 +
                                            DBScript.TRIGGER_V9 +
                                            DBScript.FUNCTION_V9 +
                                            DBScript.VIEW_V9 +
                                            DBScript.PROCEDURE_V9 +
                                            DBScript.TABLE_V10 +
                                            DBScript.DATA_V10 +
                                            DBScript.CONSTRAINT_V10 +
                                            DBScript.TRIGGER_V10 +
                                            DBScript.FUNCTION_V10 +
                                            DBScript.VIEW_V10 +
                                            DBScript.PROCEDURE_V10 +
                                            DBScript.TABLE_V11 +
                                            DBScript.DATA_V11 +
                                            DBScript.CONSTRAINT_V11 +
                                            DBScript.TRIGGER_V11 +
                                            DBScript.FUNCTION_V11 +
                                            DBScript.VIEW_V11 +
                                            DBScript.PROCEDURE_V11 +
                                            DBScript.TABLE_V12 +
                                            DBScript.DATA_V12 +
                                            DBScript.CONSTRAINT_V12 +
                                            DBScript.TRIGGER_V12 +
                                            DBScript.FUNCTION_V12 +
                                            DBScript.VIEW_V12 +
                                            DBScript.PROCEDURE_V12 +
                                            DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with 168 pieces ready to split. No repair step
                            // runs for a 2.0 database.
                            break;
                        }
                    #endregion
                    #region Database Version 3.0
                    // For 3.0 the script covers versions 4 through 26.
                    case "3.0":
                        {
                            // 23 versions of seven pieces each, 161 in all, starting at TABLE_V4.
                            // Compared with the 2.0 case, only the seven V3 pieces are missing.
                            strDBScriptAll = DBScript.TABLE_V4 +
                                            DBScript.DATA_V4 +
                                            DBScript.CONSTRAINT_V4 +
                                            DBScript.TRIGGER_V4 +
                                            DBScript.FUNCTION_V4 +
                                            DBScript.VIEW_V4 +
                                            DBScript.PROCEDURE_V4 +
                                            DBScript.TABLE_V5 +
                                            DBScript.DATA_V5 +
                                            DBScript.CONSTRAINT_V5 +
                                            DBScript.TRIGGER_V5 +
                                            DBScript.FUNCTION_V5 +
                                            DBScript.VIEW_V5 +
                                            DBScript.PROCEDURE_V5 +
                                            DBScript.TABLE_V6 +
                                            DBScript.DATA_V6 +
                                            DBScript.CONSTRAINT_V6 +
                                            DBScript.TRIGGER_V6 +
                                            DBScript.FUNCTION_V6 +
                                            DBScript.VIEW_V6 +
                                            DBScript.PROCEDURE_V6 +
                                            DBScript.TABLE_V7 +
                                            DBScript.DATA_V7 +
                                            DBScript.CONSTRAINT_V7 +
                                            DBScript.TRIGGER_V7 +
                                            DBScript.FUNCTION_V7 +
                                            DBScript.VIEW_V7 +
                                            DBScript.PROCEDURE_V7 +
                                            DBScript.TABLE_V8 +
                                            DBScript.DATA_V8 +
                                            DBScript.CONSTRAINT_V8 +
                                            DBScript.TRIGGER_V8 +
                                            DBScript.FUNCTION_V8 +
                                            DBScript.VIEW_V8 +
                                            DBScript.PROCEDURE_V8 +
                                            DBScript.TABLE_V9 +
                                            DBScript.DATA_V9 +
                                            DBScript.CONSTRAINT_V9 +
                                            DBScript.TRIGGER_V9 +
                                            DBScript.FUNCTION_V9 +
                                            DBScript.VIEW_V9 +
                                            DBScript.PROCEDURE_V9 +
                                            DBScript.TABLE_V10 +
                                            DBScript.DATA_V10 +
                                            DBScript.CONSTRAINT_V10 +
                                            DBScript.TRIGGER_V10 +
                                            DBScript.FUNCTION_V10 +
                                            DBScript.VIEW_V10 +
                                            DBScript.PROCEDURE_V10 +
                                            DBScript.TABLE_V11 +
                                            DBScript.DATA_V11 +
                                            DBScript.CONSTRAINT_V11 +
                                            DBScript.TRIGGER_V11 +
                                            DBScript.FUNCTION_V11 +
                                            DBScript.VIEW_V11 +
                                            DBScript.PROCEDURE_V11 +
                                            DBScript.TABLE_V12 +
                                            DBScript.DATA_V12 +
                                            DBScript.CONSTRAINT_V12 +
                                            DBScript.TRIGGER_V12 +
                                            DBScript.FUNCTION_V12 +
                                            DBScript.VIEW_V12 +
                                            DBScript.PROCEDURE_V12 +
                                            DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Goes on to the split with the 161-piece script for a 3.0 database.
                            break;
                        }
                    #endregion
                    #region Database Version 4.0
                    // For 4.0, versions 5 through 26 are applied.
                    case "4.0":
                        {
                            // 22 versions and 154 pieces, first TABLE_V5 and last PROCEDURE_V26.
                            // Each version keeps the table, data, constraint, trigger, function,
                            // view and procedure order.
                            strDBScriptAll = DBScript.TABLE_V5 +
                                            DBScript.DATA_V5 +
                                            DBScript.CONSTRAINT_V5 +
                                            DBScript.TRIGGER_V5 +
                                            DBScript.FUNCTION_V5 +
                                            DBScript.VIEW_V5 +
                                            DBScript.PROCEDURE_V5 +
                                            DBScript.TABLE_V6 +
                                            DBScript.DATA_V6 +
                                            DBScript.CONSTRAINT_V6 +
                                            DBScript.TRIGGER_V6 +
                                            DBScript.FUNCTION_V6 +
                                            DBScript.VIEW_V6 +
                                            DBScript.PROCEDURE_V6 +
                                            DBScript.TABLE_V7 +
                                            DBScript.DATA_V7 +
                                            DBScript.CONSTRAINT_V7 +
                                            DBScript.TRIGGER_V7 +
                                            DBScript.FUNCTION_V7 +
                                            DBScript.VIEW_V7 +
                                            DBScript.PROCEDURE_V7 +
                                            DBScript.TABLE_V8 +
                                            DBScript.DATA_V8 +
                                            DBScript.CONSTRAINT_V8 +
                                            DBScript.TRIGGER_V8 +
                                            DBScript.FUNCTION_V8 +
                                            DBScript.VIEW_V8 +
                                            DBScript.PROCEDURE_V8 +
                                            DBScript.TABLE_V9 +
                                            DBScript.DATA_V9 +
                                            DBScript.CONSTRAINT_V9 +
                                            DBScript.TRIGGER_V9 +
                                            DBScript.FUNCTION_V9 +
                                            DBScript.VIEW_V9 +
                                            DBScript.PROCEDURE_V9 +
                                            DBScript.TABLE_V10 +
                                            DBScript.DATA_V10 +
                                            DBScript.CONSTRAINT_V10 +
                                            DBScript.TRIGGER_V10 +
                                            DBScript.FUNCTION_V10 +
                                            DBScript.VIEW_V10 +
                                            DBScript.PROCEDURE_V10 +
                                            DBScript.TABLE_V11 +
                                            DBScript.DATA_V11 +
                                            DBScript.CONSTRAINT_V11 +
                                            DBScript.TRIGGER_V11 +
                                            DBScript.FUNCTION_V11 +
                                            DBScript.VIEW_V11 +
                                            DBScript.PROCEDURE_V11 +
                                            DBScript.TABLE_V12 +
                                            DBScript.DATA_V12 +
                                            DBScript.CONSTRAINT_V12 +
                                            DBScript.TRIGGER_V12 +
                                            DBScript.FUNCTION_V12 +
                                            DBScript.VIEW_V12 +
                                            DBScript.PROCEDURE_V12 +
                                            DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch. The batches from these 154 pieces run in the loop
                            // below on the same open connection.
                            break;
                        }
                    #endregion
                    #region Database Version 5.0
                    // For 5.0 the script starts with version 6, the version after the stored one.
                    case "5.0":
                        {
                            // 21 versions and 147 pieces. The V5 pieces are left out because the
                            // stored text says the database already stands at version 5.
                            strDBScriptAll = DBScript.TABLE_V6 +
                                            DBScript.DATA_V6 +
                                            DBScript.CONSTRAINT_V6 +
                                            DBScript.TRIGGER_V6 +
                                            DBScript.FUNCTION_V6 +
                                            DBScript.VIEW_V6 +
                                            DBScript.PROCEDURE_V6 +
                                            DBScript.TABLE_V7 +
                                            DBScript.DATA_V7 +
                                            DBScript.CONSTRAINT_V7 +
                                            DBScript.TRIGGER_V7 +
                                            DBScript.FUNCTION_V7 +
                                            DBScript.VIEW_V7 +
                                            DBScript.PROCEDURE_V7 +
                                            DBScript.TABLE_V8 +
                                            DBScript.DATA_V8 +
                                            DBScript.CONSTRAINT_V8 +
                                            DBScript.TRIGGER_V8 +
                                            DBScript.FUNCTION_V8 +
                                            DBScript.VIEW_V8 +
                                            DBScript.PROCEDURE_V8 +
                                            DBScript.TABLE_V9 +
                                            DBScript.DATA_V9 +
                                            DBScript.CONSTRAINT_V9 +
                                            DBScript.TRIGGER_V9 +
                                            DBScript.FUNCTION_V9 +
                                            DBScript.VIEW_V9 +
                                            DBScript.PROCEDURE_V9 +
                                            DBScript.TABLE_V10 +
                                            DBScript.DATA_V10 +
                                            DBScript.CONSTRAINT_V10 +
                                            DBScript.TRIGGER_V10 +
                                            DBScript.FUNCTION_V10 +
                                            DBScript.VIEW_V10 +
                                            DBScript.PROCEDURE_V10 +
                                            DBScript.TABLE_V11 +
                                            DBScript.DATA_V11 +
                                            DBScript.CONSTRAINT_V11 +
                                            DBScript.TRIGGER_V11 +
                                            DBScript.FUNCTION_V11 +
                                            DBScript.VIEW_V11 +
                                            DBScript.PROCEDURE_V11 +
                                            DBScript.TABLE_V12 +
                                            DBScript.DATA_V12 +
                                            DBScript.CONSTRAINT_V12 +
                                            DBScript.TRIGGER_V12 +
                                            DBScript.FUNCTION_V12 +
                                            DBScript.VIEW_V12 +
                                            DBScript.PROCEDURE_V12 +
                                            DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Ends the 5.0 branch with 147 pieces in strDBScriptAll, and nothing
                            // has been sent to the server since the version query.
                            break;
                        }
                    #endregion
                    #region Database Version 6.0
                    // A 6.0 database is taken through versions 7 to 26.
                    case "6.0":
                        {
                            // 20 versions times seven gives 140 pieces, beginning at TABLE_V7.
                            strDBScriptAll = DBScript.TABLE_V7 +
                                            DBScript.DATA_V7 +
                                            DBScript.CONSTRAINT_V7 +
                                            DBScript.TRIGGER_V7 +
                                            DBScript.FUNCTION_V7 +
                                            DBScript.VIEW_V7 +
                                            DBScript.PROCEDURE_V7 +
                                            DBScript.TABLE_V8 +
                                            DBScript.DATA_V8 +
                                            DBScript.CONSTRAINT_V8 +
                                            DBScript.TRIGGER_V8 +
                                            DBScript.FUNCTION_V8 +
                                            DBScript.VIEW_V8 +
                                            DBScript.PROCEDURE_V8 +
                                            DBScript.TABLE_V9 +
                                            DBScript.DATA_V9 +
                                            DBScript.CONSTRAINT_V9 +
                                            DBScript.TRIGGER_V9 +
                                            DBScript.FUNCTION_V9 +
                                            DBScript.VIEW_V9 +
                                            DBScript.PROCEDURE_V9 +
                                            DBScript.TABLE_V10 +
                                            DBScript.DATA_V10 +
                                            DBScript.CONSTRAINT_V10 +
                                            DBScript.TRIGGER_V10 +
                                            DBScript.FUNCTION_V10 +
                                            DBScript.VIEW_V10 +
                                            DBScript.PROCEDURE_V10 +
                                            DBScript.TABLE_V11 +
                                            DBScript.DATA_V11 +
                                            DBScript.CONSTRAINT_V11 +
                                            DBScript.TRIGGER_V11 +
                                            DBScript.FUNCTION_V11 +
                                            DBScript.VIEW_V11 +
                                            DBScript.PROCEDURE_V11 +
                                            DBScript.TABLE_V12 +
                                            DBScript.DATA_V12 +
                                            DBScript.CONSTRAINT_V12 +
                                            DBScript.TRIGGER_V12 +
                                            DBScript.FUNCTION_V12 +
                                            DBScript.VIEW_V12 +
                                            DBScript.PROCEDURE_V12 +
                                            DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with 140 pieces. They reach the server only after
                            // the split, one batch at a time.
                            break;
                        }
                    #endregion
                    #region Database Version 7.0
                    // For 7.0, versions 8 through 26 are joined.
                    case "7.0":
                        {
                            // 19 versions and 133 pieces, from TABLE_V8. In this case, as in every
                            // case up to 15.0, the version query is the only command the server
                            // gets before the batch loop.
                            strDBScriptAll = DBScript.TABLE_V8 +
                                            DBScript.DATA_V8 +
                                            DBScript.CONSTRAINT_V8 +
                                            DBScript.TRIGGER_V8 +
                                            DBScript.FUNCTION_V8 +
                                            DBScript.VIEW_V8 +
                                            DBScript.PROCEDURE_V8 +
                                            DBScript.TABLE_V9 +
                                            DBScript.DATA_V9 +
                                            DBScript.CONSTRAINT_V9 +
                                            DBScript.TRIGGER_V9 +
                                            DBScript.FUNCTION_V9 +
                                            DBScript.VIEW_V9 +
                                            DBScript.PROCEDURE_V9 +
                                            DBScript.TABLE_V10 +
                                            DBScript.DATA_V10 +
                                            DBScript.CONSTRAINT_V10 +
                                            DBScript.TRIGGER_V10 +
                                            DBScript.FUNCTION_V10 +
                                            DBScript.VIEW_V10 +
                                            DBScript.PROCEDURE_V10 +
                                            DBScript.TABLE_V11 +
                                            DBScript.DATA_V11 +
                                            DBScript.CONSTRAINT_V11 +
                                            DBScript.TRIGGER_V11 +
                                            DBScript.FUNCTION_V11 +
                                            DBScript.VIEW_V11 +
                                            DBScript.PROCEDURE_V11 +
                                            DBScript.TABLE_V12 +
                                            DBScript.DATA_V12 +
                                            DBScript.CONSTRAINT_V12 +
                                            DBScript.TRIGGER_V12 +
                                            DBScript.FUNCTION_V12 +
                                            DBScript.VIEW_V12 +
                                            DBScript.PROCEDURE_V12 +
                                            DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with the 133-piece script ready to split.
                            break;
                        }
                    #endregion
                    #region Database Version 8.0
                    // For 8.0, versions 9 through 26 are joined.
                    case "8.0":
                        {
                            // 18 versions and 126 pieces, opening with TABLE_V9 and closing with
                            // PROCEDURE_V26.
                            strDBScriptAll = DBScript.TABLE_V9 +
                                            DBScript.DATA_V9 +
                                            DBScript.CONSTRAINT_V9 +
                                            DBScript.TRIGGER_V9 +
                                            DBScript.FUNCTION_V9 +
                                            DBScript.VIEW_V9 +
                                            DBScript.PROCEDURE_V9 +
                                            DBScript.TABLE_V10 +
                                            DBScript.DATA_V10 +
                                            DBScript.CONSTRAINT_V10 +
                                            DBScript.TRIGGER_V10 +
                                            DBScript.FUNCTION_V10 +
                                            DBScript.VIEW_V10 +
                                            DBScript.PROCEDURE_V10 +
                                            DBScript.TABLE_V11 +
                                            DBScript.DATA_V11 +
                                            DBScript.CONSTRAINT_V11 +
                                            DBScript.TRIGGER_V11 +
                                            DBScript.FUNCTION_V11 +
                                            DBScript.VIEW_V11 +
                                            DBScript.PROCEDURE_V11 +
                                            DBScript.TABLE_V12 +
                                            DBScript.DATA_V12 +
                                            DBScript.CONSTRAINT_V12 +
                                            DBScript.TRIGGER_V12 +
                                            DBScript.FUNCTION_V12 +
                                            DBScript.VIEW_V12 +
                                            DBScript.PROCEDURE_V12 +
                                            DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch, and the splitting and running come next.
                            break;
                        }
                    #endregion
                    #region Database Version 9.0
                    // For 9.0, versions 10 through 26 are joined. The match is on text, so "9.0"
                    // selects this case but "09.0" does not.
                    case "9.0":
                        {
                            // 17 versions and 119 pieces, beginning with TABLE_V10.
                            strDBScriptAll = DBScript.TABLE_V10 +
                                            DBScript.DATA_V10 +
                                            DBScript.CONSTRAINT_V10 +
                                            DBScript.TRIGGER_V10 +
                                            DBScript.FUNCTION_V10 +
                                            DBScript.VIEW_V10 +
                                            DBScript.PROCEDURE_V10 +
                                            DBScript.TABLE_V11 +
                                            DBScript.DATA_V11 +
                                            DBScript.CONSTRAINT_V11 +
                                            DBScript.TRIGGER_V11 +
                                            DBScript.FUNCTION_V11 +
                                            DBScript.VIEW_V11 +
                                            DBScript.PROCEDURE_V11 +
                                            DBScript.TABLE_V12 +
                                            DBScript.DATA_V12 +
                                            DBScript.CONSTRAINT_V12 +
                                            DBScript.TRIGGER_V12 +
                                            DBScript.FUNCTION_V12 +
                                            DBScript.VIEW_V12 +
                                            DBScript.PROCEDURE_V12 +
                                            DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Ends the 9.0 branch with 119 pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 10.0
                    // For 10.0 the script covers versions 11 to 26. The string "10.0" is its own
                    // case and is never confused with "1.0", because the comparison is on the
                    // whole text.
                    case "10.0":
                        {
                            // 16 versions and 112 pieces, starting at TABLE_V11.
                            strDBScriptAll = DBScript.TABLE_V11 +
                                            DBScript.DATA_V11 +
                                            DBScript.CONSTRAINT_V11 +
                                            DBScript.TRIGGER_V11 +
                                            DBScript.FUNCTION_V11 +
                                            DBScript.VIEW_V11 +
                                            DBScript.PROCEDURE_V11 +
                                            DBScript.TABLE_V12 +
                                            DBScript.DATA_V12 +
                                            DBScript.CONSTRAINT_V12 +
                                            DBScript.TRIGGER_V12 +
                                            DBScript.FUNCTION_V12 +
                                            DBScript.VIEW_V12 +
                                            DBScript.PROCEDURE_V12 +
                                            DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with 112 pieces in strDBScriptAll.
                            break;
                        }
                    #endregion
                    #region Database Version 11.0
                    // For 11.0, versions 12 through 26 are joined.
                    case "11.0":
                        {
                            // 15 versions and 105 pieces, from TABLE_V12. If a batch from one of
                            // these pieces fails, the batches before it stay applied, because the
                            // loop runs them one by one.
                            strDBScriptAll = DBScript.TABLE_V12 +
                                            DBScript.DATA_V12 +
                                            DBScript.CONSTRAINT_V12 +
                                            DBScript.TRIGGER_V12 +
                                            DBScript.FUNCTION_V12 +
                                            DBScript.VIEW_V12 +
                                            DBScript.PROCEDURE_V12 +
                                            DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Ends the 11.0 branch with 105 pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 12.0
                    // For 12.0, versions 13 through 26 are joined.
                    case "12.0":
                        {
                            // 14 versions and 98 pieces, beginning at TABLE_V13.
                            strDBScriptAll = DBScript.TABLE_V13 +
                                            DBScript.DATA_V13 +
                                            DBScript.CONSTRAINT_V13 +
                                            DBScript.TRIGGER_V13 +
                                            DBScript.FUNCTION_V13 +
                                            DBScript.VIEW_V13 +
                                            DBScript.PROCEDURE_V13 +
                                            DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with the 98-piece script.
                            break;
                        }
                    #endregion
                    #region Database Version 13.0
                    // For 13.0, versions 14 through 26 are joined.
                    case "13.0":
                        {
                            // 13 versions and 91 pieces, starting with TABLE_V14 and ending with
                            // PROCEDURE_V26.
                            strDBScriptAll = DBScript.TABLE_V14 +
                                            DBScript.DATA_V14 +
                                            DBScript.CONSTRAINT_V14 +
                                            DBScript.TRIGGER_V14 +
                                            DBScript.FUNCTION_V14 +
                                            DBScript.VIEW_V14 +
                                            DBScript.PROCEDURE_V14 +
                                            DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Ends the 13.0 branch with 91 pieces ready to split.
                            break;
                        }
                    #endregion
                    #region Database Version 14.0
                    // For 14.0, versions 15 through 26 are joined.
                    case "14.0":
                        {
                            // 12 versions and 84 pieces, from TABLE_V15.
                            strDBScriptAll = DBScript.TABLE_V15 +
                                            DBScript.DATA_V15 +
                                            DBScript.CONSTRAINT_V15 +
                                            DBScript.TRIGGER_V15 +
                                            DBScript.FUNCTION_V15 +
                                            DBScript.VIEW_V15 +
                                            DBScript.PROCEDURE_V15 +
                                            DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with 84 pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 15.0
                    // For 15.0, versions 16 through 26 are joined. This is the last starting
                    // version that runs no repair step; the primary-key step applies only from
                    // 16.0 onward.
                    case "15.0":
                        {
                            // 11 versions and 77 pieces, beginning at TABLE_V16, so the V16 table,
                            // data and constraint pieces run here as ordinary script batches.
                            strDBScriptAll = DBScript.TABLE_V16 +
                                            DBScript.DATA_V16 +
                                            DBScript.CONSTRAINT_V16 +
                                            DBScript.TRIGGER_V16 +
                                            DBScript.FUNCTION_V16 +
                                            DBScript.VIEW_V16 +
                                            DBScript.PROCEDURE_V16 +
                                            DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Ends the 15.0 branch with 77 pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 16.0
                    // A 16.0 database is the first starting point with a repair step.
                    // FixPkErrorOfv16 runs at once, before the script is built, so any ALTER it
                    // issues is committed ahead of every script batch.
                    case "16.0":
                        {
                            //Fix the V16.0 primary key error
                            FixPkErrorOfv16(sqlCmd); 
                            // 10 versions and 70 pieces, from TABLE_V17. If FixPkErrorOfv16 throws
                            // a SqlException, for example because two rows of tblBandPrices share
                            // a BandName, control jumps to the catch and this assignment never
                            // runs.
                            strDBScriptAll = DBScript.TABLE_V17 +
                                            DBScript.DATA_V17 +
                                            DBScript.CONSTRAINT_V17 +
                                            DBScript.TRIGGER_V17 +
                                            DBScript.FUNCTION_V17 +
                                            DBScript.VIEW_V17 +
                                            DBScript.PROCEDURE_V17 +
                                            DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with 70 pieces, after the primary-key step has
                            // already run on the server.
                            break;
                        }
                    #endregion
                    #region Database Version 17.0
                    // For 17.0 the same primary-key step runs first, and then versions 18 through
                    // 26 are joined.
                    case "17.0":
                        {
                            //Fix the V16.0 primary key error
                            FixPkErrorOfv16(sqlCmd); 
                            // 9 versions and 63 pieces, beginning at TABLE_V18.
                            strDBScriptAll = DBScript.TABLE_V18 +
                                            DBScript.DATA_V18 +
                                            DBScript.CONSTRAINT_V18 +
                                            DBScript.TRIGGER_V18 +
                                            DBScript.FUNCTION_V18 +
                                            DBScript.VIEW_V18 +
                                            DBScript.PROCEDURE_V18 +
                                            DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with the 63-piece script.
                            break;
                        }
                    #endregion
                    #region Database Version 18.0
                    // For 18.0, the primary-key step runs, and then versions 19 through 26 are
                    // joined.
                    case "18.0":
                        {
                            //Fix the V16.0 primary key error
                            FixPkErrorOfv16(sqlCmd); 
                            // 8 versions and 56 pieces, starting at TABLE_V19.
                            strDBScriptAll = DBScript.TABLE_V19 +
                                            DBScript.DATA_V19 +
                                            DBScript.CONSTRAINT_V19 +
                                            DBScript.TRIGGER_V19 +
                                            DBScript.FUNCTION_V19 +
                                            DBScript.VIEW_V19 +
                                            DBScript.PROCEDURE_V19 +
                                            DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Ends the 18.0 branch with 56 pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 19.0
                    // From 19.0 onward, two repair steps run in this order before the script is
                    // built: missing prices in tblBandPrices are set to 0, and then the primary
                    // key on BandName is added if the table has none. Both use sqlCmd on the open
                    // connection and commit before any batch.
                    case "19.0":
                        {
                            //Fix the V19.0 band prices error
                            FixBandPricesErrorByV19(sqlCmd);
                            //Fix the V16.0 primary key error
                            FixPkErrorOfv16(sqlCmd); 
                            // 7 versions and 49 pieces, from TABLE_V20. If either repair step
                            // fails, this assignment and every batch are skipped, and the stored
                            // version text stays as it was, along with any change the first step
                            // had already committed.
                            strDBScriptAll = DBScript.TABLE_V20 +
                                            DBScript.DATA_V20 +
                                            DBScript.CONSTRAINT_V20 +
                                            DBScript.TRIGGER_V20 +
                                            DBScript.FUNCTION_V20 +
                                            DBScript.VIEW_V20 +
                                            DBScript.PROCEDURE_V20 +
                                            DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with 49 pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 20.0
                    // For 20.0, the same two repair steps run in the same order, and then versions
                    // 21 to 26 are joined.
                    case "20.0":
                        {
                            //Fix the V19.0 band prices error
                            FixBandPricesErrorByV19(sqlCmd);
                            //Fix the V16.0 primary key error
                            FixPkErrorOfv16(sqlCmd); 
                            // 6 versions and 42 pieces, beginning with TABLE_V21.
                            strDBScriptAll = DBScript.TABLE_V21 +
                                            DBScript.DATA_V21 +
                                            DBScript.CONSTRAINT_V21 +
                                            DBScript.TRIGGER_V21 +
                                            DBScript.FUNCTION_V21 +
                                            DBScript.VIEW_V21 +
                                            DBScript.PROCEDURE_V21 +
                                            DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Ends the 20.0 branch with 42 pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 21.0
                    // For 21.0, missing prices are set to 0, the primary key is checked, and then
                    // versions 22 to 26 are joined.
                    case "21.0":
                        {
                            //Fix the V19.0 band prices error
                            FixBandPricesErrorByV19(sqlCmd);
                            //Fix the V16.0 primary key error
                            FixPkErrorOfv16(sqlCmd); 
                            // 5 versions and 35 pieces, from TABLE_V22.
                            strDBScriptAll = DBScript.TABLE_V22 +
                                            DBScript.DATA_V22 +
                                            DBScript.CONSTRAINT_V22 +
                                            DBScript.TRIGGER_V22 +
                                            DBScript.FUNCTION_V22 +
                                            DBScript.VIEW_V22 +
                                            DBScript.PROCEDURE_V22 +
                                            DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with 35 pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 22.0
                    // For 22.0, both repair steps run, and then versions 23 to 26 are joined.
                    case "22.0":
                        {
                            //Fix the V19.0 band prices error
                            FixBandPricesErrorByV19(sqlCmd);
                            //Fix the V16.0 primary key error
                            FixPkErrorOfv16(sqlCmd); 
                            // 4 versions and 28 pieces: V23, V24, V25 and V26, each in
                            // table-to-procedure order.
                            strDBScriptAll = DBScript.TABLE_V23 +
                                            DBScript.DATA_V23 +
                                            DBScript.CONSTRAINT_V23 +
                                            DBScript.TRIGGER_V23 +
                                            DBScript.FUNCTION_V23 +
                                            DBScript.VIEW_V23 +
                                            DBScript.PROCEDURE_V23 +
                                            DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Ends the 22.0 branch with 28 pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 23.0
                    // For 23.0, both repair steps run, and then versions 24 to 26 are joined.
                    case "23.0":
                        {
                            //Fix the V19.0 band prices error
                            FixBandPricesErrorByV19(sqlCmd);
                            //Fix the V16.0 primary key error
                            FixPkErrorOfv16(sqlCmd); 
                            // 3 versions and 21 pieces, starting at TABLE_V24.
                            strDBScriptAll = DBScript.TABLE_V24 +
                                            DBScript.DATA_V24 +
                                            DBScript.CONSTRAINT_V24 +
                                            DBScript.TRIGGER_V24 +
                                            DBScript.FUNCTION_V24 +
                                            DBScript.VIEW_V24 +
                                            DBScript.PROCEDURE_V24 +
                                            DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with 21 pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 24.0
                    // For 24.0, both repair steps run, and then versions 25 and 26 are joined.
                    case "24.0":
                        {
                            //Fix the V19.0 band prices error
                            FixBandPricesErrorByV19(sqlCmd);
                            //Fix the V16.0 primary key error
                            FixPkErrorOfv16(sqlCmd); 
                            // 2 versions and 14 pieces: the seven V25 pieces, then the seven V26
                            // pieces.
                            strDBScriptAll = DBScript.TABLE_V25 +
                                            DBScript.DATA_V25 +
                                            DBScript.CONSTRAINT_V25 +
                                            DBScript.TRIGGER_V25 +
                                            DBScript.FUNCTION_V25 +
                                            DBScript.VIEW_V25 +
                                            DBScript.PROCEDURE_V25 +
                                            DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Ends the 24.0 branch with 14 pieces.
                            break;
                        }
                    #endregion
                    #region Database Version 25.0
                    // A 25.0 database is one step behind, yet it still gets both repair steps
                    // before its script.
                    case "25.0":
                        {
                            //Fix the V19.0 band prices error
                            FixBandPricesErrorByV19(sqlCmd);
                            //Fix the V16.0 primary key error
                            FixPkErrorOfv16(sqlCmd); 
                            // Only the seven V26 pieces, in the same table-to-procedure order that
                            // every case uses.
                            strDBScriptAll = DBScript.TABLE_V26 +
                                            DBScript.DATA_V26 +
                                            DBScript.CONSTRAINT_V26 +
                                            DBScript.TRIGGER_V26 +
                                            DBScript.FUNCTION_V26 +
                                            DBScript.VIEW_V26 +
                                            DBScript.PROCEDURE_V26;
                            // Leaves the switch with the 7-piece script.
                            break;
                        }
                    #endregion
                    #region Database Version 26.0
                    // 26.0 is the newest version this switch knows. Nothing runs for it, not even
                    // the repair steps.
                    case "26.0":
                        {
                            // Main shows this text in its message box, like any other outcome.
                            MessageToShow = "Database already upgraded.";
                            // Returning here skips the split and the batch loop, so no script is
                            // built.
                            return;
                        }
                    #endregion
                    // Any other text ends up here: a version above 26.0, empty text, or a known
                    // version written differently, such as "26" instead of "26.0".
                    default:
                        // No repair step and no batch has run on this path, so nothing in the
                        // database has changed.
                        MessageToShow = "Error reading database version from database.";
                        // The early return skips the split and the batch loop.
                        return;
                }
                // GO is a batch separator that client tools understand and SQL Server itself does
                // not, so the script is cut at this marker and each part is sent as its own
                // command. Cutting also lets CREATE VIEW, PROCEDURE, TRIGGER or FUNCTION open its
                // own batch, which SQL Server requires. RemoveEmptyEntries drops zero-length
                // parts: "A" + marker + "B" + marker gives "A" and "B". The marker must match
                // exactly, case and spacing included.
                strDBScript = strDBScriptAll.Split(new string[] { "GO /* Run upto this */" }, StringSplitOptions.RemoveEmptyEntries);

                // Batches run in script order on one connection, and this method opens no
                // transaction, so each batch stands on its own. If batch 40 of 100 throws, batches
                // 1 to 39 stay applied, batches 41 onward never run, and the catch reports
                // failure.
                foreach (string strText in strDBScript)
                {
                    // Each batch gets a new command on the open connection Cn. Its CommandTimeout
                    // keeps the SqlCommand default of 30 seconds, so a batch that runs longer
                    // fails with a SqlException and ends the upgrade.
                    sqlCmd = new SqlCommand(strText, Cn);
                    // Row counts and any result sets from the batch are discarded; all that
                    // matters is whether it throws.
                    sqlCmd.ExecuteNonQuery();
                }
                // Reached only when every batch ran without throwing.
                MessageToShow = "Database has been successfully updated.";
            }
            catch (SqlException)
            {
                // The exception's details are dropped, so the user sees only this line, and
                // nothing records which batch or repair step failed.
                MessageToShow = "Database upgradation failed.";
            }
            finally
            {
                // The connection goes back to the pool on every path, the early returns included.
                Cn?.Close();
            }
        }

        //Fix the V16.0 primary key error: version 16 as first released left tblBandPrices without
        //its primary key, so add it where the table has none.
        private static void FixPkErrorOfv16(SqlCommand sqlCmd)
        {
            // Counts primary-key constraints on tblBandPrices in the current database, which is
            // HPLDB only because UpgradeDatabase called ChangeDatabase first. Only TABLE_NAME is
            // matched, so a table of that name in any schema counts. COUNT returns 0 or more,
            // never NULL.
            sqlCmd.CommandText = "Select COUNT(*) from INFORMATION_SCHEMA.TABLE_CONSTRAINTS Where TABLE_NAME='tblBandPrices' And CONSTRAINT_TYPE='PRIMARY KEY'";
            // Convert.ToInt32 turns the boxed COUNT result into an int. Only a count of exactly 0
            // leads to the ALTER, so a second call, made after the key exists, changes nothing.
            if (Convert.ToInt32(sqlCmd.ExecuteScalar()) == 0)
            {
                // Makes BandName the primary key. SQL Server rejects this with a SqlException if
                // BandName allows NULLs, holds duplicate values, or if tblBandPrices does not
                // exist. That exception is not caught here; it reaches UpgradeDatabase's catch, so
                // no script batch runs.
                sqlCmd.CommandText = "ALTER TABLE tblBandPrices ADD CONSTRAINT PK_tblBandPrices PRIMARY KEY (BandName);";
                // Runs in autocommit mode, so once it succeeds the key stays even if a later
                // script batch fails.
                sqlCmd.ExecuteNonQuery();
            }
        }

        //Fix the V19.0 band prices error: version 19 as released left band prices with no price.
        private static void FixBandPricesErrorByV19(SqlCommand sqlCmd)
        {
            // Replaces only missing prices: rows priced 12, NULL and 30 become 12, 0 and 30. Rows
            // that already have a price, including 0, are left alone, so a second run finds
            // nothing to change.
            sqlCmd.CommandText = "UPDATE tblBandPrices SET Price = 0 WHERE Price IS NULL;";
            // Applies to every matching row of tblBandPrices, whatever the band, and the
            // affected-row count is ignored. A SqlException here, for example when the table or
            // its Price column is missing, goes to UpgradeDatabase's catch before the primary-key
            // step runs.
            sqlCmd.ExecuteNonQuery();
        }
    }
}
