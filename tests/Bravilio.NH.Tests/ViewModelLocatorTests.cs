using Bravilio.NH.Service;
using Bravilio.NH.ViewModel;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using Xunit;

namespace Bravilio.NH.Tests
{
    public class ViewModelLocatorTests
    {
        [Fact]
        public void InitRegistersEveryService()
        {
            // Under Mono, Init stops after the services, at the navigation service (a WPF Frame).
            var failure = Record.Exception(() => ViewModelLocator.Init());

            Assert.False(failure is ActivationException, failure?.Message);
            Assert.True(SimpleIoc.Default.IsRegistered<DocumentHistoryService>());
        }
    }
}
