/*
 * Shows a workflow as an explorer bar of groups, each holding a tree of steps, and works out a
 * status for each step that decides whether it is enabled and how it is drawn. RefreshStatus and
 * RefreshNodeStatus build a per-call DataSet from the bar's parameters, the group's parameters and
 * a snapshot of the statuses recorded so far. SetStatus then tries top-down handlers, a dependency
 * check, and failing those the children and the bottom-up handlers. SetNodeStatus records each
 * result in a status table and applies it to the node. MoveNext and MovePrev step the selection to
 * the next or previous usable step, calling LoadChildren on unloaded top-level nodes and crossing
 * into neighbouring groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;
using System.Data;
using System.Windows.Forms;


namespace Zallenix.WinformsControls
{
    public class WorkFlowMenu : UltraExplorerBar
    {
        /// <summary>
        /// NotDetermined means no decision yet and lets SetStatus fall through to its next stage.
        /// Names are stored as text in the Status column, so Complete is recorded as the string
        /// "Complete".
        /// </summary>
        public enum WorkFlowStatusTypes
        {
            Complete,
            Incomplete,
            Disabled,
            NRActive,
            NRDisabled,
            NotDetermined,
        }
        
        public bool _mb_SkipNextRefresh;
        //if true the refresh process will rely completely on the handlers for processing
        public bool _mb_DependOff;

        /// <summary>
        /// Chooses how SetNodeStatus shows Complete, Incomplete and Disabled: check boxes when
        /// true, images from the tree's ImageList when false.
        /// </summary>
        bool _mb_isAccessible;
        /// <summary>
        /// True only while RefreshStatus or RefreshNodeStatus is running; the refreshing property
        /// exposes it.
        /// </summary>
        bool _mb_refreshing;
        /// <summary>
        /// Handlers run in the order they were added: top-down ones before a node's children are
        /// visited, bottom-up ones after.
        /// </summary>
        List<IChain> _m_topdownlist;
        List<IChain> _m_bottomuplist;
        /// <summary>
        /// Holds the bar-wide parameters in a WorkFlowParams table of ParamName and Value strings.
        /// Each status pass works on a copy merged with the group's own parameters.
        /// </summary>
        public DataSet _m_dsParams;

        /// <summary>
        /// Gets one ITM_ID and Status row per SetNodeStatus call. IntraControlHandler looks this
        /// table up by its name, StatusTable, in the copied DataSet.
        /// </summary>
        DataSet _m_dsNodeStatus;

        public bool AccessibleSet
        {
            get { return _mb_isAccessible; }
            set { _mb_isAccessible = value; }
        }

        public bool refreshing
        {
            get { return _mb_refreshing; }
            set { _mb_refreshing = value; }
        }

        /// <summary>
        /// Returns the live list, so callers can add or remove handlers directly as well as through
        /// AddTopDown.
        /// </summary>
        public List<IChain> TopDownList
        {
            get { return _m_topdownlist; }
        }

        public List<IChain> BottomUpList
        {
            get { return _m_bottomuplist; }
        }

        /// <summary>
        /// Builds the two empty handler lists and the two DataSets with their string columns. The
        /// status code and IntraControlHandler select on the table and column names set here.
        /// </summary>
        public WorkFlowMenu()
        {

            _m_topdownlist = new List<IChain>();
            _m_bottomuplist = new List<IChain>();
            _m_dsParams = new DataSet();
            DataTable m_dtParams = new DataTable("WorkFlowParams");
            _m_dsParams.Tables.Add(m_dtParams);
            DataColumn m_dcParamName = new DataColumn("ParamName",typeof(string ));
            m_dcParamName.Caption = "Parameter Name";
            DataColumn m_dcValue = new DataColumn("Value",typeof(string));
            m_dcValue.Caption = "Value";
            _m_dsParams.Tables[0].Columns.AddRange(new DataColumn[] { m_dcParamName, m_dcValue });

            _m_dsNodeStatus = new DataSet();
            DataTable m_dtStatus = new DataTable("StatusTable");
            _m_dsNodeStatus.Tables.Add(m_dtStatus);
            DataColumn m_dcID = new DataColumn("ITM_ID",typeof (string));
            m_dcID.Caption = "Item ID";
            DataColumn m_dcStatus = new DataColumn("Status",typeof (string));
            m_dcStatus.Caption = "Status";
            _m_dsNodeStatus.Tables[0].Columns.AddRange(new DataColumn[] { m_dcID, m_dcStatus });

        }

        /// <summary>
        /// Each added group's container control is placed in this bar's Controls collection so its
        /// tree can be shown.
        /// </summary>
        protected override void OnGroupAdded(GroupEventArgs e)
        {
            this.Controls.Add(e.Group.Container);
        }

        protected override void OnGroupExpanding(CancelableGroupEventArgs e)
        {
            
            Cursor.Current = Cursors.WaitCursor;
            base.OnGroupExpanding(e);
            ((WorkFlowMenuGroup)e.Group).LoadGroup();
            // RefreshStatus walks only groups whose isLoaded is true and the nodes already in
            // their trees, so it runs after LoadGroup.
            this.RefreshStatus();
            Cursor.Current = Cursors.Default;
        }

        public void AddTopDown(IChain handler)
        {
            this._m_topdownlist.Add(handler);
        }

        public void AddBottomUp(IChain handler)
        {
            this._m_bottomuplist.Add(handler);
        }

        /// <summary>
        /// Resolves a node's status in stages and stops at the first stage that returns anything
        /// but NotDetermined. The stages are the top-down handlers, then the dependency check
        /// unless _mb_DependOff is set, then the children recursively followed by the bottom-up
        /// handlers. When a node is decided early, its children are never visited, so their rows
        /// are not recorded and their display is left as it was.
        /// </summary>
        public void SetStatus(ref UltraTreeNode node, DataSet workflowParams)
        {
            WorkFlowStatusTypes m_wfst = WorkFlowStatusTypes.NotDetermined;

            // Within the list, the first handler that decides wins; later handlers are not called.
            foreach(IChain c in this._m_topdownlist)
            {
                m_wfst = c.Process(node, workflowParams);
                if (m_wfst != WorkFlowStatusTypes.NotDetermined)
                    break;
            }

            if (!_mb_DependOff)
            {
                if (m_wfst == WorkFlowStatusTypes.NotDetermined)
                {
                    IChain c = new IntraControlHandler();
                    m_wfst = c.Process(node, workflowParams);
                    
                }
            }

            if (m_wfst == WorkFlowStatusTypes.NotDetermined)
            {
                if (node.Nodes.Count > 0)
                {
                    for (int i = 0; i < node.Nodes.Count; i++)
                    {
                        UltraTreeNode childProp = node.Nodes[i];
                        SetStatus(ref childProp, workflowParams);
                    }
                }
                // With no bottom-up handlers, or none that decide, the node stays NotDetermined
                // and is shown enabled with the plus-minus style.
                foreach (IChain c in this._m_bottomuplist)
                {
                    m_wfst = c.Process(node, workflowParams);
                    if (m_wfst != WorkFlowStatusTypes.NotDetermined)
                        break;
                }
                
            }
            // The result is recorded and applied whatever it is, NotDetermined included.
            SetNodeStatus(ref node, m_wfst);
            
        }

        /// <summary>
        /// Appends a status row without removing older rows for the same key. Callers therefore
        /// clear the table first (RefreshStatus) or the subtree's rows (ClearNodeStatus).
        /// </summary>
        private void SetNodeStatus(ref UltraTreeNode node, WorkFlowStatusTypes newStatus)
        {
            DataRow row = _m_dsNodeStatus.Tables[0].NewRow();
            row["ITM_ID"] = node.Key.ToString();
            row["Status"] = newStatus.ToString();
            _m_dsNodeStatus.Tables[0].Rows.Add(row);
                // In image mode, Complete, Incomplete and Disabled use image slots 0, 1 and 2 of
                // the tree control's ImageList, so that list needs at least three images. For
                // example, Disabled with _mb_isAccessible false disables the node, clears its left
                // images, sets the plus-minus style and adds image 2.
                switch (newStatus)
                {
                    case WorkFlowStatusTypes.Complete:
                        node.Enabled = true;
                        node.LeftImages.Clear();
                        if (_mb_isAccessible)
                        {
                            if (node.Override.NodeStyle != NodeStyle.CheckBox)
                                node.Override.NodeStyle = NodeStyle.CheckBox;
                            node.CheckedState = CheckState.Checked;
                        }
                        else
                        {
                            if (node.Override.NodeStyle != NodeStyle.PlusMinusGlyph)
                                node.Override.NodeStyle = NodeStyle.PlusMinusGlyph;
                            node.LeftImages.Add(node.Control.ImageList.Images[0]);
                        }
                        break;
                    case WorkFlowStatusTypes.Incomplete:
                        node.Enabled = true;
                        node.LeftImages.Clear();
                        if (_mb_isAccessible)
                        {
                            if (node.Override.NodeStyle != NodeStyle.CheckBox)
                                node.Override.NodeStyle = NodeStyle.CheckBox;
                            node.CheckedState = CheckState.Unchecked;
                        }
                        else
                        {
                            if (node.Override.NodeStyle != NodeStyle.PlusMinusGlyph)
                                node.Override.NodeStyle = NodeStyle.PlusMinusGlyph;
                            node.LeftImages.Add(node.Control.ImageList.Images[1]);
                        }
                        break;
                    case WorkFlowStatusTypes.Disabled:
                        node.Enabled = false;
                        node.LeftImages.Clear();
                        if (_mb_isAccessible)
                        {
                            if (node.Override.NodeStyle != NodeStyle.CheckBox)
                                node.Override.NodeStyle = NodeStyle.CheckBox;
                            node.CheckedState = CheckState.Unchecked;
                        }
                        else
                        {
                            if (node.Override.NodeStyle != NodeStyle.PlusMinusGlyph)
                                node.Override.NodeStyle = NodeStyle.PlusMinusGlyph;
                            node.LeftImages.Add(node.Control.ImageList.Images[2]);
                        }
                        break;
                    // NRActive, NRDisabled and NotDetermined only set Enabled and the node style;
                    // left images and check state keep their previous values.
                    case WorkFlowStatusTypes.NRActive:
                        node.Enabled = true;
                        if (node.Override.NodeStyle != NodeStyle.PlusMinusGlyph)
                            node.Override.NodeStyle = NodeStyle.PlusMinusGlyph;
                        break;
                    case WorkFlowStatusTypes.NRDisabled:
                        node.Enabled = false;
                        if (node.Override.NodeStyle != NodeStyle.PlusMinusGlyph)
                            node.Override.NodeStyle = NodeStyle.PlusMinusGlyph;
                        break;
                    case WorkFlowStatusTypes.NotDetermined:
                        node.Enabled = true;
                        if (node.Override.NodeStyle != NodeStyle.PlusMinusGlyph)
                            node.Override.NodeStyle = NodeStyle.PlusMinusGlyph;
                        break;
                    // Reached only by values cast from integers outside the declared members.
                    default:
                        node.Enabled = true;
                        if (node.Override.NodeStyle != NodeStyle.PlusMinusGlyph)
                            node.Override.NodeStyle = NodeStyle.PlusMinusGlyph;
                        break;
                }
        }

        /// <summary>
        /// Moves the selection back one usable step. Only the active group and its first selected
        /// node are used, and nothing happens if no group is active or the active group has no
        /// selection.
        /// </summary>
        public void MovePrev()
        {
            foreach (WorkFlowMenuGroup group in this.Groups)
            {
                if (group.isActiveGroup)
                {
                    int thisindex = group.Index;
                    foreach (UltraTreeNode selNode in group._mUltraTree.SelectedNodes)
                    {
                        // If no usable step remains in this group, the walk continues into the
                        // nearest earlier group that has nodes.
                        UltraTreeNode prevNode = PrevEnabledNode(selNode, group);
                        if (prevNode != null)
                        {
                            prevNode.Selected = true;
                            prevNode.BringIntoView();
                        }
                        else
                        {
                            // The first group has nothing before it, so the selection stays where
                            // it is.
                            if ((thisindex - 1) < 0)
                                break;

                            int prevGroupIndex = (thisindex - 1);
                            bool boolDoesHaveNodes = true;
                            // Each candidate group is expanded before its node count is read;
                            // empty ones are collapsed again and skipped. For example, starting
                            // from group 3 with groups 2 and 1 empty, groups 2 and 1 open and
                            // close and group 0 is tried.
                            this.Groups[prevGroupIndex].Expanded = true;
                            while (((WorkFlowMenuGroup)this.Groups[prevGroupIndex])._mUltraTree.Nodes.Count <= 0)
                            {
                                this.Groups[prevGroupIndex].Expanded = false;
                                prevGroupIndex = prevGroupIndex - 1;
                                if (prevGroupIndex >= 0)
                                {
                                    this.Groups[prevGroupIndex].Expanded = true;
                                }
                                else
                                {
                                    boolDoesHaveNodes = false;
                                    break;
                                }
                            }

                            // boolDoesHaveNodes is false when every earlier group was empty, and
                            // then nothing changes.
                            if (boolDoesHaveNodes)
                            {
                                // The group is switched only if its last leaf or a step before it
                                // is usable.
                                if (PrevEnabledNode(((WorkFlowMenuGroup)this.Groups[prevGroupIndex]).GetLastLeaf(((WorkFlowMenuGroup)this.Groups[prevGroupIndex])._mUltraTree.Nodes[(((WorkFlowMenuGroup)this.Groups[prevGroupIndex])._mUltraTree.Nodes.Count) - 1]),
                                    (WorkFlowMenuGroup)this.Groups[prevGroupIndex]) != null
                                    || IsUsableNode(((WorkFlowMenuGroup)this.Groups[prevGroupIndex]).GetLastLeaf(((WorkFlowMenuGroup)this.Groups[prevGroupIndex])._mUltraTree.Nodes[(((WorkFlowMenuGroup)this.Groups[prevGroupIndex])._mUltraTree.Nodes.Count) - 1])))
                                {
                                    // HideAllSelection spares only groups with this GroupID, so
                                    // every other group loses its selection and active flag before
                                    // this one is marked active.
                                    HideAllSelection(((WorkFlowMenuGroup)this.Groups[prevGroupIndex]).GroupID);
                                    ((WorkFlowMenuGroup)this.Groups[prevGroupIndex])._mUltraTree.SelectedNodes.Clear();
                                    ((WorkFlowMenuGroup)this.Groups[prevGroupIndex])._mUltraTree.HideSelection = false;
                                    ((WorkFlowMenuGroup)this.Groups[prevGroupIndex]).isActiveGroup = true;
                                    UltraTreeNode prevNodePart = ((WorkFlowMenuGroup)this.Groups[prevGroupIndex]).GetLastLeaf(
                                        ((WorkFlowMenuGroup)this.Groups[prevGroupIndex])._mUltraTree.Nodes[(((WorkFlowMenuGroup)this.Groups[prevGroupIndex])._mUltraTree.Nodes.Count) - 1]);
                                    // The leaf is selected if it is usable. Otherwise the earlier
                                    // usable step is selected, and the check above guarantees such
                                    // a step exists whenever the leaf itself is not usable.
                                    if (prevNodePart.Enabled)
                                    {
                                        if (((System.Collections.Hashtable)prevNodePart.Tag)["Skipped"] == null || (((System.Collections.Hashtable)prevNodePart.Tag)["Skipped"] != null && ((System.Collections.Hashtable)prevNodePart.Tag)["Skipped"].ToString() != "True"))
                                            prevNodePart.Selected = true;
                                        else
                                            PrevEnabledNode(prevNodePart, ((WorkFlowMenuGroup)this.Groups[prevGroupIndex])).Selected = true;
                                    }
                                    else
                                        PrevEnabledNode(prevNodePart, ((WorkFlowMenuGroup)this.Groups[prevGroupIndex])).Selected = true;
                                }

                            }
                        }
                        // Only the first selected node drives the move; the loop ends after it
                        // either way.
                        break;
                    }
                    break;
                }

            }
        }

        /// <summary>
        /// Returns the nearest earlier visible node that is enabled and not marked Skipped,
        /// recursing past unusable ones, or null at the top of the tree. An unloaded top-level
        /// predecessor (Tag["Loaded"] is "FALSE") first gets LoadChildren, is marked "TRUE" and has
        /// its subtree status refreshed. Every node's Tag must be a Hashtable, and any top-level
        /// node reached here must carry a Loaded entry.
        /// </summary>
        private UltraTreeNode PrevEnabledNode(UltraTreeNode thisNode, WorkFlowMenuGroup thisGroup)
        {
            UltraTreeNode returnNode = null;
            if (thisNode.PrevVisibleNode != null)
            {
                if (thisNode.PrevVisibleNode.Level == 0 && ((System.Collections.Hashtable)thisNode.PrevVisibleNode.Tag)["Loaded"].ToString() == "FALSE")
                {
                    Cursor.Current = Cursors.WaitCursor;
                    thisGroup.LoadChildren(thisNode.PrevVisibleNode.Key, thisNode.PrevVisibleNode);
                    ((System.Collections.Hashtable)thisNode.PrevVisibleNode.Tag)["Loaded"] = "TRUE";
                    RefreshNodeStatus(thisNode.PrevVisibleNode, thisGroup);
                    Cursor.Current = Cursors.Default;
                }
                // ExpandAll puts the predecessor's descendants between it and thisNode, so
                // PrevVisibleNode is read again below and then gives the deepest last descendant.
                // For example, stepping back from root R2 past a collapsed R1 lands on R1's last
                // leaf, not on R1 itself.
                thisNode.PrevVisibleNode.ExpandAll();
            }
            if (thisNode.PrevVisibleNode != null)
            {
                // Skipped counts only when its text is exactly "True"; a missing entry means not
                // skipped.
                if (!thisNode.PrevVisibleNode.Enabled ||
                      (((System.Collections.Hashtable)thisNode.PrevVisibleNode.Tag)["Skipped"] != null && ((System.Collections.Hashtable)thisNode.PrevVisibleNode.Tag)["Skipped"].ToString() == "True"))
                    returnNode = PrevEnabledNode(thisNode.PrevVisibleNode, thisGroup);
                else
                    returnNode = thisNode.PrevVisibleNode;
            }
            return returnNode;
        }

        /// <summary>
        /// Works like PrevEnabledNode but forward. It calls LoadChildren on thisNode itself when it
        /// is an unloaded top-level node, and expands thisNode so that its children become the next
        /// visible nodes. It returns null after the last visible node.
        /// </summary>
        private UltraTreeNode NextEnabledNode(UltraTreeNode thisNode, WorkFlowMenuGroup thisGroup)
        {
            UltraTreeNode returnNode = null;
            // Only top-level nodes are loaded this way; setting Loaded to "TRUE" makes later
            // passes skip the load.
            if (thisNode.Level == 0 && ((System.Collections.Hashtable)thisNode.Tag)["Loaded"].ToString() == "FALSE")
            {
                Cursor.Current = Cursors.WaitCursor;
                thisGroup.LoadChildren(thisNode.Key, thisNode);
                ((System.Collections.Hashtable)thisNode.Tag)["Loaded"] = "TRUE";
                RefreshNodeStatus(thisNode, thisGroup);
                Cursor.Current = Cursors.Default;
            }
            if (thisNode.Nodes.Count > 0)
                thisNode.Expanded = true;
            if (thisNode.NextVisibleNode != null)
            {
                if (!thisNode.NextVisibleNode.Enabled ||
                   (((System.Collections.Hashtable)thisNode.NextVisibleNode.Tag)["Skipped"] != null && ((System.Collections.Hashtable)thisNode.NextVisibleNode.Tag)["Skipped"].ToString() == "True"))
                    returnNode = NextEnabledNode(thisNode.NextVisibleNode, thisGroup);
                else
                    returnNode = thisNode.NextVisibleNode;
            }
            return returnNode;
        }

        /// <summary>
        /// Moves the selection forward one usable step, crossing into later groups when the current
        /// one has none left. With no active group, or an active group without a selection, it
        /// falls back to the first group and its first enabled step.
        /// </summary>
        public void MoveNext()
        {
            bool foundGroup = false;
            foreach (WorkFlowMenuGroup group in this.Groups)
            {
                if (group.isActiveGroup)
                {
                    foundGroup = true;
                    int thisindex = group.Index;
                    bool foundNode = false;
                    foreach (UltraTreeNode selNode in group._mUltraTree.SelectedNodes)
                    {
                        foundNode = true;
                        if (selNode.Nodes.Count > 0)
                            selNode.Expanded = true;
                        UltraTreeNode nextNode = NextEnabledNode(selNode, group);
                        if (nextNode != null)
                        {
                            nextNode.Selected = true;
                            nextNode.BringIntoView();
                        }
                        else
                        {
                            // The last group has nothing after it, so the selection stays where it
                            // is.
                            if ((Groups.Count-1) < ((thisindex + 1)))
                                break;

                            int nextGroupIndex = (thisindex + 1);
                            bool boolDoesHaveNodes = true;
                            // Later groups are expanded and tried in turn; empty ones are
                            // collapsed again, and if all are empty nothing changes.
                            this.Groups[nextGroupIndex].Expanded = true;
                            while (((WorkFlowMenuGroup)this.Groups[nextGroupIndex])._mUltraTree.Nodes.Count <= 0)
                            {
                                this.Groups[nextGroupIndex].Expanded = false;
                                nextGroupIndex = nextGroupIndex + 1;
                                if ((Groups.Count - 1) >= nextGroupIndex )
                                {
                                    this.Groups[nextGroupIndex].Expanded = true;
                                }
                                else
                                {
                                    boolDoesHaveNodes = false;
                                    break;
                                }
                            }

                            if (boolDoesHaveNodes)
                            {
                                // The group is switched only if its first root is usable or a
                                // usable step follows it.
                                if (NextEnabledNode(((WorkFlowMenuGroup)this.Groups[nextGroupIndex])._mUltraTree.Nodes[0],
                                    (WorkFlowMenuGroup)this.Groups[nextGroupIndex]) != null
                                    || IsUsableNode(((WorkFlowMenuGroup)this.Groups[nextGroupIndex])._mUltraTree.Nodes[0]))
                                {
                                    HideAllSelection(((WorkFlowMenuGroup)this.Groups[nextGroupIndex]).GroupID);
                                    ((WorkFlowMenuGroup)this.Groups[nextGroupIndex])._mUltraTree.SelectedNodes.Clear();
                                    ((WorkFlowMenuGroup)this.Groups[nextGroupIndex])._mUltraTree.HideSelection = false;
                                    ((WorkFlowMenuGroup)this.Groups[nextGroupIndex]).isActiveGroup = true;
                                    // Only Enabled is checked here, so an enabled first root is
                                    // selected even when it is marked Skipped.
                                    if (((WorkFlowMenuGroup)this.Groups[nextGroupIndex])._mUltraTree.Nodes[0].Enabled)
                                        ((WorkFlowMenuGroup)this.Groups[nextGroupIndex])._mUltraTree.Nodes[0].Selected = true;
                                    else
                                        NextEnabledNode(((WorkFlowMenuGroup)this.Groups[nextGroupIndex])._mUltraTree.Nodes[0],
                                            (WorkFlowMenuGroup)this.Groups[nextGroupIndex]).Selected = true;
                                }

                            }
                        }
                        break;
                    }
                    // An active group with no selected node is treated as if no group were active.
                    if (!foundNode)
                    {
                        foundGroup = false;
                    }
                    break;
                }
                
            }
            // Groups[0] and its first root node must exist here.
            if (!foundGroup)
            {
                this.Groups[0].Expanded = true;
                HideAllSelection(((WorkFlowMenuGroup)this.Groups[0]).GroupID);
                ((WorkFlowMenuGroup)this.Groups[0])._mUltraTree.HideSelection = false;
                ((WorkFlowMenuGroup)this.Groups[0]).isActiveGroup = true;
                // If the first root is disabled and no usable step follows it, nothing is
                // selected.
                if (((WorkFlowMenuGroup)this.Groups[0])._mUltraTree.Nodes[0].Enabled)
                    ((WorkFlowMenuGroup)this.Groups[0])._mUltraTree.Nodes[0].Selected = true;
                else
                    if (NextEnabledNode(((WorkFlowMenuGroup)this.Groups[0])._mUltraTree.Nodes[0], (WorkFlowMenuGroup)this.Groups[0]) != null)
                        NextEnabledNode(((WorkFlowMenuGroup)this.Groups[0])._mUltraTree.Nodes[0], (WorkFlowMenuGroup)this.Groups[0]).Selected = true;
            }
        }

        /// <summary>
        /// Rebuilds every recorded status: the status table is emptied, then each root of each
        /// loaded group is processed in group and root order. Each root gets a fresh DataSet whose
        /// StatusTable is a snapshot taken just before it. Dependency checks can therefore see
        /// roots finished earlier, but not rows written during the root's own pass; for example,
        /// group 0's second root sees the statuses of the first root's subtree.
        /// </summary>
        public void RefreshStatus()
        {
            _mb_refreshing = true;
            _m_dsNodeStatus.Tables[0].Clear();
            foreach (WorkFlowMenuGroup group in this.Groups)
            {
                if (group.isLoaded)
                {
                    for (int i = 0; i < group._mUltraTree.Nodes.Count; i++)
                    {
                        UltraTreeNode firstLevelNode = group._mUltraTree.Nodes[i];
                        // Working on a copy keeps SetStatus and the handlers from changing the
                        // bar's own parameters.
                        DataSet dsCopy = this._m_dsParams.Copy();
                        dsCopy.Merge(group._m_dsParams);
                        dsCopy.Tables.Add(_m_dsNodeStatus.Tables[0].Copy());
                        SetStatus(ref firstLevelNode, dsCopy);
                    }
                }
            }
            _mb_refreshing = false;
        }

        public void ClearNodeStatus(ref UltraTreeNode node)
        {
            // Prefix match on the key, kept only for the node itself and its descendants. Quotes
            // are doubled for the filter syntax.
            UltraTreeNode root = node;
            // A descendant whose key does not start with this node's key is not matched by the
            // filter and keeps its row. For example, with key A1 the rows A1, A10 and A1-2 match,
            // and A10 is then dropped unless it lies in A1's subtree.
            DataRow[] subnodes = _m_dsNodeStatus.Tables[0].Select("ITM_ID like '" + node.Key.ToString().Replace("'", "''") + "%'")
                .Where(r => IsInSubtree(root, r["ITM_ID"].ToString())).ToArray();
            if (subnodes.Count() > 0)
            {
                for (int i = 0; i < subnodes.Count(); i++)
                {
                    subnodes[i].Delete();
                }
            }
        }

        /// <summary>
        /// Recomputes one subtree. Its old rows are cleared first so that SetNodeStatus does not
        /// leave duplicates, then SetStatus runs with a fresh copy of the parameters and the
        /// remaining statuses. NextEnabledNode and PrevEnabledNode call this after LoadChildren.
        /// </summary>
        public void RefreshNodeStatus(UltraTreeNode node, WorkFlowMenuGroup group)
        {
            _mb_refreshing = true;
            ClearNodeStatus(ref node);
            DataSet dsCopy = this._m_dsParams.Copy();
            dsCopy.Merge(group._m_dsParams);
            dsCopy.Tables.Add(_m_dsNodeStatus.Tables[0].Copy());
            SetStatus(ref node, dsCopy);
            _mb_refreshing = false;
        }

        /// <summary>
        /// Depth-first search through the node's current children; a key not present in this
        /// subtree of the tree is not matched.
        /// </summary>
        private static bool IsInSubtree(UltraTreeNode root, string key)
        {
            if (root.Key.ToString() == key)
                return true;
            foreach (UltraTreeNode child in root.Nodes)
            {
                if (IsInSubtree(child, key))
                    return true;
            }
            return false;
        }

        /// <summary>
        /// A node is usable when it is enabled and not skipped; a Skipped value of "true" in
        /// another letter case does not count as skipped.
        /// </summary>
        private static bool IsUsableNode(UltraTreeNode node)
        {
            return node.Enabled && (((System.Collections.Hashtable)node.Tag)["Skipped"] == null || ((System.Collections.Hashtable)node.Tag)["Skipped"].ToString() != "True");
        }

        /// <summary>
        /// Clears the selection and active flag of every group whose GroupID differs from
        /// exceptGroupID; groups with that ID are left as they are.
        /// </summary>
        public void HideAllSelection(string exceptGroupID)
        {
            foreach (WorkFlowMenuGroup group in this.Groups)
            {
                if (group.GroupID != exceptGroupID)
                {
                    group._mUltraTree.SelectedNodes.Clear();
                    group.isActiveGroup = false;
                }
            }
        }
    }
}
