/*
 * Two multi-binding converters tell a DataGrid cell whether its row repeats the previous row's
 * value in the same column, returning true on a match and false otherwise. Each finds the row's
 * DataGridRowsPresenter through a recursive visual-tree walk, takes the row's position among that
 * panel's children, and reads the same property from the item of the row just before it. The
 * column header text, matched exactly including spaces, decides which property is compared;
 * PreviousRowConverter also takes a third binding string naming the grid, which picks the model
 * type the items are cast to.
 */
using Bravilio.NH.Model;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Media;

namespace Bravilio.NH.ViewModel.Converters
{
    /// <summary>
    /// Handles grids of InvestigateAssignModel items, expecting values[0] to be the DataGridRow and
    /// values[1] the DataGridCell.
    /// </summary>
    class PreviousRowConverterAssign : IMultiValueConverter
    {
        /// <summary>
        /// values[0] is used without a null check, so a binding that supplies anything other than a
        /// DataGridRow throws NullReferenceException at the placeholder test. The first row has no
        /// predecessor and gets false; e.g. residents A, A, B in rows 0 to 2 give false, true,
        /// false.
        /// </summary>
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Reference the current row:
            DataGridRow currentRow = values[0] as DataGridRow;

            // Exit if this is a new item placeholder:
            if (currentRow.Item.Equals(CollectionView.NewItemPlaceholder))
                return false;

            // Reference the containing panel:
            DataGridRowsPresenter rowPanel = FindVisualParent<DataGridRowsPresenter>(currentRow);

            // Find the current row index:
            int currentRowIndex = rowPanel.Children.IndexOf(currentRow);

            // If not the first row, then compare current item data to previous item data:
            if (currentRowIndex > 0)
            {
                DataGridCell dgCell = values[1] as DataGridCell;
                // Header text must equal "  Name " exactly, with two leading spaces and one
                // trailing; any other spacing falls through to false.
                if (dgCell.Column.Header.ToString() == "  Name ")
                {
                    string currentRowNameValue = ((InvestigateAssignModel)currentRow.Item).ResidentName;
                    object previousRowNameValue = ((InvestigateAssignModel)(rowPanel.Children[currentRowIndex - 1] as DataGridRow).Item).ResidentName;
                    // string.Equals(object) is true only when the previous value is a string with
                    // the same characters; a null current name throws.
                    return currentRowNameValue.Equals(previousRowNameValue);
                }
                else if (dgCell.Column.Header.ToString() == " " && dgCell.Column.DisplayIndex == 0)
                {
                    // A column with a single-space header at display position 0 is compared on
                    // ResidentName too, so it matches exactly when the Name column does.
                    string currentRowWorkloadValue = ((InvestigateAssignModel)currentRow.Item).ResidentName;
                    object previousRowWorkloadValue = ((InvestigateAssignModel)(rowPanel.Children[currentRowIndex - 1] as DataGridRow).Item).ResidentName;
                    return currentRowWorkloadValue.Equals(previousRowWorkloadValue);
                }
            }

            // Render the cell:
            return false;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Walks up VisualTreeHelper parents recursively and returns the nearest ancestor of type
        /// T, or null at the tree root; a null result makes the caller's rowPanel.Children access
        /// throw.
        /// </summary>
        private static T FindVisualParent<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            // Get the parent:
            DependencyObject parent = VisualTreeHelper.GetParent(dependencyObject);

            // We've reached the end of the tree:
            if (parent == null)
                return null;

            // Check if this is the required type:
            T parentType = parent as T;

            // Return the item if found:
            if (parentType != null)
                return parentType;

