/*
 * Tests how one survey's data moves between a team leader's database and a member's database
 * through transfer files. Surveyor builds each machine's database with the same survey and team.
 * Share runs one leg: it stamps a destination file, runs TransferNGSDiscrete, and writes the file
 * side. A full round trip is four legs, first toward the leader and then back to the member. Each
 * leg reports the unexpected dialogs it raised if it fails.
 */
using System;
using Xunit;
using Zallenix.Db;
using static Zallenix.Transfer.Tests.TransferFolder;

namespace Zallenix.Transfer.Tests
{
    public class DataSharingTests
    {
        /// <summary>
        /// Staff IDs here are five characters long, while the short-ID test stamps with the
        /// three-character S01.
        /// </summary>
        const string EventID = "AB1C11", Leader = "S0001", Member = "S0002";

        /// <summary>A surveyor's server-kind database with the LTCSP survey and its team.</summary>
        static Database Surveyor(TransferFolder folder, string inName)
        {
            Database db = folder.AppDatabase(inName, true);
            // Both machines get the same survey row and the same two team rows. Only USE_MACH_SW
            // differs between them, and it is chosen by the database name's prefix.
            Insert(db, "NGS_SRVY", "EVNT_ID", EventID, "SMPL_STUS_CD", "N", "VRSN_NUM", "1", "ENTRNC_CNFRNC_NOTES_CLOB", "");
            // Each machine marks its own surveyor as the one using it.
            Insert(db, "NGS_SRVY_TEAM", "EVNT_ID", EventID, "STF_ID", Leader, "USE_MACH_SW", inName.StartsWith("leader") ? "1" : "0",
                "SRVYR_LDR_SW", "1", "LAST_UPDT_DT", "", "NOTES_CLOB", "");
            Insert(db, "NGS_SRVY_TEAM", "EVNT_ID", EventID, "STF_ID", Member, "USE_MACH_SW", inName.StartsWith("member") ? "1" : "0",
                "SRVYR_LDR_SW", "0", "LAST_UPDT_DT", "", "NOTES_CLOB", "");
            // Only the leader's SURVTEAM and PERSONNEL rows exist on both machines; the round-trip
            // test adds the member's rows to the member database alone.
            Insert(db, "SURVTEAM", "EVENTID", EventID, "STAFFID", Leader, "STAFFNM", "Lee Leader", "LLEADER", 1, "SRVYR_NOTE_TXT", "");
            Insert(db, "PERSONNEL", "STAFFID", Leader, "STAFFNM", "Lee Leader", "ASE_USER_LOGIN_TXT", "");
            return db;
        }

        /// <summary>
        /// Runs one leg and returns TransferAll's result. srcIsFile and destIsFile tell which side
        /// is a transfer file, and toLeader gives the direction. A destination file is first
        /// stamped with the login and the leader flag "1" or "0", and a failed stamp fails the test
        /// at once.
        /// </summary>
        static bool Share(TransferDatasource src, TransferDatasource dest, bool srcIsFile, bool destIsFile, string staff, string login, bool isLeader, bool toLeader)
        {
            // As 002's DataTransferViewModel.NgsTransfer runs it.
            if (destIsFile)
                Assert.True(TransferNGSDiscrete.StampTransferFile(dest, login, isLeader ? "1" : "0"));
            var sharing = new TransferNGSDiscrete(src, dest);
            sharing.isLeader = isLeader;
            // Only a database source is given the staff, and it is flagged as leader when the
            // staff equals Leader.
            if (!srcIsFile)
                sharing.SetSourceStaff(staff, staff == Leader);
            bool done = sharing.TransferAll(EventID, staff, login, toLeader);
            // A file side is written only after a successful transfer, so a failed leg writes
            // nothing to it.
            if (done)
            {
                if (destIsFile) dest.Write();
                if (srcIsFile) src.Write();
            }
            return done;
        }

