/*DBVERSION27*/
INSERT INTO tblSystemSetups (SystemKeyName, SystemKeyValue) VALUES ('DATABASE_VERSION', '27.0');
GO /* Run upto this */
