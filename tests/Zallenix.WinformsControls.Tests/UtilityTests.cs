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

            Utility.SetROstate(true, root, "other, keep", true, typeof(ValidatorBase));

            Assert.True(name.ReadOnly);
            Assert.Equal("", name.Text);
            Assert.False(save.Enabled);
            Assert.False(group.Enabled);
            Assert.True(caption.Enabled);
            Assert.True(root.Enabled);
            Assert.False(note.ReadOnly);
            Assert.Equal("kept", note.Text);

            Utility.SetROstate(false, root, null, false, typeof(ValidatorBase));
            Assert.False(name.ReadOnly);
            Assert.True(save.Enabled);
        }
    }
}
