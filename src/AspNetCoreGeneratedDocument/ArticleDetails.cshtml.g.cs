#pragma warning disable 1591
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCoreGeneratedDocument.Views_ShopArticleAdmin_Forms_ArticleDetails), @"mvc.1.0.view", @"/Views/ShopArticleAdmin/Forms/ArticleDetails.cshtml")]

namespace AspNetCoreGeneratedDocument
{
    #line default
    using System;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Razor;
    using Microsoft.AspNetCore.Razor.Runtime.TagHelpers;
    using Microsoft.AspNetCore.Mvc.Razor;
    using QuaraNo.Shop.Controller;
    using System.Threading.Tasks;
    using Microsoft.Extensions.DependencyInjection;
    using QuaraNo.Cms;
    #nullable restore
    #line 2 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\_ViewImports.cshtml"

#line default
#line hidden
#nullable disable
#nullable restore
    #line 4 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Mvc.TagHelpers;

#line default
#line hidden
#nullable disable
#nullable restore
    #line 1 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
using QuaraNo.Cms.Signals;

#line default
#line hidden
#nullable disable
#nullable restore
    #line 2 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
using QuaraNo.Cms.Html;

#line default
#line hidden
#nullable disable
#nullable restore
    #line 3 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
using QuaraNo.Cms.Portal;

#line default
#line hidden
#nullable disable
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"222eddabc1548fccbc8513d6b9f31cadcb6bfc47b47b88f28d67b6b14dba4981", @"/Views/ShopArticleAdmin/Forms/ArticleDetails.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"Sha256", @"c44fd88c740ce282561afded4b4257d0dd0a81a67c4fb6c3450d5401fb570982", @"/Views/_ViewImports.cshtml")]
    [global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemMetadataAttribute("Identifier", "/Views/ShopArticleAdmin/Forms/ArticleDetails.cshtml")]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    #nullable restore
    internal sealed class Views_ShopArticleAdmin_Forms_ArticleDetails : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<QuaraNo.Shop.Services.ArticleModel>
    #nullable disable
    {
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperExecutionContext __tagHelperExecutionContext;
        private string __tagHelperStringValueBuffer;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __backed__tagHelperScopeManager = null;
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager __tagHelperScopeManager
        {
            get
            {
                if (__backed__tagHelperScopeManager == null)
                {
                    __backed__tagHelperScopeManager = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperScopeManager(StartTagHelperWritingScope, EndTagHelperWritingScope);
                }
                return __backed__tagHelperScopeManager;
            }
        }
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper;
        private global::Microsoft.AspNetCore.Mvc.TagHelpers.ScriptTagHelper __Microsoft_AspNetCore_Mvc_TagHelpers_ScriptTagHelper;
        #pragma warning disable 1998
        public override async global::System.Threading.Tasks.Task ExecuteAsync()
        {
            __tagHelperExecutionContext = __tagHelperScopeManager.Begin("form", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "222eddabc1548fccbc8513d6b9f31cadcb6bfc47b47b88f28d67b6b14dba498111502", async() => {
                WriteLiteral(@"
    <div class=""filter"">
        <div class=""flex-row flex-row-margin-bottom"">
            <div class=""shrink"">
                <div class=""button-bar"">
                    <a href=""#"" id=""bttnClose"" title=""Close""><i class=""icon-cancel""></i></a>
                    <a href=""#"" id=""bttnSave"" title=""Save""><i class=""icon-ok""></i></a>
                </div>
            </div>

            <div></div>
        </div>

    </div>

    <div class=""panel"">
        <div class=""scroll-panel"">
            <ul class=""form"">
                <li class=""group"">
                    <ul>
                        <li>");
                #nullable restore
#line 25 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                       Write(Html.CmsLabelFor(m => m.FkStore));

#line default
#line hidden
#nullable disable
                WriteLiteral("<span>");
                #nullable restore
#line 25 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                                                                    Write(Html.CmsDropDownList(m => m.FkStore));

#line default
#line hidden
#nullable disable
                WriteLiteral("</span></li>\n                        <li>");
                #nullable restore
#line 26 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                       Write(Html.CmsLabelFor(m => m.Description));

#line default
#line hidden
#nullable disable
                WriteLiteral("<span>");
                #nullable restore
#line 26 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                                                                   Write(Html.CmsTextBox(m => m.Description));

#line default
#line hidden
#nullable disable
                WriteLiteral("</span></li>\n                        <li>");
                #nullable restore
#line 27 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                       Write(Html.CmsLabelFor(m => m.LabelShort));

#line default
#line hidden
#nullable disable
                WriteLiteral("<span>");
                #nullable restore
#line 27 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                                                                    Write(Html.CmsTextBox(m => m.LabelShort));

#line default
#line hidden
#nullable disable
                WriteLiteral("</span></li>\n                        <li>");
                #nullable restore
#line 28 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                       Write(Html.CmsLabelFor(m => m.ArticleNumber));

#line default
#line hidden
#nullable disable
                WriteLiteral("<span>");
                #nullable restore
#line 28 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                                                                         Write(Html.CmsTextBox(m => m.ArticleNumber));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                        </li>
                    </ul>
                </li>
                <li class=""group"">
                    <ul>
                        <li>");
                #nullable restore
#line 34 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                       Write(Html.CmsLabelFor(m => m.FkArticleGroup));

#line default
#line hidden
#nullable disable
                WriteLiteral("<span>");
                #nullable restore
#line 34 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                                                                        Write(Html.CmsDropDownList(m => m.FkArticleGroup));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                        </li>
                        <li>");
                #nullable restore
#line 36 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                       Write(Html.CmsLabelFor(m => m.FkArticleType));

#line default
#line hidden
#nullable disable
                WriteLiteral("<span>");
                #nullable restore
#line 36 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                                                                       Write(Html.CmsDropDownList(m => m.FkArticleType));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span>
                        </li>
                        <li>");
                #nullable restore
#line 38 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                       Write(Html.CmsLabelFor(m => m.PerUnit));

#line default
#line hidden
#nullable disable
                WriteLiteral("<span>");
                #nullable restore
#line 38 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                                                            Write(Html.CmsCheckBox(m => m.PerUnit));

#line default
#line hidden
#nullable disable
                WriteLiteral("</span></li>\n                    </ul>\n                </li>\n                <li class=\"group\">\n                    <ul>\n                        <li>");
                #nullable restore
#line 42 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                       Write(Html.CmsLabelFor(m => m.Inactive));

#line default
#line hidden
#nullable disable
                WriteLiteral("<span>");
                #nullable restore
#line 42 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                                                             Write(Html.CmsCheckBox(m => m.Inactive));

#line default
#line hidden
#nullable disable
                WriteLiteral(@"</span></li>
                    </ul>
                </li>
            </ul>
        </div>
    </div>

    ");
                __tagHelperExecutionContext = __tagHelperScopeManager.Begin("script", global::Microsoft.AspNetCore.Razor.TagHelpers.TagMode.StartTagAndEndTag, "222eddabc1548fccbc8513d6b9f31cadcb6bfc47b47b88f28d67b6b14dba498118230", async() => {
                    WriteLiteral(@"
        ""use strict"";

        $(function () {
            const $form = $(""");
#nullable restore
#line 50 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
Write(Html.ScriptUID("form"));

#line default
#line hidden
#nullable disable
                    WriteLiteral(@""");
            const options = $form.formHandler().options;
            const isNew = options && options.isNew;
            const data = $form.dataSource() || {};
            const formData = $form.formData();

            const $FkDomain = $form.find(""#FkStore"").empty();
            const $FkArticleGroup = $form.find(""#FkArticleGroup"").attr(""placeholder"", ""Article groups"").empty();
            const $FkArticleType = $form.find(""#FkArticleType"").attr(""placeholder"", ""Article types"").empty();

            $FkDomain
                .empty()
                .append($(""<option/>""))
                .append(formData.FkDomain && formData.FkDomain.asOptions({text: ""Label"", value: ""Id""}))
                .checkboxDropDownList();

            $FkArticleGroup
                .attr(""placeholder"", ""Article groups"")
                .empty()
                .append(""<option/>"")
                .append(formData.FkArticleGroup && formData.FkArticleGroup.asOptions({text: ""Label"", value: ""Id""}))
                .checkboxDropDow");
                    WriteLiteral(@"nList();

            $FkArticleType
                .attr(""placeholder"", ""Article types"")
                .empty()
                .append(""<option/>"")
                .append(formData.FkArticleType && formData.FkArticleType.asOptions({text: ""Label"", value: ""Id""}))
                .checkboxDropDownList();

            $form.find(""#bttnClose"").setClick(() => {
                $form.trigger(""close"");
            });

            $form.find(""#bttnSave"").setClick(() => {
                var $me = $(this);
                $form.addClass(""disabled-save"");

                $form.formHandler().ajax({
                    source: $me,
                    url: """);
#nullable restore
#line 87 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                      Write(Url.Action<ShopArticleAdminController>(c => c.ArticleDetailsSave(null)));

#line default
#line hidden
#nullable disable
                    WriteLiteral(@"""
                }).then(request => {
                    $form.removeClass(""disabled-save"");

                    if (request.response.Succes !== true) {
                        app.alertBox(""Oops"", (request.response.Error || ");
#nullable restore
#line 92 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                                                                           Write(Html.ScriptUnknownError());

#line default
#line hidden
#nullable disable
                    WriteLiteral("), \"");
#nullable restore
#line 92 "D:\Development\QuaraNo\Apps\QuaraNo.Shop\Views\ShopArticleAdmin\Forms\ArticleDetails.cshtml"
                                                                                                      Write(SweetAlertIcon.error);

#line default
#line hidden
#nullable disable
                    WriteLiteral("\");\n                        return false;\n                    }\n\n                    $form.trigger(\"close\", [request.response.Data, isNew]);\n                });\n            });\n        });\n    ");
                }

                );
                __Microsoft_AspNetCore_Mvc_TagHelpers_ScriptTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.ScriptTagHelper>();
                __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_ScriptTagHelper);
                __Microsoft_AspNetCore_Mvc_TagHelpers_ScriptTagHelper.Type = (string)__tagHelperAttribute_0.Value;
                __tagHelperExecutionContext.AddTagHelperAttribute(__tagHelperAttribute_0);
                await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
                if (!__tagHelperExecutionContext.Output.IsContentModified)
                {
                    await __tagHelperExecutionContext.SetOutputContentAsync();
                }
                Write(__tagHelperExecutionContext.Output);
                __tagHelperExecutionContext = __tagHelperScopeManager.End();
                WriteLiteral("\n");
            }
            );
            __Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.FormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_FormTagHelper);
            __Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper = CreateTagHelper<global::Microsoft.AspNetCore.Mvc.TagHelpers.RenderAtEndOfFormTagHelper>();
            __tagHelperExecutionContext.Add(__Microsoft_AspNetCore_Mvc_TagHelpers_RenderAtEndOfFormTagHelper);
            __tagHelperExecutionContext.AddHtmlAttribute(__tagHelperAttribute_1);
            await __tagHelperRunner.RunAsync(__tagHelperExecutionContext);
            if (!__tagHelperExecutionContext.Output.IsContentModified)
            {
                await __tagHelperExecutionContext.SetOutputContentAsync();
            }
            Write(__tagHelperExecutionContext.Output);
            __tagHelperExecutionContext = __tagHelperScopeManager.End();
        }
        #pragma warning restore 1998
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::QuaraNo.Cms.CmsRequestContext RequestContext { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<QuaraNo.Shop.Services.ArticleModel> Html { get; private set; }
        private global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner __tagHelperRunner = new global::Microsoft.AspNetCore.Razor.Runtime.TagHelpers.TagHelperRunner();
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_0 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("type", "text/javascript", global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
        private static readonly global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute __tagHelperAttribute_1 = new global::Microsoft.AspNetCore.Razor.TagHelpers.TagHelperAttribute("class", new global::Microsoft.AspNetCore.Html.HtmlString("editor"), global::Microsoft.AspNetCore.Razor.TagHelpers.HtmlAttributeValueStyle.DoubleQuotes);
    }
}
#pragma warning restore 1591
