/*
 * Renders the release-notes page as HTML from a sequence of release entries. The assembly
 * attribute registers the page class under the view path so the framework can find it.
 * ExecuteAsync sets the title and layout, adds a Styles section, then writes one heading and one
 * definition list per entry, grouped into added, changed, fixed and removed items. A null model
 * produces an access-closed message instead of any entries.
 */
[assembly: global::Microsoft.AspNetCore.Razor.Hosting.RazorCompiledItemAttribute(typeof(AspNetCore._Views_Home_ReleaseNotes_cshtml), @"mvc.1.0.view", @"/Views/Home/ReleaseNotes.cshtml")]
namespace AspNetCore
{
    #line hidden
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Microsoft.AspNetCore.Mvc;
    using Microsoft.AspNetCore.Mvc.Rendering;
    using Microsoft.AspNetCore.Mvc.ViewFeatures;
    using Microsoft.AspNetCore.Mvc.Razor;
    using Microsoft.AspNetCore.Mvc.Razor.TagHelpers;
    using System.Text.Encodings.Web;
#line 1 "C:\git\QUANETRA\Web\Views\_ViewImports.cshtml"
using Microsoft.AspNetCore.Http

#line default
#line hidden
    ;
#line 3 "C:\git\QUANETRA\Web\Views\_ViewImports.cshtml"
    using Web

#line default
#line hidden
    ;
#line 1 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
using System.Reflection

#line default
#line hidden
    ;
#line 2 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
using System.Runtime.InteropServices

#line default
#line hidden
    ;
#line 3 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
using Microsoft.AspNetCore.Mvc.Rendering

#line default
#line hidden
    ;
#line 4 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
using System.Runtime.Serialization.Json

#line default
#line hidden
    ;
#line 5 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
using System.IO

#line default
#line hidden
    ;
#line 6 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
using Web.Models

#line default
#line hidden
    ;
    /// <summary>
    /// The two SHA1 checksums identify the page markup and the shared imports file this class was
    /// built from, so a change to either can be detected against this class.
    /// </summary>
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"9d6c4ba65a315bc37379d0f89c78589b869659cd", @"/Pages/Home/ReleaseNotes.cshtml")]
    [Microsoft.AspNetCore.Razor.Hosting.RazorSourceChecksumAttribute(@"SHA1", @"ca2c766e410d2c8048845efddd24f823e230ae9c", @"/Views/_ViewImports.cshtml")]
    public class _Views_Home_ReleaseNotes_cshtml : global::Microsoft.AspNetCore.Mvc.Razor.RazorPage<IEnumerable<_ReleaseNote>>
    {
        #pragma warning disable 1998
        /// <summary>
        /// Writes the whole page into the page's output in markup order, and every Write call is
        /// synchronous. Each BeginContext/EndContext pair brackets one write with a position and
        /// length plus a flag saying whether it is fixed text.
        /// </summary>
        public override async Task ExecuteAsync()
        {
#line 8 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
  
    // The title reads "What's new"; the layout can read it from ViewData, so it is set before any
    // content is written.
    ViewData["Title"] = "Что нового";
    Layout = "~/Views/Shared/_Layout.cshtml";

#line default
#line hidden
            // Registers a named Styles section that the layout can place elsewhere in the page.
            // The lambda runs only when that section is rendered, not at this point in the body.
            DefineSection("Styles", async() => {
                BeginContext(144, 625, true);
                // The a.anchor rule shifts each hidden anchor 40px above its heading, so following
                // a version link lands 40px higher than the heading itself.
                WriteLiteral("\r\n    <style>\r\n        dl {\r\n            margin-bottom: 0px;\r\n        }\r\n\r\n        .mini dt {\r\n            width: 81px;\r\n            margin-right: 10px;\r\n        }\r\n\r\n        .mini dd {\r\n            margin-left: 0px;\r\n        }\r\n\r\n        .table {\r\n            background-color: transparent;\r\n        }\r\n\r\n            .table td {\r\n                border-top: none !important;\r\n            }\r\n\r\n        hr.small {\r\n            margin-bottom: 0px;\r\n        }\r\n\r\n        a.anchor {\r\n            display: block;\r\n            position: relative;\r\n            top: -40px;\r\n            visibility: hidden;\r\n        }\r\n    </style>\r\n");
                EndContext();
            }
            );
            BeginContext(772, 212, true);
            // Opens the outer row and column with the "What's new" and "Development notes"
            // headings; the matching closing tags are written at the very end, after either branch
            // below.
            WriteLiteral("<div class=\"row\">\r\n    <div class=\"col-md-12\">\r\n        <h2>Что нового</h2>\r\n        <h4>Заметки разработки</h4>\r\n        <hr class=\"small\" />\r\n    </div>\r\n</div>\r\n<div class=\"row\">\r\n    <div class=\"col-md-12\">\r\n");
            EndContext();
#line 42 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
         // A null model means no entries are shown and the access-closed text is written instead.
         // An empty but non-null sequence takes this branch, writes no entries and leaves the
         // column empty.
         if (Model != null)
        {
            

#line default
#line hidden
#line 44 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
             // Entries come out in the order the sequence yields them; the view does not sort
             // them.
             foreach (var row in Model)
            {

#line default
#line hidden
                BeginContext(1088, 33, true);
                WriteLiteral("                <a class=\"anchor\"");
                EndContext();
                // The hidden anchor takes the version as its id, so a URL fragment of that version
                // scrolls to this entry. For a Ver of "1.2.3" the tag becomes id="1.2.3".
                BeginWriteAttribute("id", " id=\"", 1121, "\"", 1133, 1);
#line 45 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
WriteAttributeValue("", 1126, row.Ver, 1126, 7, false);

#line default
#line hidden
                EndWriteAttribute();
                BeginContext(1134, 51, true);
                WriteLiteral("></a>\r\n                <h3>\r\n                    <a");
                EndContext();
                // The href is built from a literal "#" followed by the version, so the heading
                // links to its own anchor, for example href="#1.2.3".
                BeginWriteAttribute("href", " href=\"", 1185, "\"", 1200, 2);
                WriteAttributeValue("", 1192, "#", 1192, 1, true);
#line 47 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
WriteAttributeValue("", 1193, row.Ver, 1193, 7, false);

#line default
#line hidden
                EndWriteAttribute();
                BeginContext(1201, 9, true);
                WriteLiteral("><strong>");
                EndContext();
                BeginContext(1211, 6, false);
#line 47 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                                                // Write HTML-encodes the version text, so characters
                                                // such as < or & in Ver show as text, not markup.
                                                Write(row.Ver);

#line default
#line hidden
                EndContext();
                BeginContext(1217, 12, true);
                WriteLiteral("</strong> / ");
                EndContext();
                BeginContext(1230, 42, false);
#line 47 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                                                                             // Date is stored as a string and parsed with the
                                                                             // current culture before formatting as a long date
                                                                             // in that culture. A string that DateTime.Parse
                                                                             // cannot read throws a FormatException and ends
                                                                             // rendering of the page.
                                                                             Write(DateTime.Parse(row.Date).ToLongDateString());

#line default
#line hidden
                EndContext();
                BeginContext(1272, 78, true);
                WriteLiteral("</a>\r\n                </h3>\r\n                <dl class=\"dl-horizontal mini\">\r\n");
                EndContext();
#line 50 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                     // Each of the four loops adds one dt/dd pair per item, with a coloured label
                     // naming the category. Description and all four sequences must be non-null
                     // for every entry; an empty sequence just adds nothing for that category.
                     foreach (var n in row.Description.New)
                    {

#line default
#line hidden
                BeginContext(1436, 113, true);
                WriteLiteral("                        <dt><span class=\"label label-success\">Добавлено</span></dt>\r\n                        <dd>");
                EndContext();
                BeginContext(1550, 1, false);
#line 53 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                       Write(n);

#line default
#line hidden
                EndContext();
                BeginContext(1551, 7, true);
                WriteLiteral("</dd>\r\n");
                EndContext();
#line 54 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                    }

#line default
#line hidden
                BeginContext(1581, 20, true);
                WriteLiteral("                    ");
                EndContext();
#line 55 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                     // Changed items use the primary label; they always follow every added item of
                     // the same entry.
                     foreach (var n in row.Description.Improved)
                    {

#line default
#line hidden
                BeginContext(1672, 112, true);
                WriteLiteral("                        <dt><span class=\"label label-primary\">Изменено</span></dt>\r\n                        <dd>");
                EndContext();
                BeginContext(1785, 1, false);
#line 58 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                       Write(n);

#line default
#line hidden
                EndContext();
                BeginContext(1786, 7, true);
                WriteLiteral("</dd>\r\n");
                EndContext();
#line 59 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                    }

#line default
#line hidden
                BeginContext(1816, 20, true);
                WriteLiteral("                    ");
                EndContext();
#line 60 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                     // Fixed items use the warning label and come third in each entry.
                     foreach (var n in row.Description.Fixed)
                    {

#line default
#line hidden
                BeginContext(1904, 114, true);
                WriteLiteral("                        <dt><span class=\"label label-warning\">Исправлено</span></dt>\r\n                        <dd>");
                EndContext();
                BeginContext(2019, 1, false);
#line 63 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                       Write(n);

#line default
#line hidden
                EndContext();
                BeginContext(2020, 7, true);
                WriteLiteral("</dd>\r\n");
                EndContext();
#line 64 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                    }

#line default
#line hidden
                BeginContext(2050, 20, true);
                WriteLiteral("                    ");
                EndContext();
#line 65 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                     // Removed items use the danger label and close the list, so the order within
                     // an entry is always added, changed, fixed, removed.
                     foreach (var n in row.Description.Deleted)
                    {

#line default
#line hidden
                BeginContext(2140, 110, true);
                WriteLiteral("                        <dt><span class=\"label label-danger\">Удалено</span></dt>\r\n                        <dd>");
                EndContext();
                BeginContext(2251, 1, false);
#line 68 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                       Write(n);

#line default
#line hidden
                EndContext();
                BeginContext(2252, 7, true);
                WriteLiteral("</dd>\r\n");
                EndContext();
#line 69 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
                    }

#line default
#line hidden
                // Closes this entry's definition list before the next entry's anchor is written.
                BeginContext(2282, 23, true);
                WriteLiteral("                </dl>\r\n");
                EndContext();
#line 71 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
            }

#line default
#line hidden
#line 71 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
             
        }
        else
        {

#line default
#line hidden
            // Shown only for a null model; the text reads "Access closed".
            BeginContext(2356, 76, true);
            WriteLiteral("            <br />\r\n            <h4 class=\"text-danger\">Доступ закрыт</h4>\r\n");
            EndContext();
#line 78 "C:\git\QUANETRA\Web\Pages\Home\ReleaseNotes.cshtml"
        }

#line default
#line hidden
            BeginContext(2443, 18, true);
            // Closes the row and column opened before the branch, so the markup stays balanced
            // whether entries or the access message were written.
            WriteLiteral("    </div>\r\n</div>");
            EndContext();
        }
        #pragma warning restore 1998
        /// <summary>
        /// Properties marked RazorInject are filled in when the page is activated, before
        /// ExecuteAsync runs; the private setters leave their assignment to that step.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.ViewFeatures.IModelExpressionProvider ModelExpressionProvider { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IUrlHelper Url { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.IViewComponentHelper Component { get; private set; }
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IJsonHelper Json { get; private set; }
        /// <summary>
        /// The HTML helper is typed to the same model as the page, so expression-based helpers
        /// would resolve against the release-note sequence.
        /// </summary>
        [global::Microsoft.AspNetCore.Mvc.Razor.Internal.RazorInjectAttribute]
        public global::Microsoft.AspNetCore.Mvc.Rendering.IHtmlHelper<IEnumerable<_ReleaseNote>> Html { get; private set; }
    }
}
#pragma warning restore 1591
