/*
 * Shows one workflow group as an UltraTree hosted inside an explorer bar group. Nodes come from
 * the first table of GroupData, where rows link to their parents through PRNT_ID and ITM_ID.
 * Setting GroupData clears the tree and marks it unloaded; LoadGroup then adds the group's
 * top-level rows and every descendant and sizes the container. Tree events route to the owning
 * WorkFlowMenu, which the code casts from ExplorerBar, for status refresh, selection hiding and
 * check handling. Each node's Tag is a Hashtable of upper-cased type, keys and status.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinTree;

namespace Zallenix.WinformsControls
{
    public class WorkFlowMenuGroup : UltraExplorerBarGroup
    {
        #region PRIVATE VARIABLES

        /// <summary>
        /// Also the container's first child, which LoadGroup reaches through Container.Controls[0].
        /// </summary>
        public Infragistics.Win.UltraWinTree.UltraTree _mUltraTree;

        /// <summary>
        /// Backing store for GroupData. Only Tables[0] is read, and it must have PRNT_ID, ITM_ID,
        /// ITM_TXT, ITM_TYPE_TXT, ITM_KEY_TXT, SELECT_KEY and STUS_TXT columns.
        /// </summary>
        private DataSet _m_dsTree;

        /// <summary>
        /// Matched against PRNT_ID to find top-level rows, and passed to HideAllSelection when the
        /// tree is entered.
        /// </summary>
        public string GroupID; //reference to Data Model group represented

        #region Status Fields
        /// <summary>
        /// Set true by LoadGroup and reset to false by the GroupData setter.
        /// </summary>
        private bool _m_bLoaded;
        /// <summary>
        /// Set true when the tree is entered; nothing in this class sets it back to false.
        /// </summary>
        private bool _m_bActiveGroup;

        /// <summary>
        /// Chosen in BeforeSelect between refreshing only this group's top-level nodes and calling
        /// RefreshStatus on the whole menu.
        /// </summary>
        private bool _m_bGroupLevelRefreshOnly;

        #endregion
        #region Parameter Fields
        /// <summary>
        /// Built in the constructor as a WorkFlowParams table with string ParamName and Value
        /// columns; this class never fills it.
        /// </summary>
        public DataSet _m_dsParams;

        #endregion
        #endregion


        #region PUBLIC PROPERTIES

        /// <summary>
        /// Gets or sets whether the top level nodes of the group are loaded
        /// </summary>
        public bool isLoaded
        {
            get
            {
                return _m_bLoaded;
            }
            set
            {
                _m_bLoaded = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this is the active group
        /// </summary>
        public bool isActiveGroup
        {
            get
            {
                return _m_bActiveGroup;
            }
            set
            {
                _m_bActiveGroup = value;
            }
        }

        /// <summary>
        /// Gets or sets whether a selection refreshes only the nodes of this group
        /// </summary>
        public bool groupLevelRefreshOnly
        {
            get
            {
                return _m_bGroupLevelRefreshOnly;
            }
            set
            {
                _m_bGroupLevelRefreshOnly = value;
            }
        }

        #endregion


        #region PUBLIC METHODS

        public WorkFlowMenuGroup()
        {
            // ControlContainer style makes the group host a container control rather than a list
            // of items.
            this.Settings.Style = GroupStyle.ControlContainer;

            this.Container = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarContainerControl();
            this._mUltraTree = new Infragistics.Win.UltraWinTree.UltraTree();
            // The tree is the first control added, so Controls[0] in LoadGroup refers to it.
            this.Container.Controls.Add(this._mUltraTree);

            #region Configure UltraTree
            this._mUltraTree.Name = "groupTree";
            this._mUltraTree.Location = new System.Drawing.Point(0, 0);
            // Filling the container means the ContainerHeight set in LoadGroup decides the tree's
            // visible height.
            this._mUltraTree.Dock = DockStyle.Fill;
            this._mUltraTree.Visible = true;

            this._mUltraTree.BeforeCheck += new BeforeCheckEventHandler(dsTree_BeforeCheck);
            this._mUltraTree.BeforeSelect += new BeforeNodeSelectEventHandler(_mUltraTree_BeforeSelect);
            this._mUltraTree.BeforeExpand += new BeforeNodeChangedEventHandler(_mUltraTree_BeforeExpand);
            this._mUltraTree.Enter += new EventHandler(dsTree_Enter);
            #endregion

            #region Init Parameter Set
            _m_dsParams = new DataSet();
            DataTable dt = new DataTable("WorkFlowParams");
            this._m_dsParams.Tables.Add(dt);

            DataColumn dc = new DataColumn("ParamName", typeof(string));
            dc.Caption = "Parameter Name";

            DataColumn dc2 = new DataColumn("Value", typeof(string));
            dc2.Caption = "Value";

            this._m_dsParams.Tables[0].Columns.AddRange(new DataColumn[] { dc, dc2 });
            #endregion
        }

        /// <summary>
        /// Sets the contained data table and starts firing load process
        /// </summary>
        public DataSet GroupData
        {
            set
            {
                // Assigning any data set, even the same one, clears the nodes and resets the
                // loaded flag, so the next LoadGroup rebuilds the tree.
                this._m_dsTree = value;
                this._m_bLoaded = false;

                this._mUltraTree.Nodes.Clear();
            }
            get
            {
                return _m_dsTree;
            }
        }

        /// <summary>
        /// Protected function for controling refersh status
        /// When overritten in a subclass, it should set the workflow data model.  Generally, these calls will RefreshModelData
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void refreshGroupStatusData(object sender, BeforeSelectEventArgs e)
        {

        }

        /// <summary>
        /// Allow for "pre-processing" the status data before running refreshHandler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void _mUltraTree_BeforeSelect(object sender, BeforeSelectEventArgs e)
        {            
            // The subclass hook runs before any refresh, so status data it updates is what the
            // refresh then reads.
            this.refreshGroupStatusData(sender, e);            
            // The menu's skip flag suppresses exactly one refresh: the else branch consumes it by
            // clearing it.
            if (!((WorkFlowMenu)this.ParentCollection.ExplorerBar)._mb_SkipNextRefresh)
            {
                if (this._m_bGroupLevelRefreshOnly)
                {
                    // Only top-level nodes are passed here; how far each refresh descends is
                    // decided by WorkFlowMenu.
                    for (int x = 0; x < _mUltraTree.Nodes.Count; x++)
                    {
                        UltraTreeNode node = this._mUltraTree.Nodes[x];
                        ((WorkFlowMenu)this.ParentCollection.ExplorerBar).RefreshNodeStatus(node, this);
                    }
                }
                else
                {
                    ((WorkFlowMenu)this.ParentCollection.ExplorerBar).RefreshStatus();
                }
            }
            else
            {
                ((WorkFlowMenu)this.ParentCollection.ExplorerBar)._mb_SkipNextRefresh = false;
            }
            
        }

        /// <summary>
        /// Lazy loading
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _mUltraTree_BeforeExpand(object sender, CancelableNodeEventArgs e)
        {
            // Level is tested first, so the Tag lookup is never made for child nodes, whose tables
            // carry no Loaded entry. Nodes built by LoadGroup are marked "TRUE", so this path only
            // runs for level-0 nodes given "FALSE" elsewhere.
            if (e.TreeNode.Level == 0 && ((System.Collections.Hashtable)e.TreeNode.Tag)["Loaded"].ToString() == "FALSE")
            {
                Cursor.Current = Cursors.WaitCursor;
                // The node's Key holds its ITM_ID, so its children are the rows whose PRNT_ID
                // matches it.
                this.LoadChildren(e.TreeNode.Key, e.TreeNode);
                ((System.Collections.Hashtable)e.TreeNode.Tag)["Loaded"] = "TRUE";
                ((WorkFlowMenu)this.ParentCollection.ExplorerBar).RefreshNodeStatus(e.TreeNode, this);
                // The wait cursor covers both the load and the status refresh.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Outside a menu refresh, user check changes are cancelled and turned into a selection,
        /// which runs the BeforeSelect refresh path. During a refresh, checks go through so status
        /// code can set them.
        /// </summary>
        void dsTree_BeforeCheck(object sender, BeforeCheckEventArgs e)
        {
            //select the node to cause hide/unhide of group
            if (!((WorkFlowMenu)this.ParentCollection.ExplorerBar).refreshing)
            {
                e.Cancel = true;
                e.TreeNode.Selected = true;
            }
        }

        /// <summary>
        /// Entering this tree asks the menu to hide selections in the other groups, and keeps this
        /// tree's selection visible even after it loses focus.
        /// </summary>
        void dsTree_Enter(object sender, EventArgs e)
        {
            ((WorkFlowMenu)this.ParentCollection.ExplorerBar).HideAllSelection(GroupID);
            this._mUltraTree.HideSelection = false;
            this._m_bActiveGroup = true;
        }

        /// <summary>
        /// Gets the lat lead of a node
        /// </summary>
        /// <param name="thisNode">target node</param>        
        public UltraTreeNode GetLastLeaf(UltraTreeNode thisNode)
        {
            // Follows the last child at each level until reaching a node with no children, and
            // returns the node itself when it has none. For example, A with children B and C,
            // where C has child D, gives D.
            UltraTreeNode rNode = thisNode;
            if( thisNode.Nodes.Count > 0 )
            {
                rNode = GetLastLeaf(thisNode.Nodes[thisNode.Nodes.Count-1]);
            }
            return rNode;
        }

        /// <summary>
        /// Loads the top level node levels
        /// </summary>
        public void LoadGroup()
        {
            if (!this._m_bLoaded)
            {
                // nControlHeight sums the top-level node heights only; nChildControlHeight sums
                // every descendant, as returned by LoadChildren.
                int nControlHeight = 0, nChildControlHeight = 0;
                UltraTreeNode newNode;
                // Top-level rows are those whose PRNT_ID equals GroupID, compared as a quoted,
                // escaped string literal.
                foreach (DataRow dr in this._m_dsTree.Tables[0].Select("PRNT_ID = '" + EscapeFilterValue(this.GroupID) + "'"))
                {
                    // Controls[0] is the _mUltraTree added in the constructor.
                    newNode = ((UltraTree)this.Container.Controls[0]).Nodes.Add(dr["ITM_TXT"].ToString());
                    newNode.Key = dr["ITM_ID"].ToString();
                    newNode.Tag = new System.Collections.Hashtable();
                    ((System.Collections.Hashtable)newNode.Tag).Add("ItemType", dr["ITM_TYPE_TXT"].ToString().ToUpper());
                    ((System.Collections.Hashtable)newNode.Tag).Add("ItemKey", dr["ITM_KEY_TXT"].ToString().ToUpper());
                    ((System.Collections.Hashtable)newNode.Tag).Add("SelectKey", dr["SELECT_KEY"].ToString().ToUpper());

                    ((System.Collections.Hashtable)newNode.Tag).Add("Status",dr["STUS_TXT"].ToString().ToUpper());                                        
                    ((System.Collections.Hashtable)newNode.Tag).Add("Loaded", "TRUE");                    
                    // The whole subtree is loaded eagerly here, which is why top-level nodes are
                    // marked "TRUE".
                    nChildControlHeight += this.LoadChildren(dr["ITM_ID"].ToString(), newNode);
                    nControlHeight += newNode.ItemHeightResolved;
                }
                // Repeat calls do nothing until GroupData is assigned again.
                this._m_bLoaded = true;


                //auto size control
                int nExtraMarginHeight = 0;
                if (this.Settings.ItemAreaOuterMargins.Height > 0)
                {
                    nExtraMarginHeight += this.Settings.ItemAreaOuterMargins.Height;
                }
                if (this.Settings.ItemAreaInnerMargins.Height > 0)
                {
                    nExtraMarginHeight += this.Settings.ItemAreaInnerMargins.Height;
                }
                if (this._mUltraTree.Margin.Vertical > 0)
                {
                    nExtraMarginHeight += this._mUltraTree.Margin.Vertical;
                }
                // Toolbox style adds a fixed 30; other styles add the bar's resolved margin
                // height.
                nExtraMarginHeight += (this.ExplorerBar.Style == Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.Toolbox) ? 30 : this.ExplorerBar.MarginsResolved.Height;
                // A positive ContainerHeight is only ever shrunk to the full tree height, never
                // grown. An unset height gets the top-level node heights plus margins only,
                // leaving descendants out. Example: two top-level nodes of 20, descendants
                // totalling 60, margins of 40: a height of 300 becomes 160, a height of 100 stays
                // 100, and an unset height becomes 80.
                if (this.Settings.ContainerHeight > 0)
                {
                    if (this.Settings.ContainerHeight > nChildControlHeight + nControlHeight + nExtraMarginHeight)
                    {
                        this.Settings.ContainerHeight = nChildControlHeight + nControlHeight + nExtraMarginHeight;
                    }
                }
                else
                {
                    this.Settings.ContainerHeight = nControlHeight + nExtraMarginHeight;
                }
            }
        }

        /// <summary>
        /// Loads the childrend of a node a its descendants
        /// </summary>
        /// <param name="ParentID">Node type ID</param>
        /// <param name="parentNode">target parent node</param>
        /// <returns></returns>
        public int LoadChildren(string ParentID, UltraTreeNode parentNode)
        {
            DataTable dt = this._m_dsTree.Tables[0];
            dt.Select();

            int controlHeight = 0;
            UltraTreeNode newNode;
            // Rows must form a tree: a row that is its own ancestor would make this recursion
            // never end.
            foreach (DataRow dr in this._m_dsTree.Tables[0].Select("PRNT_ID = '" + EscapeFilterValue(ParentID) + "'"))
            {
                newNode = parentNode.Nodes.Add(dr["ITM_TXT"].ToString());
                newNode.Key = dr["ITM_ID"].ToString();

                newNode.Tag = new System.Collections.Hashtable();
                ((System.Collections.Hashtable)newNode.Tag).Add("ItemType",dr["ITM_TYPE_TXT"].ToString().ToUpper());
                ((System.Collections.Hashtable)newNode.Tag).Add("ItemKey",dr["ITM_KEY_TXT"].ToString().ToUpper());
                ((System.Collections.Hashtable)newNode.Tag).Add("SelectKey",dr["SELECT_KEY"].ToString().ToUpper());
                
                ((System.Collections.Hashtable)newNode.Tag).Add("Status",dr["STUS_TXT"].ToString().ToUpper());

                // The returned height counts every descendant, with each node's own height added
                // after its subtree.
                controlHeight += this.LoadChildren(dr["ITM_ID"].ToString(), newNode);
                controlHeight += newNode.ItemHeightResolved;
            }
            // Returns 0 when the parent has no child rows.
            return controlHeight;
        }
        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Escapes a value for use inside a quoted row filter literal
        /// </summary>
        /// <param name="value">value to escape</param>
        private static string EscapeFilterValue(string value)
        {
            // Doubling single quotes is how a DataTable filter escapes a string literal, so "a'b"
            // becomes 'a''b'. Null passes through, and string concatenation then turns the filter
            // into PRNT_ID = '', which matches rows with an empty PRNT_ID.
            return value == null ? null : value.Replace("'", "''");
        }

        #endregion
    }
}
