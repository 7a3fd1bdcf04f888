// Stands in for the Microsoft ReportViewer (Microsoft.Reporting.WinForms): a plain stand-in, not a renderer.
// A LocalReport reads the RDL/RDLC definition embedded under ReportEmbeddedResource and turns each
// tablix into plain text rows: no layout, no paging, no charts, no expressions beyond field,
// parameter and string references (joined with &, and Split(..., "sep") for several values).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public abstract class Report
    {
        internal readonly Dictionary<string, List<string>> values = new Dictionary<string, List<string>>();

        internal Report() { }

        /// <summary>Keeps the values by name; a parameter with no name sets nothing.</summary>
        public void SetParameters(ReportParameter parameter)
        {
            // The stub keeps the values of any named parameter, even one that the report does not
            // declare, whereas the real LocalReport rejects a parameter that is not defined in the
            // report with an exception.
            if (!string.IsNullOrEmpty(parameter.Name)) values[parameter.Name] = parameter.Values.Cast<string>().ToList();
        }

        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            foreach (ReportParameter p in parameters) SetParameters(p);
        }

        public abstract ReportParameterInfoCollection GetParameters();
    }

    public class LocalReport : Report
    {
        static readonly Regex Token = new Regex("(Fields|Parameters)!(\\w+)\\.Value|\"((?:[^\"]|\"\")*)\"");
        string resource;
        XElement definition;

        public LocalReport() { DataSources = new ReportDataSourceCollection(); }

        public ReportDataSourceCollection DataSources { get; private set; }

        public string ReportEmbeddedResource
        {
            get { return resource; }
            set { resource = value; definition = null; }
        }

        /// <summary>The report's declared parameters with their current values (set, else declared defaults).</summary>
        public override ReportParameterInfoCollection GetParameters()
        {
            // Each entry here carries only a name and its values; the real ReportParameterInfo
            // also reports the parameter's data type, prompt and state, which this stub leaves
            // unset.
            return new ReportParameterInfoCollection(Definition.Elements("ReportParameters").Elements("ReportParameter")
                .Select(p => new ReportParameterInfo((string)p.Attribute("Name"), Current((string)p.Attribute("Name")))).ToList());
        }

        /// <summary>The parameters and the rows of each shown table as UTF-8 tab-separated text, whatever the format.</summary>
        public byte[] Render(string format)
        {
            // The format argument is ignored, so every format gives the same tab-separated text,
            // while the real Render produces output in the named rendering extension.
            var sb = new StringBuilder();
            foreach (ReportParameterInfo p in GetParameters()) sb.Append(p.Name).Append('\t').AppendLine(string.Join("\t", p.Values));
            foreach (Table t in Tables())
            {
                sb.AppendLine().AppendLine(string.Join("\t", t.Headers));
                foreach (string[] row in t.Cells) sb.AppendLine(string.Join("\t", row));
            }
            return Encoding.UTF8.GetBytes(sb.ToString());
        }

        // The definition, found among the manifest resources of the loaded assemblies; element
        // names lose their namespace, so RDL 2008/01 and 2010/01 read alike.
        XElement Definition
        {
            get
            {
                if (definition != null) return definition;
                foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic))
                    using (var stream = assembly.GetManifestResourceStream(resource))
                    {
                        if (stream == null) continue;
                        XElement root = XDocument.Load(stream).Root;
                        foreach (XElement e in root.DescendantsAndSelf()) e.Name = e.Name.LocalName;
                        return definition = root;
                    }
                throw new InvalidOperationException("The report definition '" + resource + "' is not embedded in any loaded assembly.");
            }
        }

        List<string> Current(string name)
        {
            List<string> v;
            if (values.TryGetValue(name, out v)) return v.ToList();
            return Definition.Elements("ReportParameters").Elements("ReportParameter").Where(p => (string)p.Attribute("Name") == name)
                .Elements("DefaultValue").Elements("Values").Elements("Value").Select(x => x.Value).ToList();
        }

        internal class Table
        {
            public string[] Headers;
            public XElement[] Drills;
            public List<DataRowView> Rows;
            public List<string[]> Cells;
            public Dictionary<string, string> Fields;
        }

        /// <summary>One table per shown tablix: the fields of its data row's cells for each row of its data set.</summary>
        internal List<Table> Tables()
        {
            var tables = new List<Table>();
            foreach (XElement tablix in Definition.Descendants("Tablix").Where(x => !Hidden(x)))
            {
                XElement body = tablix.Element("TablixBody");
                List<XElement> columns = body.Element("TablixColumns").Elements("TablixColumn").ToList();
                List<List<XElement>> rows = body.Element("TablixRows").Elements("TablixRow").Select(r => r.Element("TablixCells").Elements("TablixCell").ToList()).ToList();
                List<XElement> members = tablix.Elements("TablixColumnHierarchy").Descendants("TablixMember").Where(m => m.Element("TablixMembers") == null).ToList();
                List<int> shown = Enumerable.Range(0, columns.Count).Where(i => !Hidden(columns[i]) && !(i < members.Count && Hidden(members[i]))
                    && !rows.Any(r => i < r.Count && r[i].Element("CellContents") != null && r[i].Element("CellContents").Elements().Any(Hidden))).ToList();
                if (shown.Count == 0) continue;

                // The data row is the first row whose cells name fields; a row before it gives the titles.
                int d = rows.FindIndex(r => r.Any(c => Text(c).Contains("Fields!")));
                List<XElement> data = d < 0 ? rows.Last() : rows[d], header = d > 0 ? rows[0] : null;
                string set = (string)tablix.Element("DataSetName");
                var t = new Table
                {
                    Fields = Definition.Elements("DataSets").Elements("DataSet").Where(s => (string)s.Attribute("Name") == set).Elements("Fields").Elements("Field")
                        .ToDictionary(f => (string)f.Attribute("Name"), f => (string)f.Element("DataField") ?? (string)f.Attribute("Name")),
                    Drills = shown.Select(i => i < data.Count ? data[i].Descendants("Drillthrough").FirstOrDefault() : null).ToArray(),
                };
                ReportDataSource source = DataSources.FirstOrDefault(s => s.Name == set);
                // When no data source of the tablix's data set name was added, the table simply
                // has no rows here; the real ReportViewer stops processing with an error that no
                // data source instance was supplied.
                t.Rows = d < 0 ? new List<DataRowView> { null } : RowsOf(source == null ? null : source.Value);
                t.Headers = shown.Select(i => header != null && i < header.Count ? Eval(Text(header[i]), null, null)
                    : Token.Matches(i < data.Count ? Text(data[i]) : "").Cast<Match>().Select(m => m.Groups[2].Value).FirstOrDefault() ?? "").ToArray();
                t.Cells = t.Rows.Select(r => shown.Select(i => i < data.Count ? Eval(Text(data[i]), r, t.Fields) : "").ToArray()).ToList();
                tables.Add(t);
            }
            return tables;
        }

        /// <summary>The target of a drillthrough cell (AccountSystem.X.rdlc beside this report), its parameters set from the row.</summary>
        internal LocalReport DrillTarget(Table table, int row, int column)
        {
            XElement drill = table.Drills[column];
            string name = resource.Substring(0, resource.LastIndexOf('.'));
            var target = new LocalReport { ReportEmbeddedResource = name.Substring(0, name.LastIndexOf('.') + 1) + drill.Element("ReportName").Value.Trim() + ".rdlc" };
            foreach (var p in drill.Elements("Parameters").Elements("Parameter").GroupBy(p => (string)p.Attribute("Name")))
                target.values[p.Key] = p.SelectMany(x => EvalAll((string)x.Element("Value"), table.Rows[row], table.Fields)).ToList();
            return target;
        }

        static List<DataRowView> RowsOf(object value)
        {
            var bs = value as BindingSource;
            DataView view = bs != null ? bs.List as DataView : value is DataTable ? ((DataTable)value).DefaultView : null;
            return view == null ? new List<DataRowView>() : view.Cast<DataRowView>().ToList();
        }

        static string Text(XElement cell)
        {
            return string.Concat(cell.Descendants("TextRun").Select(r => (string)r.Element("Value")));
        }

        bool Hidden(XElement e)
        {
            return e.Elements("Visibility").Elements("Hidden").Concat(e.Elements("Hidden"))
                .Any(h => string.Equals(Eval(h.Value, null, null).Trim(), "true", StringComparison.OrdinalIgnoreCase));
        }

        string Eval(string expr, DataRowView row, Dictionary<string, string> fields)
        {
            return string.Join(", ", EvalAll(expr, row, fields));
        }

        // A literal is itself; an expression is its field, parameter and string parts joined,
        // split again when it is Split(..., "sep").
        List<string> EvalAll(string expr, DataRowView row, Dictionary<string, string> fields)
        {
            if (expr == null || !expr.StartsWith("=")) return new List<string> { expr ?? "" };
            List<Match> parts = Token.Matches(expr).Cast<Match>().ToList();
            if (parts.Count == 0) return new List<string> { expr.Substring(1).Trim() };
            bool split = Regex.IsMatch(expr, "^=\\s*Split\\s*\\(", RegexOptions.IgnoreCase) && parts.Last().Groups[3].Success;
            string text = string.Concat((split ? parts.Take(parts.Count - 1) : parts).Select(m =>
                m.Groups[3].Success ? m.Groups[3].Value.Replace("\"\"", "\"")
                : m.Groups[1].Value == "Parameters" ? string.Join(", ", Current(m.Groups[2].Value))
                : row == null ? "" : Field(row, fields, m.Groups[2].Value)));
            return split ? text.Split(new[] { parts.Last().Groups[3].Value }, StringSplitOptions.None).ToList() : new List<string> { text };
        }

        static string Field(DataRowView row, Dictionary<string, string> fields, string name)
        {
            string column;
            if (!fields.TryGetValue(name, out column)) column = name;
            return row.DataView.Table.Columns.Contains(column) ? Convert.ToString(row[column]) : "#Error";
        }
    }
}
