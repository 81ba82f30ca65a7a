// Stand-in for Telerik Reporting (not served here): the report object model as the GUI's report designer code
// sets it, and a plain renderer. Written from the GUI's own calls only. The report items hold what the designer
// sets; ReportRenderer (used by the ReportViewer control) runs the report's ObjectDataSource (its DataSource
// type's DataMember method, with parameters taken from the report parameters) and writes the title and one
// line per data row with the detail section's "=Fields.X" text box values, as plain text.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Telerik.Reporting.Drawing;

namespace Telerik.Reporting.Drawing
{
    public enum HorizontalAlign { Left, Center, Right, Justify }
    public enum VerticalAlign { Top, Middle, Bottom }
    public enum LineStyle { Solid, Dashed, Dotted }

    public struct Unit
    {
        public Unit(double value, string type) { Value = value; Type = type; }
        public double Value { get; }
        public string Type { get; }
        public static Unit Cm(double v) => new Unit(v, "cm");
        public static Unit Mm(double v) => new Unit(v, "mm");
        public static Unit Point(double v) => new Unit(v, "pt");
        public static Unit Pixel(double v) => new Unit(v, "px");
        public override string ToString() => Value + Type;
    }

    public class PointU { public PointU(Unit x, Unit y) { X = x; Y = y; } public Unit X { get; } public Unit Y { get; } }
    public class SizeU { public SizeU(Unit w, Unit h) { Width = w; Height = h; } public Unit Width { get; } public Unit Height { get; } }
    public class MarginsU { public MarginsU(Unit l, Unit r, Unit t, Unit b) { Left = l; Right = r; Top = t; Bottom = b; } public Unit Left, Right, Top, Bottom; }

    public class FontStyle { public string Name { get; set; } public Unit Size { get; set; } }

    public class Style
    {
        public bool Visible { get; set; } = true;
        public Color Color { get; set; }
        public Color BackgroundColor { get; set; }
        public Color LineColor { get; set; }
        public LineStyle LineStyle { get; set; }
        public Unit LineWidth { get; set; }
        public HorizontalAlign TextAlign { get; set; }
        public VerticalAlign VerticalAlign { get; set; }
        public FontStyle Font { get; } = new FontStyle();
    }

    public interface ISelector { }
    public class StyleSelector : ISelector { public StyleSelector(string styleName) { StyleName = styleName; } public string StyleName { get; } }
    public class StyleRule
    {
        public Style Style { get; } = new Style();
        public List<ISelector> Selectors { get; } = new List<ISelector>();
    }
    public class FormattingRule
    {
        public List<Filter> Filters { get; } = new List<Filter>();
        public Style Style { get; } = new Style();
    }
}

namespace Telerik.Reporting.Drawing.Shapes
{
    public enum LineDirection { EW, NS }
    public class LineShape { public LineShape(LineDirection direction) { Direction = direction; } public LineDirection Direction { get; } }
}

namespace Telerik.Reporting
{
    public enum FilterOperator { Equal, NotEqual }
    public enum ReportParameterType { String, Integer, Boolean, DateTime, Float }

    public class ReportObject { }

