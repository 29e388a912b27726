/*
 * Tests the two-tree AssignmentList. Each test feeds a TEAM table, related to RESIDENT on TEAM_ID,
 * to CreateTree with levels that name the key and text columns. The private trees and button are
 * reached by reflection. Node keys join the parent and child keys with "|", e.g. "U|r1". In the
 * assign test the control only raises the click event, and the handler moves rows and rebuilds
 * both trees. Workload rows give each top node's text and its number of children.
 */
using System.Data;
using System.Reflection;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace Zallenix.WinformsControls.Tests
{
    public class AssignmentListTests
    {
        /// <summary>Teams with their residents, linked by TEAM_ID, as the host hands them to CreateTree.</summary>
        private static DataSet Teams(string teamId, string teamName, params string[] residents)
        {
            DataSet ds = new DataSet();
            DataTable teams = ds.Tables.Add("TEAM");
            teams.Columns.Add("TEAM_ID");
            teams.Columns.Add("TEAM_NM");
            DataTable res = ds.Tables.Add("RESIDENT");
            res.Columns.Add("TEAM_ID");
            res.Columns.Add("RES_ID");
            res.Columns.Add("RES_NM");
            ds.Relations.Add(teams.Columns["TEAM_ID"], res.Columns["TEAM_ID"]);
            teams.Rows.Add(teamId, teamName);
            foreach (string r in residents) res.Rows.Add(teamId, r, "Resident " + r);
            return ds;
        }

        private static T Field<T>(AssignmentList list, string name)
        {
            // Reads a private instance field by name; a misspelled name makes GetField return null
            // and the call throw NullReferenceException.
            return (T)typeof(AssignmentList).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(list);
        }

        [Fact]
        public void AssignButton_MovesTheSelectedResidentToTheSelectedTeam()
        {
            AssignmentList list = new AssignmentList();
            AssignmentListLevel[] levels =
            {
                new AssignmentListLevel { Key = "TEAM_ID", Text = "TEAM_NM" },
                new AssignmentListLevel { Key = "RES_ID", Text = "RES_NM" },
            };
            // Both trees use the same two levels: teams on top, residents below.
            list.SourceLevels = levels;
            list.DestinationLevels = levels;
            DataSet source = Teams("U", "Unassigned", "r1", "r2");
            DataSet destination = Teams("T1", "Team 1", "r3");
            list.CreateTree(TargetTypes.Source, source.Tables["TEAM"]);
            list.CreateTree(TargetTypes.Destination, destination.Tables["TEAM"]);

            // The host's part: move each selected resident row under the selected team, then rebuild both trees.
            list.AssignButtonClickEvent += delegate
            {
                string team = list.GetDestinationKey();
                foreach (DataRow sel in list.GetSourceSelectedRows().Rows)
                {
                    // sel["Key"] holds the resident's key, which is quoted into the Select filter
                    // to find its source row.
                    DataRow row = source.Tables["RESIDENT"].Select("RES_ID = '" + sel["Key"] + "'")[0];
                    destination.Tables["RESIDENT"].Rows.Add(team, row["RES_ID"], row["RES_NM"]);
                    // Delete only marks the row as deleted, so the rebuilt source tree leaves it
                    // out, as the first assertion shows.
                    row.Delete();
                }
                list.CreateTree(TargetTypes.Source, source.Tables["TEAM"]);
                list.CreateTree(TargetTypes.Destination, destination.Tables["TEAM"]);
            };

            Field<UltraTree>(list, "SourceTree").GetNodeByKey("U|r1").Selected = true;
            // Sets team T1 as the destination target that GetDestinationKey returns in the
            // handler.
            list.SetDestinationKey("T1");
            // PerformClick raises AssignButtonClickEvent synchronously, so the move and rebuild
            // are done before the assertions.
            Field<Infragistics.Win.Misc.UltraButton>(list, "btnAssign").PerformClick();

            UltraTree sourceTree = Field<UltraTree>(list, "SourceTree");
            UltraTree destinationTree = Field<UltraTree>(list, "DestinationTree");
            Assert.Null(sourceTree.GetNodeByKey("U|r1"));
            Assert.Equal("Resident r1", destinationTree.GetNodeByKey("T1|r1").Text);
            DataTable work = list.GetDestinationWorkLoadRows();
            Assert.Equal("Team 1", work.Rows[0]["Value"]);
            // T1 started with r3 and gained r1, giving 2; U kept only r2, giving a source workload
            // of 1.
            Assert.Equal(2, work.Rows[0]["WorkLoad"]);
            Assert.Equal(1, list.GetSourceWorkLoadRows().Rows[0]["WorkLoad"]);
        }

        [Fact]
        public void SelectedRows_ListTheLeavesUnderASelectedTeam_WithTheirParentKey()
        {
            AssignmentList list = new AssignmentList();
            list.DestinationLevels = new[]
            {
                new AssignmentListLevel { Key = "TEAM_ID", Text = "TEAM_NM" },
                new AssignmentListLevel { Key = "RES_ID", Text = "RES_NM" },
            };
            list.CreateTree(TargetTypes.Destination, Teams("T1", "Team 1", "r3", "r4").Tables["TEAM"]);

            list.SetDestinationKey("T1");
            DataTable rows = list.GetDestinationSelectedRows();

            Assert.Equal(2, rows.Rows.Count);
            Assert.Equal("r3", rows.Rows[0]["Key"]);
            Assert.Equal("T1", rows.Rows[0]["ParentKey"]);
            Assert.Equal("T1", list.GetDestinationKey());
        }
            [Fact]
        public void CreateTree_KeepsExpandedNodesExpandedOnRebuild()
        {
            AssignmentList list = new AssignmentList();
            list.SourceLevels = new[]
            {
                new AssignmentListLevel { Key = "TEAM_ID", Text = "TEAM_NM" },
                new AssignmentListLevel { Key = "RES_ID", Text = "RES_NM" },
            };
            DataSet source = Teams("U", "Unassigned", "r1");
            DataTable teams = source.Tables["TEAM"];
            // A second team V with resident r9 gives a node that is never expanded, to compare
            // against U.
            teams.Rows.Add("V", "Visitors");
            source.Tables["RESIDENT"].Rows.Add("V", "r9", "Resident r9");
            list.CreateTree(TargetTypes.Source, teams);
            list.ExpandNode(TargetTypes.Source, "U", false);

            // The rebuild must restore U's expanded state and leave V collapsed.
            list.CreateTree(TargetTypes.Source, teams);

            UltraTree tree = Field<UltraTree>(list, "SourceTree");
            Assert.True(tree.GetNodeByKey("U").Expanded);
            Assert.False(tree.GetNodeByKey("V").Expanded);
            // The top node's text gains a count of its children; U has one resident, r1.
            Assert.Equal("Unassigned (Remaining Total = 1)", tree.GetNodeByKey("U").Text);
        }

        [Fact]
        public void WorkLoadRows_OfSingleLevelTrees_TakeTheWholeTextAndNoWorkload()
        {
            AssignmentList list = new AssignmentList();
            AssignmentListLevel[] levels = { new AssignmentListLevel { Key = "TEAM_ID", Text = "TEAM_NM" } };
            list.SourceLevels = levels;
            list.DestinationLevels = levels;
            list.CreateTree(TargetTypes.Source, Teams("U", "Unassigned").Tables["TEAM"]);
            list.CreateTree(TargetTypes.Destination, Teams("T1", "Team 1").Tables["TEAM"]);

            // With one level there are no children: WorkLoad is 0, and Value is the node's whole
            // text with no count appended.
            DataTable work = list.GetDestinationWorkLoadRows();
            Assert.Equal("Team 1", work.Rows[0]["Value"]);
            Assert.Equal(0, work.Rows[0]["WorkLoad"]);
            Assert.Equal("Unassigned", list.GetSourceWorkLoadRows().Rows[0]["Value"]);
        }
    }
}
