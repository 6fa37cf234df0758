// Stand-in for Microsoft.Reporting.WinForms, the report renderer: RefreshReport shows the rows of
// the bound data source in a grid.
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Reporting.WinForms
{
    public class ReportDataSource
    {
        public string Name { get; set; }

        public object Value { get; set; }
    }

    public class LocalReport
    {
        private readonly List<ReportDataSource> _data_sources = new List<ReportDataSource>();

        public IList<ReportDataSource> DataSources
        {
            get { return _data_sources; }
        }

        public string ReportEmbeddedResource { get; set; }
    }

    public class ReportViewer : UserControl
    {
        private readonly LocalReport _local_report = new LocalReport();
        private readonly DataGridView _grid = new DataGridView();

        public ReportViewer()
        {
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            Controls.Add(_grid);
        }

        public LocalReport LocalReport
        {
            get { return _local_report; }
        }

        /// <summary>
        /// Shows only the first data source's rows in a grid and ignores ReportEmbeddedResource,
        /// whereas the real viewer renders the report definition.
        /// </summary>
        public void RefreshReport()
        {
            _grid.DataSource = null;
            if (_local_report.DataSources.Count > 0)
                _grid.DataSource = _local_report.DataSources[0].Value;
        }
    }
}
