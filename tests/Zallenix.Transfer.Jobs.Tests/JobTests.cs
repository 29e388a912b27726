/*
 * Runs the transfer jobs end to end against real database files: personnel, state and national
 * regulation sets, letters, the content library, database patches, the static version data and the
 * 9.5 import. Each test makes a TransferFolder and an Answers and seeds rows with Insert. It wraps
 * the databases as TransferDatasource objects, through Side or through TransferFileDatasource for
 * a patch file, and runs the job. The datasources are disposed before Value reads the results
 * back. Answers supplies the replies set in its Replies and Versions, and its Seen list is
 * compared with the messages each job is expected to raise, alongside the job's bool result.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using Xunit;
using Zallenix.Core;
using Zallenix.Db;
using Zallenix.Transfer.Tests;
using static Zallenix.Transfer.Tests.TransferFolder;
using static Zallenix.Transfer.Jobs.Tests.Servers;

namespace Zallenix.Transfer.Jobs.Tests
{
    public class PersonnelTests
    {
        [Fact]
        public void PersonnelMoveToTheAcoDatabaseAndBackByStaffID()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                // laptop is a database in the folder and aco is the ACO-side one; the export goes
                // from laptop to aco, and the later import runs the other way.
                Database laptop = folder.AppDatabase("laptop.mdb");
                Database aco = Oracle("ACO");
                Insert(laptop, "PERSONNEL", "STAFFID", "S0001", "STAFFNM", "Pat Lee", "ASE_USER_LOGIN_TXT", "plee", "VW_ASMT_SW", "1", "ASE_ADMIN_SW", "0");
                Insert(laptop, "PERSONNEL", "STAFFID", "S0002", "STAFFNM", "Mo Member", "ASE_USER_LOGIN_TXT", "", "VW_ASMT_SW", "0", "ASE_ADMIN_SW", "0");
                // S0009 already holds login plee on the ACO side, so exporting S0001 with the same
                // login raises the duplicate-login question.
                Insert(aco, "PERSONNEL", "STAFFID", "S0009", "STAFFNM", "Old Holder", "ASE_USER_LOGIN_TXT", "plee");
                // Yes: the imported surveyor keeps the login, the one holding it loses it.
                answers.Replies["Duplicate ASE-Q Login"] = DialogResult.Yes;

                using (TransferDatasource source = Side(laptop))
                using (TransferDatasource destination = Side(aco))
                {
                    // XPORT marks the run as an export, and TransferAll sends every PERSONNEL row.
                    var export = new TransferParameters { TransferType = GeneralTransferType.XPORT };
                    Assert.True(new TransferPersonnel(source, destination, export).TransferAll());
                }
                Assert.Equal("Pat Lee", Value(aco, "select STAFFNM from PERSONNEL where STAFFID = 'S0001'"));
                Assert.Equal("plee", Value(aco, "select ASE_USER_LOGIN_TXT from PERSONNEL where STAFFID = 'S0001'"));
                Assert.Equal("1", Value(aco, "select VW_ASMT_SW from PERSONNEL where STAFFID = 'S0001'"));
                // After the Yes reply, plee belongs to S0001 and S0009's login is empty.
                Assert.Equal("", Value(aco, "select ASE_USER_LOGIN_TXT from PERSONNEL where STAFFID = 'S0009'"));
                // S0002, whose login is empty, is exported as well.
                Assert.Equal("Mo Member", Value(aco, "select STAFFNM from PERSONNEL where STAFFID = 'S0002'"));

                using (TransferDatasource source = Side(aco))
                using (TransferDatasource destination = Side(laptop))
                {
                    var import = new TransferParameters { TransferType = GeneralTransferType.Import };
                    // Only the listed staff IDs move: S0009 arrives beside S0001 and S0002, making
                    // three laptop rows.
                    Assert.True(new TransferPersonnel(source, destination, import).TransferByStaffID(new StringCollection { "S0009" }));
                }
                Assert.Equal("Old Holder", Value(laptop, "select STAFFNM from PERSONNEL where STAFFID = 'S0009'"));
                Assert.Equal("3", Value(laptop, "select count(*) from PERSONNEL"));
                // The import reports how many users it brought in, one here.
                Assert.Contains(answers.Seen, s => s.Contains("1 user(s) imported"));
            }
        }

        [Fact]
        public void SynchronisingRefreshesTheLocalSurveyorsFromTheAcoDatabase()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database laptop = folder.AppDatabase("laptop.mdb");
                Database aco = Oracle("ACO");
                // S0001 is on both sides under different names; S0003 is only on the laptop and
                // S0004 only on the ACO side.
                Insert(laptop, "PERSONNEL", "STAFFID", "S0001", "STAFFNM", "Pat Lee", "ASE_USER_LOGIN_TXT", "");
                Insert(laptop, "PERSONNEL", "STAFFID", "S0003", "STAFFNM", "Local Only", "ASE_USER_LOGIN_TXT", "");
                Insert(aco, "PERSONNEL", "STAFFID", "S0001", "STAFFNM", "Pat Lee-Ray", "ASE_USER_LOGIN_TXT", "plee");
                Insert(aco, "PERSONNEL", "STAFFID", "S0004", "STAFFNM", "Not Here", "ASE_USER_LOGIN_TXT", "");

                using (TransferDatasource source = Side(aco))
                using (TransferDatasource destination = Side(laptop))
                {
                    // SynchPersonnel refreshes laptop rows that also exist on the ACO side: S0001
                    // takes the ACO name, S0003 stays and S0004 is not added.
                    Assert.True(new TransferPersonnel(source, destination, new TransferParameters()).SynchPersonnel());
                }
                Assert.Equal("Pat Lee-Ray", Value(laptop, "select STAFFNM from PERSONNEL where STAFFID = 'S0001'"));
                Assert.Equal("Local Only", Value(laptop, "select STAFFNM from PERSONNEL where STAFFID = 'S0003'"));
                Assert.Equal("0", Value(laptop, "select count(*) from PERSONNEL where STAFFID = 'S0004'"));
                // No question is raised; finalize is the only recorded entry.
                Assert.Equal(new[] { "finalize" }, answers.Seen);
            }
        }

        [Fact]
        public void AStaffRowWithoutANameIsExportedAndLogged()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database laptop = folder.AppDatabase("laptop.mdb");
                Database aco = Oracle("ACO");
                // S0005 has no STAFFNM value at all, yet the export still succeeds.
                Insert(laptop, "PERSONNEL", "STAFFID", "S0005", "ASE_USER_LOGIN_TXT", "");
                using (TransferDatasource source = Side(laptop))
                using (TransferDatasource destination = Side(aco))
                {
                    Assert.True(new TransferPersonnel(source, destination, new TransferParameters()).TransferAll());
                }
                // A count of 1 shows the nameless row reached the ACO side.
                Assert.Equal("1", Value(aco, "select count(*) from PERSONNEL where STAFFID = 'S0005'"));
                Assert.Equal(new[] { "finalize" }, answers.Seen);
            }
        }
    }

    public class RegulationTests
    {
        /// <summary>
        /// Seeds set R1 in REGS with the given version and allows it for facility type 0211.
        /// </summary>
        static void AddSet(Database db, string inVersion)
        {
            Insert(db, "REGS", "REGSETID", "R1", "REG_ID", "L", "REGCLASS", "F", "REG_TITLE", "Long term care", "REG_VERS", inVersion);
            Insert(db, "ALLOWEDREGS", "REGSETID", "R1", "FACTYPE", "0211");
        }

        [Fact]
        public void ARegulationSetTransfersDuplicatesAndIsPatched()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database state = folder.AppDatabase("state.mdb");
                AddSet(state, "3.00");
                Insert(state, "TAGS", "REGSETID", "R1", "TAG", "F0880", "TITLE", "Infection control");
                Insert(state, "TAGS", "REGSETID", "R1", "TAG", "F0689", "TITLE", "Accidents");
                Insert(state, "ASP_DFCNCY_TAG_CLIA_SPCLTY", "REGSETID", "R1", "TAG", "F0880", "CLIA_SPCLTY_CD", "01");
                Insert(state, "REGLTN_CTN_CFRS", "REGLTN_SET_ID", "R1", "TAG_ID", "F0880", "CFR_TXT", "483.80");
                // The destination already holds an ASP_REGLTN_SET row for R1 before the copy.
                Database laptop = Laptop("PATCHSRV");
                Insert(laptop, "ASP_REGLTN_SET", "REGSETID", "R1", "REGCLASS", "F");

                using (TransferDatasource source = Side(state))
                using (TransferDatasource destination = Side(laptop))
                {
                    // Given a list, TransferMultipleRegs copies the named sets with their tags,
                    // CLIA specialties and CFR rows, as the asserts below read them.
                    var regs = new TransferRegs(source, destination, new TransferRegsParameters());
                    Assert.True(regs.TransferMultipleRegs(new StringCollection { "R1" }));
                }
                using (TransferDatasource source = Side(state))
                using (TransferDatasource destination = Side(laptop))
                {
                    // CheckReg on the same pair must return true for R1 once it has been copied.
                    Assert.True(new TransferRegs(source, destination, new TransferRegsParameters()).CheckReg("R1"));
                }
                Assert.Equal("Long term care", Value(laptop, "select REG_TITLE from REGS where REGSETID = 'R1'"));
                Assert.Equal("2", Value(laptop, "select count(*) from TAGS where REGSETID = 'R1'"));
                Assert.Equal("01", Value(laptop, "select CLIA_SPCLTY_CD from ASP_DFCNCY_TAG_CLIA_SPCLTY"));
                Assert.Equal("483.80", Value(laptop, "select CFR_TXT from REGLTN_CTN_CFRS"));

                using (TransferDatasource local = Side(laptop))
                {
                    // Source and destination are the same laptop datasource, so the duplicate is
                    // made inside one database.
                    Assert.True(new TransferRegs(local, local, new TransferRegsParameters()).DuplicateRegSet("R1", "R2"));
                }
                using (TransferDatasource local = Side(laptop))
                {
                    // A second duplicate to R2, which now exists, returns false and records no
                    // message.
                    Assert.False(new TransferRegs(local, local, new TransferRegsParameters()).DuplicateRegSet("R1", "R2"));
                }
                Assert.Equal("Long term care", Value(laptop, "select REG_TITLE from REGS where REGSETID = 'R2'"));
                Assert.Equal("2", Value(laptop, "select count(*) from TAGS where REGSETID = 'R2'"));
                Assert.Equal("483.80", Value(laptop, "select CFR_TXT from REGLTN_CTN_CFRS where REGLTN_SET_ID = 'R2'"));
                // The duplicate carries R1's title, tags, CFR text and allowed facility types
                // under the new ID.
                Assert.Equal("0211", Value(laptop, "select FACTYPE from ALLOWEDREGS where REGSETID = 'R2'"));

                // A patch file: a later version of R1 retitles one tag, drops one and adds one.
                Database patch = folder.AppDatabase("patch.mdb");
                // Beyond its tags, the patch set carries facility types 0211 and 0111 and no CFR
                // rows, and both show up below.
                AddSet(patch, "3.02");
                Insert(patch, "ALLOWEDREGS", "REGSETID", "R1", "FACTYPE", "0111");
                Insert(patch, "TAGS", "REGSETID", "R1", "TAG", "F0880", "TITLE", "Infection prevention");
                Insert(patch, "TAGS", "REGSETID", "R1", "TAG", "F0700", "TITLE", "Bedrails");
                // With no list, TransferMultipleRegs takes the set found in the file, here R1.
                using (TransferDatasource source = new TransferFileDatasource(folder.FileName("patch.mdb"), false))
                using (TransferDatasource destination = Side(laptop))
                {
                    Assert.True(new TransferRegs(source, destination, new TransferRegsParameters()).TransferMultipleRegs());
                }
                Assert.Equal("3.02", Value(laptop, "select REG_VERS from REGS where REGSETID = 'R1'"));
                Assert.Equal("Infection prevention", Value(laptop, "select TITLE from TAGS where REGSETID = 'R1' and TAG = 'F0880'"));
                // Tags are replaced, not merged: F0689 is gone and F0700 added, which sorted gives
                // F0700,F0880.
                Assert.Equal("F0700,F0880", Value(laptop, "select group_concat(TAG) from (select TAG from TAGS where REGSETID = 'R1' order by TAG)"));
                // R1 loses its CFR rows because the patch carries none for it, while the duplicate
                // R2 keeps its two tags.
                Assert.Equal("0", Value(laptop, "select count(*) from REGLTN_CTN_CFRS where REGLTN_SET_ID = 'R1'"));
                Assert.Equal("2", Value(laptop, "select count(*) from TAGS where REGSETID = 'R2'"));

                // The facility-type allowances alone, for the sets named.
                using (TransferDatasource source = Side(state))
                using (TransferDatasource destination = Side(laptop))
                {
                    // TransferAllowedRegsTable replaces R1's allowances: only the state's 0211
                    // remains, and the 0111 the patch added is dropped.
                    Assert.True(new TransferRegs(source, destination, new TransferRegsParameters()).TransferAllowedRegsTable(new StringCollection { "R1" }));
                }
                Assert.Equal("0211", Value(laptop, "select group_concat(FACTYPE) from ALLOWEDREGS where REGSETID = 'R1'"));
                // Of all the steps, only the successful duplicate records a message.
                Assert.Equal(new[] { ": Successfully duplicated regulation set R1 as R2." }, answers.Seen);
            }
        }
    }

    public class NationalRegulationTests
    {
        [Fact]
        public void ANationalSetArrivesWithTheTagsItsVersionKeeps()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database laptop = folder.AppDatabase("laptop.mdb");
                Database aco = Oracle("ACO");
                // The ACO side keeps national sets in ASP_ and ARM_ tables carrying a version;
                // they land in the laptop's REGS, TAGS, REGLTN_CTN_CFRS, ALLOWEDREGS and
                // ASP_DFCNCY_TAG_CLIA_SPCLTY tables.
                Insert(aco, "ASP_REGLTN_SET", "REGSETID", "R001", "REG_ID", "L", "REGCLASS", "F", "REG_TITLE", "Long term care", "REG_VERS", "3.02");
                // Kept: a tag converted to itself, and a new tag; dropped: a retired (04) and a sunset tag.
                foreach (var tag in new[] { new[] { "F0880", "01", "0", "F0880", "0" }, new[] { "F0700", "01", "0", "", "1" },
                                            new[] { "F0441", "04", "0", "F0441", "0" }, new[] { "F0279", "01", "1", "F0279", "0" } })
                {
                    // Each tag array holds TAG, CNVRSN_STUS_CD, SUNSET_SW, CNVRTD_TO_LST and
                    // NEW_TAG_SW, in that order.
                    Insert(aco, "ASP_REGLTN_CTN_LST", "REGSETID", "R001", "TAG", tag[0], "TITLE", "Tag " + tag[0], "REG_VERS", "3.02",
                        "CNVRSN_STUS_CD", tag[1], "SUNSET_SW", tag[2], "CNVRTD_TO_LST", tag[3], "NEW_TAG_SW", tag[4]);
                    // The CFR text is "483." plus the tag from its fourth character on, so F0880
                    // gives 483.80 and F0700 gives 483.00.
                    Insert(aco, "ASP_REGLTN_CTN_CFRS", "REGLTN_SET_ID", "R001", "TAG_ID", tag[0], "CFR_TXT", "483." + tag[0].Substring(3),
                        "REGLTN_VRSN_NUM", "3.02", "CNVRSN_STUS_CD", tag[1]);
                }
                Insert(aco, "ASP_REGLTN_ALOWD_REGS", "REGSETID", "R001", "FACTYPE", "0211", "REG_VERS", "3.02");
                Insert(aco, "ARM_DFCNCY_TAG_CLIA_SPCLTY", "REGSETID", "R001", "TAG", "F0880", "CLIA_SPCLTY_CD", "01", "REG_VERS", "3.02");

                using (TransferDatasource source = Side(aco))
                using (TransferDatasource destination = Side(laptop))
                {
                    var national = new TransferRegsNational(source, destination, new TransferRegsParameters());
                    // A set is named by its ID with its version appended: R001 and 3.02 give
                    // R0013.02.
                    Assert.True(national.TransferMultipleRegs(new StringCollection { "R0013.02" }));
                }
                Assert.Equal("3.02", Value(laptop, "select REG_VERS from REGS where REGSETID = 'R001'"));
                // Tags and CFR rows hold the same two tags, so the retired and sunset filtering
                // applies to both tables.
                Assert.Equal("F0700,F0880", Value(laptop, "select group_concat(TAG) from (select TAG from TAGS order by TAG)"));
                Assert.Equal("F0700,F0880", Value(laptop, "select group_concat(TAG_ID) from (select TAG_ID from REGLTN_CTN_CFRS order by TAG_ID)"));
                Assert.Equal("0211", Value(laptop, "select FACTYPE from ALLOWEDREGS"));
                Assert.Equal("01", Value(laptop, "select CLIA_SPCLTY_CD from ASP_DFCNCY_TAG_CLIA_SPCLTY"));
                // The national transfer raises no message at all.
                Assert.Empty(answers.Seen);
            }
        }
    }

    public class LetterAndContentTests
    {
        [Fact]
        public void ChosenLettersComeFromTheAcoDatabaseAndAllLettersAddOnlyNewOnes()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database laptop = folder.AppDatabase("laptop.mdb");
                Database aco = Oracle("ACO");
                // L1 is an ordinary letter and V1 has ISVIEW 1; both IDs are asked for.
                Insert(aco, "LETTERS", "LETTERID", "L1", "ISVIEW", 0, "LETTERNAME", "Exit letter", "LETTERTEXT", "Dear administrator");
                Insert(aco, "LETTERS", "LETTERID", "V1", "ISVIEW", 1, "LETTERNAME", "Exit view", "LETTERTEXT", "");
                using (TransferDatasource source = Side(aco))
                using (TransferDatasource destination = Side(laptop))
                {
                    var import = new TransferParameters { TransferType = GeneralTransferType.Import };
                    Assert.True(new TransferLetters(source, destination, import).TransferByLetterID(new StringCollection { "L1", "V1" }));
                }
                // Only L1 arrives, so the ISVIEW row is left out even when it is named.
                Assert.Equal("L1", Value(laptop, "select group_concat(LETTERID) from LETTERS"));
                Assert.Equal("Dear administrator", Value(laptop, "select LETTERTEXT from LETTERS"));
                Assert.Contains(answers.Seen, s => s.Contains("1 letter(s) imported"));

                // No to overwriting: the changed letter stays, the new one is added.
                Insert(aco, "LETTERS", "LETTERID", "L2", "ISVIEW", 0, "LETTERNAME", "Plan of correction", "LETTERTEXT", "");
                // L1 is changed on the ACO side, so the laptop copy now differs from it, and L2 is
                // new.
                aco.Execute("update LETTERS set LETTERNAME = 'Changed' where LETTERID = 'L1'", System.Data.CommandType.Text);
                answers.Replies["Letter Transfer"] = DialogResult.No;
                using (TransferDatasource source = Side(aco))
                using (TransferDatasource destination = Side(laptop))
                {
                    // The job returns true even though the overwrite was declined.
                    Assert.True(new TransferLetters(source, destination, new TransferParameters()).TransferAllLetters());
                }
                Assert.Equal("Exit letter", Value(laptop, "select LETTERNAME from LETTERS where LETTERID = 'L1'"));
                Assert.Equal("Plan of correction", Value(laptop, "select LETTERNAME from LETTERS where LETTERID = 'L2'"));

                // Cancel to overwriting a chosen letter: the transfer ends quietly, nothing changed.
                answers.Replies["Letter Transfer"] = DialogResult.Cancel;
                using (TransferDatasource source = Side(aco))
                using (TransferDatasource destination = Side(laptop))
                {
                    Assert.False(new TransferLetters(source, destination, new TransferParameters()).TransferByLetterID(new StringCollection { "L1" }));
                }
                Assert.Equal("Exit letter", Value(laptop, "select LETTERNAME from LETTERS where LETTERID = 'L1'"));
            }
        }

        [Fact]
        public void TheContentLibraryTransfersWhole()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database state = folder.AppDatabase("state.mdb");
                Database laptop = folder.AppDatabase("laptop.mdb");
                Insert(state, "CONTENTLIBRARY", "CONTENTID", "C1", "CATEGORY", "Findings", "TITLE", "Medication", "CONTENTTEXT", "Staff failed to...");
                Insert(state, "CONTENTLIBRARY", "CONTENTID", "C2", "CATEGORY", "Findings", "TITLE", "Dignity", "CONTENTTEXT", "");
                // The laptop already has C1 with an old title; the transfer overwrites it without
                // a question, since Seen holds only finalize.
                Insert(laptop, "CONTENTLIBRARY", "CONTENTID", "C1", "CATEGORY", "Findings", "TITLE", "Old title", "CONTENTTEXT", "");
                using (TransferDatasource source = Side(state))
                using (TransferDatasource destination = Side(laptop))
                {
                    Assert.True(new TransferContentLib(source, destination, new TransferParameters()).TransferAll());
                }
                Assert.Equal("Medication", Value(laptop, "select TITLE from CONTENTLIBRARY where CONTENTID = 'C1'"));
                Assert.Equal("Staff failed to...", Value(laptop, "select CONTENTTEXT from CONTENTLIBRARY where CONTENTID = 'C1'"));
                // Replacing C1 and adding C2 gives two rows.
                Assert.Equal("2", Value(laptop, "select count(*) from CONTENTLIBRARY"));
                Assert.Equal(new[] { "finalize" }, answers.Seen);
            }
        }
    }

    public class PatchTests
    {
        [Fact]
        public void APatchFilesScriptsRunAndItsRegulationPatchApplies()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database patch = folder.AppDatabase("patch.mdb");
                // Items 1 and 2 match the running AppVersion and sort A then B, so the create runs
                // before the insert that needs its table.
                Insert(patch, "DBPATCH", "PATCH_ITM_ID", 1, "APP_VRSN_NUM", AppVersion, "DB_VRSN_NUM", "1", "OPRTN_SRT_CD", "A", "PATCH_ITM_NUM", 1,
                    "CHG_TYPE_CD", "S", "DESC_TXT", "Visit table", "PATCH_SCRPT_TXT", "create table VISIT (VISITID varchar(10))");
                Insert(patch, "DBPATCH", "PATCH_ITM_ID", 2, "APP_VRSN_NUM", AppVersion, "DB_VRSN_NUM", "1", "OPRTN_SRT_CD", "B", "PATCH_ITM_NUM", 2,
                    "CHG_TYPE_CD", "S", "DESC_TXT", "First visit", "PATCH_SCRPT_TXT", "insert into VISIT (VISITID) values ('V1')");
                // Item 3 is for 10.1.0, not the running version, so only items 1 and 2 reach the
                // laptop's DBPATCH and INSTLD_SW reads 1,1.
                Insert(patch, "DBPATCH", "PATCH_ITM_ID", 3, "APP_VRSN_NUM", "10.1.0", "DB_VRSN_NUM", "1", "OPRTN_SRT_CD", "A", "PATCH_ITM_NUM", 1,
                    "CHG_TYPE_CD", "S", "DESC_TXT", "Older", "PATCH_SCRPT_TXT", "create table OLDER (ID integer)");
                // The same file carries R1 at 3.02, which the install applies over the laptop's
                // 3.00 set.
                Insert(patch, "REGS", "REGSETID", "R1", "REG_ID", "L", "REGCLASS", "F", "REG_TITLE", "Long term care", "REG_VERS", "3.02");
                Insert(patch, "TAGS", "REGSETID", "R1", "TAG", "F0880", "TITLE", "Infection prevention");

                Database laptop = Laptop("PATCHSRV");
                // A lookup row describing change type S is seeded on the destination; every item
                // here uses that CHG_TYPE_CD.
                Insert(laptop, "LOOKUPVALUES", "TableName", "DBPATCH", "ColumnName", "CHG_TYPE_CD", "Value", "S", "ValDesc", "SQL Script");
                Insert(laptop, "REGS", "REGSETID", "R1", "REG_ID", "L", "REGCLASS", "F", "REG_TITLE", "Long term care", "REG_VERS", "3.00");
                Insert(laptop, "TAGS", "REGSETID", "R1", "TAG", "F0689", "TITLE", "Accidents");

                BravilioVersion version = new BravilioVersion(AppVersion);
                using (TransferDatasource source = new TransferFileDatasource(folder.FileName("patch.mdb"), false))
                using (TransferDatasource destination = Side(laptop))
                {
                    var install = new TransferDBPatch(source, destination, new TransferDBPatchParameters());
                    // The check accepts the running version and refuses 10.3.0, which no item
                    // names.
                    Assert.True(install.CheckPatchFileVersion(version));
                    Assert.False(install.CheckPatchFileVersion(new BravilioVersion("10.3.0")));
                    // The second argument is false here, while the all-versions test below passes
                    // true.
                    Assert.True(install.TransferCurrentDBPatch(version, false));
                }
                Assert.Equal("V1", Value(laptop, "select VISITID from VISIT"));
                Assert.Equal("1,1", Value(laptop, "select group_concat(INSTLD_SW) from DBPATCH"));
                Assert.Equal("3.02", Value(laptop, "select REG_VERS from REGS"));
                // The laptop's old F0689 tag is gone, replaced by the file's F0880.
                Assert.Equal("F0880", Value(laptop, "select group_concat(TAG) from TAGS"));
                Assert.Empty(answers.Seen);
            }
        }

        [Fact]
        public void PatchingAllVersionsRunsMinorVersionNineBeforeTen()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database patch = folder.AppDatabase("patch.mdb");
                // The 10.10.0 insert needs the table the 10.9.0 item creates, so this passes only
                // if versions compare by number, 9 before 10; text order would put 10.10 first.
                Insert(patch, "DBPATCH", "PATCH_ITM_ID", 1, "APP_VRSN_NUM", "10.10.0", "DB_VRSN_NUM", "1", "OPRTN_SRT_CD", "A", "PATCH_ITM_NUM", 1,
                    "CHG_TYPE_CD", "S", "DESC_TXT", "First visit", "PATCH_SCRPT_TXT", "insert into VISIT (VISITID) values ('V1')");
                Insert(patch, "DBPATCH", "PATCH_ITM_ID", 2, "APP_VRSN_NUM", "10.9.0", "DB_VRSN_NUM", "1", "OPRTN_SRT_CD", "A", "PATCH_ITM_NUM", 1,
                    "CHG_TYPE_CD", "S", "DESC_TXT", "Visit table", "PATCH_SCRPT_TXT", "create table VISIT (VISITID varchar(10))");
                Database laptop = Laptop("PATCHSRV");
                Insert(laptop, "LOOKUPVALUES", "TableName", "DBPATCH", "ColumnName", "CHG_TYPE_CD", "Value", "S", "ValDesc", "SQL Script");

                using (TransferDatasource source = new TransferFileDatasource(folder.FileName("patch.mdb"), false))
                using (TransferDatasource destination = Side(laptop))
                {
                    // With true, items whose APP_VRSN_NUM differs from the version passed are run
                    // as well.
                    Assert.True(new TransferDBPatch(source, destination, new TransferDBPatchParameters()).TransferCurrentDBPatch(new BravilioVersion(AppVersion), true));
                }
                Assert.Equal("V1", Value(laptop, "select VISITID from VISIT"));
            }
        }
    }

    public class PatchRetryTests
    {
        [Fact]
        public void AFailedScriptIsMarkedAndTheNextInstallCopiesAndRunsItAgain()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database patch = folder.AppDatabase("patch.mdb");
                Insert(patch, "DBPATCH", "PATCH_ITM_ID", 1, "APP_VRSN_NUM", AppVersion, "DB_VRSN_NUM", "1", "OPRTN_SRT_CD", "A", "PATCH_ITM_NUM", 1,
                    "CHG_TYPE_CD", "S", "DESC_TXT", "Visit table", "PATCH_SCRPT_TXT", "create table VISIT (VISITID varchar(10))");
                // Item 2's script targets VISITS, a table that does not exist, so it fails after
                // item 1 has created VISIT.
                Insert(patch, "DBPATCH", "PATCH_ITM_ID", 2, "APP_VRSN_NUM", AppVersion, "DB_VRSN_NUM", "1", "OPRTN_SRT_CD", "B", "PATCH_ITM_NUM", 2,
                    "CHG_TYPE_CD", "S", "DESC_TXT", "First visit", "PATCH_SCRPT_TXT", "insert into VISITS (VISITID) values ('V1')");
                Database laptop = Laptop("PATCHSRV");
                Insert(laptop, "LOOKUPVALUES", "TableName", "DBPATCH", "ColumnName", "CHG_TYPE_CD", "Value", "S", "ValDesc", "SQL Script");
                BravilioVersion version = new BravilioVersion(AppVersion);

                using (TransferDatasource source = new TransferFileDatasource(folder.FileName("patch.mdb"), false))
                using (TransferDatasource destination = Side(laptop))
                {
                    // The failure surfaces as an Exception whose inner message names the failing
                    // item's description.
                    Exception failed = Assert.Throws<Exception>(() => new TransferDBPatch(source, destination, new TransferDBPatchParameters()).TransferCurrentDBPatch(version, false));
                    Assert.Contains("First visit", failed.InnerException.Message);
                }
                // Item 1 is marked installed and item 2 stays at 0, so installation is recorded
                // item by item.
                Assert.Equal("1,0", Value(laptop, "select group_concat(INSTLD_SW) from (select INSTLD_SW from DBPATCH order by PATCH_ITM_ID)"));

                // The script is corrected in the patch file; the next install copies item 2 again
                // and runs it, and it succeeds with VISIT already in place.
                patch.Execute("update DBPATCH set PATCH_SCRPT_TXT = 'insert into VISIT (VISITID) values (''V1'')' where PATCH_ITM_ID = 2", System.Data.CommandType.Text);
                using (TransferDatasource source = new TransferFileDatasource(folder.FileName("patch.mdb"), false))
                using (TransferDatasource destination = Side(laptop))
                {
                    Assert.True(new TransferDBPatch(source, destination, new TransferDBPatchParameters()).TransferCurrentDBPatch(version, false));
                }
                Assert.Equal("1,1", Value(laptop, "select group_concat(INSTLD_SW) from (select INSTLD_SW from DBPATCH order by PATCH_ITM_ID)"));
                Assert.Equal("V1", Value(laptop, "select VISITID from VISIT"));
                Assert.Empty(answers.Seen);
            }
        }
    }

    public class LtcspStaticTests
    {
        static void AddVersion(Database db, string inVersion, string inText)
        {
            // Seeds one version into all four definition tables; the probe ID is 10 plus the
            // version, so version 2 gets 12.
            Insert(db, "NGS_VRSN", "VRSN_NUM", inVersion, "VRSN_NAME", "LTCSP " + inVersion);
            Insert(db, "NGS_DEFN_CARE_AREA", "VRSN_NUM", inVersion, "DEFN_CD", "CA1", "DEFN_TXT", inText);
            Insert(db, "NGS_DEFN_CARE_AREA_PROBES", "VRSN_NUM", inVersion, "DEFN_CD", "P1", "NGS_DEFN_CARE_AREA_PROBES_ID", 10 + int.Parse(inVersion), "DEFN_TXT", inText);
            Insert(db, "NGS_DEFN_GNRC_CLOBS", "VRSN_NUM", inVersion, "DEFN_CD", "G1", "DATA_OBJ", "<defn>" + inText + "</defn>");
        }

        [Fact]
        public void StaticDefinitionsTransferForTheChosenVersion()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database laptop = folder.AppDatabase("laptop.mdb");
                Database aco = Oracle("ACO");
                AddVersion(aco, "1", "Nutrition");
                AddVersion(aco, "2", "Nutrition and hydration");
                // The report master row has no version column and is copied along with the chosen
                // version.
                Insert(aco, "NGS_RPT_MSTR", "RPT_ID", "RP1", "RPT_NAME", "Roster", "LAST_UPDT_DT", new DateTime(2026, 3, 1));
                // Stale version-2 rows on the laptop, probe 99 and care area CA9, which the
                // transfer must replace.
                Insert(laptop, "NGS_DEFN_CARE_AREA_PROBES", "VRSN_NUM", 2, "DEFN_CD", "P1", "NGS_DEFN_CARE_AREA_PROBES_ID", 99, "DEFN_TXT", "old");
                Insert(laptop, "NGS_DEFN_CARE_AREA", "VRSN_NUM", 2, "DEFN_CD", "CA9", "DEFN_TXT", "withdrawn");
                // Versions holds the reply to the version question: only version 2.
                answers.Versions = new[] { "2" };

                using (TransferDatasource source = Side(aco))
                using (TransferDatasource destination = Side(laptop))
                {
                    Assert.True(new TransferLTCSPStatic(source, destination, new TransferParameters()).TransferMultipleVersionsWithSelection());
                }
                Assert.Equal("2", Value(laptop, "select group_concat(VRSN_NUM) from NGS_VRSN"));
                // CA1 is the only care area left and CA9 is gone, so the chosen version's rows
                // replace what the laptop held for it, and version 1 is not copied.
                Assert.Equal("CA1", Value(laptop, "select group_concat(DEFN_CD) from NGS_DEFN_CARE_AREA"));
                Assert.Equal("Nutrition and hydration", Value(laptop, "select DEFN_TXT from NGS_DEFN_CARE_AREA"));
                // 12 rather than 99 shows the probe row was replaced, keeping the source's ID.
                Assert.Equal("12", Value(laptop, "select NGS_DEFN_CARE_AREA_PROBES_ID from NGS_DEFN_CARE_AREA_PROBES"));
                Assert.Equal("<defn>Nutrition and hydration</defn>", Value(laptop, "select DATA_OBJ from NGS_DEFN_GNRC_CLOBS"));
                Assert.Equal("Roster", Value(laptop, "select RPT_NAME from NGS_RPT_MSTR"));
                // The version question is recorded as versions, followed by a success count of 1
                // of 1.
                Assert.Equal(new[] { "versions", ": Successfully transfered 1 of 1 LTCSP Static Data Versions." }, answers.Seen);
            }
        }
    }
    public class Import95Tests
    {
        /// <summary>A Survey Explorer 9.5 database: a database file of the metadata's tables whose DBINFO says so.</summary>
        static Database Source95(TransferFolder inFolder, string inVersion = "V.9.5.0")
        {
            // inVersion is placed straight into the SQL text, so it must not contain a quote.
            Database source = inFolder.AppDatabase("survey95.mdb");
            source.Execute("update DBINFO set VERSION = '" + inVersion + "'", System.Data.CommandType.Text);
            return source;
        }

        static bool Import(TransferFolder inFolder, Database inSource, Database inAco)
        {
            using (TransferDatasource source = Side(inSource))
            using (TransferDatasource destination = Side(inAco))
            {
                // DBPath points the import at the folder that holds the Photos subfolder used
                // below.
                return new Transfer95DB(source, destination) { DBPath = inFolder.Path }.Import();
            }
        }

        [Fact]
        public void A95DatabaseLoadsIntoTheAcoDatabaseOnce()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database source = Source95(folder);
                Database aco = Oracle("ACO");
                Insert(source, "REGS", "REGSETID", "R95", "REG_TITLE", "Long term care");
                Insert(source, "TAGS", "REGSETID", "R95", "TAG", "F0100", "TITLE", "Rights");
                // S1 belongs to team 3, which PERSTEAM defines.
                Insert(source, "PERSONNEL", "STAFFID", "S1", "STAFFNM", "Ann Nine", "EMPLOYEEID", "E1", "LOGINID", "anine", "TEAMID", 3);
                Insert(source, "PERSTEAM", "TEAMID", 3, "TEAMDESC", "North");
                // Facility F1 has internal ID 47 and a nine-digit ZIP, of which only the first
                // five digits are kept.
                Insert(source, "FACILITY", "FACID", "F1", "NAME", "Pine Manor", "FACILITY_INTERNAL_ID", 47, "MAIL_ZIP", "787011234");
                Insert(source, "SURVEY", "EVENTID", "AB12C", "FACID", "F1", "NAME", "Annual");
                // Survey XY99Z names facility F9, which the source lacks, so it is not loaded.
                Insert(source, "SURVEY", "EVENTID", "XY99Z", "FACID", "F9", "NAME", "Facility unknown");
                Insert(source, "SURVTEAM", "EVENTID", "AB12C", "STAFFID", "S1", "STAFFNM", "Ann Nine");
                Insert(source, "SURVEYPHOTO", "EVENTID", "AB12C", "FILELOCATION", "hall.jpg", "PHOTODESCRIPTION", "Hallway");
                Insert(source, "PERPS", "PERPID", "5", "NAME", "Ray Perp");
                Insert(source, "RESIDENTNEW", "RESIDENT_INTERNAL_ID", 21, "LAST_NAME", "Lee");
                System.IO.Directory.CreateDirectory(folder.FileName("Photos"));
                // The file that the SURVEYPHOTO row names is placed under Photos in the folder.
                System.IO.File.WriteAllText(folder.FileName("Photos/hall.jpg"), "photo");

                // The second run finds every row on the destination and adds none.
                Assert.True(Import(folder, source, aco));
                Assert.True(Import(folder, source, aco));
                Assert.Equal("E1 anine", Value(aco, "select EMPLOYEEID || ' ' || LOGINID from PERSONNEL"));
                Assert.Equal("78701", Value(aco, "select MAIL_ZIP from FACILITY"));
                Assert.Equal("AB12C", Value(aco, "select group_concat(EVENTID) from SURVEY"));
                Assert.Equal("Ann Nine", Value(aco, "select STAFFNM from SURVTEAM"));
                // The photo lands as attachment 1, tagged with facility internal ID 47 from F1
                // through its survey.
                Assert.Equal("hall.jpg 1 47", Value(aco, "select FILENAME || ' ' || ATTACHMENTID || ' ' || FACILITY_INTERNAL_ID from ATTACHMENTS"));
                Assert.Equal("1 1 1 1", Value(aco, "select (select count(*) from TAGS) || ' ' || (select count(*) from PERSTEAM) || ' ' || (select count(*) from PERPS) || ' ' || (select count(*) from RESIDENTNEW)"));
                // Each of the two runs records one finalize.
                Assert.Equal(new[] { "finalize", "finalize" }, answers.Seen);
            }
        }

        [Fact]
        public void AnEmployeeIDClashSkipsTheSurveyorALoginClashBlanksTheLogin()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                Database source = Source95(folder);
                Database aco = Oracle("ACO");
                // S9 on the ACO side holds employee E1 and login anine.
                Insert(aco, "PERSONNEL", "STAFFID", "S9", "STAFFNM", "Held", "EMPLOYEEID", "E1", "LOGINID", "anine");
                Insert(source, "PERSONNEL", "STAFFID", "S1", "STAFFNM", "Same employee", "EMPLOYEEID", "E1");
                Insert(source, "PERSONNEL", "STAFFID", "S2", "STAFFNM", "Same login", "EMPLOYEEID", "E2", "LOGINID", "anine");

                Assert.True(Import(folder, source, aco));
                // S1 clashes on employee ID and is skipped; S2 clashes only on login, so it is
                // added with its login blanked.
                Assert.Equal("S2,S9", Value(aco, "select group_concat(STAFFID) from (select STAFFID from PERSONNEL order by STAFFID)"));
                Assert.Equal("", Value(aco, "select LOGINID from PERSONNEL where STAFFID = 'S2'"));
            }
        }

        [Fact]
        public void ADatabaseOfAnotherVersionIsRefused()
        {
            using (var folder = new TransferFolder())
            using (var answers = new Answers())
            {
                // DBINFO reads V.9.6.0, which the import refuses before copying anything.
                Database source = Source95(folder, "V.9.6.0");
                Database aco = Oracle("ACO");
                Insert(source, "REGS", "REGSETID", "R95", "REG_TITLE", "Long term care");

                Assert.False(Import(folder, source, aco));
                Transfer95DB.HideStatus();
                // No REGS row arrives, even though the source has R95.
                Assert.Equal("0", Value(aco, "select count(*) from REGS"));
                Assert.Equal(new[] { "Bravilio Survey Explorer 9.5 database import: Selected database is not a valid 9.5 Bravilio Survey Explorer database." }, answers.Seen);
            }
        }
    }
}
