#pragma warning disable 1591

namespace AspNetCore
{
    #line hidden
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
#line 1 "/Views/Home/Index.cshtml"
    using TelerikAspNetCoreApp424.Models;

    #line default
    #line hidden
#line 2 "/Views/Home/Index.cshtml"
    using Kendo.Mvc.UI;

    #line default
    #line hidden
#line 3 "/Views/Home/Index.cshtml"
    using Kendo.Mvc.Extensions;

    #line default
    #line hidden
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"296c6330dc92e9e2087e915a29a785085d3c57b7", @"/Views/Home/Index.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"c7db93cdf62b8b46b4751632b2b0df7d75bed2e0", @"/Views/_ViewImports.cshtml")]
    public class Views_Home_Index : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<dynamic>
    {
        private static readonly Action<Kendo.Mvc.UI.Fluent.GridToolBarCommandFactory<OrderViewModel>> ConfigureToolBar = delegate(Kendo.Mvc.UI.Fluent.GridToolBarCommandFactory<OrderViewModel> tools) {
                tools.Create();
            };
        private static readonly Action<Kendo.Mvc.UI.Fluent.GridColumnFactory<OrderViewModel>> ConfigureColumns = delegate(Kendo.Mvc.UI.Fluent.GridColumnFactory<OrderViewModel> columns) {
                columns.Bound(p => p.OrderID).Filterable(false);
                columns.Bound(p => p.Freight);
                columns.Bound(p => p.OrderDate).Format("{0:MM/dd/yyyy}");
                columns.Bound(p => p.ShipName);
                columns.Bound(p => p.ShipCity);
                columns.Command(builder => builder.Edit());
            };
        private static readonly Action<Kendo.Mvc.UI.Fluent.GridEditingSettingsBuilder<OrderViewModel>> ConfigureEditing = delegate(Kendo.Mvc.UI.Fluent.GridEditingSettingsBuilder<OrderViewModel> editing) {
                editing.Mode(GridEditMode.PopUp).TemplateName("CustomEditor");
            };
        private static readonly Action<Kendo.Mvc.UI.Fluent.DataSourceModelDescriptorFactory<OrderViewModel>> ConfigureModel = delegate(Kendo.Mvc.UI.Fluent.DataSourceModelDescriptorFactory<OrderViewModel> model) {
                model.Id(i => i.OrderID);
            };
        private static readonly Action<Kendo.Mvc.UI.Fluent.DataSourceEventBuilder> ConfigureEvents = delegate(Kendo.Mvc.UI.Fluent.DataSourceEventBuilder events) {
                    events.Error("onError").RequestEnd("onAddEnd");
                };
        private static readonly Action<Kendo.Mvc.UI.Fluent.CrudOperationBuilder> ConfigureRead = delegate(Kendo.Mvc.UI.Fluent.CrudOperationBuilder read) {
                        read.Action("Orders_Read", "Grid");
                    };
        private static readonly Action<Kendo.Mvc.UI.Fluent.CrudOperationBuilder> ConfigureUpdate = delegate(Kendo.Mvc.UI.Fluent.CrudOperationBuilder update) {
                        update.Action("Orders_Update", "Grid");
                    };
        private static readonly Action<Kendo.Mvc.UI.Fluent.DataSourceBuilder<OrderViewModel>> ConfigureDataSource = delegate(Kendo.Mvc.UI.Fluent.DataSourceBuilder<OrderViewModel> dataSource) {
                dataSource.Ajax().PageSize(20).Model(ConfigureModel).Events(ConfigureEvents).Read(ConfigureRead).Update(ConfigureUpdate).Create(create => create.Action("Orders_Create", "Grid"));
            };
#pragma warning disable 1998
        public override async Task ExecuteAsync()
        {
#line 1 "/Views/Home/Index.cshtml"
  
    ViewData["Title"] = "Home Page";

#line default
#line hidden
            BeginContext(45, 55, true);
            WriteLiteral("\r\n<div class=\"row\">\r\n    <div class=\"col-12\">\r\n        ");
            EndContext();
            BeginContext(102, 1254, false);
#line 8 "/Views/Home/Index.cshtml"
   Write(Html.Kendo().Grid<OrderViewModel>()
        .Name("grid")
        .ToolBar(ConfigureToolBar)
        .Columns(ConfigureColumns)
        .Pageable()
        .Editable(ConfigureEditing)
        .Sortable()
        .Scrollable()
        .Filterable()
        .HtmlAttributes(new { style = "height:550px;" })
        .DataSource(ConfigureDataSource)
    );

#line default
#line hidden
            EndContext();
            BeginContext(1357, 1793, true);
            WriteLiteral(@"
    </div>
</div>

<script>
    function onError(args) {
        var errors = args.errors;
        debugger;
        console.log(errors);
        if (errors) {
            var grid = $(""#grid"").data(""kendoGrid"");
                grid.one(""dataBinding"", function (e) {
                   e.preventDefault();
                   debugger;
                   $.each(errors, function (key, value) {
                       var message = """";
                       if ('errors' in value) {
                           $.each(value.errors, function() {
                             message += this + ""\n"";
                           });
                       }

                      
                        // As long as the key matches the field name, this line of code will be displayed as validation message in the popup.
                       grid.editable.element.find(""[data-valmsg-for='"" + key + ""']"").replaceWith('<div class=""k-tooltip k-tooltip-error k-validator-tooltip k-invalid-msg field-validation-e");
            WriteLiteral("rror\"><span class=\"k-tooltip-icon k-icon k-i-warning\"></span><span class=\"k-tooltip-content\">\' + message + \'</span><span class=\"k-callout k-callout-n\"></span></div>\').show();\r\n                       \r\n                       if($(grid.editable.element).find(\"[data-valmsg-for=\'\" + key + \"\']\").length == 0){\r\n                           $(grid.editable.element).find(\".k-tooltip-error\").removeClass(\"k-hidden\");\r\n                       } \r\n                });\r\n            });\r\n        }\r\n    }\r\n    function onAddEnd(e) {\r\n        //alert (e.response.Errors);\r\n        if (e.type != \"read\" && e.response.Errors == null) {\r\n            var grid = $(\"#grid\").data(\"kendoGrid\");\r\n            console.log();\r\n            grid.refresh();\r\n        }\r\n    }\r\n</script>\r\n");
            EndContext();
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<dynamic> Html { get; private set; }
    }
}
#pragma warning restore 1591
