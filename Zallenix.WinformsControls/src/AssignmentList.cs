/*
 * Hosts two trees side by side, with Assign, Unassign and Auto Assign buttons between them and a
 * radio option list above each, and passes button, option, selection and drop events on to the
 * hosting form, which does the actual assigning. The host sets the level arrays and count options,
 * then calls CreateTree for each side with a top-level table whose child relations chain down
 * through the deeper tables. Node keys are built as '|'-joined key paths, which lets a reload
 * restore expanded nodes and lets GetLevels split a key back into Key and ParentKey. The selection
 * and workload getters read the trees back into new DataTables. The workload getters do this by
 * parsing the count suffix that CreateTree wrote into top-level node text, so the count settings
 * must not change between building a tree and reading it.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Infragistics.Win;
using Infragistics.Win.UltraWinTree;

namespace Zallenix.WinformsControls {
    public partial class AssignmentList : UserControl {

        /// <summary>
        /// Defaults used by CreateTree and by the workload getters. The labels are written into
        /// top-level node text and later parsed back out, so they must stay the same between
        /// building a tree and reading its workload.
        /// </summary>
        private bool _sourceShowNodeCount = true;
        private string _sourceNodeCountLabel = "Remaining Total";
        private bool _destinationShowNodeCount = true;
        private string _destinationNodeCountLabel = "Workload";

        public AssignmentList() {
            InitializeComponent();
            // AfterSelect is wired here rather than in InitializeComponent. Both handlers only
            // forward to SourceTreeSelectedEvent and DestinationTreeSelectedEvent.
            this.DestinationTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.DestinationTree_AfterSelect);
            this.SourceTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.SourceTree_AfterSelect);
        }
        #region "Events"
        /// <summary>
        /// Raised from the Assign button's Click with the button as sender. The control moves no
        /// nodes itself, so a subscriber has to read the selections and call CreateTree again
        /// before any change shows in the trees.
        /// </summary>
        public event System.EventHandler AssignButtonClickEvent;

#pragma warning disable 67
        /// <summary>
        /// Used to notify external objects that the Assign button has been clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAssign_Click(object sender, System.EventArgs e) {
            //Click event
            if (AssignButtonClickEvent != null) {
                AssignButtonClickEvent(sender, e);
            }
        }

        public event System.EventHandler UnassignButtonClickEvent;

        /// <summary>
        /// Used to notify external objects that the Unassign button has been clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnUnassign_Click(object sender, System.EventArgs e) {
            //Click event
            if (UnassignButtonClickEvent != null) {
                UnassignButtonClickEvent(sender, e);
            }
        }

        public event System.EventHandler AutoAssignButtonClickEvent;

        /// <summary>
        /// Used to notify external objects that the Auto Assign button has been clicked
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAutoAssign_Click(object sender, System.EventArgs e) {
            //Click event
            if (AutoAssignButtonClickEvent != null) {
                AutoAssignButtonClickEvent(sender, e);
            }
        }

        /// <summary>
        /// Raised when the checked item in the source radio list changes, with the radio list as
        /// sender.
        /// </summary>
        public event System.EventHandler SourceOptionChangeEvent;

        /// <summary>
        /// Use to notify external objects when user changes source options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rblSourceOptions_ValueChanged(object sender, System.EventArgs e) {
            if (SourceOptionChangeEvent != null) {
                SourceOptionChangeEvent(sender, e);
            }
        }

        public event System.EventHandler DestinationOptionChangeEvent;

        /// <summary>
        /// Use to notify external objects when user change destination options
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void rblDestinationOptions_ValueChanged(object sender, System.EventArgs e) {
            if (DestinationOptionChangeEvent != null) {
                DestinationOptionChangeEvent(sender, e);
            }
        }

        /// <summary>
        /// The sender is the tree that received the drop. e.Data holds the SelectedNodes collection
        /// that SourceTree_SelectionDragStart passed to DoDragDrop, whichever tree the drag started
        /// in.
        /// </summary>
        public event System.Windows.Forms.DragEventHandler DestinationTreeDragDropEvent;

        /// <summary>
        /// Used to notify external objects that the user dragged something to the destination tree and dropped it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DestinationTree_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
            // DragEventArgs carries screen coordinates, so they are converted into the tree's
            // client space before hit-testing. Hit-testing with the raw values would find the
            // wrong node or none.
            System.Drawing.Point p = new System.Drawing.Point(e.X, e.Y);
            p = ((System.Windows.Forms.Control)sender).PointToClient(p);
            Infragistics.Win.UltraWinTree.UltraTreeNode currentNode = ((Infragistics.Win.UltraWinTree.UltraTree)sender).GetNodeFromPoint(p);
            // The node under the drop point is selected before the event is raised, so subscribers
            // can read the drop target through the destination selection or GetDestinationKey. A
            // drop on empty space leaves the selection unchanged.
            if (currentNode != null) {
                currentNode.Selected = true;
            }

            if (DestinationTreeDragDropEvent != null) {
                DestinationTreeDragDropEvent(sender, e);
            }
        }

        public event System.EventHandler DestinationTreeDragLeaveEvent;
        /// <summary>
        /// Used to notify external objects that user has dragged something away from the destination tree
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DestinationTree_DragLeave(object sender, System.EventArgs e) {
            if (DestinationTreeDragLeaveEvent != null) {
                DestinationTreeDragLeaveEvent(sender, e);
            }
        }

        /// <summary>
        /// Raised when nodes are dropped onto the source tree. Unlike the destination drop, no node
        /// under the cursor is selected first.
        /// </summary>
        public event System.Windows.Forms.DragEventHandler SourceTreeDragDropEvent;
        /// <summary>
        /// Used to notify external objects that the user dragged something to the source tree and dropped it
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SourceTree_DragDrop(object sender, System.Windows.Forms.DragEventArgs e) {
            if (SourceTreeDragDropEvent != null) {
                SourceTreeDragDropEvent(sender, e);
            }
        }

        /// <summary>
        /// The SelectEventArgs is passed on typed as EventArgs, so subscribers must cast it to
        /// reach the new selection.
        /// </summary>
        public event System.EventHandler SourceTreeSelectedEvent;
        /// <summary>
        /// Used to notify external objects that the selection in the source tree has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SourceTree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e) {
            if (SourceTreeSelectedEvent != null) {
                SourceTreeSelectedEvent(sender, e);
            }
        }

        /// <summary>
        /// As with the source tree, subscribers receive the SelectEventArgs typed as plain
        /// EventArgs.
        /// </summary>
        public event System.EventHandler DestinationTreeSelectedEvent;
        /// <summary>
        /// Used to notify external objects that the selection in the destination tree has changed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DestinationTree_AfterSelect(object sender, Infragistics.Win.UltraWinTree.SelectEventArgs e) {
            if (DestinationTreeSelectedEvent != null) {
                DestinationTreeSelectedEvent(sender, e);
            }
        }

#pragma warning restore 67
        #endregion

        #region "Property assignments"

        /// <summary>
        /// The button text and visibility properties read and write the buttons directly; they keep
        /// no separate stored value.
        /// </summary>
        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Sets the text of the assign button")]
        public string AssignButtonText {
            get { return this.btnAssign.Text; }
            set { this.btnAssign.Text = value; }
        }
        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Sets the text of the unassign button.")]
        public string UnassignButtonText {
            get { return this.btnUnassign.Text; }
            set { this.btnUnassign.Text = value; }
        }
        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Sets the text of the auto assign button.")]
        public string AutoAssignButtonText {
            get { return this.btnAutoAssign.Text; }
            set { this.btnAutoAssign.Text = value; }
        }
        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Show or Hide assign button.")]
        public bool ShowAssignButton {
            get { return this.btnAssign.Visible; }
            set { this.btnAssign.Visible = value; }
        }
        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Show or Hide unassign button.")]
        public bool ShowUnAssignButton {
            get { return this.btnUnassign.Visible; }
            set { this.btnUnassign.Visible = value; }
        }
        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Show or Hide auto assign button.")]
        public bool ShowAutoAssignButton {
            get { return this.btnAutoAssign.Visible; }
            set { this.btnAutoAssign.Visible = value; }
        }

        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Enable or Disable auto assign button.")]
        public bool EnableAutoAssignButton {
            get { return this.btnAutoAssign.Enabled; }
            set { this.btnAutoAssign.Enabled = value; }
        }

        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Sets the header for Source options.")]
        public string SourceOptionHeader {
            get { return this.gbSource.Text; }
            set { this.gbSource.Text = value; }
        }

        /// <summary>
        /// The getter builds a new array that holds the same item objects as the radio list.
        /// Editing an item through the array changes the list, but replacing entries in the array
        /// does not.
        /// </summary>
        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Sets the options for Source filter.")]
        public ValueListItem[] SourceOptions {
            get {
                ValueListItem[] voValueListItems = null;
                int i;

                voValueListItems = new ValueListItem[this.rblSourceOptions.Items.Count];

                for (i = 0; i < this.rblSourceOptions.Items.Count; i++) {
                    voValueListItems[i] = this.rblSourceOptions.Items[i];
                }

                return voValueListItems;
            }
            set {
                // The setter replaces every item. An item without a DataValue takes its
                // DisplayText as its value, so checked-item values can be compared by text. The
                // assigned array must not be null.
                this.rblSourceOptions.Items.Clear();
                foreach (ValueListItem item in value) {
                    if (item.DataValue == null)
                        item.DataValue = item.DisplayText;
                    this.rblSourceOptions.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Each entry names the key column and the text column for one depth. Index 0 applies to
        /// rows of the table passed to CreateTree, index 1 to its child table, and so on. The
        /// array's upper bound fixes the deepest level that GetLevels counts and returns, and the
        /// array must cover every relation depth in the data.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible), CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Sets the key and text fields for each level of the Source tree.")]
        public AssignmentListLevel[] SourceLevels {
            get {
                return arrSourceLevels;
            }
            set {
                arrSourceLevels = value;
            }
        }
        private AssignmentListLevel[] arrSourceLevels;

        /// <summary>
        /// Read only by CreateTree and GetSourceWorkLoadRows. The count is written only when
        /// SourceLevels has more than one entry.
        /// </summary>
        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Determines whether to show child node counts in the top level of the Source tree")]
        public bool SourceShowNodeCount {
            get { return this._sourceShowNodeCount; }
            set { this._sourceShowNodeCount = value; }
        }

        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Defines the label to use for child node counts in the Source tree")]
        public string SourceNodeCountLabel {
            get { return this._sourceNodeCountLabel; }
            set { this._sourceNodeCountLabel = value; }
        }

        private string _sourceOptionTableName;

        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Sets the top level table name for the Source tree.")]
        public string SourceOptionTableName {
            get { return this._sourceOptionTableName; }
            set { this._sourceOptionTableName = value; }
        }

        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Sets the header for Destination options.")]
        public string DestinationOptionHeader {
            get { return this.gbDestination.Text; }
            set { this.gbDestination.Text = value; }
        }

        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Sets the options for Destination filter."), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ValueListItem[] DestinationOptions {
            get {
                ValueListItem[] voValueListItems = null;
                int i;

                voValueListItems = new ValueListItem[this.rblDestinationOptions.Items.Count];

                for (i = 0; i < this.rblDestinationOptions.Items.Count; i++) {
                    voValueListItems[i] = this.rblDestinationOptions.Items[i];
                }

                return voValueListItems;
            }
            set {
                this.rblDestinationOptions.Items.Clear();
                foreach (ValueListItem item in value) {
                    if (item.DataValue == null)
                        item.DataValue = item.DisplayText;
                    this.rblDestinationOptions.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Same layout and rules as SourceLevels, applied to the destination tree.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Sets the key and text fields for each level of the Destination tree.")]
        public AssignmentListLevel[] DestinationLevels {
            get {
                return arrDestLevels;
            }
            set {
                this.arrDestLevels = value;
            }
        }
        private AssignmentListLevel[] arrDestLevels;

        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Determines whether to show child node counts in the top level of the Destination tree")]
        public bool DestinationShowNodeCount {
            get { return this._destinationShowNodeCount; }
            set { this._destinationShowNodeCount = value; }
        }

        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Defines the label to use for child node counts in the Destination tree")]
        public string DestinationNodeCountLabel {
            get { return this._destinationNodeCountLabel; }
            set { this._destinationNodeCountLabel = value; }
        }

        private string _destinationOptionTableName;

        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Sets the top level table name for the Destination tree.")]
        public string DestinationOptionTableName {
            get { return this._destinationOptionTableName; }
            set { this._destinationOptionTableName = value; }
        }
        #region "Context Menu Property"
        /// <summary>
        /// Attached to the destination tree only; the source tree gets no context menu from this
        /// control.
        /// </summary>
        [CategoryAttribute("Zallenix Custom Properties"), DescriptionAttribute("Set/Get the destination tree context menu.")]
        public System.Windows.Forms.ContextMenu DestinationContextMenu {
            get { return DestinationTree.ContextMenu; }
            set { DestinationTree.ContextMenu = value; }
        }
        #endregion
        #endregion

        #region "Control specific functionality"
        /// <summary>
        /// Sets Source or Destination option according to option name
        /// </summary>
        /// <param name="Target">Selects Source or Destination tree for change</param>
        /// <param name="NewOptionName">The option name to set</param>
        /// <remarks></remarks>
        public void SetCurrentOption(TargetTypes Target, string NewOptionName) {
            // Items are matched by DisplayText, not DataValue, and the loop does not stop at the
            // first match. With duplicate texts the last match is checked; with no match the
            // checked item stays as it was. Any target other than Source goes to the destination
            // list.
            if (Target == TargetTypes.Source) {
                foreach (Infragistics.Win.ValueListItem voValueListItem in this.rblSourceOptions.Items) {
                    if (voValueListItem.DisplayText == NewOptionName)
                        this.rblSourceOptions.CheckedItem = voValueListItem;
                }
            } else {
                foreach (Infragistics.Win.ValueListItem voValueListItem in this.rblDestinationOptions.Items) {
                    if (voValueListItem.DisplayText == NewOptionName)
                        this.rblDestinationOptions.CheckedItem = voValueListItem;
                }
            }
        }

        /// <summary>
        /// Creates source or destination tree
        /// </summary>
        /// <param name="Target">Sorce or Destination tree selector</param>
        /// <param name="TargetDataTable">Data source for the selected tree.</param>
        /// <remarks></remarks>
        public void CreateTree(TargetTypes Target, DataTable TargetDataTable) {
            // Copies the settings for the chosen side into locals, so the rest of the method
            // serves both trees.
            AssignmentListLevel[] arrLevels = null;
            Tree uTree = null;
            string strNodeCountLabel = "";
            bool bShowNodeCount = true;
            int levelIndex = 0;

            if (Target == TargetTypes.Source) {
                arrLevels = this.SourceLevels;
                uTree = SourceTree;
                strNodeCountLabel = this.SourceNodeCountLabel;
                bShowNodeCount = this.SourceShowNodeCount;
            } else {
                arrLevels = this.DestinationLevels;
                uTree = DestinationTree;
                strNodeCountLabel = this.DestinationNodeCountLabel;
                bShowNodeCount = this.DestinationShowNodeCount;
            }

            //If the tree exists, reload its expanded state
            bool bReloadState = false;
            Hashtable htExpandedState = new Hashtable();
            // Expanded flags are captured before clearing. The rebuilt nodes reuse the same path
            // keys, so each new node can look up its old state. A first build has no nodes and
            // skips this step.
            if (uTree.Nodes.Count > 0) {
                //Save the tree state
                SaveState(ref htExpandedState,
                          uTree.Nodes);
                bReloadState = true;
            }

            //When loading the tree save the scroll position
            string sTopNode = null;
            // The key of the first visible node is kept so the tree can scroll back to it after
            // the rebuild. It is restored only when a vertical scrollbar is present.
            if (uTree.TopNode != null) {
                sTopNode = uTree.TopNode.Key;
            }

            // Nodes are cleared before BeginUpdate; all later adds are batched until EndUpdate.
            uTree.Nodes.Clear();

            uTree.BeginUpdate();
            UltraTreeNode FirstLevelNode;
            foreach (System.Data.DataRow entityRow in TargetDataTable.Rows) {
                // Rows marked Deleted in the top-level table are skipped, so pending deletions
                // disappear from the tree even before the changes are accepted.
                if (entityRow.RowState != DataRowState.Deleted) {
                    //Main node
                    FirstLevelNode = uTree.Nodes.Add(entityRow[arrLevels[levelIndex].Key].ToString(), entityRow[arrLevels[levelIndex].Text].ToString());

                    // A top-level key is the raw key column value with no path prefix, and every
                    // deeper key is built on it. Children come from this table's child relations,
                    // not from the whole DataSet.
                    CreateChildren(TargetDataTable.ChildRelations,
                                   entityRow, FirstLevelNode, arrLevels, levelIndex, entityRow[arrLevels[levelIndex].Key].ToString(),
                                   bReloadState, ref htExpandedState);

                    //Restore expanded state for 1st node
                    if (bReloadState && htExpandedState[entityRow[arrLevels[levelIndex].Key].ToString()] != null) {
                        // The top node's saved state is applied after its children exist. Keys
                        // that are not in the saved table keep their default state.
                        FirstLevelNode.Expanded = (bool)htExpandedState[entityRow[arrLevels[levelIndex].Key].ToString()];
                    }

                    // GetUpperBound(0) is the index of the deepest level, for example 2 when three
                    // levels are defined. With a single level there is nothing below the top to
                    // count, so no suffix is added.
                    int upperBound = arrLevels.GetUpperBound(0);

                    if (upperBound > 0) {
                        if (bShowNodeCount) {
                            // A scratch table with the same columns as the selection tables is
                            // filled by GetLevels only to count the deepest-level leaves under
                            // this node.
                            DataTable dtLevels = new DataTable();

                            DataColumn colKey = new DataColumn("Key", System.Type.GetType("System.String"));
                            dtLevels.Columns.Add(colKey);

                            DataColumn colValue = new DataColumn("Value", System.Type.GetType("System.String"));
                            dtLevels.Columns.Add(colValue);

                            DataColumn colParentKey = new DataColumn("ParentKey", System.Type.GetType("System.String"));
                            dtLevels.Columns.Add(colParentKey);

                            GetLevels(FirstLevelNode, upperBound, ref dtLevels);

                            // Only leaves at the deepest level are counted. With the default
                            // destination label, a top node "Team A" whose two children hold 3 and
                            // 1 leaves becomes "Team A (Workload = 4)". A middle-level node with
                            // no children adds nothing. The workload getters parse this exact
                            // format back.
                            int nNodeCount = dtLevels.Rows.Count;
                            FirstLevelNode.Text = FirstLevelNode.Text + " (" + strNodeCountLabel + " = " + nNodeCount.ToString() + ")";
                        }
                    }
                }
            }
            // Refresh repaints the tree before its scrollbar element is inspected below.
            uTree.EndUpdate();
            uTree.Refresh();

            //Check if tree has vertical scroll
            if (sTopNode != null && _isVerticalScrollBarVisible(uTree)) {
                // The saved key is a full path key, so the same node in the hierarchy is scrolled
                // back to the top.
                uTree.TopNode = uTree.GetNodeByKey(sTopNode);
            }
        }

        /// <summary>
        /// Create chid nodes for tree
        /// </summary>
        /// <param name="row">Parent row</param>
        /// <param name="nodeParent">Node the row and its children relate to</param>
        /// <param name="arrLevels">Column definitions</param>
        /// <param name="levelIndex">Current level index</param>
        /// <param name="newNodeKeyBase">Variable used to created unique keys; the key of the parent node separated by a "|" character</param>
        /// <param name="htState">Variable used to store expanded state of all nodes</param>
        /// <remarks></remarks>
        private void CreateChildren(DataRelationCollection collChildRelations, DataRow row, UltraTreeNode nodeParent, AssignmentListLevel[] arrLevels, int levelIndex, string newNodeKeyBase, bool bReloadState, ref Hashtable htState) {
            // Walks every child relation of the parent row's table. A table with several relations
            // contributes children from each, all at the next level.
            foreach (System.Data.DataRelation dr in collChildRelations) {
                // A child row is added only when it holds the same value as its parent in the
                // parent level's key column. Each child table must therefore contain a column with
                // that name; rows the relation returns with a different value there are skipped.
                foreach (System.Data.DataRow entityRow in row.GetChildRows(dr)) {
                    //If the 2 key values are equal then create a child node.
                    if (row[arrLevels[levelIndex].Key].ToString() == entityRow[arrLevels[levelIndex].Key].ToString()) {
                        // Each key is the parent's path plus this level's key, so the keys run
                        // "12", then "12|7", then "12|7|3". This keeps a child key unique under
                        // different parents, and it is what GetLevels splits on '|'. Key values
                        // must not contain '|' for that split to hold.
                        string strNodeKey = newNodeKeyBase + "|" + entityRow[arrLevels[levelIndex + 1].Key].ToString();

                        UltraTreeNode nodeChild = null;

                        //Check if node was created before
                        int index = nodeParent.Nodes.IndexOf(strNodeKey);
                        // Child rows that share a key under the same parent, for example rows
                        // reached through two relations, merge into the first node. Only the first
                        // row's text is kept, but the children of every such row are added beneath
                        // that node.
                        if (-1 != index) {
                            nodeChild = (UltraTreeNode)nodeParent.Nodes.GetItem(index);
                        } else {
                            nodeChild = nodeParent.Nodes.Add(strNodeKey, entityRow[arrLevels[levelIndex + 1].Text].ToString());
                        }
                        // The recursion uses the child table's own relations and the next level,
                        // so levelIndex + 1 must stay within arrLevels at every relation depth.
                        CreateChildren(dr.ChildTable.ChildRelations,
                                       entityRow, nodeChild, arrLevels, levelIndex + 1, newNodeKeyBase + "|" + entityRow[arrLevels[levelIndex + 1].Key].ToString(),
                                       bReloadState, ref htState);

                        //Restore expanded state
                        if (bReloadState && htState[strNodeKey] != null) {
                            // A child's saved state is restored after its subtree is built, using
                            // the same path key that SaveState recorded.
                            nodeChild.Expanded = (bool)htState[strNodeKey];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Get previously expanded nodes
        /// </summary>
        /// <param name="htState"></param>
        /// <param name="nodes"></param>
        /// <remarks></remarks>
        private void SaveState(ref Hashtable htState, TreeNodesCollection nodes) {
            // Pre-order walk that records each node's Expanded flag under its path key, leaves
            // included. A key already present keeps its first value; without this check, Add would
            // throw on the duplicate.
            foreach (UltraTreeNode node in nodes) {
                if (htState[node.Key] == null) {
                    htState.Add(node.Key, node.Expanded);
                }
                SaveState(ref htState, node.Nodes);
            }
        }

        /// <summary>
        /// Fills the return dataset with the selected values. Internally loops through the selected
        /// nodes and then calls a recursive function to go up through the top level looking for
        /// checked nodes.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public DataTable GetSourceSelectedRows() {
            //We want a datatable with the key, parent key, and text value for all selected items
            DataTable returnTable = new DataTable();

            DataColumn colKey = new DataColumn("Key", System.Type.GetType("System.String"));
            returnTable.Columns.Add(colKey);

            DataColumn colValue = new DataColumn("Value", System.Type.GetType("System.String"));
            returnTable.Columns.Add(colValue);

            DataColumn colParentKey = new DataColumn("ParentKey", System.Type.GetType("System.String"));
            returnTable.Columns.Add(colParentKey);

            // Each selected node contributes every deepest-level leaf below it, or itself if it is
            // such a leaf. Rows are not merged, so selecting a parent together with one of its
            // children lists that child's leaves twice. A selected node that ends above the
            // deepest level with no children adds nothing.
            foreach (UltraTreeNode node in SourceTree.SelectedNodes) {
                //Go up through levels, look for checked nodes
                int upperBound = this.SourceLevels.GetUpperBound(0);

                GetLevels(node, upperBound, ref returnTable);
            }
            return returnTable;
        }

        /// <summary>
        /// Populates the passed in datatable with columns for key, value and parentkey for the
        /// corresponding node and all of its checked children
        /// </summary>
        /// <param name="node"></param>
        /// <param name="levelNum"></param>
        /// <param name="returnTable"></param>
        /// <remarks></remarks>
        private void GetLevels(UltraTreeNode node, int levelNum, ref DataTable returnTable) {
            // The recursion goes down, not up: a node with children passes the call on to them, so
            // only leaves produce rows.
            if (node.HasNodes) {
                //Go down through levels
                foreach (UltraTreeNode currentNode in node.Nodes) {
                    GetLevels(currentNode, levelNum, ref returnTable);
                }
            } else {
                //Select all items at this level
                if (node.Level == levelNum) {
                    // Level counts from 0 at the root, which matches the upper bound of the levels
                    // array. Leaves at a shallower depth are ignored.
                    DataRow row = returnTable.NewRow();

                    // For the key "12|7|3", Key becomes "3" and ParentKey becomes "12|7", the full
                    // path of the parent. A top-level leaf has no '|' and leaves ParentKey as
                    // DBNull.
                    string[] arrKeys = node.Key.Split('|');
                    row["Key"] = arrKeys[arrKeys.GetUpperBound(0)];
                    row["Value"] = node.Text;

                    if (arrKeys.GetUpperBound(0) > 0) {
                        row["ParentKey"] = node.Key.Substring(0, node.Key.LastIndexOf('|'));
                    }

                    returnTable.Rows.Add(row);
                }
            }
        }
        /// <summary>
        /// Fills the return dataset with the selected values. Internally loops through the selected
        /// nodes and then calls a recursive function to go up through the top level looking for
        /// checked nodes.
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public DataTable GetDestinationSelectedRows() {
            //We want a datatable with the key, parent key, and text value for all selected items
            DataTable returnTable = new DataTable();

            DataColumn colKey = new DataColumn("Key", System.Type.GetType("System.String"));
            returnTable.Columns.Add(colKey);

            DataColumn colValue = new DataColumn("Value", System.Type.GetType("System.String"));
            returnTable.Columns.Add(colValue);

            DataColumn colParentKey = new DataColumn("ParentKey", System.Type.GetType("System.String"));
            returnTable.Columns.Add(colParentKey);

            // Same walk as GetSourceSelectedRows, but over the destination tree and
            // DestinationLevels.
            foreach (UltraTreeNode node in DestinationTree.SelectedNodes) {
                //Go up through levels, look for checked nodes
                int upperBound = this.DestinationLevels.GetUpperBound(0);

                GetLevels(node, upperBound, ref returnTable);
            }
            return returnTable;
        }

        /// <summary>
        /// Returns one row per top-level destination node. The count is parsed from the node text
        /// written by CreateTree, so it reflects the last build, not later changes to the data.
        /// </summary>
        public DataTable GetDestinationWorkLoadRows() {
            //We want a datatable with the key, text value and workload for all top level nodes
            DataTable returnTable = new DataTable();

            DataColumn colKey = new DataColumn("Key", System.Type.GetType("System.String"));
            returnTable.Columns.Add(colKey);

            DataColumn colValue = new DataColumn("Value", System.Type.GetType("System.String"));
            returnTable.Columns.Add(colValue);

            DataColumn workLoad = new DataColumn("WorkLoad", System.Type.GetType("System.Int32"));
            returnTable.Columns.Add(workLoad);

            UltraTreeNode lvCurNode;
            DataRow lrRow;
            int lnLen;

            foreach (UltraTreeNode node in DestinationTree.Nodes) {
                lvCurNode = node;

                lrRow = returnTable.NewRow();
                lrRow["Key"] = lvCurNode.Key.ToString();

                if (this.DestinationShowNodeCount && this.DestinationLevels.GetUpperBound(0) > 0) {
                    // With counting on and more than one level, CreateTree wrote the suffix into
                    // every top-level text.
                    lrRow["Value"] = (lvCurNode.Text.Substring(0, lvCurNode.Text.IndexOf(" (" + DestinationNodeCountLabel)));
                    // lnLen is the length of " (" + label + " = ", which for "Workload" is 2 + 8 +
                    // 3 = 13. In "Team A (Workload = 4)", 21 characters long, the suffix starts at
                    // index 6 and the digits at 19. The substring length is 21 - 19 - 1 = 1, which
                    // takes "4" and drops the closing parenthesis.
                    lnLen = DestinationNodeCountLabel.Length + 5;
                    lrRow["WorkLoad"] = Convert.ToInt32(lvCurNode.Text.Substring(lvCurNode.Text.IndexOf(" (" + DestinationNodeCountLabel) + lnLen, lvCurNode.Text.Length - (lvCurNode.Text.IndexOf(" (" + DestinationNodeCountLabel) + lnLen) - 1));
                } else {
                    lrRow["Value"] = lvCurNode.Text;
                    // With counting off or a single level, the whole text is the value and the
                    // workload is always 0.
                    lrRow["WorkLoad"] = 0;
                }
                returnTable.Rows.Add(lrRow);
            }
            return returnTable;
        }

        /// <summary>
        /// Same parsing as GetDestinationWorkLoadRows, using the source flag and label. With the
        /// default label the suffix reads " (Remaining Total = n)".
        /// </summary>
        public DataTable GetSourceWorkLoadRows() {
            //We want a datatable with the key, text value and workload for all top level nodes
            DataTable returnTable = new DataTable();

            DataColumn colKey = new DataColumn("Key", System.Type.GetType("System.String"));
            returnTable.Columns.Add(colKey);

            DataColumn colValue = new DataColumn("Value", System.Type.GetType("System.String"));
            returnTable.Columns.Add(colValue);

            DataColumn workLoad = new DataColumn("WorkLoad", System.Type.GetType("System.Int32"));
            returnTable.Columns.Add(workLoad);

            UltraTreeNode lvCurNode;
            DataRow lrRow;
            int lnLen;

            foreach (UltraTreeNode node in SourceTree.Nodes) {
                lvCurNode = node;

                lrRow = returnTable.NewRow();
                lrRow["Key"] = lvCurNode.Key.ToString();

                if (this.SourceShowNodeCount && this.SourceLevels.GetUpperBound(0) > 0) {
                    lrRow["Value"] = (lvCurNode.Text.Substring(0, lvCurNode.Text.IndexOf(" (" + SourceNodeCountLabel)));
                    lnLen = SourceNodeCountLabel.Length + 5;
                    lrRow["WorkLoad"] = Convert.ToInt32(lvCurNode.Text.Substring(lvCurNode.Text.IndexOf(" (" + SourceNodeCountLabel) + lnLen, lvCurNode.Text.Length - (lvCurNode.Text.IndexOf(" (" + SourceNodeCountLabel) + lnLen) - 1));
                } else {
                    lrRow["Value"] = lvCurNode.Text;
                    lrRow["WorkLoad"] = 0;
                }
                returnTable.Rows.Add(lrRow);
            }
            return returnTable;
        }

        /// <summary>
        /// Returns the top-level key of the last node in the selection's enumeration order. An
        /// empty selection returns an empty string.
        /// </summary>
        public string GetDestinationKey() {
            string key = "";
            foreach (UltraTreeNode node in DestinationTree.SelectedNodes) {
                key = node.RootNode.Key;
            }
            return key;
        }

        /// <summary>
        /// Takes a full node key, which for a top-level node is the raw key value. The node becomes
        /// active and selected. The key must exist, because the lookup result is dereferenced.
        /// </summary>
        public void SetDestinationKey(string inRsdntId) {
            DestinationTree.ActiveNode = DestinationTree.GetNodeByKey(inRsdntId);
            DestinationTree.ActiveNode.Selected = true;
        }

        /// <summary>
        /// Looks up a full path key in the chosen tree; an unknown key does nothing. After the node
        /// is expanded, or all of its descendants that have children, every ancestor is expanded as
        /// well, so the node can be seen.
        /// </summary>
        public void ExpandNode(TargetTypes inTarget, string inNodeKey, bool inExpandChildren) {
            UltraTreeNode currentNode = (inTarget == TargetTypes.Source ? SourceTree.GetNodeByKey(inNodeKey) : DestinationTree.GetNodeByKey(inNodeKey));
            if (currentNode == null) return;
            if (!inExpandChildren) {
                currentNode.Expanded = true;
            } else if (inExpandChildren) {
                currentNode.ExpandAll(Infragistics.Win.UltraWinTree.ExpandAllType.OnlyNodesWithChildren);
            }

            while (currentNode.Parent != null) {
                currentNode = currentNode.Parent;
                currentNode.Expanded = true;
            };
        }

        /// <summary>
        /// Scrolls the named node into view, and with inIncludeChildNodes set asks the tree to show
        /// its children as well. Unknown keys are ignored.
        /// </summary>
        public void BringIntoView(TargetTypes inTarget, string inNodeKey, bool inIncludeChildNodes) {
            UltraTreeNode currentNode = (inTarget == TargetTypes.Source ? SourceTree.GetNodeByKey(inNodeKey) : DestinationTree.GetNodeByKey(inNodeKey));
            if (currentNode != null) {
                currentNode.BringIntoView(inIncludeChildNodes);
            }
        }

        /// <summary>
        /// Returns the tree's live selection collection rather than a copy, so it changes as the
        /// selection changes. A target outside the two cases returns null.
        /// </summary>
        public SelectedNodesCollection GetSelectedNodes(TargetTypes inTarget) {
            SelectedNodesCollection uSelectionCollection = null;

            switch (inTarget) {
                case TargetTypes.Source:
                    uSelectionCollection = SourceTree.SelectedNodes;
                    break;
                case TargetTypes.Destination:
                    uSelectionCollection = DestinationTree.SelectedNodes;
                    break;
            }

            return uSelectionCollection;
        }

        //Drag and drop source tree events
        private void SourceTree_SelectionDragStart(object sender, EventArgs e) {
            UltraTree tree = sender as UltraTree;
            tree.DoDragDrop(tree.SelectedNodes, DragDropEffects.Move);
        }

        /// <summary>
        /// Attached to both trees' DragEnter. It accepts a move of any data, so each tree accepts
        /// drops from itself as well as from the other tree.
        /// </summary>
        private void DestinationTree_DragEnter(object sender, DragEventArgs e) {
            // Enable dropping on this control
            e.Effect = DragDropEffects.Move;
        }

        private void SourceTree_DragLeave(object sender, EventArgs e) {
        }

        /// <summary>
        /// Checks only the direct child elements of the tree's main UI element for a vertical
        /// scrollbar. If the tree has no UI element yet, it reports false.
        /// </summary>
        private bool _isVerticalScrollBarVisible(UltraTree inTreeControl) {
            bool bIsVisible = false;

            Infragistics.Win.UIElement tplElement = inTreeControl.UIElement;
            if (tplElement != null) {
                foreach (UIElement element in tplElement.ChildElements) {
                    if (element is Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement) {
                        Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement scrollBar = element as Infragistics.Win.UltraWinScrollBar.ScrollBarUIElement;
                        if (System.Windows.Forms.Orientation.Vertical == scrollBar.Orientation) {
                            bIsVisible = true;
                            break;
                        }
                    }
                }
            }

            return bIsVisible;
        }
        #endregion
    }
}
