/*
 * Each test calls Jobs.Answer before the job for two reasons: the job is invoked on the test
 * thread and blocks while its dialogs are open, and Answer counts only the windows that appear
 * after it is called. The test then waits on the answering task, so a dialog that never shows
 * fails the test, and finally checks MessageToShow and HPLDB.
 */
using System.Threading.Tasks;
using Xunit;

namespace MiveTor.Tests
{
    // The restore job, as the restore option runs it, against the SQL Server stand-in, with the
    // file dialog answered by a backup file's path.
    public class RestoreTests
    {
        [Fact]
        public void Restore_option_rebuilds_HPLDB_from_a_19_backup_at_26_0()
        {
            Jobs.DropDatabase();
            Task answers = Jobs.Answer(Jobs.Data("backup-v19.sql"), "OK");
            // The cast keeps the string array as Main's single argument. Without it, Run's params
            // object[] would take the array as the argument list itself and pass the bare string
            // "restore".
            Jobs.Run("Main", (object)new[] { "restore" });
            answers.Wait();
            Assert.Equal("Database restoration completed.", Jobs.Message);
            Assert.Equal("26.0", Jobs.Version);
            // Low is expected to read 0.00, not NULL, as it does after an upgrade from 19.0.
            Assert.Equal("0.00", Jobs.Query("SELECT Price FROM tblBandPrices WHERE BandName = 'Low'"));
            Assert.Equal("80.00", Jobs.Query("SELECT Price FROM tblBandPrices WHERE BandName = 'High'"));
            Assert.True(Jobs.HasPrimaryKey);
        }

        [Fact]
        public void An_existing_HPLDB_is_kept_on_No_and_replaced_on_Yes()
        {
            Jobs.Database("INSERT INTO tblSystemSetups (SystemKeyName, SystemKeyValue) VALUES ('DATABASE_VERSION', '25.0');");
            // The second step answers the question about replacing the existing HPLDB; No must
            // leave its version row and prices untouched.
            Task answers = Jobs.Answer(Jobs.Data("backup-v26.sql"), "No");
            Jobs.Run("RestoreDatabase");
            answers.Wait();
            Assert.Equal("Restoration cancelled.", Jobs.Message);
            Assert.Equal("25.0", Jobs.Version);
            Assert.Equal("80.00", Jobs.Query("SELECT Price FROM tblBandPrices WHERE BandName = 'High'"));

            // This backup's last batch has no separator line after it: it runs at the end of the file.
            answers = Jobs.Answer(Jobs.Data("backup-v26.sql"), "Yes");
            Jobs.Run("RestoreDatabase");
            answers.Wait();
            Assert.Equal("Database restoration completed.", Jobs.Message);
            Assert.Equal("26.0", Jobs.Version);
            // High is gone and Peak is present, so Yes replaces the whole database with the
            // backup's contents rather than merging into it.
            Assert.Equal("0", Jobs.Query("SELECT COUNT(*) FROM tblBandPrices WHERE BandName = 'High'"));
            Assert.Equal("120.00", Jobs.Query("SELECT Price FROM tblBandPrices WHERE BandName = 'Peak'"));
        }

        [Fact]
        public void A_file_without_a_known_marker_is_not_restored()
        {
            Jobs.DropDatabase();
            // Only the file dialog is answered, because with no HPLDB present no replace question
            // follows.
            Task answers = Jobs.Answer(Jobs.Data("backup-v27.sql"));
            Jobs.Run("RestoreDatabase");
            answers.Wait();
            Assert.Equal("Error reading database version from backup file.", Jobs.Message);

            // An existing HPLDB is kept as it was, though the user agreed to its replacement.
            Jobs.Database("INSERT INTO tblSystemSetups (SystemKeyName, SystemKeyValue) VALUES ('DATABASE_VERSION', '25.0');");
            answers = Jobs.Answer(Jobs.Data("backup-v27.sql"), "Yes");
            Jobs.Run("RestoreDatabase");
            answers.Wait();
            Assert.Equal("Error reading database version from backup file.", Jobs.Message);
            Assert.Equal("25.0", Jobs.Version);
            Assert.Equal("80.00", Jobs.Query("SELECT Price FROM tblBandPrices WHERE BandName = 'High'"));
        }

        [Fact]
        public void No_server_reachable_sends_the_user_to_setup()
        {
            // The file dialog comes before any connection attempt, so it is answered even though
            // the server cannot be reached.
            Task answers = Jobs.Answer(Jobs.Data("backup-v19.sql"));
            Jobs.RunUnreachable("RestoreDatabase");
            answers.Wait();
            Assert.Equal("Please select setup database option to configure the database engine for the first time.", Jobs.Message);
        }

        [Fact]
        public void Cancelling_the_file_dialog_leaves_the_message_as_it_was()
        {
            // A sentinel value, so that any write to MessageToShow on cancel would show up in the
            // assertion.
            Jobs.Message = "as it was";
            Task answers = Jobs.Answer("Cancel");
            Jobs.Run("RestoreDatabase");
            answers.Wait();
            Assert.Equal("as it was", Jobs.Message);
        }
    }
}
