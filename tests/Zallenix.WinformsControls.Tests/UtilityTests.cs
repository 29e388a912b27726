/*
 * Checks Utility.SetROstate and Utility.DisposeControl on small nested WinForms control trees.
 */
using System.Windows.Forms;
using Xunit;

namespace Zallenix.WinformsControls.Tests
{
    public class UtilityTests
    {
        [Fact]
        public void SetROstate_CoversNestedControls_SkipsIgnoredSubtreesPanelsAndLabels()
        {
            System.Windows.Forms.Panel root = new System.Windows.Forms.Panel();
            GroupBox group = new GroupBox();
            TextBox name = new TextBox { Name = "name", Text = "Smith" };
            System.Windows.Forms.Button save = new System.Windows.Forms.Button { Name = "save" };
            Label caption = new Label { Name = "caption" };
            System.Windows.Forms.Panel keep = new System.Windows.Forms.Panel { Name = "keep" };
            TextBox note = new TextBox { Name = "note", Text = "kept" };
            keep.Controls.Add(note);
            group.Controls.Add(name);
            group.Controls.Add(save);
            root.Controls.Add(caption);
            root.Controls.Add(group);
            root.Controls.Add(keep);

            // "other, keep" is a comma-and-space list of names whose subtrees are skipped; a name
            // that matches nothing ("other") is harmless. In this call the name box is made
            // read-only and emptied, and the button and group box are disabled. The label, the
            // root panel and everything under keep are left unchanged.
            Utility.SetROstate(true, root, "other, keep", true, typeof(ValidatorBase));

            Assert.True(name.ReadOnly);
            Assert.Equal("", name.Text);
            Assert.False(save.Enabled);
            Assert.False(group.Enabled);
            Assert.True(caption.Enabled);
            Assert.True(root.Enabled);
            Assert.False(note.ReadOnly);
            Assert.Equal("kept", note.Text);

            // The reverse call with no skip list restores the text box and button to editable and
            // enabled.
            Utility.SetROstate(false, root, null, false, typeof(ValidatorBase));
            Assert.False(name.ReadOnly);
            Assert.True(save.Enabled);
        }
            [Fact]
        public void DisposeControl_DisposesOnlyInfragisticsBasedControls()
        {
            System.Windows.Forms.Panel root = new System.Windows.Forms.Panel();
            System.Windows.Forms.Panel inner = new System.Windows.Forms.Panel();
            TextBox box = new TextBox();
            System.Windows.Forms.Label plain = new System.Windows.Forms.Label();
            inner.Controls.Add(box);
            inner.Controls.Add(plain);
            root.Controls.Add(inner);

            // Only the text box ends up disposed; the plain label and both panels stay alive even
            // though the call walks through them.
            Utility.DisposeControl(root);

            Assert.True(box.IsDisposed);
            Assert.False(plain.IsDisposed);
            Assert.False(inner.IsDisposed);
            Assert.False(root.IsDisposed);
        }
    }
}
