/*
 * Static helpers that walk a WinForms control tree recursively through each Controls collection.
 * One helper disposes Infragistics controls bottom-up, children before parents, and swallows any
 * exception. The other makes every control under a root read-only or disabled, skipping named
 * subtrees. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using System.Reflection;
namespace Zallenix.WinformsControls
{
    public class Utility
    {

        #region Constructor
        /// <summary>
        /// Blocks instantiation, since every member is static.
        /// </summary>
        private Utility() { }
        #endregion

        #region Private Functions

        /// <summary>
        /// Climbs the type chain one BaseType at a time. It returns true as soon as any type's full
        /// name contains "Infragistics", and false when BaseType runs out at null. For example,
        /// TextBox derives from UltraTextEditor, so the second step matches.
        /// </summary>
        private static bool _IsInfragistics(Type inType)
        {
            if (inType == null)
            {
                return false;
            }
            else
            {
                if (inType.ToString().Contains("Infragistics"))
                {
                    return true;
                }
                else
                {
                    return _IsInfragistics(inType.BaseType);
                }
            }
        }

        /// <summary>
        /// Callers must pass a non-null control. Already-disposed controls are rejected so Dispose
        /// is not repeated.
        /// </summary>
        private static bool _CanDispose(Control inControl)
        {
            return 
                (
                    (!inControl.IsDisposed) 
                    && _IsInfragistics(inControl.GetType())
                );
        }

        private static void _DisposeControl(Control inControl)
        {
            if (inControl != null)
            {
                // Children are copied to an array first, because disposing a child removes it from
                // the live Controls collection and would break enumeration.
                Control[] innerControls = new Control[inControl.Controls.Count];
                inControl.Controls.CopyTo(innerControls, 0);
                foreach (Control innerControl in innerControls)
                {
                    // The recursive call already disposes an eligible child, so the following
                    // _CanDispose check finds it disposed and skips it.
                    _DisposeControl(innerControl);
                    if (_CanDispose(innerControl))
                    {
                        innerControl.Dispose();
                    }
                }
                if (_CanDispose(inControl))
                {
                    inControl.Dispose();
                }
            }
        }
        #endregion

        #region Public Functions

        public static void DisposeControl(Control inControl)
        {
            try
            {
                // Any exception ends the walk silently, leaving the remaining controls undisposed.
                _DisposeControl(inControl);
            }
            catch (Exception ) {}
        }
        
        public static void DisposeControlArray(Control[] inControls)
        {
            try
            {
                // A null array or null entries are skipped. One exception aborts every entry after
                // it.
                if (inControls != null) 
                {
                    foreach (Control innerCtrl in inControls)
                    {
                        if (innerCtrl != null)
                        {
                            _DisposeControl(innerCtrl);
                        }
                    }
                }
                
            }
            catch (Exception) {}
        }


        /// <summary>
        /// inIgnoreIDs is a comma-separated list of control names, trimmed when compared. For
        /// example, "txtA, txtB" skips controls named txtA and txtB together with all their
        /// children. Null or empty skips nothing.
        /// </summary>
        public static void SetROstate(bool inROstate, Control inElem, string inIgnoreIDs, bool inClearRO, Type inBaseType)
        {
            string[] tmpIgnoreArr = null;

            if ((inIgnoreIDs != null) && (inIgnoreIDs.Length != 0))
            {
                tmpIgnoreArr = inIgnoreIDs.Split(',');
            }

            _setROstateWrkr(inROstate, inElem, tmpIgnoreArr, inClearRO, inBaseType);
        }

        private static void _setROstateWrkr(
            bool inROstate,
            Control inElem,
            string[] inIgnoreArr,
            bool inClearRO,
            Type inBaseType
        )
        {
            if ((inIgnoreArr != null) && (inIgnoreArr.Length != 0))
            {
                foreach (string id in inIgnoreArr)
                {
                    // Returning before the recursion leaves the ignored control's whole subtree
                    // untouched.
                    if (id.Trim() == inElem.Name)
                    {
                        return;
                    }
                }
            }

            // for loop of all children
            foreach (Control ctrl in inElem.Controls)
            {
                _setROstateWrkr(inROstate, ctrl, inIgnoreArr, inClearRO, inBaseType);
            }

            // Children are changed first, then the element itself.
            _changeCtrlROstate(inROstate, inElem, inClearRO, inBaseType);
        }

        private static void _changeCtrlROstate(bool inROstate, Control inElem, bool inClearRO, Type inBaseType)
        {

            Type elemClass = inElem.GetType(); 
            // Controls whose type derives from inBaseType, or whose exact class name is Panel or
            // Label, are left unchanged. IsSubclassOf is false for inBaseType itself, so instances
            // of exactly that type are still changed.
            if (!elemClass.IsSubclassOf(inBaseType) && ("Panel" != elemClass.Name) && ("Label" != elemClass.Name))
            {
                // Any control exposing a public ReadOnly property gets the flag through
                // reflection. Controls without one are disabled instead, using Enabled set to the
                // inverse of inROstate.
                PropertyInfo roProperty = elemClass.GetProperty("ReadOnly");
                if (roProperty != null)
                {
                    roProperty.SetValue(inElem, inROstate, null);
                    if (inROstate && inClearRO)
                    {
                        // Remove(0) yields an empty string, so text is cleared only when making a
                        // control read-only with inClearRO set.
                        inElem.Text = inElem.Text.Remove(0);
                    }
                }
                else
                {
                    inElem.Enabled = !inROstate;
                }
            }
        }

        #endregion
    }

}
