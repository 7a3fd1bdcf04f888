// Stands in for the Microsoft ReportViewer (Microsoft.Reporting.WinForms): a plain stand-in, not a renderer.
// The small value types the report forms create and read.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }

    public class ReportParameter
    {
        public ReportParameter() { Values = new StringCollection(); }
        public ReportParameter(string name, string value) : this() { Name = name; Values.Add(value); }
        /// <summary>
        /// This stub ignores visible, whereas the ReportViewer class stores it in the parameter's
        /// Visible property.
        /// </summary>
        public ReportParameter(string name, string value, bool visible) : this(name, value) { }

        public string Name { get; set; }
        public StringCollection Values { get; private set; }
    }

    public class ReportParameterInfo
    {
        internal ReportParameterInfo(string name, IList<string> values) { Name = name; Values = values; }

        public string Name { get; private set; }
        public IList<string> Values { get; private set; }
    }

    public class ReportParameterInfoCollection : ReadOnlyCollection<ReportParameterInfo>
    {
        internal ReportParameterInfoCollection(IList<ReportParameterInfo> list) : base(list) { }
    }

    public class ReportDataSource
    {
        public ReportDataSource() { }
        public ReportDataSource(string name, DataTable value) { Name = name; Value = value; }

        public string Name { get; set; }
        /// <summary>A DataTable, a BindingSource over one, or null.</summary>
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource> { }

    public class ReportViewerStatus
    {
        internal ReportViewerStatus(bool canPrint) { CanPrint = canPrint; }

        public bool CanPrint { get; private set; }
    }

    public class DrillthroughEventArgs : CancelEventArgs
    {
        internal DrillthroughEventArgs(Report report) { Report = report; }

        public Report Report { get; private set; }
    }

    public class ReportPrintEventArgs : CancelEventArgs
    {
        internal ReportPrintEventArgs() { }
    }

    public delegate void DrillthroughEventHandler(object sender, DrillthroughEventArgs e);

    public delegate void ReportPrintEventHandler(object sender, ReportPrintEventArgs e);
}
