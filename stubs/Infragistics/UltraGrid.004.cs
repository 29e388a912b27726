// Stand-in for Infragistics.Win.UltraWinGrid, the part 004's viewer relies on (gaps/mds30.md):
// AfterRowActivate follows a user's activation only (a mouse click or a key in the grid), never
// a binding or a reset of the bound list; rows that a reset of the bound list makes anew (its
// filter changed, as the viewer's report does) are initialized again (InitializeRow).
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        private bool _userActivation;
        private IBindingList _boundList;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            _userActivation = true;
            try { base.OnMouseDown(e); }
            finally { _userActivation = false; }
        }

        protected override bool ProcessDataGridViewKey(KeyEventArgs e)
        {
            _userActivation = true;
            try { return base.ProcessDataGridViewKey(e); }
            finally { _userActivation = false; }
        }

        /// <summary>Every change of the current cell passes here; only a user's raises AfterRowActivate.</summary>
        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (_userActivation)
                return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
            EventHandler afterRowActivate = AfterRowActivate;
            AfterRowActivate = null;
            try { return base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick); }
            finally { AfterRowActivate = afterRowActivate; }
        }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            if (_boundList != null) _boundList.ListChanged -= BoundListChanged;
            IListSource source = base.DataSource as IListSource;
            _boundList = (source != null ? source.GetList() : base.DataSource) as IBindingList;
            if (_boundList != null) _boundList.ListChanged += BoundListChanged;
            base.OnDataSourceChanged(e);
        }

        private void BoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset && InitializeRow != null)
                for (int i = 0; i < Rows.Count; i++) InitializeRow(this, new InitializeRowEventArgs(Rows[i], true));
        }
    }
}
