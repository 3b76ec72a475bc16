// Stand-in for Kendo.Mvc's ToDataSourceResult: a DataTable filters and sorts by the transport's filter and sort.
using System.Data;
using System.Text.RegularExpressions;
using Kendo.Mvc.UI;

namespace Kendo.Mvc.Extensions;

public static class QueryableExtensions
{
    static readonly Dictionary<string, string> Conditions = new()
    {
        ["eq"] = "{0} = {1}", ["neq"] = "{0} <> {1}", ["lt"] = "{0} < {1}", ["lte"] = "{0} <= {1}", ["gt"] = "{0} > {1}", ["gte"] = "{0} >= {1}",
        ["contains"] = "{0} LIKE '%{2}%'", ["doesnotcontain"] = "NOT {0} LIKE '%{2}%'", ["startswith"] = "{0} LIKE '{2}%'", ["endswith"] = "{0} LIKE '%{2}'",
        ["isnull"] = "{0} IS NULL", ["isnotnull"] = "{0} IS NOT NULL", ["isempty"] = "{0} = ''", ["isnotempty"] = "{0} <> ''",
        ["isnullorempty"] = "ISNULL({0}, '') = ''", ["isnotnullorempty"] = "ISNULL({0}, '') <> ''"
    };

    public static DataSourceResult ToDataSourceResult<T>(this IEnumerable<T> source, DataSourceRequest request)
    {
        var properties = typeof(T).GetProperties();
        var table = new DataTable();
        foreach (var property in properties)
            table.Columns.Add(property.Name, Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType);
        table.Columns.Add("Item", typeof(object));
        foreach (var item in source)
            table.Rows.Add(properties.Select(property => property.GetValue(item)).Append(item).ToArray());
        var rows = table.Select(Filter(request.Filter ?? ""), (request.Sort ?? "").Replace('-', ' ').Replace('~', ','));
        var page = request.PageSize > 0 ? rows.Skip((request.Page - 1) * request.PageSize).Take(request.PageSize) : rows;
        return new DataSourceResult { Data = page.Select(row => row["Item"]).ToList(), Total = rows.Length };
    }

    // "Field~operator~value" joined by "~and~" or "~or~", grouped in parentheses; strings are quoted as in a DataTable.
    static string Filter(string filter) => Regex.Replace(filter, @"(\w+)~(\w+)~(datetime'[^']*'|(?:'[^']*')+|[^~()]*)|~(and|or)~", match =>
    {
        var value = Regex.Replace(match.Groups[3].Value, "datetime'(.*)T(..)-(..)-(..)'", "#$1 $2:$3:$4#");
        var pattern = Regex.Replace(Regex.Replace(value, "^'|'$", ""), @"[*%\[\]]", "[$0]");
        return match.Groups[4].Success ? $" {match.Groups[4]} " : string.Format(Conditions[match.Groups[2].Value], match.Groups[1], value, pattern);
    });
}
