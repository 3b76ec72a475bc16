// Stand-in for Kendo.Mvc's fluent builders: each keeps the options that the view sets; Kendo UI pages, sorts and filters.
using System.Linq.Expressions;
using System.Text.Encodings.Web;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;

namespace Kendo.Mvc.UI.Fluent;

public class GridToolBarCommandFactory<T> : List<object>
{
    public void Create() => Add("create");
}

public class GridActionCommandFactory<T> : List<object>
{
    public void Edit() => Add("edit");
}

public class GridColumnFactory<T> : List<object>
{
    public GridBoundColumnBuilder<T> Bound<TValue>(Expression<Func<T, TValue>> expression)
    {
        // This stub keeps only the last member name, so o => o.A.B gives "B", where Kendo.Mvc
        // gives "A.B".
        var column = new GridBoundColumnBuilder<T>().Set("field", ((MemberExpression)expression.Body).Member.Name);
        Add(column);
        return column;
    }

    public void Command(Action<GridActionCommandFactory<T>> configure)
    {
        var commands = new GridActionCommandFactory<T>();
        configure(commands);
        Add(new { command = commands });
    }
}

public class GridBoundColumnBuilder<T> : Options<GridBoundColumnBuilder<T>>
{
    public GridBoundColumnBuilder<T> Filterable(bool enabled) => Set("filterable", enabled);
    public GridBoundColumnBuilder<T> Format(string format) => Set("format", format);
}

public class GridEditingSettingsBuilder<T>(IHtmlHelper html) : Options<GridEditingSettingsBuilder<T>>
{
    public GridEditingSettingsBuilder<T> Mode(GridEditMode mode) => Set("mode", mode.ToString().ToLowerInvariant());

    public void TemplateName(string templateName)
    {
        var writer = new StringWriter();
        html.Partial("EditorTemplates/" + templateName).WriteTo(writer, HtmlEncoder.Default);
        Set("template", writer.ToString());
    }
}

public class DataSourceBuilder<T>(IUrlHelper url) : Options<DataSourceBuilder<T>>
{
    readonly Dictionary<string, object> transport = [];
    internal readonly DataSourceEventBuilder Handlers = new();

    public DataSourceBuilder<T> Ajax() => Set("type", "aspnetmvc-ajax").Set("transport", transport);
    public DataSourceBuilder<T> PageSize(int pageSize) => Set("pageSize", pageSize);
    public DataSourceBuilder<T> Events(Action<DataSourceEventBuilder> configure) { configure(Handlers); return this; }
    public DataSourceBuilder<T> Read(Action<CrudOperationBuilder> configure) => Operation("read", configure);
    public DataSourceBuilder<T> Update(Action<CrudOperationBuilder> configure) => Operation("update", configure);
    public DataSourceBuilder<T> Create(Action<CrudOperationBuilder> configure) => Operation("create", configure);

    public DataSourceBuilder<T> Model(Action<DataSourceModelDescriptorFactory<T>> configure) =>
        Set("schema", new { data = "Data", total = "Total", errors = "Errors", model = new DataSourceModelDescriptorFactory<T>() }, schema => configure(schema.model));

    DataSourceBuilder<T> Operation(string name, Action<CrudOperationBuilder> configure)
    {
        var operation = new CrudOperationBuilder(url);
        configure(operation);
        transport[name] = operation;
        return this;
    }
}

public class CrudOperationBuilder(IUrlHelper url) : Options<CrudOperationBuilder>
{
    public void Action(string actionName, string controllerName) => Set("url", url.Action(actionName, controllerName));
}

public class DataSourceModelDescriptorFactory<T> : Options<DataSourceModelDescriptorFactory<T>>
{
    public DataSourceModelDescriptorFactory() => Set("fields", typeof(T).GetProperties().ToDictionary(property => property.Name, property =>
    {
        var type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
        // This stub turns every type other than string and DateTime into "number", so a bool
        // becomes "number", where Kendo.Mvc gives "boolean".
        return new { type = type == typeof(string) ? "string" : type == typeof(DateTime) ? "date" : "number" };
    }));

    public void Id<TValue>(Expression<Func<T, TValue>> expression) => Set("id", ((MemberExpression)expression.Body).Member.Name);
}

public class DataSourceEventBuilder : Options<DataSourceEventBuilder>
{
    public DataSourceEventBuilder Error(string handler) => Set("error", handler);
    public DataSourceEventBuilder RequestEnd(string handler) => Set("requestEnd", handler);
}
