// Stand-in for Infragistics.Win.Misc (button, label, group box, layout and popup helpers), each
// over the nearest WinForms control, written from the callers in this repository.
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.Misc
{
    public enum GroupBoxBorderStyle { Default, None, Rectangular, Rounded4, HeaderSolid }

    public partial class UltraButton : System.Windows.Forms.Button
    {
        public UltraButton() { }
        public Appearance Appearance { get; set; }
    }

    public partial class UltraDropDownButton : System.Windows.Forms.Button
    {
        public UltraDropDownButton() { }
        public Appearance Appearance { get; set; }
    }

    public partial class UltraLabel : System.Windows.Forms.Label
    {
        private Appearance _appearance;
        public UltraLabel() { }

        /// <summary>Colours and image of the label, applied to the control when set.</summary>
        public Appearance Appearance
        {
            get { return _appearance; }
            set
            {
                _appearance = value;
                // Setting null, or changing the Appearance object after it is assigned, leaves the
                // label's colours, image and font as they were; in Infragistics the control draws
                // from its current appearance.
                if (value == null) return;
                if (!value.BackColor.IsEmpty) BackColor = value.BackColor;
                if (!value.ForeColor.IsEmpty) ForeColor = value.ForeColor;
                if (value.GetImage() != null) Image = value.GetImage();
                if (value.FontData.Bold == DefaultableBoolean.True) Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
            }
        }
    }

    public partial class UltraGroupBox : System.Windows.Forms.GroupBox, ISupportInitialize
    {
        public UltraGroupBox() { }
        /// <summary>
        /// The border style is only stored; the plain GroupBox border is drawn.
        /// </summary>
        public new GroupBoxBorderStyle BorderStyle { get; set; }
        public Appearance Appearance { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public partial class UltraGridBagLayoutPanel : Panel
    {
        public UltraGridBagLayoutPanel() { }
    }

    public partial class UltraGridBagLayoutManager : Component
    {
        public UltraGridBagLayoutManager() { }
        public UltraGridBagLayoutManager(IContainer container) { if (container != null) container.Add(this); }
    }

    public partial class UltraPopupControlContainer : Component
    {
        public UltraPopupControlContainer() { }
        public UltraPopupControlContainer(IContainer container) { if (container != null) container.Add(this); }
    }

    public partial class UltraValidator : Component
    {
        public UltraValidator() { }
        public UltraValidator(IContainer container) { if (container != null) container.Add(this); }
    }

    public partial class UltraPictureBox : PictureBox
    {
        public UltraPictureBox() { }
        public Appearance Appearance { get; set; }
        public System.Drawing.Color BorderShadowColor { get; set; }
        public System.Drawing.Color ImageTransparentColor { get; set; }

        /// <summary>The picture; an Image is shown, anything else shows nothing.</summary>
        public new object Image
        {
            get { return base.Image; }
            set { base.Image = value as System.Drawing.Image; }
        }
    }
}
