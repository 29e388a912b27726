/*
 * Shows potential citations as a tree of tags, care areas and residents, and fills a rich text box
 * with the investigation notes for the selected tag. Selecting any node goes up to its tag and
 * hands it to the view model. The box is then rebuilt from the RTF notes of every resident under
 * that tag's care areas. The code-behind also opens a tag viewer from a hyperlink and sends pasted
 * images to the attachment service. It also lets the user pick a resident whose survey number is
 * inserted into the opening statement editor.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using Bravilio.NH.Helpers;
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using Bravilio.NH.ViewModel;
using Bravilio.NH.Window;

namespace Bravilio.NH.View
{
    public partial class PotentialCitationsView
    {
        public PotentialCitationsView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles tree selection for all three node levels, so the notes shown always belong to
        /// the tag above the clicked node.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "The explicit cast to our view model will test the argument.")]
        private void OnTreeSelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            var viewModel = DataContext as PotentialCitationsViewModel;
            if (viewModel == null) return;

            // This is null unless the node is itself a tag; the branches below replace it for
            // care-area and resident nodes.
            var potCiteTag = e.NewValue as PotentialCitationTagModel;

            if (e.NewValue is PotentialCitationTagModel)
            {
                potCiteTag = e.NewValue as PotentialCitationTagModel;
            }
            else if (e.NewValue is PotentialCitationCareAreaModel)
            {
                // A care area's parent node is its tag.
                potCiteTag = (((PotentialCitationCareAreaModel)e.NewValue).ParentNode);
            }
            else if (e.NewValue is PotentialCitationResidentModel)
            {
                // A resident sits two levels below its tag: resident, then care area, then tag.
                potCiteTag = (((PotentialCitationResidentModel)e.NewValue).ParentNode.ParentNode);
            }

            // If the new value is none of the three node types, potCiteTag is null and SelectedTag
            // reads back as the view model's empty tag, whose care areas the loop below finds empty.
            viewModel.SelectedTag = potCiteTag;

            // Cleared first so notes from the previous selection are not left above the new ones.
            DocumentationRichTextBox.Document.Blocks.Clear();
            foreach (var residentNode in viewModel.SelectedTag.CareAreas)
            {
                // Items in CareAreas that are not care-area models are skipped.
                var ca = residentNode as PotentialCitationCareAreaModel;
                if (ca == null) continue;
                foreach (var res in ca.Residents)
                {
                    if (!string.IsNullOrEmpty(res.SOAPResident.investigationNotes))
                    {
                        // The notes are stored as RTF text; they are turned into bytes with the
                        // system default encoding so Selection.Load can read them as an RTF
                        // stream.
                        using (var stream = new MemoryStream(Encoding.Default.GetBytes(res.SOAPResident.investigationNotes)))
                        {
                            // Collapsing the selection to the document end makes Load insert after
                            // the notes already added instead of replacing them.
                            DocumentationRichTextBox.Selection.Select(DocumentationRichTextBox.Document.ContentEnd, DocumentationRichTextBox.Document.ContentEnd);
                            DocumentationRichTextBox.Selection.Load(stream, DataFormats.Rtf);
                            DocumentationRichTextBox.Selection.Select(DocumentationRichTextBox.Document.ContentEnd, DocumentationRichTextBox.Document.ContentEnd);
                            // A line break keeps one resident's notes apart from the next.
                            DocumentationRichTextBox.AppendText(Environment.NewLine);
                        }
                    }
                }
            }

            // The name is looked up in the tree's control template; if the template has no such
            // element, no scrolling happens.
            var sv = treeCites.Template.FindName("_tv_scrollviewer_", treeCites) as ScrollViewer;
            if (sv != null)
            {
                sv.ScrollToLeftEnd();
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", Justification = "The explicit cast to our view model will test the argument.")]
        private void OnViewTag(object sender, RoutedEventArgs e)
        {
            // The hyperlink's CommandParameter is passed as is to the tag viewer, which opens
            // modally over the main window.
            var h = sender as Hyperlink;
            if (h == null) return;

            var viewer = new TagViewer(h.CommandParameter) { Owner = Application.Current.MainWindow };
            viewer.ShowDialog();
        }

        /// <summary>
        /// An image paste is cancelled and handed to AttachmentService.PasteImageAction later on
        /// the dispatcher; other pastes go ahead as usual.
        /// </summary>
        private void RichTextEditor_Pasting(object sender, DataObjectPastingEventArgs e)
        {
            var dataObject = e.DataObject as DataObject;
            if (dataObject == null)
            {
                return;
            }
            if (dataObject.ContainsImage())
            {
                Dispatcher.BeginInvoke(AttachmentService.PasteImageAction, dataObject);
                e.CancelCommand();
            }
        }

        /// <summary>
        /// Does nothing unless keyboard focus is in a Bravilio rich text box; the resident text is
        /// then written into openingStmtRTE.
        /// </summary>
        private void InsertResidentInfo_Executed(object target, ExecutedRoutedEventArgs e)
        {
            if (Keyboard.FocusedElement is Bravilio.Common.Controls.RichTextBox)
            {
                // Prompt the user to select a resident to insert his or her Survey Resident Num
                UiServices.SetBusyState();

                var resPickerDlg = new ResidentPicker();
                resPickerDlg.Owner = Application.Current.MainWindow;

                // ShowDialog returns a nullable bool, and both null and false are treated as a
                // cancel.
                var result = resPickerDlg.ShowDialog();

                if (result != null && result.Value) //OK Selected
                {
                    // A resident with survey number 7 gives " Resident # 7 " at the caret.
                    openingStmtRTE.InsertText(" " + "Resident # " + resPickerDlg.SelectedResident.SurveyResidentNum + " ");
                    // Marks the chosen resident through SetOnReportFlag once its number is in the
                    // text.
                    ResidentPickerViewModel.SetOnReportFlag(new[] { resPickerDlg.SelectedResident });
                    // In accessibility mode, a message box confirms the result, because the change
                    // may not be noticed on screen.
                    if (App.IsAccessibilityEnabled)
                    {
                        MessageBox.Show("Resident number has been inserted.", "Information");
                    }
                }
                else
                {
                    if (App.IsAccessibilityEnabled)
                    { MessageBox.Show("Action has been canceled.", "Information"); }
                }
            }
        }
    }
}
