/*
 * Tests for WorkFlowMenu that build step tables in memory, attach them to menu groups, register
 * status handlers and then check how each step's tree node ends up checked, enabled or selected.
 * The Steps helper builds the rows and Menu wires one group with a fixed set of handlers. Each
 * test adds its groups and handlers before expanding a group or moving, because expanding or
 * moving is what makes the menu read the handlers' statuses. The tests cover status display,
 * dependency rules, moving within and across groups, and refreshing one step without losing
 * another step's status.
 */
using System.Data;
using Infragistics.Win.UltraWinTree;
using System.Windows.Forms;
using Xunit;

namespace Zallenix.WinformsControls.Tests
{
    public class WorkFlowMenuTests
    {
        /// <summary>Gives B Complete, C Disabled and leaves every other step to the rest of the chain.</summary>
        private class FixedStatus : IChain
        {
            public WorkFlowMenu.WorkFlowStatusTypes Process(UltraTreeNode node, DataSet workflowParams)
            {
                if (node.Key == "B") return WorkFlowMenu.WorkFlowStatusTypes.Complete;
                if (node.Key == "C") return WorkFlowMenu.WorkFlowStatusTypes.Disabled;
                return WorkFlowMenu.WorkFlowStatusTypes.NotDetermined;
            }
        }

        /// <summary>Marks a step Incomplete once its children are done, from the status rows written so far.</summary>
        private class ParentIncomplete : IChain
        {
            public WorkFlowMenu.WorkFlowStatusTypes Process(UltraTreeNode node, DataSet workflowParams)
            {
                // Checks only whether the node has children, so any parent step gets Incomplete
                // and every leaf gets NotDetermined, which lets the other handlers decide for
                // leaves.
                return node.HasNodes ? WorkFlowMenu.WorkFlowStatusTypes.Incomplete : WorkFlowMenu.WorkFlowStatusTypes.NotDetermined;
            }
        }

        /// <summary>
        /// Each row array is an id and a parent id. For example, {"A1","A"} becomes A1, A, "Step
        /// A1", PAGE, A1, A1 and an empty status. A top-level step uses the group id as its parent.
        /// </summary>
        private static DataSet Steps(params string[][] rows)
        {
            DataSet ds = new DataSet();
            DataTable t = ds.Tables.Add("steps");
            foreach (string c in new[] { "ITM_ID", "PRNT_ID", "ITM_TXT", "ITM_TYPE_TXT", "ITM_KEY_TXT", "SELECT_KEY", "STUS_TXT" })
                t.Columns.Add(c);
            foreach (string[] r in rows) t.Rows.Add(r[0], r[1], "Step " + r[0], "PAGE", r[0], r[0], "");
            return ds;
        }

        /// <summary>
        /// Builds steps A, B and C under G1, with A1 nested under A. Handlers are registered before
        /// Expanded is set, so they are already in place when expanding reads the statuses.
        /// </summary>
        private static WorkFlowMenu Menu(out WorkFlowMenuGroup group)
        {
            WorkFlowMenu menu = new WorkFlowMenu();
            // The dependency tests leave this flag unset and add a work_flow_dpndncy table. This
            // helper sets it and adds no such table.
            menu._mb_DependOff = true;
            menu.AccessibleSet = true;
            group = new WorkFlowMenuGroup();
            group.GroupID = "G1";
            group.GroupData = Steps(new[] { "A", "G1" }, new[] { "A1", "A" }, new[] { "B", "G1" }, new[] { "C", "G1" });
            menu.Groups.Add(group);
            menu.AddTopDown(new FixedStatus());
            menu.AddBottomUp(new ParentIncomplete());
            group.Expanded = true;
            return menu;
        }

        [Fact]
        public void ExpandingAGroup_SetsEachStepsStatusFromTheHandlers()
        {
            WorkFlowMenuGroup group;
            Menu(out group);
            UltraTree tree = group._mUltraTree;

            // Only A, B and C are top-level nodes, since A1 sits under A.
            Assert.Equal(3, tree.Nodes.Count);
            Assert.Equal(CheckState.Checked, tree.GetNodeByKey("B").CheckedState);
            Assert.True(tree.GetNodeByKey("B").Enabled);
            Assert.False(tree.GetNodeByKey("C").Enabled);
            // A stays unchecked because ParentIncomplete gives it Incomplete, while FixedStatus
            // gives B Complete, which shows as Checked.
            Assert.Equal(CheckState.Unchecked, tree.GetNodeByKey("A").CheckedState);
            Assert.True(tree.GetNodeByKey("A1").Enabled);
        }

        [Fact]
        public void MoveNextAndPrev_StepThroughEnabledStepsOnly()
        {
            WorkFlowMenuGroup group;
            WorkFlowMenu menu = Menu(out group);
            UltraTree tree = group._mUltraTree;

            // The first MoveNext with nothing selected lands on A. Later calls go depth-first
            // through A1 and B and skip C, which is disabled.
            menu.MoveNext();
            Assert.Equal("A", tree.SelectedNodes[0].Key);
            menu.MoveNext();
            Assert.Equal("A1", tree.SelectedNodes[0].Key);
            menu.MoveNext();
            Assert.Equal("B", tree.SelectedNodes[0].Key);
            // With no enabled step after B and no other group, MoveNext keeps B selected and does
            // not add a second selection.
            menu.MoveNext();
            Assert.Equal("B", tree.SelectedNodes[0].Key);
            Assert.Equal(1, tree.SelectedNodes.Count);

            menu.MovePrev();
            Assert.Equal("A1", tree.SelectedNodes[0].Key);
        }