    public class Filter : ReportObject
    {
        public Filter(string expression, FilterOperator op, string value) { Expression = expression; Operator = op; Value = value; }
        public string Expression { get; }
        public FilterOperator Operator { get; }
        public string Value { get; }
    }
    public class Grouping : ReportObject { public Grouping(string expression) { Expression = expression; } public string Expression { get; } }
    public class Parameter : ReportObject { public Parameter(string name, object value) { Name = name; Value = value; } public string Name { get; } public object Value { get; } }
    public class ObjectDataSourceParameter : ReportObject
    {
        public ObjectDataSourceParameter(string name, Type type, object value) { Name = name; Type = type; Value = value; }
        public string Name { get; }
        public Type Type { get; }
        public object Value { get; }
    }
    public class ReportParameter : ReportObject
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public ReportParameterType Type { get; set; }
        public object Value { get; set; }
    }

    public class ReportItemCollection : List<ReportItemBase> { }

    public class ReportItemBase : ReportObject
    {
        public string Name { get; set; }
        public Style Style { get; } = new Style();
        public ReportItemCollection Items { get; } = new ReportItemCollection();
    }
    public class ReportItem : ReportItemBase
    {
        public PointU Location { get; set; }
        public SizeU Size { get; set; }
        public string StyleName { get; set; }
    }
    public class TextBox : ReportItem
    {
        public string Value { get; set; }
        public bool CanGrow { get; set; }
        public ReportAction Action { get; set; }
    }
    public class Shape : ReportItem { public Drawing.Shapes.LineShape ShapeType { get; set; } }

    public class ReportSectionBase : ReportItemBase
    {
        public Unit Height { get; set; }
        public List<FormattingRule> ConditionalFormatting { get; } = new List<FormattingRule>();
    }
    public class DetailSection : ReportSectionBase { }
    public class PageFooterSection : ReportSectionBase { }
    public class ReportHeaderSection : ReportSectionBase { }
    public class ReportFooterSection : ReportSectionBase { }
    public class GroupHeaderSection : ReportSectionBase { public bool PrintOnEveryPage { get; set; } }
    public class GroupFooterSection : ReportSectionBase { }

    public class Group : ReportItemBase
    {
        public GroupHeaderSection GroupHeader { get; set; }
        public GroupFooterSection GroupFooter { get; set; }
        public List<Grouping> Groupings { get; } = new List<Grouping>();
    }

    public class ReportAction { }
    public class NavigateToReportAction : ReportAction { public ReportSource ReportSource { get; set; } }

    public class ReportSource { public List<Parameter> Parameters { get; } = new List<Parameter>(); }
    public class InstanceReportSource : ReportSource { public Report ReportDocument { get; set; } }

    public class ObjectDataSource : Component
    {
        public string Name { get; set; }
        public object DataSource { get; set; }
        public string DataMember { get; set; }
        public List<ObjectDataSourceParameter> Parameters { get; } = new List<ObjectDataSourceParameter>();
    }

    public class PageSettings
    {
        public MarginsU Margins { get; set; }
        public PaperKind PaperKind { get; set; }
    }

    public class Report : ReportItemBase, ISupportInitialize
    {
        public object DataSource { get; set; }
        public List<Group> Groups { get; } = new List<Group>();
        public PageSettings PageSettings { get; } = new PageSettings();
        public List<ReportParameter> ReportParameters { get; } = new List<ReportParameter>();
        public List<StyleRule> StyleSheet { get; } = new List<StyleRule>();
        public Unit Width { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>Runs a report into plain text: title, column captions, one line per data row.</summary>
    public static class ReportRenderer
    {
        /// <summary>
        /// Filters, groupings, group footers, the style sheet, conditional formatting, page
        /// settings and item positions and sizes are kept on the report objects but never applied
        /// here. Telerik Reporting applies them and lays the report out in pages. This stub only
        /// writes header text, the group header captions that are not expressions, and one
        /// tab-separated line of detail text box values per row.
        /// </summary>
        public static string Render(ReportSource source)
        {
            var report = (source as InstanceReportSource)?.ReportDocument;
            if (report == null) return string.Empty;
            var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (var p in report.ReportParameters) values[p.Name] = p.Value;
            foreach (var p in source.Parameters) values[p.Name] = p.Value;
            var rows = Rows(report, values);
            var all = Flatten(report).ToList();
            var text = new StringBuilder();
            foreach (var t in all.OfType<ReportHeaderSection>().SelectMany(s => s.Items).OfType<TextBox>()) text.AppendLine(Convert.ToString(Eval(t.Value, null, values)));
            var detail = all.OfType<DetailSection>().SelectMany(s => s.Items).OfType<TextBox>().ToList();
            var captions = all.OfType<GroupHeaderSection>().SelectMany(s => s.Items).OfType<TextBox>().Where(t => t.Value != null && !t.Value.StartsWith("=")).Select(t => t.Value);
            text.AppendLine(string.Join("\t", captions));
            foreach (var row in rows) text.AppendLine(string.Join("\t", detail.Select(t => Eval(t.Value, row, values))));
            return text.ToString();
        }

        private static IEnumerable<ReportItemBase> Flatten(ReportItemBase item)
        {
            yield return item;
            var children = item.Items.AsEnumerable();
            if (item is Report r) children = children.Concat(r.Groups.SelectMany(g => new ReportItemBase[] { g.GroupHeader, g.GroupFooter }).Where(s => s != null));
            foreach (var c in children) foreach (var d in Flatten(c)) yield return d;
        }

        private static IEnumerable<object> Rows(Report report, Dictionary<string, object> values)
        {
            object data = report.DataSource;
            if (data is ObjectDataSource ods)
            {
                var type = ods.DataSource as Type ?? ods.DataSource?.GetType();
                var method = type?.GetMethod(ods.DataMember);
                if (method == null) return Enumerable.Empty<object>();
                var args = method.GetParameters().Select(p =>
                {
                    var op = ods.Parameters.FirstOrDefault(x => x.Name == p.Name);
                    var v = op == null ? null : Eval(Convert.ToString(op.Value), null, values, raw: true);
                    return v == null ? null : Convert.ChangeType(v, p.ParameterType);
                }).ToArray();
                data = method.Invoke(method.IsStatic ? null : Activator.CreateInstance(type), args);
            }
            return data is IEnumerable list && !(data is string) ? list.Cast<object>() : Enumerable.Empty<object>();
        }

        /// <summary>Values of "=Fields.X" (and "=Parameters.X.Value"); other expressions are shown as they are written.</summary>
        private static object Eval(string expression, object row, Dictionary<string, object> values, bool raw = false)
        {
            if (expression == null || !expression.StartsWith("=")) return expression;
            var e = expression.Substring(1).Trim();
            var m = Regex.Match(e, @"^Fields\.(\w+)$");
            if (m.Success) { var p = row?.GetType().GetProperty(m.Groups[1].Value); var v = p?.GetValue(row, null); return raw ? v : Convert.ToString(v); }
            m = Regex.Match(e, @"^Parameters\.(\w+)\.Value$");
            if (m.Success) { values.TryGetValue(m.Groups[1].Value, out var v); return raw ? v : Convert.ToString(v); }
            return raw ? (object)null : string.Empty;
        }
    }
}

namespace Telerik.ReportViewer.WinForms
{
    /// <summary>Shows a report as text (see ReportRenderer).</summary>
    public class ReportViewer : UserControl
    {
        private readonly System.Windows.Forms.TextBox _text = new System.Windows.Forms.TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill };
        public ReportViewer() { Controls.Add(_text); }
        public Telerik.Reporting.ReportSource ReportSource { get; set; }
        /// <summary>
        /// Renders at once into a read-only text box. The Telerik viewer renders the report's pages
        /// graphically and has its own toolbar for paging, printing and export.
        /// </summary>
        public void RefreshReport() { _text.Text = Telerik.Reporting.ReportRenderer.Render(ReportSource); }
    }
}
