/*
 * Each test seeds HPLDB through Jobs.Database at a chosen DATABASE_VERSION, runs the upgrade, and
 * checks MessageToShow, the version row, the primary key and the seeded prices. Only the run
 * through Main answers a dialog. Direct calls to UpgradeDatabase must finish without one, or the
 * test would block.
 */
using System.Threading.Tasks;
using Xunit;

namespace MiveTor.Tests
{
    // The upgrade job, as the upgrade option runs it, against the SQL Server stand-in.
    public class UpgradeTests
    {
        /// <summary>
        /// Jobs.Database seeds Low with a NULL price and High with 80.00.
        /// </summary>
        const string LowPrice = "SELECT Price FROM tblBandPrices WHERE BandName = 'Low'";
        const string HighPrice = "SELECT Price FROM tblBandPrices WHERE BandName = 'High'";

        [Fact]
        public void Upgrade_option_brings_a_19_0_database_to_26_0_with_its_prices_and_key_mended()
        {
            Jobs.Database("INSERT INTO tblSystemSetups (SystemKeyName, SystemKeyValue) VALUES ('DATABASE_VERSION', '19.0');");
            Task answers = Jobs.Answer("OK");
            // Cast as in the restore tests, so Main receives the array as its one argument; the
            // dialog that follows is answered with OK.
            Jobs.Run("Main", (object)new[] { "upgrade" });
            answers.Wait();
            Assert.Equal("Database has been successfully updated.", Jobs.Message);
            Assert.Equal("26.0", Jobs.Version);
            Assert.True(Jobs.HasPrimaryKey);
            Assert.Equal("0.00", Jobs.Query(LowPrice));
            Assert.Equal("80.00", Jobs.Query(HighPrice));

            // Setting Low back to NULL makes a second run detectable: the null read at the end
            // shows that the price fix did not run again at 26.0.
            Jobs.Execute("HPLDB", "UPDATE tblBandPrices SET Price = NULL WHERE BandName = 'Low';");
            Jobs.Run("UpgradeDatabase");
            Assert.Equal("Database already upgraded.", Jobs.Message);
            Assert.Equal("26.0", Jobs.Version);
            Assert.Null(Jobs.Query(LowPrice));
        }

        [Fact]
        public void Below_16_no_fix_runs_and_the_key_comes_from_CONSTRAINT_V16()
        {
            Jobs.Database("INSERT INTO tblSystemSetups (SystemKeyName, SystemKeyValue) VALUES ('DATABASE_VERSION', '15.0');");
            Jobs.Run("UpgradeDatabase");
            Assert.Equal("Database has been successfully updated.", Jobs.Message);
            Assert.Equal("26.0", Jobs.Version);
            Assert.True(Jobs.HasPrimaryKey);
            // From 15.0, Low stays NULL, so the price fix is expected only for databases at 16.0
            // or above.
            Assert.Null(Jobs.Query(LowPrice));
        }

        [Fact]
        public void The_key_fix_leaves_a_key_that_is_already_there()
        {
            // The key is added under the same name that CONSTRAINT_V16 uses, so a second ALTER
            // would fail; success shows that the upgrade from 25.0 leaves the key alone.
            Jobs.Database("INSERT INTO tblSystemSetups (SystemKeyName, SystemKeyValue) VALUES ('DATABASE_VERSION', '25.0');",
                "ALTER TABLE tblBandPrices ADD CONSTRAINT PK_tblBandPrices PRIMARY KEY (BandName);");
            Jobs.Run("UpgradeDatabase");
            Assert.Equal("Database has been successfully updated.", Jobs.Message);
            Assert.Equal("26.0", Jobs.Version);
            Assert.True(Jobs.HasPrimaryKey);
        }

        [Fact]
        public void A_version_with_no_case_changes_nothing()
        {
            // 27.0 is above the version DATA_V26 stamps, so the upgrade must stop with an error
            // and leave the version, key and prices as seeded.
            Jobs.Database("INSERT INTO tblSystemSetups (SystemKeyName, SystemKeyValue) VALUES ('DATABASE_VERSION', '27.0');");
            Jobs.Run("UpgradeDatabase");
            Assert.Equal("Error reading database version from database.", Jobs.Message);
            Assert.Equal("27.0", Jobs.Version);
            Assert.False(Jobs.HasPrimaryKey);
            Assert.Null(Jobs.Query(LowPrice));
        }

        [Fact]
        public void No_server_reachable_fails_the_upgrade()
        {
            // The unreachable server is a closed port with a two-second timeout, so the failure
            // message comes quickly.
            Jobs.RunUnreachable("UpgradeDatabase");
            Assert.Equal("Database upgradation failed.", Jobs.Message);
        }
    }
}
