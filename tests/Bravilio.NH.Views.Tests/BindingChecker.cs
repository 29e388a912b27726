/*
 * Loads the compiled program once with Mono.Cecil and walks XAML trees, carrying the data-context
 * type downward so each binding path is resolved against real property metadata. CheckText finds
 * the root view model, then Visit recurses element by element. For each binding, CheckBinding uses
 * the nested Binding parser, picks a start type and hands the path to PathType. PathType asks
 * FindProperty, which searches bases and interfaces and uses Substitute to carry generic
 * arguments. ItemType turns an ItemsSource type into the context for item scopes. Problems are
 * collected in a list passed down the calls rather than thrown, so one file reports all its
 * unresolved paths.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Mono.Cecil;

namespace Bravilio.NH.Views.Tests
{
    /// <summary>
    /// Reads a XAML file as XML and resolves each {Binding} path, property by property, on the
    /// types of Bravilio.NH.exe read with Mono.Cecil (no WPF is loaded).
    /// The view model of a file: the locator property its root's DataContext names
    /// ({Binding P, Source={StaticResource Locator}}), else a d:DesignInstance type, else by name
    /// (View/XView.xaml and Window/X.xaml → Bravilio.NH.ViewModel.XViewModel, else the window's
    /// nested XDataModel).
    /// Inside the templates, columns and styles of an element with ItemsSource="{Binding P}" the
    /// context is the item type of P; an element's DataContext="{Binding P}" sets P's type for its
    /// content; a DataTemplate's DataType sets its own. Bindings with ElementName or RelativeSource
    /// are checked only for "DataContext.X" (X on the file's view model). Where a type is not known
    /// (object, a list without item type, a type outside the program) the rest of a path is not checked.
    /// </summary>
    public class BindingChecker
    {
        /// <summary>
        /// Namespace of the x: prefix; x:Name, x:Class and x:Type are read through it.
        /// </summary>
        private const string XamlNs = "http://schemas.microsoft.com/winfx/2006/xaml";
        /// <summary>
        /// Suffixes of property elements (the part after the dot, as in DataGrid.Columns) whose
        /// content is bound to the items of the owner's ItemsSource rather than to the owner's own
        /// context.
        /// </summary>
        private static readonly string[] ItemScopes = { "ItemTemplate", "Columns", "ItemContainerStyle", "RowDetailsTemplate", "RowStyle", "CellStyle", "View" };

        /// <summary>
        /// Built on first use by Shared and then reused, so the assembly is read once per test run.
        /// </summary>
        private static BindingChecker _shared;
        /// <summary>
        /// The program's main module; every lookup of a type by full name goes through it.
        /// </summary>
        private readonly ModuleDefinition _module;
        /// <summary>
        /// Folder against which Check resolves relative XAML paths.
        /// </summary>
        private readonly string _src;

        /// <summary>
        /// Walks up from the test's base directory to the first folder that has a Bravilio.NH
        /// subfolder; throws DirectoryNotFoundException if it reaches the top without finding one.
        /// </summary>
        public static string RepositoryRoot
        {
            get
            {
                var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
                while (dir != null && !Directory.Exists(Path.Combine(dir.FullName, "Bravilio.NH")))
                    dir = dir.Parent;
                if (dir == null)
                    throw new DirectoryNotFoundException("Bravilio.NH not found above " + AppDomain.CurrentDomain.BaseDirectory);
                return dir.FullName;
            }
        }

        public static BindingChecker Shared
        {
            get
            {
                if (_shared == null)
                {
                    // bin/<Configuration>/net48 of this test: the same configuration of Bravilio.NH.
                    var configuration = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)).Parent.Name;
                    // Example: a base directory .../bin/Debug/net48/ loses its trailing separator,
                    // so Parent is Debug, and the exe is looked for under
                    // Bravilio.NH/bin/Debug/net48.
                    var exe = Path.Combine(RepositoryRoot, "Bravilio.NH", "bin", configuration, "net48", "Bravilio.NH.exe");
                    _shared = new BindingChecker(exe, Path.Combine(RepositoryRoot, "Bravilio.NH", "src"));
                }
                return _shared;
            }
        }

        /// <summary>
        /// The resolver also searches the exe's folder, so assemblies copied beside it can be
        /// resolved when property types or bases come from them; references that still fail to
        /// resolve are later treated as unknown types.
        /// </summary>
        public BindingChecker(string assemblyPath, string sourceFolder)
        {
            var resolver = new DefaultAssemblyResolver();
            resolver.AddSearchDirectory(Path.GetDirectoryName(assemblyPath));
            _module = ModuleDefinition.ReadModule(assemblyPath, new ReaderParameters { AssemblyResolver = resolver });
            _src = sourceFolder;
        }

        /// <summary>Problems of a file under the source folder (path relative to it).</summary>
        public List<string> Check(string relativePath)
        {
            // The file name without extension labels a problem only when no view model is found.
            return CheckText(File.ReadAllText(Path.Combine(_src, relativePath)), Path.GetFileNameWithoutExtension(relativePath));
        }

        /// <summary>
        /// Parses the whole text as XML, which throws on malformed markup, then visits from the
        /// root with the root view model as both the context and the view model.
        /// </summary>
        public List<string> CheckText(string xamlText, string name)
        {
            var problems = new List<string>();
            var root = XElement.Parse(xamlText);
            var viewModel = RootViewModel(root);
            if (viewModel == null)
            {
                // A file without a view model is reported only if some attribute holds a binding;
                // a file with no bindings passes.
                if (root.Descendants().Concat(new[] { root }).SelectMany(e => e.Attributes()).Any(a => IsBinding(a.Value)))
                    problems.Add(name + ": no view model found (locator DataContext, d:DesignInstance or <Name>ViewModel)");
                return problems;
            }
            // isRoot makes Visit skip the root's DataContext, which RootViewModel has already
            // used.
            Visit(root, viewModel, viewModel, problems, true);
            return problems;
        }

        /// <summary>
        /// Tries three sources in order and returns the first that resolves, or null when none
        /// does.
        /// </summary>
        private TypeReference RootViewModel(XElement root)
        {
            var dataContext = (string)root.Attribute("DataContext");
            var binding = dataContext != null && IsBinding(dataContext) ? Binding.Parse(dataContext) : null;
            // The locator path is walked with problems set to null, so an unknown locator property
            // yields null instead of a report.
            if (binding != null && binding.Source == "{StaticResource Locator}")
                return PathType(Type("Bravilio.NH.ViewModel.ViewModelLocator"), binding.Path, null, null);

            // A DataContext attribute in any non-default namespace, such as d:DataContext, is
            // taken as the design-time one.
            var design = root.Attributes().FirstOrDefault(a => a.Name.LocalName == "DataContext" && a.Name.Namespace != XNamespace.None);
            if (design != null)
            {
                // Accepts both "DesignInstance vm:X" and "DesignInstance Type=vm:X"; group 2 is
                // the prefix and group 3 the type name.
                var m = Regex.Match(design.Value, @"DesignInstance\s+(Type=)?(\w+):(\w+)");
                if (m.Success)
                    return TypeOfPrefix(root, m.Groups[2].Value, m.Groups[3].Value);
            }

            // Without x:Class, cls is empty and the lookups below find nothing.
            var cls = (string)root.Attribute(XName.Get("Class", XamlNs)) ?? "";
            var shortName = cls.Substring(cls.LastIndexOf('.') + 1);
            // Example: Bravilio.NH.View.ResidentView gives shortName Resident, so
            // Bravilio.NH.ViewModel.ResidentViewModel is looked up; outside a .View. namespace the
            // suffix is kept.
            if (cls.Contains(".View.") && shortName.EndsWith("View", StringComparison.OrdinalIgnoreCase))
                shortName = shortName.Substring(0, shortName.Length - 4);
            // A window whose code-behind sets DataContext to its own nested <Name>DataModel.
            var nested = _module.GetType(cls)?.NestedTypes.FirstOrDefault(t => t.Name == cls.Substring(cls.LastIndexOf('.') + 1) + "DataModel");
            // The type in the ViewModel namespace wins over the nested data model when both exist.
            return Type("Bravilio.NH.ViewModel." + shortName + "ViewModel") ?? nested;
        }

        /// <summary>
        /// context is the type that bindings here resolve against; viewModel stays the file's root
        /// view model, used for DataContext.X paths under ElementName or RelativeSource.
        /// </summary>
        private void Visit(XElement element, TypeReference context, TypeReference viewModel, List<string> problems, bool isRoot)
        {
            // Label used in problems: the x:Name if present, else the element's tag.
            var where = (string)element.Attribute(XName.Get("Name", XamlNs)) ?? element.Name.LocalName;
            var ownContext = context;

            // DataContext is bound in the outer context, and sets the context of everything else here.
            var dataContext = element.Attribute("DataContext");
            // Resolving DataContext in the outer context means DataContext="{Binding A}" followed
            // by "{Binding B}" inside checks B on A's type; a null result leaves this subtree
            // unchecked.
            if (dataContext != null && IsBinding(dataContext.Value) && !isRoot)
                ownContext = CheckBinding(dataContext.Value, context, viewModel, where, problems, true);

            // EndsWith also matches HierarchicalDataTemplate. DataType replaces any context, even
            // one set by DataContext; a DataType not written as x:Type prefix:Name gives null and
            // leaves the template unchecked.
            if (element.Name.LocalName.EndsWith("DataTemplate") && element.Attribute("DataType") != null)
            {
                var m = Regex.Match(element.Attribute("DataType").Value, @"x:Type\s+(\w+):(\w+)");
                ownContext = m.Success ? TypeOfPrefix(element, m.Groups[1].Value, m.Groups[2].Value) : null;
            }

            TypeReference itemContext = null;
            bool hasItems = false;
            // The remaining binding attributes are checked against ownContext, so an element's own
            // properties see the context its DataContext set.
            foreach (var attribute in element.Attributes())
            {
                if (attribute == dataContext || !IsBinding(attribute.Value))
                    continue;
                if (isRoot && attribute.Name.LocalName == "DataContext")
                    continue;
                var type = CheckBinding(attribute.Value, ownContext, viewModel, where, problems, false);
                // hasItems is set even when the ItemsSource type is unknown, so item scopes then
                // get a null context rather than the outer one.
                if (attribute.Name.LocalName == "ItemsSource")
                {
                    hasItems = true;
                    itemContext = ItemType(type);
                }
            }

            // <Binding Path="..."/> inside MultiBinding or a property element.
            if (element.Name.LocalName == "Binding" && element.Attribute("Path") != null)
            {
                // Rebuilds the attributes as markup text, e.g. <Binding Path="Name"
                // Converter="{StaticResource C}"/> becomes {Binding Path=Name,
                // Converter={StaticResource C}}, so the same parser and rules apply.
                var text = "{Binding " + string.Join(", ", element.Attributes().Where(a => !a.IsNamespaceDeclaration).Select(a => a.Name.LocalName + "=" + a.Value)) + "}";
                CheckBinding(text, ownContext, viewModel, where, problems, false);
            }

            foreach (var child in element.Elements())
            {
                var local = child.Name.LocalName;
                var dot = local.IndexOf('.');
                // A child is an item scope only when it is a property element (a dot after its
                // first character) with a listed suffix, e.g. ListView.ItemTemplate; any other
                // child keeps this element's context.
                bool itemScope = hasItems && dot > 0 && ItemScopes.Contains(local.Substring(dot + 1));
                Visit(child, itemScope ? itemContext : ownContext, viewModel, problems, false);
            }
        }

        /// <summary>Checks one binding; returns the type it yields (null where unknown).</summary>
        private TypeReference CheckBinding(string text, TypeReference context, TypeReference viewModel, string where, List<string> problems, bool forDataContext)
        {
            var binding = Binding.Parse(text);
            var start = context;
            var path = binding.Path ?? "";
            // A Source other than the locator is unknown, so the binding is skipped; the locator
            // makes the path start at ViewModelLocator instead of at the context.
            if (binding.Source != null)
            {
                if (binding.Source != "{StaticResource Locator}")
                    return null;
                start = Type("Bravilio.NH.ViewModel.ViewModelLocator");
            }
            else if (binding.ElementName != null || binding.RelativeSource != null)
            {
                // Such bindings are checked only through "DataContext.", e.g. a RelativeSource
                // binding to DataContext.Save checks Save on the file's view model; other paths
                // are skipped.
                if (!path.StartsWith("DataContext."))
                    return null;
                start = viewModel;
                path = path.Substring("DataContext.".Length);
            }
            // The path is still checked when a converter is present; only the type returned to the
            // caller is dropped.
            var type = PathType(start, path, where, problems);
            // A converter's result type is not known.
            return binding.Converter == null ? type : null;
        }

        private TypeReference PathType(TypeReference type, string path, string where, List<string> problems)
        {
            // An empty path or "." binds to the context itself, so its type passes through
            // unchanged.
            if (string.IsNullOrWhiteSpace(path) || path.Trim() == ".")
                return type;
            // Each dotted segment replaces type with the property's type; the walk stops with null
            // at an unknown type, an attached property in parentheses or an empty segment.
            foreach (var raw in path.Split('.'))
            {
                if (type == null)
                    return null;
                var part = raw.Trim();
                if (part.StartsWith("("))
                    return null;
                // An indexer checks the property before the bracket and then stops, because the
                // element type is not worked out. Example: "Orders[0].Total" checks Orders only.
                var index = part.IndexOf('[');
                var name = index >= 0 ? part.Substring(0, index) : part;
                if (name.Length == 0)
                    return null;
                var property = FindProperty(type, name, out bool known);
                if (!known)
                    return null;
                if (property == null)
                {
                    // problems is null when called from RootViewModel, so a missing locator
                    // property is not reported there.
                    problems?.Add(string.Format("{0}: '{1}' (path '{2}') is not a public property of {3}", where, name, path, type.FullName));
                    return null;
                }
                type = property;
                if (index >= 0)
                    return null;
            }
            return type;
        }

        /// <summary>
        /// The type of a public instance property with a public getter, searched on the type, its
        /// bases and interfaces. known is false where the type cannot be inspected.
        /// </summary>
        private TypeReference FindProperty(TypeReference type, string name, out bool known)
        {
            // known starts true and becomes false only when the type cannot be inspected: object,
            // a generic parameter, or a type that fails to resolve.
            known = true;
            if (type.FullName == "System.Object" || type.IsGenericParameter)
            {
                known = false;
                return null;
            }
            // Breadth-first search over the type, its base chain and its interfaces; the visited
            // set of full names stops repeats when an interface is reached by more than one route.
            var visited = new HashSet<string>();
            var pending = new Queue<TypeReference>();
            pending.Enqueue(type);
            while (pending.Count > 0)
            {
                var current = pending.Dequeue();
                // System.Object reached as a base is skipped, not treated as unknown, so a program
                // class lacking the property ends with null and known true, which PathType
                // reports.
                if (!visited.Add(current.FullName) || current.FullName == "System.Object")
                    continue;
                TypeDefinition definition;
                try { definition = current.Resolve(); }
                catch (AssemblyResolutionException) { definition = null; }
                // A single base or interface that cannot be resolved makes the whole lookup
                // unknown, even if types not yet searched remain.
                if (definition == null)
                {
                    known = false;
                    return null;
                }
                foreach (var property in definition.Properties)
                {
                    // Only public instance getters count, so write-only and static properties are
                    // reported as missing; the first match wins, derived types before their bases.
                    if (property.Name == name && property.GetMethod != null && property.GetMethod.IsPublic && !property.GetMethod.IsStatic)
                        return Substitute(property.PropertyType, current);
                }
                if (definition.BaseType != null)
                    pending.Enqueue(Substitute(definition.BaseType, current));
                foreach (var implemented in definition.Interfaces)
                    pending.Enqueue(Substitute(implemented.InterfaceType, current));
            }
            return null;
        }

        /// <summary>Replaces the generic parameters of a member's type by the arguments of the instance it was found on.</summary>
        private static TypeReference Substitute(TypeReference memberType, TypeReference owner)
        {
            // Only a generic instance carries arguments to substitute; for any other owner the
            // member type is returned as is.
            var instance = owner as GenericInstanceType;
            if (instance == null)
                return memberType;
            // Type-level parameters map by position: on List<Order> a member of type T (position
            // 0) becomes Order. Method-level parameters are left alone.
            if (memberType is GenericParameter parameter && parameter.Type == GenericParameterType.Type && parameter.Position < instance.GenericArguments.Count)
                return instance.GenericArguments[parameter.Position];
            // Nested generics are rebuilt with each argument substituted, e.g. IEnumerable<T> on
            // List<Order> becomes IEnumerable<Order>; arrays and other constructed forms are
            // returned unchanged.
            if (memberType is GenericInstanceType generic)
            {
                var result = new GenericInstanceType(generic.ElementType);
                foreach (var argument in generic.GenericArguments)
                    result.GenericArguments.Add(Substitute(argument, owner));
                return result;
            }
            return memberType;
        }

        /// <summary>Item type of a list: T of a generic list (through its bases), KeyValuePair of a dictionary.</summary>
        private TypeReference ItemType(TypeReference type)
        {
            // Climbs at most 8 levels looking for an array or a generic instance, e.g. a class
            // OrderList : List<Order> yields Order one level up.
            for (int depth = 0; type != null && depth < 8; depth++)
            {
                if (type is ArrayType array)
                    return array.ElementType;
                if (type is GenericInstanceType generic)
                {
                    // Any generic with one argument is read as a list of it, and any with two as a
                    // dictionary whose items are KeyValuePair<K,V>; more arguments give null.
                    if (generic.GenericArguments.Count == 1)
                        return generic.GenericArguments[0];
                    if (generic.GenericArguments.Count == 2)
                    {
                        // The open KeyValuePair<,> is imported into the module and closed over the
                        // two arguments, so item paths such as Key or Value go through
                        // FindProperty and Substitute.
                        var pair = new GenericInstanceType(_module.ImportReference(typeof(KeyValuePair<,>)));
                        pair.GenericArguments.Add(generic.GenericArguments[0]);
                        pair.GenericArguments.Add(generic.GenericArguments[1]);
                        return pair;
                    }
                    return null;
                }
                TypeDefinition definition;
                try { definition = type.Resolve(); }
                catch (AssemblyResolutionException) { return null; }
                // A type that cannot be resolved, or that has no base, has no known item type.
                if (definition?.BaseType == null)
                    return null;
                type = definition.BaseType;
            }
            return null;
        }

        /// <summary>
        /// Looks only among the types of the program's own module; names from other assemblies give
        /// null.
        /// </summary>
        private TypeReference Type(string fullName)
        {
            return _module.GetType(fullName);
        }

        private TypeReference TypeOfPrefix(XElement scope, string prefix, string name)
        {
            // The prefix is looked up through the xmlns declarations in scope, and only
            // clr-namespace mappings are understood. Example:
            // xmlns:vm="clr-namespace:Bravilio.NH.ViewModel" with name X gives
            // Bravilio.NH.ViewModel.X; a ";assembly=" part is not matched by the pattern.
            var ns = scope.GetNamespaceOfPrefix(prefix)?.NamespaceName ?? "";
            var m = Regex.Match(ns, @"clr-namespace:([\w.]+)");
            return m.Success ? Type(m.Groups[1].Value + "." + name) : null;
        }

        private static bool IsBinding(string value)
        {
            // Matches values that begin with "{Binding" followed by whitespace or "}", so
            // {Binding} and {Binding Name} count but {MultiBinding} or {BindingProxy} do not.
            return Regex.IsMatch(value, @"^\{\s*Binding(\s|\})");
        }

        /// <summary>The parts of a {Binding ...} markup extension this check reads.</summary>
        private class Binding
        {
            /// <summary>
            /// Each field stays null when its argument is absent; other keys such as Mode or
            /// StringFormat are ignored.
            /// </summary>
            public string Path, Source, ElementName, RelativeSource, Converter;

            public static Binding Parse(string text)
            {
                // Strips the outer braces and the Binding keyword, e.g. "{Binding Name,
                // Mode=TwoWay}" leaves " Name, Mode=TwoWay".
                var inner = text.Trim();
                inner = inner.Substring(1, inner.Length - 2).Trim().Substring("Binding".Length);
                var binding = new Binding();
                foreach (var argument in SplitTopLevel(inner))
                {
                    var eq = argument.IndexOf('=');
                    var brace = argument.IndexOf('{');
                    // An argument with no "=", or whose first "{" comes before its "=", is taken
                    // as the positional path; a later Path= overrides it.
                    if (eq < 0 || (brace >= 0 && brace < eq))
                    {
                        binding.Path = argument;
                        continue;
                    }
                    var key = argument.Substring(0, eq).Trim();
                    var value = argument.Substring(eq + 1).Trim();
                    switch (key)
                    {
                        case "Path": binding.Path = value; break;
                        // Runs of whitespace are collapsed so "{StaticResource  Locator}" still
                        // equals the exact text compared in CheckBinding and RootViewModel.
                        case "Source": binding.Source = Regex.Replace(value, @"\s+", " "); break;
                        case "ElementName": binding.ElementName = value; break;
                        case "RelativeSource": binding.RelativeSource = value; break;
                        case "Converter": binding.Converter = value; break;
                    }
                }
                return binding;
            }

            private static IEnumerable<string> SplitTopLevel(string text)
            {
                // Splits only on commas outside braces, so "Converter={StaticResource C}" stays
                // whole; empty pieces are dropped.
                int depth = 0, start = 0;
                for (int i = 0; i < text.Length; i++)
                {
                    if (text[i] == '{') depth++;
                    else if (text[i] == '}') depth--;
                    else if (text[i] == ',' && depth == 0)
                    {
                        if (text.Substring(start, i - start).Trim().Length > 0)
                            yield return text.Substring(start, i - start).Trim();
                        start = i + 1;
                    }
                }
                if (text.Substring(start).Trim().Length > 0)
                    yield return text.Substring(start).Trim();
            }
        }
    }
}
