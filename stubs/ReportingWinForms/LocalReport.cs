// Stand-in for Microsoft.Reporting.WinForms.LocalReport: holds a report definition (an embedded
// resource of the calling assembly or a loaded stream), its data sources and parameters.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        private string _embeddedResource;
        private Assembly _resourceAssembly;
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();
        private readonly List<ReportParameter> _parameters = new List<ReportParameter>();
        private readonly Dictionary<string, string> _subreports = new Dictionary<string, string>();

        /// <summary>Name of a manifest resource in the assembly that sets it.</summary>
        public string ReportEmbeddedResource
        {
            get { return _embeddedResource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                _resourceAssembly = Assembly.GetCallingAssembly();
                _embeddedResource = value;
            }
        }

        public ReportDataSourceCollection DataSources
        {
            get { return _dataSources; }
        }

        /// <summary>The Name of each DataSet of the definition, in document order.</summary>
        public IList<string> GetDataSourceNames()
        {
            List<string> names = new List<string>();
            XmlDocument doc = LoadDefinition();
            if (doc != null)
            {
                foreach (XmlElement dataSet in doc.GetElementsByTagName("DataSet", doc.DocumentElement.NamespaceURI))
                {
                    names.Add(dataSet.GetAttribute("Name"));
                }
            }
            return names;
        }

        /// <summary>
        /// The stored text is read nowhere in these stubs, so subreports are never rendered. The
        /// real LocalReport uses such definitions when processing subreports.
        /// </summary>
        public void LoadSubreportDefinition(string reportName, Stream report)
        {
            using (StreamReader reader = new StreamReader(report))
            {
                _subreports[reportName] = reader.ReadToEnd();
            }
        }

        /// <summary>
        /// The real method returns a ReportParameterInfoCollection describing the definition's
        /// parameters. This stub returns only the parameters set so far.
        /// </summary>
        public IList<ReportParameter> GetParameters()
        {
            return _parameters.AsReadOnly();
        }

        /// <summary>
        /// Any name is accepted and replaces an earlier one of the same name. The real LocalReport
        /// checks names against the definition's parameters and throws for unknown ones.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter parameter in parameters)
            {
                _parameters.RemoveAll(p => p.Name == parameter.Name);
                _parameters.Add(parameter);
            }
        }

        /// <summary>Nothing is cached between renderings; the viewer reads the definition anew.</summary>
        public void Refresh()
        {
        }

        internal XmlDocument LoadDefinition()
        {
            if (_embeddedResource == null || _resourceAssembly == null)
            {
                return null;
            }
            using (Stream stream = _resourceAssembly.GetManifestResourceStream(_embeddedResource))
            {
                if (stream == null)
                {
                    throw new FileNotFoundException("The report definition was not found: " + _embeddedResource);
                }
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(stream);
                return doc;
            }
        }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
        /// <summary>The source with this name, or null.</summary>
        internal ReportDataSource Find(string name)
        {
            foreach (ReportDataSource source in this)
            {
                if (source.Name == name)
                {
                    return source;
                }
            }
            return null;
        }
    }

    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; set; }

        public string Value { get; set; }
    }

    public class SubreportProcessingEventArgs : EventArgs
    {
        private readonly ReportDataSourceCollection _dataSources = new ReportDataSourceCollection();

        public SubreportProcessingEventArgs(string reportPath)
        {
            ReportPath = reportPath;
        }

        public string ReportPath { get; private set; }

        public ReportDataSourceCollection DataSources
        {
            get { return _dataSources; }
        }
    }
}
