using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace Bravilio.NH.Views.Tests
{
    /// <summary>
    /// Every view and window XAML of Bravilio.NH (View/, Window/, MainWindow.xaml): each {Binding}
    /// path names public properties of the view model it binds to (see BindingChecker for how
    /// the view model and the item types of lists are found).
    /// </summary>
    public class BindingPathTests
    {
        public static IEnumerable<object[]> XamlFiles()
        {
            var src = Path.Combine(BindingChecker.RepositoryRoot, "Bravilio.NH", "src");
            return Directory.GetFiles(Path.Combine(src, "View"), "*.xaml")
                .Concat(Directory.GetFiles(Path.Combine(src, "Window"), "*.xaml"))
                .Concat(new[] { Path.Combine(src, "MainWindow.xaml") })
                .OrderBy(f => f, StringComparer.Ordinal)
                .Select(f => new object[] { f.Substring(src.Length + 1).Replace('\\', '/') });
        }

        [Theory]
        [MemberData(nameof(XamlFiles))]
        public void Bindings_name_view_model_properties(string xaml)
        {
            var problems = BindingChecker.Shared.Check(xaml);
            Assert.True(problems.Count == 0, xaml + ":\n" + string.Join("\n", problems));
        }
    }
}
