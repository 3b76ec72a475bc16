// Stand-in for Kendo.Mvc, Telerik UI for ASP.NET Core's server wrappers (not served here): only what the app calls.
using System.Collections;
using System.Text.Encodings.Web;
using System.Text.Json;
using Kendo.Mvc.UI.Fluent;
using Microsoft.AspNetCore.Html;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.AspNetCore.Mvc.Routing;

namespace Kendo.Mvc.UI;

/// <summary>
/// This stub defines only PopUp; Kendo.Mvc's GridEditMode also has InLine and InCell.
/// </summary>
public enum GridEditMode { PopUp }

public static class HtmlHelperExtension
{
    public static WidgetFactory Kendo(this IHtmlHelper html) => new(html);
}

public class WidgetFactory(IHtmlHelper html)
{
    public GridBuilder<T> Grid<T>() => new(html);
}

public class GridBuilder<T>(IHtmlHelper html) : Options<GridBuilder<T>>, IHtmlContent
{
    readonly TagBuilder element = new("div");
    DataSourceEventBuilder handlers;

    public GridBuilder<T> Name(string name) { element.Attributes["id"] = name; return this; }
    public GridBuilder<T> HtmlAttributes(object attributes) { element.MergeAttributes(new RouteValueDictionary(attributes)); return this; }
    public GridBuilder<T> Pageable() => Set("pageable", true);
    public GridBuilder<T> Sortable() => Set("sortable", true);
    public GridBuilder<T> Scrollable() => Set("scrollable", true);
    public GridBuilder<T> Filterable() => Set("filterable", true);
    public GridBuilder<T> ToolBar(Action<GridToolBarCommandFactory<T>> configure) => Set("toolbar", new(), configure);
    public GridBuilder<T> Columns(Action<GridColumnFactory<T>> configure) => Set("columns", new(), configure);
    public GridBuilder<T> Editable(Action<GridEditingSettingsBuilder<T>> configure) => Set("editable", new(html), configure);

    public GridBuilder<T> DataSource(Action<DataSourceBuilder<T>> configure)
    {
        var dataSource = new DataSourceBuilder<T>(new UrlHelperFactory().GetUrlHelper(html.ViewContext));
        handlers = dataSource.Handlers;
        return Set("dataSource", dataSource, configure);
    }

    public void WriteTo(TextWriter writer, HtmlEncoder encoder)
    {
        element.WriteTo(writer, encoder);
        var events = string.Join(",", handlers.Select(handler => handler.Key + ":" + handler.Value));
        writer.Write($"<script>jQuery(function(){{var options={JsonSerializer.Serialize(this)};jQuery.extend(options.dataSource,{{{events}}});" +
            $"jQuery(\"#{element.Attributes["id"]}\").kendoGrid(options);}});</script>");
    }
}

public class Options<TBuilder> : Dictionary<string, object> where TBuilder : Options<TBuilder>
{
    protected internal TBuilder Set(string key, object value) { this[key] = value; return (TBuilder)this; }
    protected TBuilder Set<TChild>(string key, TChild child, Action<TChild> configure) { configure(child); return Set(key, child); }
}

public class DataSourceResult
{
    public IEnumerable Data { get; set; }
    public int Total { get; set; }
    public object Errors { get; set; }
}
