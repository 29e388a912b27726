/*
 * Exercises the core library against throwaway databases from CoreDatabase. It covers the AppData
 * singleton's settings, default database and resources, and Semaphore locks kept as rows of
 * SEMAPHORE. It also covers BravilioVersion parsing and comparison, the versions stored in DBINFO,
 * and LookupManager over LOOKUPVALUES. The Semaphore tests change AppData.Instance.StaffID between
 * calls to act as a different user, and set AppID and StaffID first because they share the
 * singleton with every other test.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using Xunit;
using Zallenix.Core;
using Zallenix.Db;

namespace Zallenix.Core.Tests
{
    public class AppDataTests
    {
        [Fact]
        public void KeepsSettingsCaseInsensitivelyAndTheDefaultDatabase()
        {
            using (var db = new CoreDatabase())
            {
                AppData app = AppData.Instance;
                // Instance always returns the same object, so settings left by one test remain for
                // the next; each test sets what it relies on.
                Assert.Same(app, AppData.Instance);
                app.AppSettings.Remove("EmployeeID");
                // Reading a setting that is absent throws a plain Exception whose message names
                // the setting and class.
                var missing = Assert.Throws<Exception>(() => app.EmployeeID);
                Assert.Equal("EmployeeID was not set in Zallenix.Core.AppData.", missing.Message);

                // StaffID is stored under CURRENTLOGINID, and the key lookup ignores case: setting
                // "appid" is what AppID reads back.
                app.StaffID = "S7";
                app.AppSettings["appid"] = "SURVEY";
                Assert.Equal("S7", app.AppSettings["CURRENTLOGINID"]);
                Assert.Equal("SURVEY", app.AppID);

                app.Database = db.Database;
                // After it is cleared, the next read of LookupManager returns one that sees the
                // row inserted below, so it works against the newly set default database.
                app.LookupManager = null;
                // The Database setter stores the database under the "DEFAULT" key of Databases.
                Assert.Same(db.Database, app.Databases["DEFAULT"]);
                Assert.Equal(DatabaseTypes.SybaseASA, app.Database.DatabaseType);
                db.Database.Execute("INSERT INTO LOOKUPVALUES (TableName, ColumnName, Value, ValDesc) VALUES ('EVENT', 'TYPE', 'S', 'Survey')", CommandType.Text);
                Assert.Equal("Survey", app.LookupManager.GetLookupValueDescription("EVENT", "TYPE", "S"));
            }
        }

        [Fact]
        public void ResourcesGiveAnRsaKeyPairAndTheTreeImages()
        {
            AppData app = AppData.Instance;
            // With both keys cleared, the next reads return a working pair: the private key signs
            // and the public key verifies that signature.
            app.RSAPrivateKey = null;
            app.RSAPublicKey = null;
            using (var rsa = new System.Security.Cryptography.RSACryptoServiceProvider())
            using (var verifier = new System.Security.Cryptography.RSACryptoServiceProvider())
            {
                rsa.FromXmlString(Plain(app.RSAPrivateKey));
                verifier.FromXmlString(Plain(app.RSAPublicKey));
                byte[] data = { 1, 2, 3 };
                Assert.True(verifier.VerifyData(data, "SHA256", rsa.SignData(data, "SHA256")));
            }
            // The public key comes back as a read-only SecureString.
            Assert.True(app.RSAPublicKey.IsReadOnly());

            string[] keys = app.ImageList.Images.Keys.Cast<string>().OrderBy(k => k).ToArray();
            // The keys are sorted so that the check ignores the image list's order.
            Assert.Equal(new[] { "discharged_female", "discharged_male", "icon_female", "icon_male", "icon_res" }, keys);
        }

        private static string Plain(System.Security.SecureString inSecure)
        {
            // Copies the SecureString into an unmanaged BSTR to read it; ZeroFreeBSTR in finally
            // wipes and frees that copy even when reading throws.
            IntPtr text = System.Runtime.InteropServices.Marshal.SecureStringToBSTR(inSecure);
            try { return System.Runtime.InteropServices.Marshal.PtrToStringBSTR(text); }
            finally { System.Runtime.InteropServices.Marshal.ZeroFreeBSTR(text); }
        }
    }

    public class SemaphoreTests
    {
        [Fact]
        public void GrantsPromotesRefusesASecondExclusiveHolderAndFrees()
        {
            using (var db = new CoreDatabase())
            {
                AppData.Instance.AppID = "SURVEY";
                AppData.Instance.StaffID = "S1";
                db.Database.Execute("INSERT INTO PERSONNEL (STAFFID, STAFFNM) VALUES ('S1', 'Sam One')", CommandType.Text);

                var shared = new Semaphore(db.Database);
                int lockId = shared.FacilityLock("F1", false);
                Assert.True(lockId > 0);

                var exclusive = new Semaphore(db.Database);
                // The same staff member asking for an exclusive lock on the facility gets the same
                // lock id back, with Exclusiv set to 1: the existing row is promoted rather than a
                // second one added.
                Assert.Equal(lockId, exclusive.FacilityLock("F1", true));
                Assert.Equal(1, Exclusiv(db, lockId));

                AppData.Instance.StaffID = "S2";
                using (var other = new Semaphore(db.Database))
                {
                    // Another staff member is refused with 0, and the Semaphore then exposes the
                    // holder's ID and the name from the PERSONNEL row inserted above.
                    Assert.Equal(0, other.FacilityLock("F1", true));
                    Assert.Equal("S1", other.BlockerStaffId);
                    Assert.Equal("Sam One", other.BlockedStaffName);
                    // An event lock under the exclusively held facility is refused too.
                    Assert.Equal(0, other.EventLock("F1", "E1", false));
                }

                exclusive.Dispose();
                // Disposing the promoting Semaphore sets Exclusiv back to 0 and keeps the row;
                // disposing the original holder then removes it, leaving the table empty.
                Assert.Equal(0, Exclusiv(db, lockId));
                shared.Dispose();
                Assert.Equal(0, db.Database.GetDataTable("SELECT * FROM SEMAPHORE", CommandType.Text).Rows.Count);
            }
        }

        [Fact]
        public void OnOracleLocksAreNumberedByTheSequenceAndStampedWithTheServerTime()
        {
            using (var db = new CoreDatabase(true))
            {
                AppData.Instance.AppID = "SURVEY";
                AppData.Instance.StaffID = "S1";
                using (var facility = new Semaphore(db.Database))
                using (var survey = new Semaphore(db.Database))
                {
                    // On a fresh Oracle-kind file the sequence numbers the two locks 1 and 2 in
                    // request order.
                    Assert.Equal(1, facility.FacilityLock("F1", false));
                    Assert.Equal(2, survey.EventLock("F1", "E1", false));
                    string time = Convert.ToString(db.Database.GetDataTable("SELECT LockTime FROM SEMAPHORE WHERE LockID = 2", CommandType.Text).Rows[0][0]);
                    // LockTime is stored as text with minute precision, so the parsed stamp can be
                    // up to 59 seconds early; the two-minute window covers that.
                    Assert.InRange(DateTime.ParseExact(time, "MM/dd/yyyy hh:mm tt", CultureInfo.InvariantCulture), DateTime.Now.AddMinutes(-2), DateTime.Now);
                }
                // Leaving the using block disposes both Semaphores, and each removes its row.
                Assert.Equal(0, db.Database.GetDataTable("SELECT * FROM SEMAPHORE", CommandType.Text).Rows.Count);
            }
        }

        [Fact]
        public void ALockTakenAfterAPromotionIsDeletedWhenFreed()
        {
            using (var db = new CoreDatabase())
            {
                AppData.Instance.AppID = "SURVEY";
                AppData.Instance.StaffID = "S1";
                using (var shared = new Semaphore(db.Database))
                using (var promoted = new Semaphore(db.Database))
                {
                    shared.FacilityLock("F1", false);
                    // A lock taken while another Semaphore holds a shared one, and a later lock
                    // taken by the same object, must both leave no row with OtherID set once
                    // freed.
                    Assert.True(promoted.ExclusiveLock("F1", null, null, null) > 0);
                    promoted.FreeLock();
                    Assert.True(promoted.InvestigationLock("E1", true) > 0);
                    promoted.FreeLock();
                    Assert.Equal(0, db.Database.GetDataTable("SELECT * FROM SEMAPHORE WHERE OtherID IS NOT NULL", CommandType.Text).Rows.Count);
                }
            }
        }

        [Fact]
        public void ATagLockForAStaffMemberIsSeenByOtherUsers()
        {
            using (var db = new CoreDatabase())
            {
                AppData.Instance.AppID = "SURVEY";
                AppData.Instance.StaffID = "S1";
                using (var leader = new Semaphore(db.Database))
                using (var other = new Semaphore(db.Database))
                {
                    // A tag lock for staff S9 taken by S1 blocks S2 from taking the same tag lock
                    // for S9.
                    Assert.True(leader.TagStfLock("F1", "E1", "T1", "S9", true) > 0);
                    AppData.Instance.StaffID = "S2";
                    Assert.Equal(0, other.TagStfLock("F1", "E1", "T1", "S9", true));
                }
            }
        }

        private static int Exclusiv(CoreDatabase inDb, int inLockId)
        {
            // LockID is an int, so concatenating it into the SQL needs no quoting.
            return Convert.ToInt32(inDb.Database.GetDataTable("SELECT Exclusiv FROM SEMAPHORE WHERE LockID = " + inLockId, CommandType.Text).Rows[0][0]);
        }
    }

    public class BravilioVersionTests
    {
        [Fact]
        public void ParsesFormatsAndCompares()
        {
            BravilioVersion version = "v4.2.1.3d7";
            Assert.Equal(new[] { 4, 2, 1, 3, 7 }, new[] { version.Major, version.Minor, version.Revision, version.MinorRevision, version.Data });
            Assert.Equal("4.2.1.3d7", (string)version);
            Assert.Equal(7, new BravilioVersion("1.2.3d7").Data);
            // With only three numbers before "d", MinorRevision defaults to 0.
            Assert.Equal(0, new BravilioVersion("1.2.3d7").MinorRevision);
            Assert.Throws<Exception>(() => new BravilioVersion("1.2"));

            // Equality ignores Data, so 1.2.3d5 equals 1.2.3.
            Assert.True(new BravilioVersion("1.2.3d5") == "1.2.3");
            Assert.True(version > "4.2.1" && version < "4.10.0" && version >= "4.2.1.3" && version <= "4.2.1.3");
            // TransferCompare returns 1 when the minors differ (1 vs 2), 0 when only the revision
            // differs, and -2 when the first version is null.
            Assert.Equal(1, BravilioVersion.TransferCompare("2.1.9", "2.2.0"));
            Assert.Equal(0, BravilioVersion.TransferCompare("2.1.9", "2.1.0"));
            Assert.Equal(-2, BravilioVersion.TransferCompare(null, version));
            var copy = new BravilioVersion();
            copy.Copy(version);
            Assert.Equal(version.GetHashCode(), copy.GetHashCode());
            // ParseVersion replaces every part, so the fourth number and Data from the copy are
            // gone.
            copy.ParseVersion("4.2.1");
            Assert.Equal("4.2.1", (string)copy);
        }

        [Fact]
        public void ReadsAndWritesTheVersionsOfADatabase()
        {
            using (var db = new CoreDatabase())
            {
                // An empty database reports -1.0.0 as its allowed transfer version, but reading
                // its database version throws.
                Assert.Equal("-1.0.0", (string)BravilioVersion.GetAllowedTransferVersion(db.Database));
                var none = Assert.Throws<Exception>(() => BravilioVersion.GetDatabaseVersion(db.Database));
                Assert.StartsWith("Can not determine database version", none.Message);

                BravilioVersion.SetDatabaseVersion(db.Database, "4.1.0");
                BravilioVersion.SetDatabaseVersion(db.Database, "4.2.0d3");
                BravilioVersion.SetAllowedTransferVersion(db.Database, "4.0.0");

                Assert.Equal("4.2.0d3", (string)BravilioVersion.GetDatabaseVersion(db.Database));
                Assert.Equal("4.0.0", (string)BravilioVersion.GetAllowedTransferVersion(db.Database));
                // Three writes leave one DBINFO row, so the setters share and update a single row,
                // and the last database version written wins.
                Assert.Equal(1, db.Database.GetDataTable("SELECT * FROM DBINFO", CommandType.Text).Rows.Count);
            }
        }
    }

    public class LookupManagerTests
    {
        [Fact]
        public void ReturnsATablesLookupValuesAndDescriptions()
        {
            using (var db = new CoreDatabase())
            {
                // The rows give TYPE a duplicated value C with two descriptions, a value L limited
                // to types A and B, and one row under another column.
                foreach (string values in new[] { "'TYPE', 'S', NULL, 'Standard'", "'TYPE', 'C', NULL, 'Complaint'", "'TYPE', 'C', NULL, 'Complaint 2'",
                                                   "'TYPE', 'L', 'A,B', 'Licensure'", "'KIND', 'X', NULL, 'Other column'" })
                    db.Database.Execute("INSERT INTO LOOKUPVALUES (TableName, ColumnName, Value, AllowedTypes, ValDesc) VALUES ('EVENT', " + values + ")", CommandType.Text);
                var lookups = new LookupManager(db.Database);

                DataTable plain = lookups.GetLookupValues("EVENT", "TYPE");
                // Without a type, the result is ordered by value, keeps the duplicate C, and
                // leaves out L, which has allowed types, as well as the KIND row.
                Assert.Equal(new[] { "C", "C", "S" }, plain.AsEnumerable().Select(r => r.Field<string>("VALUE")));
                Assert.Equal("Licensure", lookups.GetLookupValues("EVENT", "TYPE", "B").Rows[0]["VALDESC"]);
                Assert.Equal("Standard", lookups.GetLookupValueDescription("EVENT", "TYPE", "S"));
                // A value with two descriptions yields IRRESOLVABLE, and an unknown value yields
                // an empty string.
                Assert.Equal(LookupManager.IRRESOLVABLE, lookups.GetLookupValueDescription("EVENT", "TYPE", "C"));
                Assert.Equal("", lookups.GetLookupValueDescription("EVENT", "TYPE", "Z"));
                // A column with no lookup rows throws InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => lookups.GetLookupValues("EVENT", "NONE"));
            }
        }
    }
}