            // Else, continue recursively up the tree:
            return FindVisualParent<T>(parent);
        }
    }

    /// <summary>
    /// Shared by several grids: values[2] is a string naming the grid, and each name pairs with a
    /// model type and the property compared, so binding a name to a grid whose items are another
    /// type throws InvalidCastException.
    /// </summary>
    class PreviousRowConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // Reference the current row:
            DataGridRow currentRow = values[0] as DataGridRow;

            // Exit if this is a new item placeholder:
            if (currentRow.Item.Equals(CollectionView.NewItemPlaceholder))
                return false;

            // Reference the containing panel:
            DataGridRowsPresenter rowPanel = FindVisualParent<DataGridRowsPresenter>(currentRow);

            // Find the current row index:
            int currentRowIndex = rowPanel.Children.IndexOf(currentRow);

            // If not the first row, then compare current item data to previous item data:
            if (currentRowIndex > 0)
            {
                DataGridCell dgCell = values[1] as DataGridCell;
                // The as cast yields null for a non-string third value, which then matches no
                // branch and returns false.
                string binding = values[2] as string;
                // Name uses InvestigateModel.ResidentInfo.FullName, Investigative Area uses
                // InvestigateName, Resident uses WorkloadInvestigationModel.Resident,
                // Investigation uses InvestigationArea, Complaint Resident uses
                // ComplaintModel.ResidentName; any other name, or a header not listed under its
                // name, gives false.
                if(binding == "Name")
                {
                    if (dgCell.Column.Header.ToString() == "  Name ")
                    {
                        string currentRowNameValue = ((InvestigateModel)currentRow.Item).ResidentInfo.FullName;
                        // The previous item is read from the preceding row container in the panel,
                        // not from the item collection, so the comparison follows the order of
                        // rows in that panel.
                        object previousRowNameValue = ((InvestigateModel)(rowPanel.Children[currentRowIndex - 1] as DataGridRow).Item).ResidentInfo.FullName;
                        return currentRowNameValue.Equals(previousRowNameValue);
                    }
                        
                }
                else if(binding == "Investigative Area")
                {
                    if (dgCell.Column.Header.ToString() == "  Investigative Area ")
                    {
                        string currentRowNameValue = ((InvestigateModel)currentRow.Item).InvestigateName;
                        object previousRowNameValue = ((InvestigateModel)(rowPanel.Children[currentRowIndex - 1] as DataGridRow).Item).InvestigateName;
                        return currentRowNameValue.Equals(previousRowNameValue);
                    }
                    
                }
                else if (binding == "Resident")
                {
                    if (dgCell.Column.Header.ToString() == "Resident")
                    {
                        string currentRowNameValue = ((WorkloadInvestigationModel)currentRow.Item).Resident;
                        object previousRowNameValue = ((WorkloadInvestigationModel)(rowPanel.Children[currentRowIndex - 1] as DataGridRow).Item).Resident;
                        return currentRowNameValue.Equals(previousRowNameValue);
                    }
                   
                }
                else if (binding == "Investigation")
                {
                    if (dgCell.Column.Header.ToString() == "Investigation")
                    {
                        string currentRowNameValue = ((WorkloadInvestigationModel)currentRow.Item).InvestigationArea;
                        object previousRowNameValue = ((WorkloadInvestigationModel)(rowPanel.Children[currentRowIndex - 1] as DataGridRow).Item).InvestigationArea;
                        return currentRowNameValue.Equals(previousRowNameValue);
                    }
                    
                }
                else if (binding == "Complaint Resident")
                {
                    // Three headers share the ResidentName comparison in the complaint grid, so
                    // its resident, LTCSP resident and care-area columns all match or differ
                    // together for a given row.
                    if (dgCell.Column.Header.ToString() == "Complaint Resident")
                    {
                        string currentRowNameValue = ((ComplaintModel)currentRow.Item).ResidentName;
                        object previousRowNameValue = ((ComplaintModel)(rowPanel.Children[currentRowIndex - 1] as DataGridRow).Item).ResidentName;
                        return currentRowNameValue.Equals(previousRowNameValue);
                    }
                    else if(dgCell.Column.Header.ToString() == "LTCSP Resident" || dgCell.Column.Header.ToString() == "Care Areas")
                    {
                        string currentRowNameValue = ((ComplaintModel)currentRow.Item).ResidentName;
                        object previousRowNameValue = ((ComplaintModel)(rowPanel.Children[currentRowIndex - 1] as DataGridRow).Item).ResidentName;
                        return currentRowNameValue.Equals(previousRowNameValue);
                    }
                    
                }

            }

            // Render the cell:
            return false;
        }

        /// <summary>
        /// Binding back through this converter throws NotSupportedException.
        /// </summary>
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static T FindVisualParent<T>(DependencyObject dependencyObject) where T : DependencyObject
        {
            // Get the parent:
            DependencyObject parent = VisualTreeHelper.GetParent(dependencyObject);

            // We've reached the end of the tree:
            if (parent == null)
                return null;

            // Check if this is the required type:
            T parentType = parent as T;

            // Return the item if found:
            if (parentType != null)
                return parentType;

            // Else, continue recursively up the tree:
            return FindVisualParent<T>(parent);
        }


    }
}
