/*
 * End-to-end checks of schema creation and upgrade, transfer-log output, survey export and import
 * through a transfer file, and database-to-database transfer with attachment renumbering. Further
 * tests cover the metadata merge rules for a changed row and the refusal of an older transfer
 * file. Each test owns a TransferFolder; tests whose transfers may open modal windows also hold a
 * Dialogs, which confirms finalize dialogs and cancels and records any others. AddSurvey seeds one
 * complete survey across its related tables, so the result can be checked table by table.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zallenix.Core;
using Zallenix.Db;
using static Zallenix.Transfer.Tests.TransferFolder;

namespace Zallenix.Transfer.Tests
{
    public class SchemaTests
    {
        [Fact]
        public void NewSchemaIsCreatedWithItsVersionAndAnOldOneUpgraded()
        {
            using (var folder = new TransferFolder())
            {
                Database created = folder.AppDatabase("new.mdb");
                // A freshly created database carries AppVersion ("10.2.0") as its current version,
                // has one DBINFO row and starts with empty application tables.
                Assert.Equal(AppVersion, Value(created, "select CURRENT_VERSION from APPLICATION"));
                Assert.Equal("1", Value(created, "select count(*) from DBINFO"));
                Assert.Equal("0", Value(created, "select count(*) from NGS_RSDNT"));

                // Server kind: a SybaseConnectionInfo over a file named old.db, holding a SURVEY
                // table made by hand before the upgrade.
                Database old = folder.EmptyDatabase("old.db", true);
                old.Execute("create table SURVEY (EVENTID varchar(10), FACID varchar(10))", CommandType.Text);
                Insert(old, "SURVEY", "EVENTID", "AB1C11", "FACID", "F0001");
                // false here, unlike AppDatabase's true; the existing SURVEY row must survive
                // while missing columns and tables are added.
                MetaDataStructure.GetInstance().UpgradeSchema(old, false);
                Assert.Equal("F0001", Value(old, "select FACID from SURVEY where EVENTID = 'AB1C11'"));
                // The added EXIT_DATE column is null for the existing row, which Value reports as
                // "".
                Assert.Equal("", Value(old, "select EXIT_DATE from SURVEY"));
                Assert.Equal("0", Value(old, "select count(*) from FACILITY"));
            }
        }
    }

    public class TransferLogTests
    {
        [Fact]
        public void OnlyErrorsAreWrittenAsErrors()
        {
            var log = new TransferLog();
            // Three entries of different types; the assertion below shows that only the Error
            // entry is written by OutputErrorsToStream.
            log.Add(TransferLog.LogMessageType.CONTEXTUAL, "Transferring table SURVEY");
            log.Add(TransferLog.LogMessageType.Error, "Photo was missing from the transfer file");
            log.Add(TransferLog.LogMessageType.INFO, "Table X does not exist");
            using (var writer = new StreamWriter(new MemoryStream()))
            {
                log.OutputErrorsToStream(writer);
                // The writer is flushed and the stream rewound before reading, otherwise the
                // buffered text would not be read back.
                writer.Flush();
                writer.BaseStream.Position = 0;
                Assert.Equal("Photo was missing from the transfer file", new StreamReader(writer.BaseStream).ReadToEnd().Trim());
            }
        }

        [Fact]
        public void FinalizeDialogShowsTheTypesByName()
        {
            var log = new TransferLog();
            log.Add(TransferLog.LogMessageType.VALUECHANGE, "NAME set to source value Annual");
            using (var dialog = new FinalizeTransferDlg(log))
            {
                dialog.Show();
                // The first cell must show the enum name "VALUECHANGE", not its numeric value.
                Assert.Equal("VALUECHANGE", dialog.Controls.OfType<DataGridView>().Single().Rows[0].Cells[0].FormattedValue);
            }
        }
    }

    public class SurveyTransferTests
    {
        const string EventID = "AB1C11";

        /// <summary>
        /// Seeds survey AB1C11 at facility F0001 with surveyor S0001, regulation set R1, a citation
        /// and a complaint intake with an allegation. It also adds STAR survey rows and NGS rows;
        /// each value is one the import test later reads back.
        /// </summary>
        static void AddSurvey(Database db)
        {
            Insert(db, "REGS", "REGSETID", "R1", "REG_ID", "F", "REGCLASS", "F", "REG_TITLE", "Long term care", "REG_VERS", "1.0");
            Insert(db, "FACILITY", "FACID", "F0001", "NAME", "Alpine Manor", "FACTYPE", "0211", "FAC_ST", "CO", "MCARE_ID", "065001",
                "CATEGORY", "01", "FACILITY_INTERNAL_ID", 11, "RECYCLE", "0");
            Insert(db, "SURVEY", "EVENTID", EventID, "FACID", "F0001", "NAME", "Annual", "SURV_DATE", new DateTime(2026, 3, 2),
                "EXIT_DATE", new DateTime(2026, 3, 5), "SURVCATEG", "C", "ONSITE_SRVY_NAME", "", "COVID_TSTNG_SW", "0", "LOCK_SW", "0",
                "HASPHOTOS", 0, "RECYCLE", "0");
            Insert(db, "SURVTEAM", "EVENTID", EventID, "STAFFID", "S0001", "STAFFNM", "Pat Lee", "LLEADER", 1, "SRVYR_NOTE_TXT", "");
            Insert(db, "PERSONNEL", "STAFFID", "S0001", "STAFFNM", "Pat Lee", "ASE_USER_LOGIN_TXT", "");
            Insert(db, "SURVREGS", "EVENTID", EventID, "REGSETID", "R1");
            Insert(db, "SURVCITE", "EVENTID", EventID, "REGSETID", "R1", "TAG", "F0880", "SCOPE", "D", "SEVERITY", "2", "POC", "", "LABSPECIALTY", "");
            // INVESTID carries the survey's event ID, which ties the complaint intake to the
            // survey.
            Insert(db, "CINTAKE", "INTAKEID", "CO00001", "INVESTID", EventID, "FACID", "F0001", "FACTYPE", "0211", "STATUS", "1", "INVNOTES", "");
            Insert(db, "COMP_ALG", "INTAKEID", "CO00001", "ALGID", "A1", "TYPEDESC", "Neglect", "FINDDESC", "Substantiated", "ALGFINDM", "");
            Insert(db, "STAR_SRVY_VRSN", "STAR_SRVY_VRSN_ID", "V1", "VRSN_NAME", "STAR 1");
            Insert(db, "STAR_SRVY", "STAR_SRVY_ID", "ST1", "STAFFID", "S0001", "STAR_SRVY_VRSN_ID", "V1", "EVENTID", EventID, "ASWR_FIL_TXT", "");
            // An answer whose question text the source lacks still travels.
            Insert(db, "STAR_SRVY_ASWRS", "STAR_SRVY_ASWRS_ID", "A1", "STAFFID", "S0001", "STAR_SRVY_ID", "ST1", "STAR_SRVY_VRSN_ID", "V1", "KECC_ID", "K1", "ASWR_TXT", "Yes");
            // The NGS tables name the survey key EVNT_ID rather than EVENTID.
            Insert(db, "NGS_SRVY", "EVNT_ID", EventID, "SMPL_STUS_CD", "N", "VRSN_NUM", "1", "ENTRNC_CNFRNC_NOTES_CLOB", "");
            Insert(db, "NGS_RSDNT", "EVNT_ID", EventID, "NGS_RSDNT_ID", "R-1", "STF_ID", "S0001", "LAST_NAME", "Doe", "FIRST_NAME", "Jo");
        }

        [Fact]
        public void SurveyExportedToAFileAndImportedIntoAnEmptyDatabaseArrivesWhole()
        {
            using (var folder = new TransferFolder())
            using (var dialogs = new Dialogs())
            {
                Database app = folder.AppDatabase("app.mdb");
                AddSurvey(app);
                string file = folder.FileName("export.zip");

                // Export settings: an XPORT transfer into a new transfer file, always taking
                // source values.
                var export = new TransferSurveyParameters { AlwaysUseSource = true, NewTransferFile = true, TransferType = GeneralTransferType.XPORT };
                using (TransferDatasource source = TransferDatasource.InstantiateFromDatabase(app))
                using (TransferDatasource destination = new TransferFileDatasource(file, true))
                {
                    Assert.True(new TransferSurvey(source, destination, export).TransferSingleSurvey(EventID));
                    // Called after the transfer and before the file datasource is disposed; the
                    // following check expects the zip on disk.
                    destination.Write();
                }
                Assert.True(File.Exists(file));

                // A second AppDatabase call also makes this empty database the current AppData
                // database for the import.
                Database empty = folder.AppDatabase("empty.mdb");
                var import = new TransferSurveyParameters { AlwaysUseSource = true, TransferType = GeneralTransferType.Import };
                using (TransferDatasource source = new TransferFileDatasource(file, false))
                using (TransferDatasource destination = TransferDatasource.InstantiateFromDatabase(empty))
                {
                    // The file reports the running application version, so it is not refused as
                    // older.
                    Assert.Equal(new BravilioVersion(AppVersion), source.Version);
                    // The survey's LTCSP rows travel in the file (TransferNGS on export).
                    Assert.Equal("Doe", Convert.ToString(source.GetRODataTable("select LAST_NAME from NGS_RSDNT where EVNT_ID = 'AB1C11'").Rows[0][0]));
                    // The import goes through TransferMultipleSurveys with a one-element
                    // collection, unlike the export's TransferSingleSurvey.
                    Assert.True(new TransferSurvey(source, destination, import).TransferMultipleSurveys(new StringCollection { EventID }));
                }

                Assert.Empty(dialogs.Unexpected);
                // Exactly one FinalizeTransferDlg was answered across both the export and the
                // import.
                Assert.Equal(1, dialogs.Finalized);
                Assert.Equal("F0001", Value(empty, "select FACID from SURVEY where EVENTID = 'AB1C11'"));
                // Compared as yyyy-MM-dd so the time part and culture formatting of the stored
                // date do not matter.
                Assert.Equal("2026-03-05", Convert.ToDateTime(Value(empty, "select EXIT_DATE from SURVEY")).ToString("yyyy-MM-dd"));
                Assert.Equal("Alpine Manor", Value(empty, "select NAME from FACILITY"));
                Assert.Equal("Pat Lee", Value(empty, "select STAFFNM from PERSONNEL where STAFFID = 'S0001'"));
                Assert.Equal("1", Value(empty, "select LLEADER from SURVTEAM"));
                Assert.Equal("R1", Value(empty, "select REGSETID from SURVREGS"));
                Assert.Equal("F0880", Value(empty, "select TAG from SURVCITE"));
                Assert.Equal("CO00001", Value(empty, "select INTAKEID from CINTAKE"));
                Assert.Equal("Substantiated", Value(empty, "select FINDDESC from COMP_ALG"));
                Assert.Equal("ST1", Value(empty, "select STAR_SRVY_ID from STAR_SRVY"));
                Assert.Equal("V1", Value(empty, "select STAR_SRVY_VRSN_ID from STAR_SRVY_VRSN"));
                Assert.Equal("Yes", Value(empty, "select ASWR_TXT from STAR_SRVY_ASWRS"));
            }
        }

        [Fact]
        public void AttachmentsRenumberedOnImportTakeIDsNoOtherAttachmentHas()
        {
            using (var folder = new TransferFolder())
            using (var dialogs = new Dialogs())
            {
                Database source = folder.AppDatabase("source.mdb");
                Database destination = folder.AppDatabase("destination.mdb");
                AddSurvey(source);
                AddSurvey(destination);
                // The destination's copy of the survey then lacks the citation that the source
                // still has.
                destination.Execute("delete from SURVCITE", CommandType.Text);
                Insert(source, "ATTACHMENTS", "EVENTID", EventID, "FILENAME", "a.pdf", "ATTACHMENTID", 1, "FACILITY_INTERNAL_ID", 11);
                Insert(source, "ATTACHMENTS", "EVENTID", EventID, "FILENAME", "b.pdf", "ATTACHMENTID", 2, "FACILITY_INTERNAL_ID", 11);
                Insert(destination, "ATTACHMENTS", "EVENTID", EventID, "FILENAME", "c.pdf", "ATTACHMENTID", 1, "FACILITY_INTERNAL_ID", 11);
                using (TransferDatasource src = TransferDatasource.InstantiateFromDatabase(source))
                using (TransferDatasource dst = TransferDatasource.InstantiateFromDatabase(destination))
                {
                    // Only AlwaysUseSource is set; no transfer type is given for this
                    // database-to-database transfer.
                    Assert.True(new TransferSurvey(src, dst, new TransferSurveyParameters { AlwaysUseSource = true }).TransferSingleSurvey(EventID));
                }
                Assert.Empty(dialogs.Unexpected);
                Assert.Equal("3", Value(destination, "select count(distinct ATTACHMENTID) from ATTACHMENTS"));
            }
        }

        [Fact]
        public void ChangedRowsFollowTheMergeRulesOfTheMetadata()
        {
            using (var folder = new TransferFolder())
            {
                Database source = folder.AppDatabase("source.mdb");
                Database destination = folder.AppDatabase("destination.mdb");
                Insert(source, "FACILITY", "FACID", "F0001", "NAME", "New name", "FACILITY_INTERNAL_ID", 12, "ADDRESS", "", "FACTYPE", "0211");
                Insert(destination, "FACILITY", "FACID", "F0001", "NAME", "Old name", "FACILITY_INTERNAL_ID", 11, "ADDRESS", "1 Main St", "FACTYPE", "0111");
                using (TransferDatasource src = TransferDatasource.InstantiateFromDatabase(source))
                using (TransferDatasource dst = TransferDatasource.InstantiateFromDatabase(destination))
                using (var contrast = new SingleRowTableContrast(src, dst, new TransferLog()))
                {
                    // The transaction is opened before Load, and Save writes inside it; the commit
                    // makes the merged row visible to the queries that follow.
                    dst.BeginTransaction();
                    contrast.Load("FACILITY", "FACID = 'F0001'", "FACID = 'F0001'");
                    // Same is false because the two rows differ.
                    Assert.False(contrast.Rows[0].Same);
                    contrast.Save();
                    dst.Transaction.Commit();
                }
                Assert.Equal("New name", Value(destination, "select NAME from FACILITY"));          // SOURCEALWAYS
                Assert.Equal("11", Value(destination, "select FACILITY_INTERNAL_ID from FACILITY")); // DESTINATIONIFNOTEMPTY
                // The source ADDRESS is "", so a rule that takes the source only when it is not
                // empty keeps "1 Main St".
                Assert.Equal("1 Main St", Value(destination, "select ADDRESS from FACILITY"));     // SOURCEIFNOTEMPTY, empty source
                Assert.Equal("0211", Value(destination, "select FACTYPE from FACILITY"));          // no rule: source
            }
        }

        [Fact]
        public void ATransferFileOfAnEarlierVersionIsRefused()
        {
            using (var folder = new TransferFolder())
            {
                string old = folder.FileName("old.zip");
                string inside = folder.FileName("survey.mdb");
                File.WriteAllText(inside, "earlier layout");
                // Builds a password-encrypted zip whose only entry, survey.mdb, is plain text
                // rather than a database.
                using (var zip = new ZipFile())
                {
                    zip.ZipFileName = old;
                    zip.EncryptionType = ZipFile.EncryptionTypes.Password;
                    zip.Open();
                    zip.Add(inside, "");
                    zip.Close();
                }
                // Assert.Throws requires the exact type Exception; the user-facing
                // TransferUserException is its inner exception.
                Exception refused = Assert.Throws<Exception>(() => new TransferFileDatasource(old, false));
                Assert.IsType<TransferUserException>(refused.InnerException);
                Assert.Contains("earlier version", refused.InnerException.Message);
            }
        }
    }
}
