/*
 * Keeps the SQL for creating HPLDB and moving its schema from version 1 to 26 as compile-time
 * string constants, with no code of its own. Only a few constants carry statements: CREATE_DB,
 * CREATE_TABLE_V1 with the two tables, each of DATA_V2 to DATA_V26 with a version stamp, and
 * CONSTRAINT_V16 with the one primary key. The tests read CREATE_TABLE_V1 by reflection and split
 * it on the separator to lay out version-1 tables, then seed a DATABASE_VERSION row themselves.
 */
namespace MiveTor
{
    // The schema scripts that UpgradeDatabase and RestoreDatabase run: one constant for each
    // part of each schema version, empty where that version has no such part. Every batch ends
    // with a line that is exactly "GO /* Run upto this */", the separator on which the jobs split
    // a script into batches; CREATE_DB alone is run whole, as one batch, and has none. The SQL is
    // plain enough for SQL Server and MariaDB alike.
    static class DBScript
    {
        /// <summary>
        /// Runs with no database selected, and has no existence check, so it raises a server error
        /// where HPLDB already exists; this is why Jobs.Database drops HPLDB first. The other
        /// constants name their tables with no database prefix, so they act on whichever database
        /// the connection has open.
        /// </summary>
        public const string CREATE_DB = "CREATE DATABASE HPLDB;";
        /// <summary>
        /// Creates the two tables that later versions change, with no key on either.
        /// tblSystemSetups is a name-value list in which nothing stops two rows from sharing a
        /// SystemKeyName. tblBandPrices allows a NULL Price, and has no key until CONSTRAINT_V16
        /// makes BandName its primary key. Price as decimal(18,2) keeps two decimal places, so 80
        /// is stored and read back as 80.00, the text the tests compare against. No
        /// DATABASE_VERSION row is written here.
        /// </summary>
        public const string CREATE_TABLE_V1 =
            "CREATE TABLE tblSystemSetups (SystemKeyName nvarchar(50) NOT NULL, SystemKeyValue nvarchar(255) NULL);\nGO /* Run upto this */\n" +
            "CREATE TABLE tblBandPrices (BandName nvarchar(50) NOT NULL, Price decimal(18,2) NULL);\nGO /* Run upto this */\n";
        /// <summary>
        /// An empty constant holds no statement and no separator line, so it adds no batch. V1's
        /// parts are named CREATE_TABLE and ADD_CONSTRAINT where later versions use TABLE and
        /// CONSTRAINT, and V1 has no DATA part.
        /// </summary>
        public const string ADD_CONSTRAINT_V1 = "";
        /// <summary>
        /// On SQL Server a CREATE TRIGGER, FUNCTION, VIEW or PROCEDURE must be the only statement
        /// in its batch. Anything put into these parts therefore needs its own separator line after
        /// each such statement.
        /// </summary>
        public const string CREATE_TRIGGER_V1 = "";
        public const string CREATE_FUNCTION_V1 = "";
        public const string CREATE_VIEW_V1 = "";
        public const string CREATE_PROCEDURE_V1 = "";
        /// <summary>
        /// Declared among the V1 parts although its name carries version 16; it is empty, so
        /// nothing is dropped at any version.
        /// </summary>
        public const string DROP_V16 = "";
        /// <summary>
        /// From version 2 on, every version has the same seven parts, declared in the same order:
        /// TABLE, DATA, CONSTRAINT, TRIGGER, FUNCTION, VIEW, PROCEDURE. Only the DATA parts and
        /// CONSTRAINT_V16 hold statements.
        /// </summary>
        public const string TABLE_V2 = "";
        /// <summary>
        /// Records the version by updating an existing row only. Where no DATABASE_VERSION row
        /// exists, it changes zero rows without error and the version stays absent; where two such
        /// rows exist, both change. The value is text, so after DATA_V2 the row reads '2.0', and
        /// after DATA_V26 it reads '26.0', the string the tests compare.
        /// </summary>
        public const string DATA_V2 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '2.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V2 = "";
        public const string TRIGGER_V2 = "";
        public const string FUNCTION_V2 = "";
        public const string VIEW_V2 = "";
        public const string PROCEDURE_V2 = "";
        public const string TABLE_V3 = "";
        public const string DATA_V3 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '3.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V3 = "";
        public const string TRIGGER_V3 = "";
        public const string FUNCTION_V3 = "";
        public const string VIEW_V3 = "";
        public const string PROCEDURE_V3 = "";
        public const string TABLE_V4 = "";
        public const string DATA_V4 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '4.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V4 = "";
        public const string TRIGGER_V4 = "";
        public const string FUNCTION_V4 = "";
        public const string VIEW_V4 = "";
        public const string PROCEDURE_V4 = "";
        public const string TABLE_V5 = "";
        public const string DATA_V5 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '5.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V5 = "";
        public const string TRIGGER_V5 = "";
        public const string FUNCTION_V5 = "";
        public const string VIEW_V5 = "";
        public const string PROCEDURE_V5 = "";
        public const string TABLE_V6 = "";
        public const string DATA_V6 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '6.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V6 = "";
        public const string TRIGGER_V6 = "";
        public const string FUNCTION_V6 = "";
        public const string VIEW_V6 = "";
        public const string PROCEDURE_V6 = "";
        public const string TABLE_V7 = "";
        public const string DATA_V7 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '7.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V7 = "";
        public const string TRIGGER_V7 = "";
        public const string FUNCTION_V7 = "";
        public const string VIEW_V7 = "";
        public const string PROCEDURE_V7 = "";
        public const string TABLE_V8 = "";
        public const string DATA_V8 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '8.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V8 = "";
        public const string TRIGGER_V8 = "";
        public const string FUNCTION_V8 = "";
        public const string VIEW_V8 = "";
        public const string PROCEDURE_V8 = "";
        public const string TABLE_V9 = "";
        public const string DATA_V9 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '9.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V9 = "";
        public const string TRIGGER_V9 = "";
        public const string FUNCTION_V9 = "";
        public const string VIEW_V9 = "";
        public const string PROCEDURE_V9 = "";
        public const string TABLE_V10 = "";
        public const string DATA_V10 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '10.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V10 = "";
        public const string TRIGGER_V10 = "";
        public const string FUNCTION_V10 = "";
        public const string VIEW_V10 = "";
        public const string PROCEDURE_V10 = "";
        public const string TABLE_V11 = "";
        public const string DATA_V11 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '11.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V11 = "";
        public const string TRIGGER_V11 = "";
        public const string FUNCTION_V11 = "";
        public const string VIEW_V11 = "";
        public const string PROCEDURE_V11 = "";
        public const string TABLE_V12 = "";
        public const string DATA_V12 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '12.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V12 = "";
        public const string TRIGGER_V12 = "";
        public const string FUNCTION_V12 = "";
        public const string VIEW_V12 = "";
        public const string PROCEDURE_V12 = "";
        public const string TABLE_V13 = "";
        public const string DATA_V13 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '13.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V13 = "";
        public const string TRIGGER_V13 = "";
        public const string FUNCTION_V13 = "";
        public const string VIEW_V13 = "";
        public const string PROCEDURE_V13 = "";
        public const string TABLE_V14 = "";
        public const string DATA_V14 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '14.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V14 = "";
        public const string TRIGGER_V14 = "";
        public const string FUNCTION_V14 = "";
        public const string VIEW_V14 = "";
        public const string PROCEDURE_V14 = "";
        public const string TABLE_V15 = "";
        public const string DATA_V15 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '15.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V15 = "";
        public const string TRIGGER_V15 = "";
        public const string FUNCTION_V15 = "";
        public const string VIEW_V15 = "";
        public const string PROCEDURE_V15 = "";
        public const string TABLE_V16 = "";
        public const string DATA_V16 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '16.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        /// <summary>
        /// The one constraint part that is not empty. BandName is NOT NULL from CREATE_TABLE_V1, so
        /// the key can be added, but the ALTER fails if two rows share a BandName or if
        /// tblBandPrices already has a primary key. The tests expect a 15.0 database to gain
        /// PK_tblBandPrices from here, and a 25.0 database that already holds a key of that name to
        /// upgrade without error.
        /// </summary>
        public const string CONSTRAINT_V16 =
            "ALTER TABLE tblBandPrices ADD CONSTRAINT PK_tblBandPrices PRIMARY KEY (BandName);\nGO /* Run upto this */\n";
        public const string TRIGGER_V16 = "";
        public const string FUNCTION_V16 = "";
        public const string VIEW_V16 = "";
        public const string PROCEDURE_V16 = "";
        public const string TABLE_V17 = "";
        public const string DATA_V17 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '17.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V17 = "";
        public const string TRIGGER_V17 = "";
        public const string FUNCTION_V17 = "";
        public const string VIEW_V17 = "";
        public const string PROCEDURE_V17 = "";
        public const string TABLE_V18 = "";
        public const string DATA_V18 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '18.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V18 = "";
        public const string TRIGGER_V18 = "";
        public const string FUNCTION_V18 = "";
        public const string VIEW_V18 = "";
        public const string PROCEDURE_V18 = "";
        public const string TABLE_V19 = "";
        public const string DATA_V19 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '19.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V19 = "";
        public const string TRIGGER_V19 = "";
        public const string FUNCTION_V19 = "";
        public const string VIEW_V19 = "";
        public const string PROCEDURE_V19 = "";
        public const string TABLE_V20 = "";
        public const string DATA_V20 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '20.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V20 = "";
        public const string TRIGGER_V20 = "";
        public const string FUNCTION_V20 = "";
        public const string VIEW_V20 = "";
        public const string PROCEDURE_V20 = "";
        public const string TABLE_V21 = "";
        public const string DATA_V21 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '21.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V21 = "";
        public const string TRIGGER_V21 = "";
        public const string FUNCTION_V21 = "";
        public const string VIEW_V21 = "";
        public const string PROCEDURE_V21 = "";
        public const string TABLE_V22 = "";
        public const string DATA_V22 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '22.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V22 = "";
        public const string TRIGGER_V22 = "";
        public const string FUNCTION_V22 = "";
        public const string VIEW_V22 = "";
        public const string PROCEDURE_V22 = "";
        public const string TABLE_V23 = "";
        public const string DATA_V23 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '23.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V23 = "";
        public const string TRIGGER_V23 = "";
        public const string FUNCTION_V23 = "";
        public const string VIEW_V23 = "";
        public const string PROCEDURE_V23 = "";
        public const string TABLE_V24 = "";
        public const string DATA_V24 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '24.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V24 = "";
        public const string TRIGGER_V24 = "";
        public const string FUNCTION_V24 = "";
        public const string VIEW_V24 = "";
        public const string PROCEDURE_V24 = "";
        public const string TABLE_V25 = "";
        public const string DATA_V25 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '25.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V25 = "";
        public const string TRIGGER_V25 = "";
        public const string FUNCTION_V25 = "";
        public const string VIEW_V25 = "";
        public const string PROCEDURE_V25 = "";
        public const string TABLE_V26 = "";
        /// <summary>
        /// The highest version stamped here. The tests expect the upgrade to leave a database
        /// already at 27.0 unchanged, and expect a restore of backup-v27.sql to be refused with an
        /// error.
        /// </summary>
        public const string DATA_V26 =
            "UPDATE tblSystemSetups SET SystemKeyValue = '26.0' WHERE SystemKeyName = 'DATABASE_VERSION';\nGO /* Run upto this */\n";
        public const string CONSTRAINT_V26 = "";
        public const string TRIGGER_V26 = "";
        public const string FUNCTION_V26 = "";
        public const string VIEW_V26 = "";
        public const string PROCEDURE_V26 = "";
    }
}
