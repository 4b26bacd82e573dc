// Stand-in for Microsoft's ReportViewer (Microsoft.Reporting.WinForms): it shows the report's
// parameters and data plainly and lays out no RDLC. Only the members that ReportForGPSPro calls.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;

namespace Microsoft.Reporting.WinForms
{
    public class ReportViewer : Panel
    {
        public ReportViewer()
        {
            AutoScroll = true;
            LocalReport = new LocalReport();
        }

        public event CancelEventHandler RenderingBegin;

        public LocalReport LocalReport { get; }

        /// <summary>
        /// Raises RenderingBegin and, unless it was cancelled, builds the view anew from the
        /// definition at ReportPath: the visible exports, the parameters, then a grid for each
        /// report item of the Body that names a data set.
        /// </summary>
        public void RefreshReport()
        {
            CancelEventArgs args = new CancelEventArgs();
            RenderingBegin?.Invoke(this, args);
            if (args.Cancel)
            {
                return;
            }
            XmlDocument definition = LocalReport.LoadDefinition();
            List<Control> lines = new List<Control>();
            List<string> exports = new List<string>();
            foreach (RenderingExtension extension in LocalReport.ListRenderingExtensions())
            {
                if (extension.Visible)
                {
                    exports.Add(extension.Name);
                }
            }
            lines.Add(Line("Export", "Export: " + string.Join(", ", exports)));
            foreach (ReportParameter parameter in LocalReport.Parameters)
            {
                XmlElement prompt = LocalReport.FindParameter(definition, parameter.Name)["Prompt"];
                string text = prompt == null ? parameter.Name : prompt.InnerText;
                lines.Add(Line(parameter.Name, text + ": " + parameter.Value));
            }
            foreach (XmlElement dataSetName in definition.DocumentElement["Body"].GetElementsByTagName("DataSetName"))
            {
                string name = dataSetName.InnerText;
                ReportDataSource source = LocalReport.DataSources.Find(s => s.Name == name);
                if (source == null)
                {
                    lines.Add(Line(name, "No data source named " + name + " was supplied"));
                    continue;
                }
                DataGridView grid = new DataGridView();
                grid.Name = name;
                grid.Dock = DockStyle.Top;
                grid.ReadOnly = true;
                grid.AllowUserToAddRows = false;
                grid.DataSource = source.Value;
                grid.Height = grid.ColumnHeadersHeight + (source.Value.Rows.Count + 1) * grid.RowTemplate.Height;
                lines.Add(grid);
            }
            // Controls docked to the top are laid out from the last one added.
            lines.Reverse();
            Controls.Clear();
            Controls.AddRange(lines.ToArray());
        }

        private static Label Line(string name, string text)
        {
            Label label = new Label();
            label.Name = name;
            label.Text = text;
            label.Dock = DockStyle.Top;
            return label;
        }
    }
}
