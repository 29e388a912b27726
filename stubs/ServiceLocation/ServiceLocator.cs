// Stand-in for the old Microsoft.Practices.ServiceLocation namespace (no served package pairs it
// with MvvmLightLibs 5.4.1.1): forwards to the served CommonServiceLocator 2.0.5, whose
// IServiceLocator MVVM Light's SimpleIoc implements.
namespace Microsoft.Practices.ServiceLocation
{
    public static class ServiceLocator
    {
        public static CommonServiceLocator.IServiceLocator Current => CommonServiceLocator.ServiceLocator.Current;

        public static bool IsLocationProviderSet => CommonServiceLocator.ServiceLocator.IsLocationProviderSet;

        public static void SetLocatorProvider(CommonServiceLocator.ServiceLocatorProvider newProvider)
            => CommonServiceLocator.ServiceLocator.SetLocatorProvider(newProvider);
    }
}