        [Fact]
        public void DependencyRules_DisableAStepWhoseRuleFindsNoStatusRow()
        {
            WorkFlowMenu menu = new WorkFlowMenu();
            menu.AccessibleSet = true;
            DataTable dep = new DataTable("work_flow_dpndncy");
            dep.Columns.Add("ITM_ID");
            dep.Columns.Add("WHERE_TXT");
            // B gets Complete from FixedStatus, so D's rule matches and D stays enabled. A gets no
            // Complete status because no bottom-up handler is added here, so E's rule matches
            // nothing and E is disabled.
            dep.Rows.Add("D", "ITM_ID = 'B' AND Status = 'Complete'");
            dep.Rows.Add("E", "ITM_ID = 'A' AND Status = 'Complete'");
            menu._m_dsParams.Tables.Add(dep);
            WorkFlowMenuGroup group = new WorkFlowMenuGroup();
            group.GroupID = "G1";
            group.GroupData = Steps(new[] { "A", "G1" }, new[] { "B", "G1" }, new[] { "D", "G1" }, new[] { "E", "G1" });
            menu.Groups.Add(group);
            menu.AddTopDown(new FixedStatus());
            group.Expanded = true;

            UltraTree tree = group._mUltraTree;
            Assert.True(tree.GetNodeByKey("D").Enabled);
            Assert.False(tree.GetNodeByKey("E").Enabled);
            Assert.True(tree.GetNodeByKey("A").Enabled);
        }
            [Fact]
        public void MoveNext_PastTheLastStep_GoesToTheNextGroupsFirstStep()
        {
            WorkFlowMenu menu = new WorkFlowMenu();
            menu._mb_DependOff = true;
            menu.AccessibleSet = true;
            // Both groups share one DataSet. Each group shows only the rows whose parent id equals
            // its GroupID, so G2 shows D and E.
            DataSet steps = Steps(new[] { "A", "G1" }, new[] { "B", "G1" }, new[] { "D", "G2" }, new[] { "E", "G2" });
            WorkFlowMenuGroup first = new WorkFlowMenuGroup { GroupID = "G1" };
            WorkFlowMenuGroup second = new WorkFlowMenuGroup { GroupID = "G2" };
            first.GroupData = steps;
            second.GroupData = steps;
            menu.Groups.Add(first);
            menu.Groups.Add(second);
            menu.AddTopDown(new FixedStatus());

            menu.MoveNext();
            menu.MoveNext();
            Assert.Equal("B", first._mUltraTree.SelectedNodes[0].Key);
            // The third step leaves G1. The test expects G2 to expand and become active, G1's
            // selection to be cleared, and G2's first step to be selected.
            menu.MoveNext();

            Assert.True(second.Expanded);
            Assert.True(second.isActiveGroup);
            Assert.False(first.isActiveGroup);
            Assert.Equal(0, first._mUltraTree.SelectedNodes.Count);
            Assert.Equal("D", second._mUltraTree.SelectedNodes[0].Key);
        }

        [Fact]
        public void MoveNextAndPrev_EnterANeighbourGroupWhoseOnlyStepIsEnabled()
        {
            WorkFlowMenu menu = new WorkFlowMenu();
            menu._mb_DependOff = true;
            menu.AccessibleSet = true;
            // No handlers are registered, so both single steps count as enabled and moving crosses
            // groups in both directions.
            DataSet steps = Steps(new[] { "A", "G1" }, new[] { "D", "G2" });
            WorkFlowMenuGroup first = new WorkFlowMenuGroup { GroupID = "G1", GroupData = steps };
            WorkFlowMenuGroup second = new WorkFlowMenuGroup { GroupID = "G2", GroupData = steps };
            menu.Groups.Add(first);
            menu.Groups.Add(second);

            menu.MoveNext();
            menu.MoveNext();
            Assert.True(second.isActiveGroup);
            Assert.Equal("D", second._mUltraTree.SelectedNodes[0].Key);

            menu.MovePrev();
            Assert.True(first.isActiveGroup);
            Assert.Equal("A", first._mUltraTree.SelectedNodes[0].Key);
        }

        [Fact]
        public void RefreshNodeStatus_KeepsTheStatusOfAStepWhoseKeyItPrefixes()
        {
            WorkFlowMenu menu = new WorkFlowMenu();
            menu.AccessibleSet = true;
            DataTable dep = new DataTable("work_flow_dpndncy");
            dep.Columns.Add("ITM_ID");
            dep.Columns.Add("WHERE_TXT");
            // D depends only on a row for BX. FixedStatus gives B Complete and leaves BX
            // NotDetermined.
            dep.Rows.Add("D", "ITM_ID = 'BX'");
            menu._m_dsParams.Tables.Add(dep);
            WorkFlowMenuGroup group = new WorkFlowMenuGroup { GroupID = "G1" };
            group.GroupData = Steps(new[] { "B", "G1" }, new[] { "BX", "G1" }, new[] { "D", "G1" });
            menu.Groups.Add(group);
            menu.AddTopDown(new FixedStatus());
            group.Expanded = true;
            UltraTree tree = group._mUltraTree;

            // Refreshing B, whose key is a prefix of BX, must leave BX's status row in place so
            // that refreshing D still finds it and keeps D enabled.
            menu.RefreshNodeStatus(tree.GetNodeByKey("B"), group);
            menu.RefreshNodeStatus(tree.GetNodeByKey("D"), group);

            Assert.True(tree.GetNodeByKey("D").Enabled);
        }
    }
}
