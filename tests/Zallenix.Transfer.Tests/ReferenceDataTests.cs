/*
 * Checks how MetaDataStructure.UpdateData copies lookup rows from the metadata database into an
 * application database. A first run loads the rows. A second run restores changed values and keeps
 * rows added locally. Rows that the metadata flags with MDDelete are removed.
 */
using System.Data;
using Xunit;
using Zallenix.Core;
using Zallenix.Db;
using static Zallenix.Transfer.Tests.TransferFolder;

namespace Zallenix.Transfer.Tests
{
    public class ReferenceDataTests
    {
        [Fact]
        public void UpdateDataLoadsTheMetadataRowsAndARunAgainRestoresThemKeepingLocalRows()
        {
            using (var folder = new TransferFolder())
            {
                Database db = folder.AppDatabase("new.mdb");
                MetaDataStructure.GetInstance().UpdateData(db, AppData.Instance.ApplicationVersion);
                Assert.Equal("SQL Script", new LookupManager(db).GetLookupValueDescription("DBPATCH", "CHG_TYPE_CD", "S"));

                // Every description is overwritten and a local row L is added, so the next run
                // must restore S and also leave L alone.
                db.Execute("update LOOKUPVALUES set VALDESC = 'Changed'", CommandType.Text);
                Insert(db, "LOOKUPVALUES", "TABLENAME", "DBPATCH", "COLUMNNAME", "CHG_TYPE_CD", "VALUE", "L", "ALLOWEDTYPES", "", "VALDESC", "Local");
                MetaDataStructure.GetInstance().UpdateData(db, AppData.Instance.ApplicationVersion);
                Assert.Equal("SQL Script", Value(db, "select VALDESC from LOOKUPVALUES where VALUE = 'S'"));
                // The two rows are the metadata's S row, restored, and the local L row, kept.
                Assert.Equal("2", Value(db, "select count(*) from LOOKUPVALUES"));
            }
        }

        [Fact]
        public void UpdateDataDeletesTheRowsTheMetadataMarksForDeletion()
        {
            using (var folder = new TransferFolder())
            {
                Database db = folder.AppDatabase("new.mdb");
                Database metadata = MetaDataStructure.GetMetadataDatabase();
                // The metadata table gains an MDDelete column. J is flagged 1 there and also
                // exists in the application database.
                metadata.Execute("alter table LOOKUPVALUES add MDDelete integer default 0", CommandType.Text);
                Insert(metadata, "LOOKUPVALUES", "TABLENAME", "DBPATCH", "COLUMNNAME", "CHG_TYPE_CD", "VALUE", "J", "ALLOWEDTYPES", "", "VALDESC", "Java", "MDDelete", 1);
                Insert(db, "LOOKUPVALUES", "TABLENAME", "DBPATCH", "COLUMNNAME", "CHG_TYPE_CD", "VALUE", "J", "ALLOWEDTYPES", "", "VALDESC", "Java");
                MetaDataStructure.GetInstance().UpdateData(db, AppData.Instance.ApplicationVersion);
                // Only S remains: J is deleted from the application database and is not copied
                // back from the metadata.
                Assert.Equal("S", Value(db, "select group_concat(VALUE) from LOOKUPVALUES"));
            }
        }
    }
}