        /// <summary>
        /// The member's data goes to the leader through member.zip, then the leader's data goes
        /// back through leader.zip. Every leg passes Member as the staff.
        /// </summary>
        [Fact]
        public void MembersRowsGoToTheLeaderAndTheLeadersRowsBack()
        {
            using (var folder = new TransferFolder())
            using (var dialogs = new Dialogs())
            {
                Database member = Surveyor(folder, "member.db");
                Database leader = Surveyor(folder, "leader.db");
                Insert(member, "SURVTEAM", "EVENTID", EventID, "STAFFID", Member, "STAFFNM", "Mo Member", "LLEADER", 0, "SRVYR_NOTE_TXT", "");
                Insert(member, "PERSONNEL", "STAFFID", Member, "STAFFNM", "Mo Member", "ASE_USER_LOGIN_TXT", "");
                // R-1 exists only on the member's machine and must reach the leader with its
                // owner.
                Insert(member, "NGS_RSDNT", "EVNT_ID", EventID, "NGS_RSDNT_ID", "R-1", "STF_ID", Member, "LAST_NAME", "Doe", "FIRST_NAME", "Jo");
                // The leader gave R-2 to the member, whose own copy has no owner yet.
                Insert(member, "NGS_RSDNT", "EVNT_ID", EventID, "NGS_RSDNT_ID", "R-2", "STF_ID", "", "LAST_NAME", "Roe", "FIRST_NAME", "Al");
                Insert(leader, "NGS_RSDNT", "EVNT_ID", EventID, "NGS_RSDNT_ID", "R-2", "STF_ID", Member, "LAST_NAME", "Roe", "FIRST_NAME", "Al");
                // A written document changed on both machines: the newer change wins.
                Insert(member, "NGS_WRTN_DOC", "EVNT_ID", EventID, "STF_ID", Member, "NGS_RSDNT_ID", "R-1", "DOC_ID", "D1", "WRTN_TXT", "member's newer", "LAST_UPDT_DT", "2026-03-05 10:00:00");
                Insert(leader, "NGS_WRTN_DOC", "EVNT_ID", EventID, "STF_ID", Member, "NGS_RSDNT_ID", "R-1", "DOC_ID", "D1", "WRTN_TXT", "leader's older", "LAST_UPDT_DT", "2026-03-04 10:00:00");
                // D2 reverses D1: here the leader's copy is newer, so it must survive.
                Insert(member, "NGS_WRTN_DOC", "EVNT_ID", EventID, "STF_ID", Member, "NGS_RSDNT_ID", "R-1", "DOC_ID", "D2", "WRTN_TXT", "member's older", "LAST_UPDT_DT", "2026-03-04 10:00:00");
                Insert(leader, "NGS_WRTN_DOC", "EVNT_ID", EventID, "STF_ID", Member, "NGS_RSDNT_ID", "R-1", "DOC_ID", "D2", "WRTN_TXT", "leader's newer", "LAST_UPDT_DT", "2026-03-05 10:00:00");
                // This cite exists only on the leader and must reach the member on the way back.
                Insert(leader, "NGS_PTNTL_CITE", "EVNT_ID", EventID, "TAG_ID", "F0880", "CITE_SW", "1", "SVRTY_NUM", "2");

                string toLeaderFile = folder.FileName("member.zip");
                using (var src = TransferDatasource.InstantiateFromDatabase(member))
                using (var dest = new TransferFileDatasource(toLeaderFile, true))
                    Assert.True(Share(src, dest, false, true, Member, Member, false, true), "member to file: " + string.Join("; ", dialogs.Unexpected));
                // The leader's machine imports the file with Leader as the login and isLeader
                // true.
                using (var src = new TransferFileDatasource(toLeaderFile, false))
                using (var dest = TransferDatasource.InstantiateFromDatabase(leader))
                    Assert.True(Share(src, dest, true, false, Member, Leader, true, true), "file to leader: " + string.Join("; ", dialogs.Unexpected));

                Assert.Equal(Member, Value(leader, "select STF_ID from NGS_RSDNT where NGS_RSDNT_ID = 'R-1'"));
                // R-2 keeps the owner the leader gave it rather than the member copy's empty one.
                Assert.Equal(Member, Value(leader, "select STF_ID from NGS_RSDNT where NGS_RSDNT_ID = 'R-2'"));
                Assert.Equal("Mo Member", Value(leader, "select STAFFNM from PERSONNEL where STAFFID = 'S0002'"));
                // Both documents follow the newer LAST_UPDT_DT: D1 comes from the member and D2
                // from the leader.
                Assert.Equal("member's newer", Value(leader, "select WRTN_TXT from NGS_WRTN_DOC where DOC_ID = 'D1'"));
                Assert.Equal("leader's newer", Value(leader, "select WRTN_TXT from NGS_WRTN_DOC where DOC_ID = 'D2'"));

                // The return legs set toLeader false; the leader's export still names Member as
                // the staff.
                string toMemberFile = folder.FileName("leader.zip");
                using (var src = TransferDatasource.InstantiateFromDatabase(leader))
                using (var dest = new TransferFileDatasource(toMemberFile, true))
                    Assert.True(Share(src, dest, false, true, Member, Leader, true, false), "leader to file: " + string.Join("; ", dialogs.Unexpected));
                using (var src = new TransferFileDatasource(toMemberFile, false))
                using (var dest = TransferDatasource.InstantiateFromDatabase(member))
                    Assert.True(Share(src, dest, true, false, Member, Member, false, false), "file to member: " + string.Join("; ", dialogs.Unexpected));

                // The cite made only on the leader arrives, and R-1 is still the member's after
                // the round trip.
                Assert.Equal("1", Value(member, "select CITE_SW from NGS_PTNTL_CITE where TAG_ID = 'F0880'"));
                Assert.Equal(Member, Value(member, "select STF_ID from NGS_RSDNT where NGS_RSDNT_ID = 'R-1'"));
                // No leg may have raised a dialog that the Dialogs helper did not expect.
                Assert.Empty(dialogs.Unexpected);
            }
        }

        /// <summary>
        /// Stamping with the three-character ID S01 must fail and raise exactly one unexpected
        /// dialog reporting it.
        /// </summary>
        [Fact]
        public void AStaffIdTooShortToStampIsReported()
        {
            using (var folder = new TransferFolder())
            using (var dialogs = new Dialogs())
            using (var dest = new TransferFileDatasource(folder.FileName("short.zip"), true))
            {
                Assert.False(TransferNGSDiscrete.StampTransferFile(dest, "S01", "1"));
                Assert.Single(dialogs.Unexpected);
            }
        }
    }
}
