/*
 * Checks that the picker keeps a task id set right after SelectedTaskId was set to null, the way a
 * binding would clear it.
 */
using Bravilio.NH.ViewModel;
using Xunit;

namespace Bravilio.NH.Tests
{
    public class TaskandResidentPickerViewModelTests
    {
        [Fact]
        public void TaskIsSelectedAgainAfterTheBindingClearedIt()
        {
            var picker = new TaskandResidentPickerViewModel();
            picker.SelectedTaskId = null;

            picker.SelectedTaskId = "BENNOTICE";

            Assert.Equal("BENNOTICE", picker.SelectedTaskId);
        }
    }
}
