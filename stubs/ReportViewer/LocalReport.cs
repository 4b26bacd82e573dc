// Stand-in for Microsoft's ReportViewer (Microsoft.Reporting.WinForms): it shows the report's
// parameters and data plainly and lays out no RDLC. Only the members that ReportForGPSPro calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public class LocalReport
    {
        // The same objects on every call, so a hidden export stays hidden.
        private readonly RenderingExtension[] extensions =
        {
            new RenderingExtension("Excel"), new RenderingExtension("PDF"), new RenderingExtension("Word")
        };
        internal readonly List<ReportParameter> Parameters = new List<ReportParameter>();

        public string ReportPath { get; set; }

        public List<ReportDataSource> DataSources { get; } = new List<ReportDataSource>();

        public RenderingExtension[] ListRenderingExtensions()
        {
            return extensions;
        }

        /// <summary>
        /// Keeps the values; throws when the definition is missing or does not declare a name.
        /// </summary>
        public void SetParameters(IEnumerable<ReportParameter> values)
        {
            XmlDocument definition = LoadDefinition();
            foreach (ReportParameter parameter in values)
            {
                if (FindParameter(definition, parameter.Name) == null)
                {
                    throw new ArgumentException("The report definition declares no parameter " + parameter.Name);
                }
                Parameters.RemoveAll(p => p.Name == parameter.Name);
                Parameters.Add(parameter);
            }
        }

        internal XmlDocument LoadDefinition()
        {
            XmlDocument definition = new XmlDocument();
            definition.XmlResolver = null;
            definition.Load(ReportPath);
            return definition;
        }

        internal static XmlElement FindParameter(XmlDocument definition, string name)
        {
            foreach (XmlElement declared in definition.GetElementsByTagName("ReportParameter"))
            {
                if (declared.GetAttribute("Name") == name)
                {
                    return declared;
                }
            }
            return null;
        }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public string Value { get; }
    }

    public class ReportDataSource
    {
        public ReportDataSource(string name, DataTable value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public DataTable Value { get; }
    }

    public class RenderingExtension
    {
        // Form1 hides an export by setting this field through reflection.
        private bool m_isVisible = true;

        internal RenderingExtension(string name)
        {
            Name = name;
        }

        public string Name { get; }

        internal bool Visible
        {
            get { return m_isVisible; }
        }
    }
}
