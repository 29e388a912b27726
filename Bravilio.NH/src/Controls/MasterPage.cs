using System.Windows;
using System.Windows.Controls;

namespace Bravilio.NH.Controls
{
    /// <summary>
    /// Page layout with a heading, a subheading and a content area.
    /// </summary>
    public class MasterPage : Control
    {
        /// <summary>
        /// Runs once before the first MasterPage is created, so the default style key is in place
        /// before any instance looks up its theme style.
        /// </summary>
        static MasterPage()
        {
            // Without this override the control keeps the Control default key and finds no
            // template of its own, so none of the three slots would appear.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MasterPage), new FrameworkPropertyMetadata(typeof(MasterPage)));
        }

        /// <summary>
        /// Metadata has no default, so an unset slot reads null.
        /// </summary>
        public static readonly DependencyProperty HeadingProperty = DependencyProperty.Register("Heading", typeof(object), typeof(MasterPage), new UIPropertyMetadata());
        /// <summary>
        /// Heading of the page.
        /// </summary>
        public object Heading
        {
            get { return GetValue(HeadingProperty); }
            set { SetValue(HeadingProperty, value); }
        }

        public static readonly DependencyProperty SubHeadingProperty = DependencyProperty.Register("SubHeading", typeof(object), typeof(MasterPage), new UIPropertyMetadata());
        /// <summary>
        /// Subheading of the page.
        /// </summary>
        public object SubHeading
        {
            get { return GetValue(SubHeadingProperty); }
            set { SetValue(SubHeadingProperty, value); }
        }

        /// <summary>
        /// Content is declared on this class, not inherited from ContentControl.
        /// </summary>
        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register("Content", typeof(object), typeof(MasterPage), new UIPropertyMetadata());
        /// <summary>
        /// Main content of the page.
        /// </summary>
        public object Content
        {
            get { return GetValue(ContentProperty); }
            set { SetValue(ContentProperty, value); }
        }
    }
}
