/*
 * Window showing one tag's regulation text or its interpretive guideline. The choice between them
 * is stored as a personnel setting, so it carries over to the next viewer. The constructor
 * resolves the tag and the saved choice, OnInitialized draws them, and each radio click saves the
 * new choice and redraws.
 */
using Bravilio.NH.Model;
using Bravilio.NH.Service;
using System;
using System.Windows;
using Microsoft.Practices.ServiceLocation;
using Bravilio.NH.TagsServiceReference;

namespace Bravilio.NH.Window
{
    /// <summary>
    /// Interaction logic for TagViewer.xaml
    /// </summary>
    public partial class TagViewer : BaseWindow
    {
        protected Tag _tag;
        protected string _currentFieldName;

        /// <summary>
        /// Accepts a tag id, looked up through the tags service, or a ready Tag; any other value
        /// leaves _tag null.
        /// </summary>
        public TagViewer(object inTag)
        {
            if (inTag is string)
            {
                string tagName = (string)inTag;
                _tag = ServiceLocator.Current.GetInstance<ITagsService>().GetTagDetail(tagName);
            }
            else if (inTag is Tag)
            {
                _tag = (Tag)inTag;
            }

            _currentFieldName = ServiceLocator.Current.GetInstance<IPersonnelService>().GetSetting("TagViewerField");
            // Without a saved setting, the regulation text is shown.
            if (_currentFieldName == null)
                _currentFieldName = "tagTextM";

            InitializeComponent();
        }

        private void OnInitialized(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void HandleEsc(object sender, System.Windows.Input.KeyEventArgs e)
        {
            if(System.Windows.Input.Key.Escape == e.Key)
            {
                Close();
                e.Handled = true;
            }
        }

        protected void UpdateControls()
        {
            Title = _tag.title;
            // Any stored value other than tagTextM shows the interpretive guideline.
            if (_currentFieldName == "tagTextM")
            {
                descriptiveTextBox.Text = _tag.tagTextM;
                regulationTextRadioButton.IsChecked = true;
            }
            else
            {
                descriptiveTextBox.Text = _tag.ig;
                interpretiveGuidelineRadioButton.IsChecked = true;
            }
        }

        private void onRadioButtonClick(object sender, RoutedEventArgs e)
        {
            if (sender == regulationTextRadioButton)
                _currentFieldName = "tagTextM";
            else if (sender == interpretiveGuidelineRadioButton)
                _currentFieldName = "ig";

            // The choice is stored before the text is redrawn, so the next TagViewer opens on the
            // same field.
            ServiceLocator.Current.GetInstance<IPersonnelService>().SaveSetting("TagViewerField", _currentFieldName);
            UpdateControls();
        }

    }
}
