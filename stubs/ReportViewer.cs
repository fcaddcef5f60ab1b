// Stand-in for Microsoft.Reporting.WinForms.ReportViewer, a report renderer that can't be had here.
// It keeps the report's data sources and, on RefreshReport, shows the rows of each source as plain
// text; the report definition it is given is for the real viewer and is not drawn.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    /// <summary>
    /// A named list of rows a report reads.
    /// </summary>
    public sealed class ReportDataSource
    {
        /// <summary>Gets or sets the name of the data set in the report definition.</summary>
        public string Name { get; set; }

        /// <summary>Gets or sets the list of rows.</summary>
        public object Value { get; set; }
    }

    /// <summary>
    /// The report shown from a definition embedded in the program.
    /// </summary>
    public sealed class LocalReport
    {
        /// <summary>Gets the data sources of the report.</summary>
        public Collection<ReportDataSource> DataSources { get; } = new Collection<ReportDataSource>();

        /// <summary>Gets or sets the name of the embedded report definition.</summary>
        public string ReportEmbeddedResource { get; set; }

        /// <summary>
        /// Releases the application domain in which the report ran; there is none here.
        /// </summary>
        public void ReleaseSandboxAppDomain()
        {
        }
    }

    /// <summary>
    /// Shows a report as the text of its data sources' rows.
    /// </summary>
    public class ReportViewer : UserControl
    {
        private readonly TextBox page;

        /// <summary>
        /// Initializes a new instance of the ReportViewer class.
        /// </summary>
        public ReportViewer()
        {
            this.page = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false };
            this.Controls.Add(this.page);
        }

        /// <summary>Gets the report shown.</summary>
        public LocalReport LocalReport { get; } = new LocalReport();

        /// <summary>
        /// Shows each data source's name, columns and rows.
        /// </summary>
        public void RefreshReport()
        {
            var text = new StringBuilder();
            foreach (ReportDataSource source in this.LocalReport.DataSources)
            {
                text.AppendLine(source.Name);
                var rows = source.Value as IList;
                if (rows is ITypedList typed)
                {
                    text.AppendLine(string.Join(" | ", typed.GetItemProperties(null).Cast<PropertyDescriptor>().Select(p => p.Name)));
                }

                foreach (object row in rows ?? new object[0])
                {
                    text.AppendLine(string.Join(" | ", TypeDescriptor.GetProperties(row).Cast<PropertyDescriptor>().Select(p => p.GetValue(row))));
                }

                text.AppendLine();
            }

            this.page.Text = text.ToString();
        }
    }
}
