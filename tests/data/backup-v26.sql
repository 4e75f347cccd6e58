/*DBVERSION26*/
INSERT INTO tblSystemSetups (SystemKeyName, SystemKeyValue) VALUES ('DATABASE_VERSION', '26.0');
GO /* Run upto this */
INSERT INTO tblBandPrices (BandName, Price) VALUES ('Peak', 120.00);
