/*DBVERSION19*/
INSERT INTO tblSystemSetups (SystemKeyName, SystemKeyValue) VALUES ('DATABASE_VERSION', '19.0');
GO /* Run upto this */
INSERT INTO tblBandPrices (BandName, Price) VALUES ('Low', NULL);
INSERT INTO tblBandPrices (BandName, Price) VALUES ('High', 80.00);
GO /* Run upto this */
