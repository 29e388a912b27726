// Stand-in for Infragistics.Win.UltraWinGrid, what the MDS 3.0 viewer relies on:
// AfterRowActivate follows a user's activation only (a mouse click or a key in the grid), never
// a binding or a reset of the bound list.
using System;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public partial class UltraGrid
    {
        private bool _userActivation;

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
    }
}
