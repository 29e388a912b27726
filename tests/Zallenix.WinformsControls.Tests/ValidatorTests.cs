/*
 * Each validator is attached to a TextBox through ControlToValidate and judged by raising that
 * box's Validating event. The Validate helper calls the protected OnValidating with a fresh
 * CancelEventArgs and reports whether it was cancelled. IsInvalid reflects the outcome of the most
 * recent validation.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Xunit;
using Zallenix.WinformsControls;

namespace Zallenix.WinformsControls.Tests
{
    public class ValidatorTests
    {
        /// <summary>Raises the control's Validating event as leaving it does; true when it was cancelled.</summary>
        internal static bool Validate(System.Windows.Forms.Control control)
        {
            CancelEventArgs e = new CancelEventArgs();
            // OnValidating is protected, so it is found and invoked by reflection; it raises the
            // Validating event that the attached validator handles.
            typeof(System.Windows.Forms.Control).GetMethod("OnValidating", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(control, new object[] { e });
            return e.Cancel;
        }

        [Fact]
        public void RequiredValidator_RejectsEmptyText_AcceptsAnyOther()
        {
            TextBox box = new TextBox();
            RequiredValidator v = new RequiredValidator();
            v.ControlToValidate = box;

            Assert.True(Validate(box));
            Assert.True(v.IsInvalid);

            // A single space is accepted, so the text is not trimmed before the emptiness check.
            box.Text = " ";
            Assert.False(Validate(box));
            Assert.False(v.IsInvalid);
        }

        [Fact]
        public void RegularExpressionValidator_RejectsNonMatchingText()
        {
            TextBox box = new TextBox();
            RegularExpressionValidator v = new RegularExpressionValidator();
            v.ControlToValidate = box;
            // Exactly five digits: "8020" (four) fails, "80202" passes, and empty text passes
            // without being matched against the pattern.
            v.RegExpression = @"^\d{5}$";

            box.Text = "8020";
            Assert.True(Validate(box));
            Assert.True(v.IsInvalid);

            box.Text = "80202";
            Assert.False(Validate(box));
            box.Text = "";
            Assert.False(Validate(box));
        }

        [Fact]
        public void NumberRangeValidator_ChecksEachBoundThatIsSet()
        {
            TextBox box = new TextBox();
            NumberRangeValidator v = new NumberRangeValidator();
            v.ControlToValidate = box;

            // Min alone: 7 passes and 3 fails; adding Max 10 makes 11 fail while 10 passes, so the
            // upper bound is inclusive.
            v.Min = 5;
            box.Text = "7";
            Assert.False(Validate(box));
            box.Text = "3";
            Assert.True(Validate(box));

            v.Max = 10;
            box.Text = "11";
            Assert.True(Validate(box));
            box.Text = "10";
            Assert.False(Validate(box));
            Assert.False(v.IsInvalid);
        }

        [Fact]
        public void NumberRangeValidator_MaxAloneAllowsAnythingBelow()
        {
            TextBox box = new TextBox();
            NumberRangeValidator v = new NumberRangeValidator();
            v.ControlToValidate = box;
            v.Max = 10;

            // Max alone: -50 passes with no lower bound, and 10.5 fails, so decimal text is parsed
            // rather than rejected.
            box.Text = "-50";
            Assert.False(Validate(box));
            box.Text = "10.5";
            Assert.True(Validate(box));
        }

        [Fact]
        public void DateRangeValidator_RejectsDatesOutsideTheRange()
        {
            TextBox box = new TextBox();
            DateRangeValidator v = new DateRangeValidator();
            v.ControlToValidate = box;
            v.MinDate = new DateTime(2020, 1, 1);
            v.MaxDate = new DateTime(2020, 12, 31);

            // ToString("d") writes the date in the current culture's short pattern; 2020-06-01
            // lies inside the range and 2021-01-01 is after MaxDate.
            box.Text = new DateTime(2020, 6, 1).ToString("d");
            Assert.False(Validate(box));
            box.Text = new DateTime(2021, 1, 1).ToString("d");
            Assert.True(Validate(box));
            Assert.True(v.IsInvalid);
        }

        [Fact]
        public void CustomValidator_TakesTheHostsVerdict()
        {
            TextBox box = new TextBox();
            CustomValidator v = new CustomValidator();
            v.ControlToValidate = box;
            v.CustomValidatingEvent += delegate (object sender, CancelEventArgs e)
            {
                // The handler's Cancel is the verdict; sender is the validated text box.
                e.Cancel = ((System.Windows.Forms.Control)sender).Text != "yes";
            };

            box.Text = "no";
            Assert.True(Validate(box));
            box.Text = "yes";
            Assert.False(Validate(box));
        }

        [Fact]
        public void RangeValidators_RejectTextThatDoesNotParse()
        {
            // Text that does not parse is rejected even with no bounds set (the date) or with only
            // Max set (the number).
            TextBox dateBox = new TextBox { Text = "not a date" };
            DateRangeValidator date = new DateRangeValidator();
            date.ControlToValidate = dateBox;
            Assert.True(Validate(dateBox));
            Assert.True(date.IsInvalid);

            TextBox numberBox = new TextBox { Text = "ten" };
            NumberRangeValidator number = new NumberRangeValidator();
            number.ControlToValidate = numberBox;
            number.Max = 10;
            Assert.True(Validate(numberBox));
            Assert.True(number.IsInvalid);
        }
    }
}
