/*
 * Renders the admin page for creating a ticket, together with the browser script that drives it.
 * Execute writes the markup in order: the layout and title, styles and editor scripts, a left
 * column with assignee, priority, brand and CCs fields, then the subject, the rich-text
 * description and an attachment picker, and finally named footer and scripts sections that the
 * layout places. The selects and the submit buttons start empty, and when the page is ready
 * bindmaster fills them from the ticketdata action. Picked files go to the Upload action as one
 * request per file, and the ids it returns are kept in addfileList; a submit button then validates
 * the form, posts everything to SaveTicket and redirects to the dashboard.
 */
namespace ASP {
    using System;
    using System.Collections.Generic;
    using System.Web;
    using System.Web.Mvc;
    using System.Web.Mvc.Html;
    using System.Web.WebPages;

    /// <summary>
    /// The page's model type is plain object, and nothing in Execute reads Model. Every value the
    /// page shows comes from ViewBag, Session, the URL helpers or the browser-side AJAX calls.
    /// </summary>
    public class _Page_Areas_Admin_Views_TicketsAdmin_AdminNewTicket_cshtml : System.Web.Mvc.WebViewPage<object> {

        public _Page_Areas_Admin_Views_TicketsAdmin_AdminNewTicket_cshtml() {
        }

        /// <summary>
        /// Returns the running HttpApplication cast to global_asax. The cast throws
        /// InvalidCastException if the application instance is of any other type.
        /// </summary>
        protected global_asax ApplicationInstance {
            get {
                return (global_asax)Context.ApplicationInstance;
            }
        }

        /// <summary>
        /// Writes the response in document order. The three DefineSection lambdas do not run at
        /// this point: they are stored and run when the layout renders the matching section, so
        /// their output appears wherever the layout puts it.
        /// </summary>
        public override void Execute() {

WriteLiteral("\r\n");

    // The title reaches the layout through ViewBag. The layout named here must render every
    // section defined below, or the page fails with an error about sections that were defined but
    // not rendered.
    ViewBag.Title = "AdminNewTicket";
    Layout = "~/Areas/Admin/Views/Shared/_LayoutAdminDet.cshtml";

// .p_btn styles the attachment chips that the upload and delete handlers build inside
// #divattachment, and the nested .fa rule makes their close icon red. The max-width rule keeps
// inputs, selects and textareas inside narrow columns.
WriteLiteral("\r\n\r\n<style>\r\n    input, select, textarea {\r\n        max-width: 100%;\r\n    }\r\n\r\n    .p_btn {\r\n        background-color: none;\r\n        border: 1px solid #0673D9;\r\n        color: #0673D9;\r\n        padding: 4px 8px;\r\n        font-size: 12px;\r\n        cursor: pointer;\r\n        display: inline-block;\r\n        border-radius: .25rem;\r\n        -moz-border-radius: .25rem;\r\n        -webkit-border-radius: .25rem;\r\n    }\r\n\r\n        .p_btn > .fa {\r\n            color: #f80808;\r\n        }\r\n\r\n    \r\n</style>\r\n\r\n<link");

// The Select2 and tagsinput styles and the CKFinder and CKEditor scripts are written into the
// body. Both editor scripts must load before the description textarea, because the inline script
// right after that textarea calls CKEDITOR.replace and CKFinder.setupCKEditor while the page is
// still being parsed.
WriteAttribute("href", Tuple.Create(" href=\"", 618), Tuple.Create("\"", 653)
, Tuple.Create(Tuple.Create("", 625), Tuple.Create<System.Object, System.Int32>(Href("~/assets/css/select2.min.css")
, 625), false)
);

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" />\r\n<link");

WriteAttribute("href", Tuple.Create(" href=\"", 681), Tuple.Create("\"", 714)
, Tuple.Create(Tuple.Create("", 688), Tuple.Create<System.Object, System.Int32>(Href("~/assets/css/tagsinput.css")
, 688), false)
);

WriteLiteral(" rel=\"stylesheet\"");

WriteLiteral(" />\r\n<script");

WriteAttribute("src", Tuple.Create(" src=\"", 744), Tuple.Create("\"", 780)
, Tuple.Create(Tuple.Create("", 750), Tuple.Create<System.Object, System.Int32>(Href("~/Scripts/ckfinder/ckfinder.js")
, 750), false)
);

WriteLiteral("></script>\r\n<script");

WriteAttribute("src", Tuple.Create(" src=\"", 800), Tuple.Create("\"", 836)
, Tuple.Create(Tuple.Create("", 806), Tuple.Create<System.Object, System.Int32>(Href("~/Scripts/ckeditor/ckeditor.js")
, 806), false)
);

WriteLiteral("></script>\r\n");

// LeftSection holds the assignee, priority, brand and CCs inputs. savedata reads each of them by
// id. Each DropDownList is given an empty list, so it renders an empty select whose id equals its
// name, and bindmaster adds the options in the browser later.
DefineSection("LeftSection", new System.Web.WebPages.SectionWriter(() => {
WriteLiteral("\r\n    <div");

WriteLiteral(" class=\"logo_section hidden-xs\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"main_logo\"");

WriteLiteral(">\r\n            <img");

WriteAttribute("src", Tuple.Create(" src=\"", 963), Tuple.Create("\"", 990)
, Tuple.Create(Tuple.Create("", 969), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/logo.png")
, 969), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Northwind Rewards Logo\"");

WriteLiteral(">\r\n        </div>\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"mt-5 hidden-xs hidden_md\"");

WriteLiteral("></div>\r\n    <div");

WriteLiteral(" class=\"ticket_input_section \"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"input_block\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

// Only assignee carries the required star. This matches addticket, which rejects the placeholder
// value '0' for assignee but never checks priority or brand.
Write(Html.Label("Assignee", new { @class = "" }));

WriteLiteral(" *\r\n            <div");

WriteLiteral(" class=\"ticket_select\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

// Renders with no options. bindmaster empties it, adds '-- Select --' with value '0', adds the
// users grouped into optgroups and then turns it into a Select2 control.
Write(Html.DropDownList("ddlassignee", new List<SelectListItem>(), new { @class = "" }));

WriteLiteral("\r\n            </div>\r\n            <span");

// This error span has an id because addticket looks it up directly. The subject's error span is
// reached with next('span') from the textbox instead.
WriteLiteral(" id=\"spnddlassignee\"");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(" class=\"text-danger\"");

WriteLiteral("></span>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"input_block\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

Write(Html.Label("Priority", new { @class = "" }));

WriteLiteral("\r\n            <div");

WriteLiteral(" class=\"ticket_select\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

// bindmaster fills this select from the second list of the ticketdata reply. If it is left on '--
// Select --', savedata posts priority '0'.
Write(Html.DropDownList("ddlpriority", new List<SelectListItem>(), new { @class = "" }));

WriteLiteral("\r\n                <span");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(" class=\"text-danger\"");

WriteLiteral("></span>\r\n            </div>\r\n        </div>\r\n        <div");

WriteLiteral(" class=\"input_block\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

Write(Html.Label("Brand", new { @class = "" }));

WriteLiteral("\r\n            <div");

WriteLiteral(" class=\"ticket_select\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

// bindmaster fills this select from the third list of the ticketdata reply, and it behaves like
// priority: if left on the placeholder, brand is posted as '0'.
Write(Html.DropDownList("ddlbrand", new List<SelectListItem>(), new { @class = "" }));

WriteLiteral("\r\n                <span");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(" class=\"text-danger\"");

WriteLiteral("></span>\r\n            </div>\r\n        </div>\r\n        ");

WriteLiteral("\r\n        <div");

WriteLiteral(" class=\"input_block\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

Write(Html.Label("CCs", new { @class = "" }));

WriteLiteral("\r\n            <div");

WriteLiteral(" class=\"ticket_input\"");

WriteLiteral(">\r\n");

WriteLiteral("                ");

// MVC turns data_role into a data-role attribute, which the tagsinput script looks for. savedata
// sends the textbox's value as ccs, as a single string, whatever the plugin has stored in it.
Write(Html.TextBox("txtccs", "", new { @class = "", style = "width:100%", data_role = "tagsinput" }));

WriteLiteral("\r\n                \r\n                <span");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(" class=\"text-danger\"");

WriteLiteral("></span>\r\n            </div>\r\n        </div>\r\n    </div>\r\n");

return;
}
));

WriteLiteral("\r\n\r\n<div");

WriteLiteral(" class=\"top_section d-flex align-items-center justify-content-between\"");

WriteLiteral(">\r\n    <div");

WriteLiteral(" class=\"pt-2 hidden_lg\"");

WriteLiteral(">\r\n        <div");

WriteLiteral(" class=\"d-flex align-items-center justify-content-start\"");

WriteLiteral(">\r\n            <a");

WriteLiteral(" href=\"#\"");

WriteLiteral(" id=\"toggle_menu\"");

WriteLiteral(" class=\"sidemenu\"");

WriteLiteral("><img");

WriteAttribute("src", Tuple.Create(" src=\"", 3207), Tuple.Create("\"", 3239)
, Tuple.Create(Tuple.Create("", 3213), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/side_menu.svg")
, 3213), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"\"");

WriteLiteral("></a>\r\n            <div");

WriteLiteral(" class=\"logo_section\"");

WriteLiteral(">\r\n                <div");

WriteLiteral(" class=\"main_logo\"");

WriteLiteral(">\r\n                    <img");

WriteAttribute("src", Tuple.Create(" src=\"", 3377), Tuple.Create("\"", 3404)
, Tuple.Create(Tuple.Create("", 3383), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/logo.png")
, 3383), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Northwind Rewards Logo\"");

WriteLiteral(">\r\n                </div>\r\n            </div>\r\n        </div>\r\n    </div>\r\n    <div");

// The search box is rendered, but the document ready handler hides it, so it does not stay visible
// on this page.
WriteLiteral(" class=\"top_search hidden-xs\"");

WriteLiteral(">\r\n        <input");

WriteLiteral(" type=\"search\"");

WriteLiteral(" id=\"txtsearch\"");

WriteLiteral(" class=\"form-control\"");

WriteLiteral(" placeholder=\"Search...\"");

WriteLiteral(">\r\n    </div>\r\n    <div");

WriteLiteral(" class=\"top_nav\"");

WriteLiteral(">\r\n        <nav");

WriteLiteral(" class=\"navbar navbar-expand-lg navbar-light bg-light pr-0\"");

WriteLiteral(">\r\n            <ul");

WriteLiteral(" class=\"\"");

WriteLiteral(">\r\n                <li");

WriteLiteral(" class=\"nav-item active\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" class=\"nav-link\"");

// Url.Action builds this link from the route table for the TicketsAdmin controller in the Admin
// area, so the link follows any change to the routes instead of using a fixed path.
WriteAttribute("href", Tuple.Create(" href=\"", 3878), Tuple.Create("\"", 3944)
, Tuple.Create(Tuple.Create("", 3885), Tuple.Create<System.Object, System.Int32>(Url.Action("Home", "TicketsAdmin", new { area = "Admin" })
, 3885), false)
);

WriteLiteral(">\r\n                        <img");

WriteAttribute("src", Tuple.Create(" src=\"", 3976), Tuple.Create("\"", 4008)
, Tuple.Create(Tuple.Create("", 3982), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/home_icon.svg")
, 3982), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Home\"");

WriteLiteral(" title=\"Home\"");

WriteLiteral(">\r\n                    </a>\r\n                </li>\r\n\r\n                <li");

WriteLiteral(" class=\"nav-item dropdown\"");

WriteLiteral(">\r\n                    <a");

WriteLiteral(" class=\"nav-link\"");

WriteLiteral(" href=\"#\"");

// data-toggle='dropdown' hooks this link into Bootstrap's dropdown behaviour. The menu below
// refers back to it through aria-labelledby with the same id.
WriteLiteral(" id=\"navbarDropdownMenuLink\"");

WriteLiteral(" role=\"button\"");

WriteLiteral(" data-toggle=\"dropdown\"");

WriteLiteral(" aria-haspopup=\"true\"");

WriteLiteral(" aria-expanded=\"false\"");

WriteLiteral(">\r\n                        <img");

WriteAttribute("src", Tuple.Create(" src=\"", 4340), Tuple.Create("\"", 4375)
, Tuple.Create(Tuple.Create("", 4346), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/profile_icon.svg")
, 4346), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"Profile\"");

WriteLiteral(" title=\"User Actions\"");

WriteLiteral(">\r\n                    </a>\r\n                    <div");

WriteLiteral(" class=\"dropdown-menu dropdown-menu-right\"");

WriteLiteral(" aria-labelledby=\"navbarDropdownMenuLink\"");

WriteLiteral(">\r\n");

                         // The user name block is written only when the session holds UserName.
                         // Without it, the menu starts directly at the divider.
                         if (Session["UserName"] != null)
                        {

WriteLiteral("                            <div");

WriteLiteral(" style=\"text-align:center;text-transform:capitalize;\"");

WriteLiteral(">");

                                                                               // The name is lowercased here and the inline
                                                                               // text-transform capitalizes each word, so 'ADMIN
                                                                               // USER' is shown as 'Admin User'. Write HTML-encodes
                                                                               // the value before it is output.
                                                                               Write(Session["UserName"].ToString().ToLower());

WriteLiteral(" </div>\r\n");

                        }

WriteLiteral("                        <div");

WriteLiteral(" class=\"dropdown-divider\"");

WriteLiteral("></div>\r\n                        <a");

WriteLiteral(" class=\"dropdown-item\"");

// area = "" sends the account links to the Home controller outside the Admin area. Without it,
// Url.Action would keep the current Admin area value.
WriteAttribute("href", Tuple.Create(" href=\"", 4927), Tuple.Create("\"", 4996)
, Tuple.Create(Tuple.Create("", 4934), Tuple.Create<System.Object, System.Int32>(Url.Action("ChangePassword", "Home", new { area = "" })
, 4934), false)
);

WriteLiteral(">Change Password</a>\r\n                        <a");

WriteLiteral(" class=\"dropdown-item\"");

WriteAttribute("href", Tuple.Create(" href=\"", 5067), Tuple.Create("\"", 5127)
, Tuple.Create(Tuple.Create("", 5074), Tuple.Create<System.Object, System.Int32>(Url.Action("Login", "Home", new { area = "" })
, 5074), false)
);

WriteLiteral(">Logout</a>\r\n                    </div>\r\n                </li>\r\n            </ul>\r\n        </nav>\r\n    </div>\r\n</div>\r\n<div");

WriteLiteral(" class=\"mt-4\"");

WriteLiteral(">\r\n    <h3");

WriteLiteral(" class=\"ticket_name mb-2\"");

WriteLiteral(">Add new ticket</h3>    \r\n    <div");

WriteLiteral(" class=\"main_block\"");

WriteLiteral(">\r\n        <label>Subject<sup>*</sup></label>\r\n        <div");

WriteLiteral(" class=\"ticket_input\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

// The error span is written directly after the textbox so that addticket can find it with
// next('span'). Any element placed between the two would make that lookup miss.
Write(Html.TextBox("txtSubject", "", new { @class = "form-control", style = "width:100%" }));

WriteLiteral("\r\n            <span");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(" class=\"text-danger\"");

WriteLiteral("></span>\r\n        </div>\r\n        <label>Description<sup>*</sup></label>\r\n        <div");

WriteLiteral(" class=\"comment_area\"");

WriteLiteral(">\r\n");

WriteLiteral("            ");

// CKEDITOR.replace finds this textarea by the id txtDescription, and the same name is the key in
// CKEDITOR.instances. Renaming it means changing the inline script, addticket and savedata
// together.
Write(Html.TextArea("txtDescription", "", new { @class = "comment_input", style = "width:100%" }));

WriteLiteral("\r\n            <script>\r\n                CKEDITOR.replace(\'txtDescription\', {\r\n                    height: 250,\r\n                    width: \'100%\',\r\n                    enterMode: CKEDITOR.ENTER_BR,                    \r\n                    shiftEnterMode: CKEDITOR.ENTER_P\r\n                });\r\n                 CKFinder.setupCKEditor(null,\'");

Write(Url.Content("~/Scripts/ckfinder/"));

WriteLiteral("\');\r\n            </script>\r\n\r\n            <div");

WriteLiteral(" class=\"attachment_block\"");

WriteLiteral(">\r\n                <label");

WriteLiteral(" class=\"attachment\"");

WriteLiteral(">\r\n                    <input");

// The file input is hidden and accepts several files at once, and the change handler in the
// scripts section checks and uploads them. The input has no id, and that handler binds to every
// file input on the page.
WriteLiteral(" type=\"file\"");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(" multiple />\r\n                    <span><img");

WriteAttribute("src", Tuple.Create(" src=\"", 6405), Tuple.Create("\"", 6438)
, Tuple.Create(Tuple.Create("", 6411), Tuple.Create<System.Object, System.Int32>(Href("~/assets/img/attachment.svg")
, 6411), false)
);

WriteLiteral(" class=\"img-fluid\"");

WriteLiteral(" alt=\"\"");

WriteLiteral(" onclick=\'fnInv(this);\'");

WriteLiteral(" title=\"Add attachment\"");

WriteLiteral("></span>\r\n                </label>\r\n            </div>\r\n        </div>\r\n        <span");

// spndescerror is shared: addticket writes the missing-description message to it, and the change
// handler writes the 25 MB message. Whichever writes last sets the text.
WriteLiteral(" id=\"spndescerror\"");

WriteLiteral(" style=\"display:none;\"");

WriteLiteral(" class=\"text-danger\"");

WriteLiteral("></span>\r\n        <progress");

// Each upload's xhr hook shows the progress bar, and each success handler hides it again. Its
// value and max are set directly from the upload's loaded and total byte counts.
WriteLiteral(" id=\"fileProgress\"");

WriteLiteral(" style=\"display: none\"");

WriteLiteral("></progress>\r\n        <div");

// #divattachment is rebuilt in full from addfileList after every finished upload and every delete.
// It mirrors the list rather than appending to it.
WriteLiteral(" id=\"divattachment\"");

WriteLiteral(" style=\"display:inline-block\"");

WriteLiteral("></div>\r\n    </div>\r\n</div>\r\n\r\n");

// The footer's dropup group is written empty, and bindmaster replaces its contents with the submit
// buttons. Until the ticketdata call succeeds, the page has no button that submits.
DefineSection("Footer", new System.Web.WebPages.SectionWriter(() => {
WriteLiteral("\r\n    <div");

WriteLiteral(" class=\"d-flex justify-content-end\"");

WriteLiteral(">        \r\n        <div");

WriteLiteral(" class=\"btn-group dropup\"");

WriteLiteral(">\r\n            \r\n        </div>\r\n    </div>\r\n");

return;
}
));

WriteLiteral("\r\n\r\n\r\n\r\n<div");

WriteLiteral(" id=\"divConfirm\"");

WriteLiteral(" style=\"display: none;\"");

WriteLiteral("></div>\r\n");

// The scripts section loads tagsinput.js before the inline script and select2.min.js after it.
// That order works because Select2 is called only in bindmaster's AJAX success handler, and
// bindmaster starts from the document ready handler, after every script on the page has run.
DefineSection("scripts", new System.Web.WebPages.SectionWriter(() => {
WriteLiteral("\r\n\r\n    <script");

WriteAttribute("src", Tuple.Create(" src=\"", 7076), Tuple.Create("\"", 7106)
, Tuple.Create(Tuple.Create("", 7082), Tuple.Create<System.Object, System.Int32>(Href("~/assets/js/tagsinput.js")
, 7082), false)
);

WriteLiteral("></script>\r\n    <script");

WriteLiteral(" type=\"text/javascript\"");

// On ready, bindmaster starts loading the lists and buttons. addfileList keeps one entry per
// chosen file: the File object, its name, flag '0', filechanged, and the server's fileuniqueid,
// which starts empty. On change, if any lowercased name fails the extension pattern, the input is
// cleared and an alert is shown. The sizes of all chosen files are then summed against 26214400
// bytes (25 × 1024 × 1024). For example, 15 MB plus 12 MB is 28311552 bytes, so the message shows
// and nothing is uploaded. Otherwise each file gets its own FormData and its own POST.
WriteLiteral(">\r\n\r\n        $(document).ready(function () {\r\n            bindmaster();\r\n            $(\"#txtsearch\").hide();\r\n         });\r\n\r\n\r\n        var addfileList = [];\r\n        var objINIT = [];\r\n\r\n            function fnInv(ctrl) {\r\n                $(ctrl).siblings(\'input[type=file]\').click();\r\n            }\r\n\r\n\r\n            $(\'input[type=file]\').bind(\"change\", function () {\r\n\r\n                var regex = new RegExp(\"(.*?)\\.(pdf|txt|doc|docx|ppt|pptx|xls|xlsx|zip|rar|png|jpg|jpeg|gif|csv|xml|wmz|ai|html|htm)$\");\r\n                //regex = new RegExp(\"(.*?)\\.(pdf|jpg)$\");\r\n                // $(this).attr(\"flgUpload\", \"0\");\r\n                if ($(this).val() != \"\") {\r\n                    if ($.grep($(this).get(0).files, function (f) { return !regex.test(f.name.toLowerCase()); }).length > 0) {\r\n                        $(this).val(\'\');\r\n                        alert(\"File type/extension not allowed!.Please make a zip/rar then upload it.\");\r\n                    }\r\n                    var maxFileSize = 26214400;\r\n                    var actFileSize = 0\r\n                    for (var fc = 0; fc < $(this).get(0).files.length; fc++) {\r\n\r\n                        // var rowinitid = $(this).closest(\"tr\").attr(\"initid\");\r\n                        actFileSize += $(this).get(0).files[fc].size;\r\n\r\n                    }\r\n\r\n                    if (actFileSize > maxFileSize) {\r\n                        $(\'#spndescerror\').text(\'Maximum file size allowed 25 MB !\').show();\r\n                        return false;\r\n                    }\r\n                    else {\r\n                        $(\'#spndescerror\').hide();\r\n                    }\r\n\r\n                    for (var fc = 0; fc < $(this).get(0).files.length; fc++) {\r\n\r\n                        // var rowinitid = $(this).closest(\"tr\").attr(\"initid\");\r\n                        var imgname = $(this).get(0).files[fc].name;\r\n\r\n                        var formdata = new FormData();\r\n                        if (addfileList.length > 0) {\r\n                            var hasfile = false;\r\n                            var hasfileindex;\r\n                            for (var i = 0; i < addfileList.length; i++) {\r\n                                if (addfileList[i][\"filename\"] == imgname) {\r\n                                    hasfile = true;\r\n                                    hasfileindex = i;\r\n                                }\r\n                            }\r\n                            if (hasfile) {\r\n                                addfileList.splice(hasfileindex, 1);\r\n                                addfileList.push({ \"File\": $(this).get(0).files[fc], \"filename\": $(this).get(0).files[fc].name, \"flag\": \"0\", \"filechanged\": \"1\", \"fileuniqueid\": \"\" });\r\n                                formdata.append($(this).get(0).files[fc].name, $(this).get(0).files[fc], $(this).get(0).files[fc].name);\r\n                                  $.ajax({\r\n                            url: \'");

// This URL serves the branch where a file with the same name is already listed. The old entry is
// spliced out and the new one pushed with filechanged '1', so picking 'a.pdf' twice still leaves
// one entry, and the file is uploaded again. The FormData field is named after the file.
Write(Url.Action("Upload", "TicketsAdmin", new { area = "Admin" }));

// On success, each listed file takes the fileuniqueid of the reply item with the same filename, so
// the reply must be an array of items with filename and fileuniqueid. A file whose upload has not
// yet answered keeps an empty id. Each chip shows the part of the name before the first dot, cut
// to 18 characters, plus '...'; for example, 'quarterly_report_final_v2.pdf' shows as
// 'quarterly_report_f...'. A name without a dot gets no chip. The xhr hook feeds upload progress
// into #fileProgress, and an error alerts the response text.
WriteLiteral("\',//\'/Tickets/Upload\',\r\n                            type: \"POST\",\r\n                            contentType: false, // Not to set any content header\r\n                                      processData: false, // Not to process data\r\n\r\n                                      data: formdata,\r\n                                      beforeSend: function () { $(\".dvloader\").hide() },\r\n                                      success: function (result) {\r\n                                          $(\"#fileProgress\").hide();\r\n                                          for (var i = 0; i < addfileList.length; i++) {\r\n                                              for (var j = 0; j < result.length; j++) {\r\n                                                  if (addfileList[i].filename === result[j].filename) {\r\n                                                      addfileList[i].fileuniqueid = result[j].fileuniqueid;\r\n                                                      break;\r\n                                                  }\r\n                                              }\r\n                                          }\r\n                                          var filename = \"\";\r\n                                          var singlefilelist = addfileList;\r\n                                          for (var f = 0; f < singlefilelist.length; f++) {\r\n\r\n                                              if (singlefilelist[f].filename.indexOf(\'.\') != -1) {\r\n                                                  filename += \'<p class=\"p_btn\"><span imgname=\"\' + singlefilelist[f].filename + \'\" >\' + (singlefilelist[f].filename.indexOf(\'.\') == -1 ? \"\" : singlefilelist[f].filename.split(\".\")[0].substring(0, 18) + \'...\') + \'&nbsp;&nbsp;</span><i class=\"fa fa-close\" title=\"Delete File..\" imgname=\"\' + singlefilelist[f].filename + \'\" onclick=\"fndeletefile(this);\"></i></p>\' + \' \';\r\n                                              }\r\n                                          }\r\n                                          $(\"#divattachment\").html(filename);\r\n                                          if ($(this).val() != \"\") {\r\n                                              //$(this).attr(\"flgUpload\", \"1\");\r\n                                          }\r\n                                //savedata(ctrl, objINIT);\r\n                                      },\r\n                                      xhr: function () {\r\n                                          var fileXhr = $.ajaxSettings.xhr();\r\n                                          if (fileXhr.upload) {\r\n                                              $(\"progress\").show();\r\n                                              fileXhr.upload.addEventListener(\"progress\", function (e) {\r\n                                                  if (e.lengthComputable) {\r\n                                                      $(\"#fileProgress\").attr({\r\n                                                          value: e.loaded,\r\n                                                          max: e.total\r\n                                                      });\r\n                                                  }\r\n                                              }, false);\r\n                                          }\r\n                                          return fileXhr;\r\n                                      },\r\n                                      error: function (xhr, errorType, exception) {\r\n                                          alert(xhr.responseText);\r\n                                      }\r\n                        });\r\n\r\n\r\n\r\n                            }\r\n                            else {\r\n                                addfileList.push({ \"File\": $(this).get(0).files[fc], \"filename\": $(this).get(0).files[fc].name, \"flag\": \"0\", \"filechanged\": \"0\", \"fileuniqueid\": \"\" });\r\n\r\n                            formdata.append($(this).get(0).files[fc].name, $(this).get(0).files[fc], $(this).get(0).files[fc].name);\r\n                            $.ajax({\r\n                                url: \'");

// Used when the list already holds files but none with this name. The entry is pushed with
// filechanged '0' and posted in the same way as above.
Write(Url.Action("Upload", "TicketsAdmin", new { area = "Admin" }));

// This success handler matches the one before it. The following else branch runs when addfileList
// is empty: it pushes the first entry and posts it.
WriteLiteral("\',//\'/Tickets/Upload\',\r\n                                type: \"POST\",\r\n                                contentType: false, // Not to set any content header\r\n                                processData: false, // Not to process data\r\n                                data: formdata,\r\n                                beforeSend: function () { $(\".dvloader\").hide(); },\r\n                                success: function (result) {\r\n                                    $(\"#fileProgress\").hide();\r\n                                    for (var i = 0; i < addfileList.length; i++) {\r\n                                        for (var j = 0; j < result.length; j++) {\r\n                                            if (addfileList[i].filename === result[j].filename) {\r\n                                                addfileList[i].fileuniqueid = result[j].fileuniqueid;\r\n                                                break;\r\n                                            }\r\n                                        }\r\n                                    }\r\n                                    //savedata(ctrl, objINIT);\r\n                                    var filename = \"\";\r\n                                    var singlefilelist = addfileList;\r\n                                    for (var f = 0; f < singlefilelist.length; f++) {\r\n\r\n                                        if (singlefilelist[f].filename.indexOf(\'.\') != -1) {\r\n                                            filename += \'<p class=\"p_btn\"><span imgname=\"\' + singlefilelist[f].filename + \'\" >\' + (singlefilelist[f].filename.indexOf(\'.\') == -1 ? \"\" : singlefilelist[f].filename.split(\".\")[0].substring(0, 18) + \'...\') + \'&nbsp;&nbsp;</span><i class=\"fa fa-close\" title=\"Delete File..\" imgname=\"\' + singlefilelist[f].filename + \'\" onclick=\"fndeletefile(this);\"></i></p>\' + \' \';\r\n                                        }\r\n                                    }\r\n                                    $(\"#divattachment\").html(filename);\r\n                                    if ($(this).val() != \"\") {\r\n                                        //$(this).attr(\"flgUpload\", \"1\");\r\n                                    }\r\n                                },\r\n                                xhr: function () {\r\n                                    var fileXhr = $.ajaxSettings.xhr();\r\n                                    if (fileXhr.upload) {\r\n                                        $(\"progress\").show();\r\n                                        fileXhr.upload.addEventListener(\"progress\", function (e) {\r\n                                            if (e.lengthComputable) {\r\n                                                $(\"#fileProgress\").attr({\r\n                                                    value: e.loaded,\r\n                                                    max: e.total\r\n                                                });\r\n                                            }\r\n                                        }, false);\r\n                                    }\r\n                                    return fileXhr;\r\n                                },\r\n                                error: function (xhr, errorType, exception) {\r\n                                    alert(xhr.responseText);\r\n                                }\r\n                            });\r\n\r\n                            }\r\n                        }\r\n                        else {\r\n\r\n                            addfileList.push({ \"File\": $(this).get(0).files[fc], \"filename\": $(this).get(0).files[fc].name, \"flag\": \"0\", \"filechanged\": \"0\", \"fileuniqueid\": \"\" });\r\n                            formdata.append($(this).get(0).files[fc].name, $(this).get(0).files[fc], $(this).get(0).files[fc].name);\r\n                            $.ajax({\r\n                                url: \'");

// Each request carries exactly one file, because a fresh FormData is made inside the per-file
// loop, and the requests are sent without waiting for one another. Replies can come back in any
// order. All entries are pushed before any reply can arrive, so every success handler's rewrite of
// #divattachment lists the same files.
Write(Url.Action("Upload", "TicketsAdmin", new { area = "Admin" }));

// Submission runs in a fixed order: validate the fields, then lock the button, then collect the
// file ids, then save. Only entries whose flag is "0" are collected, and the code here never sets
// any other flag, so every listed file is sent. When there are no attachments at all, a single
// entry with filename "0" and an empty id is sent instead of an empty list. The value '0' in the
// assignee list is the "-- Select --" placeholder, so it counts as no assignee. Description
// emptiness is read from CKEditor rather than the textarea, because the editor only copies its
// content back to the textarea on form submit. Before saving, every submit button loses both its
// jQuery click handler and its onclick attribute, so no click can post the ticket again while it
// is saved. savedata binds the click handlers again when the save fails.
WriteLiteral("\',//\'/Tickets/Upload\',\r\n                                type: \"POST\",\r\n                                contentType: false, // Not to set any content header\r\n                                processData: false, // Not to process data\r\n                                data: formdata,\r\n                                beforeSend: function () { $(\".dvloader\").hide(); },\r\n                                success: function (result) {\r\n                                    $(\"#fileProgress\").hide();\r\n                                    for (var i = 0; i < addfileList.length; i++) {\r\n                                        for (var j = 0; j < result.length; j++) {\r\n                                            if (addfileList[i].filename === result[j].filename) {\r\n                                                addfileList[i].fileuniqueid = result[j].fileuniqueid;\r\n                                                break;\r\n                                            }\r\n                                        }\r\n                                    }\r\n                                    //savedata(ctrl, objINIT);\r\n                                    var filename = \"\";\r\n                                    var singlefilelist = addfileList;\r\n                                    for (var f = 0; f < singlefilelist.length; f++) {\r\n\r\n                                        if (singlefilelist[f].filename.indexOf(\'.\') != -1) {\r\n                                            filename += \'<p class=\"p_btn\"><span imgname=\"\' + singlefilelist[f].filename + \'\" >\' + (singlefilelist[f].filename.indexOf(\'.\') == -1 ? \"\" : singlefilelist[f].filename.split(\".\")[0].substring(0, 18) + \'...\') + \'&nbsp;&nbsp;</span><i class=\"fa fa-close\" title=\"Delete File..\" imgname=\"\' + singlefilelist[f].filename + \'\" onclick=\"fndeletefile(this);\"></i></p>\' + \' \';\r\n                                        }\r\n                                    }\r\n                                    $(\"#divattachment\").html(filename);\r\n                                    if ($(this).val() != \"\") {\r\n                                        //$(this).attr(\"flgUpload\", \"1\");\r\n                                    }\r\n                                },\r\n                                xhr: function () {\r\n                                    var fileXhr = $.ajaxSettings.xhr();\r\n                                    if (fileXhr.upload) {\r\n                                        $(\"progress\").show();\r\n                                        fileXhr.upload.addEventListener(\"progress\", function (e) {\r\n                                            if (e.lengthComputable) {\r\n                                                $(\"#fileProgress\").attr({\r\n                                                    value: e.loaded,\r\n                                                    max: e.total\r\n                                                });\r\n                                            }\r\n                                        }, false);\r\n                                    }\r\n                                    return fileXhr;\r\n                                },\r\n                                error: function (xhr, errorType, exception) {\r\n                                    alert(xhr.responseText);\r\n                                }\r\n                            });\r\n\r\n                        }\r\n                    }\r\n\r\n\r\n                }\r\n            });\r\n\r\n\r\n\r\n\r\n    function addticket(ctrl) {\r\n        var isvalid = true;\r\n\r\n        //if ($(\'#ddlassignee\').val().trim() == \'0\') {\r\n        //    $(\'#ddlassignee\').next(\'span\').text(\'Please select assignee\').show();\r\n        //    isvalid = false;\r\n        //} else {\r\n        //    $(\'#ddlassignee\').next(\'span\').hide();\r\n        //}\r\n        if ($(\"#ddlassignee\").val().trim() == \'0\') {\r\n            $(\'#spnddlassignee\').text(\'Please select assignee\').show();\r\n            isvalid = false;\r\n        } else {\r\n            $(\'#spnddlassignee\').hide();\r\n        }\r\n\r\n        //var val1 = $(\"#ddlassignee\").chosen().val();\r\n\r\n        if ($(\'#txtSubject\').val().trim() == \'\') {\r\n            $(\'#txtSubject\').next(\'span\').text(\'Please enter subject\').show();\r\n            isvalid= false;\r\n        } else {\r\n            $(\'#txtSubject\').next(\'span\').hide();\r\n        }\r\n\r\n        //var myContent = tinymce.activeEditor.getContent();\r\n        var myContent = CKEDITOR.instances.txtDescription.getData();\r\n        if (myContent.trim() == \'\') {\r\n            $(\'#spndescerror\').text(\'Please enter description\').show();\r\n            isvalid = false;\r\n        } else {\r\n            $(\'#spndescerror\').hide();\r\n        }\r\n\r\n        if (!isvalid) {\r\n            event.preventDefault();\r\n            return false;\r\n        }\r\n\r\n        $(\'.dvloader\').show();\r\n        $(\'.sticket\').unbind(\'click\').removeAttr(\'onclick\');\r\n\r\n                SuccessCount = 0;\r\n                objINIT = [];\r\n\r\n                var singlefilelist = addfileList;\r\n\r\n                //var formdata = new FormData();\r\n                if (singlefilelist.length > 0) {\r\n\r\n                    var hasfile = false;\r\n                    for (var i = 0; i < singlefilelist.length; i++) {\r\n                        if (singlefilelist[i].flag == \"0\") {\r\n                            hasfile = true;\r\n                            objINIT.push({ \"filename\": singlefilelist[i].File.name, \"fileuniqueid\": singlefilelist[i].fileuniqueid });\r\n                        }\r\n                    }\r\n                    if (hasfile == true) {\r\n                        savedata(ctrl, objINIT);\r\n                    }\r\n            }\r\n                else {\r\n                    objINIT.push({ \"filename\": \"0\", \"fileuniqueid\": \"\" });\r\n                    savedata(ctrl, objINIT);\r\n                }\r\n            }\r\n\r\n        function savedata(ctrl, objfiles) {\r\n\r\n        var myContent = CKEDITOR.instances.txtDescription.getData();\r\n\r\n                $.ajax(\r\n                    {\r\n                        type: \"POST\", //HTTP POST Method\r\n                        url: \'");

// Priority and brand are sent as whatever the selects hold, which is '0' when they are left on '--
// Select --', because addticket validates only assignee, subject and description.
Write(Url.Action("SaveTicket", "TicketsAdmin", new { area = "Admin" }));

// The ticket is posted as JSON with ticket_id "0" to mark it as new. attached_files is itself a
// JSON string nested inside the body, so the server has to parse it a second time. laststatus
// comes from the btntype attribute of the button that was clicked, which bindmaster sets to a
// status_id. If the reply carries ErrorMessage, or the request fails, the page stays put with the
// form intact and the submit buttons work again. Otherwise it redirects to the dashboard using the
// new ticket number.
WriteLiteral("\',\r\n                        data: JSON.stringify({\r\n                            ticket_id: \"0\",\r\n                            subject: $(\"#txtSubject\").val(),\r\n                            comment: myContent, //$(\"#txtDescription\").val()\r\n                            //assignee: $(\"#ddlassignee option:selected\").text(),\r\n                            assignee: $(\"#ddlassignee\").val(),\r\n                            laststatus: $(ctrl).attr(\'btntype\'),\r\n                            attached_files: JSON.stringify(objfiles),\r\n                            brand: $(\"#ddlbrand\").val(),\r\n                            ccs: $(\'#txtccs\').val(),\r\n                            priority: $(\'#ddlpriority\').val()\r\n                        }),\r\n                        dataType: \"json\",\r\n                        contentType: \"application/json; charset=utf-8\",\r\n                        async: true,\r\n                        success: function (response) {\r\n                            if (response.ErrorMessage) {\r\n                                alert(response.ErrorMessage);\r\n                                $(\'.sticket\').click(function () { addticket(this); });\r\n                                return;\r\n                            } else {\r\n                                //alert(\"Saved Successfully.\");\r\n                                window.location.href = \'");

// The dashboard path is resolved on the server. The ticketno query value is appended in the
// browser once SaveTicket has answered.
Write(Url.Action("TicketDashboard", "TicketsAdmin", new { area = "Admin" }));

// fndeletefile removes every entry whose filename equals the clicked icon's imgname and then
// redraws the chips. It sends no request; it only takes the file out of the set that addticket
// sends. Its chip text differs from the upload handlers' chips: the first 10 characters before the
// first dot, a dot, and then the second dot-separated segment. For example,
// 'quarterly_report_final_v2.pdf' becomes 'quarterly_.pdf'.
WriteLiteral("?ticketno=\' + response.Newticketno;\r\n                            }\r\n                        },\r\n                        error: function (error, textstatus) {\r\n                            alert(JSON.stringify(error));\r\n                            $(\'.sticket\').click(function () { addticket(this); });\r\n                        }\r\n\r\n                    });\r\n            }\r\n\r\n\r\n\r\n\r\n\r\n        function fnfailed() {\r\n                alert(\"Due to some technical reasons, we are unable to process your request !\");\r\n                //$(\"#dvloader\").hide();\r\n            }\r\n\r\n        function fndeletefile(ctrl) {\r\n                //var rowinitid = $(ctrl).closest(\"tr\").attr(\"initid\");\r\n                var imgname = $(ctrl).attr(\"imgname\");\r\n\r\n                for (var i = 0; i < addfileList.length; i++) {\r\n                    if (addfileList[i][\"filename\"] == imgname) {\r\n\r\n                        addfileList.splice(i, 1);\r\n\r\n                    }\r\n                }\r\n\r\n                var singlefilelist = addfileList;\r\n\r\n                var filename = \"\";\r\n\r\n                for (var f = 0; f < singlefilelist.length; f++) {\r\n                    // filename += \'<p class=\"p_btn\" imgname=\"\' + singlefilelist[f].filename + \'\" onclick=\"fnShowPDF(this);\">\' + singlefilelist[f].filename.split(\".\")[0].substring(0, 10) + \'.\' + singlefilelist[f].filename.split(\".\")[1] + \'&nbsp;&nbsp;<i class=\"fa fa-close\" title=\"Delete Invoice..\" imgname=\"\' + singlefilelist[f].filename + \'\" onclick=\"fndeletefile(this);\"></i></p>\' + \' \';\r\n                    if (singlefilelist[f].filename.indexOf(\'.\') != -1) {\r\n                        filename += \'<p class=\"p_btn\"><span imgname=\"\' + singlefilelist[f].filename + \'\" >\' + (singlefilelist[f].filename.indexOf(\'.\') == -1 ? \"\" : singlefilelist[f].filename.split(\".\")[0].substring(0, 10) + \'.\' + singlefilelist[f].filename.split(\".\")[1]) + \'&nbsp;&nbsp;</span><i class=\"fa fa-close\" title=\"Delete Invoice..\" imgname=\"\' + singlefilelist[f].filename + \'\" onclick=\"fndeletefile(this);\"></i></p>\' + \' \';\r\n                    }\r\n                }\r\n\r\n                $(\"#divattachment\").html(filename);\r\n\r\n\r\n            }\r\n\r\n        function bindmaster() {\r\n\r\n                //alert(\'hello\');\r\n                //var url = Url.Action(actionName, controllerName, new { id = id });\r\n                $.ajax({\r\n                    type: \"POST\",\r\n                    url:\'");

// bindmaster posts to ticketdata with no body and reads the reply as an array of four lists, in
// this order: users, priorities, brands and statuses.
Write(Url.Action("ticketdata", "TicketsAdmin", new { area = "Admin" }));

// Users are grouped by their group value, one optgroup per group, in order of first appearance;
// groups Support, Billing, Support give two optgroups with Support first. Status 0 becomes the
// main 'Submit as' button plus the dropdown toggle. Statuses from index 1 onward go into a list
// that is opened at index 1 and closed only when there are two or more statuses, so three statuses
// give one main button and two menu items. Status names are escaped by passing them through jQuery
// text() and reading back html().
WriteLiteral("\',// \"/Tickets/ticketdata\",\r\n                    dataType: \"json\",\r\n                    contentType: \"application/json\",\r\n                    //data: { user_id: uid },\r\n                    success: function (res) {\r\n\r\n                        //var group = res[0];\r\n                        $(\"#ddlassignee\").empty();\r\n                        $(\"#ddlassignee\").append($(\"<option></option>\").val(\'0\').html(\'-- Select --\'));\r\n\r\n                        var uniqueNames = [];\r\n                        for (i = 0; i < res[0].length; i++) {\r\n                            if (uniqueNames.indexOf(res[0][i].group) === -1) {\r\n                                uniqueNames.push(res[0][i].group);\r\n                            }\r\n                        }\r\n\r\n                        $.each(uniqueNames, function (data, value) {\r\n\r\n                            var group = $(\'<optgroup />\').attr(\'label\', value);\r\n\r\n                            var groupval = res[0].filter(function (n, i) {\r\n                                return n.group == value;\r\n                            });\r\n\r\n                            $.each(groupval, function (index) {\r\n                                $(\'<option />\').val(groupval[index].user_id).text(groupval[index].user_name).appendTo(group);\r\n                            });\r\n                            group.appendTo($(\"#ddlassignee\"));\r\n\r\n                            //$(\"#ddlassignee\").append($(\"<option></option>\").val(value.user_id).html(value.user_name));\r\n\r\n                        });\r\n\r\n                        //$(\"#ddlassignee\").chosen({ allow_single_deselect: true });\r\n                        $(\"#ddlassignee\").select2();\r\n                        //$(\"#ddlassignee\").chosen().change(function (e, params) {\r\n                        //    values = $(\"#ddlassignee\").chosen().val();\r\n                        //    //values is an array containing all the results.\r\n                        //});\r\n                        //var user = res.userlist;\r\n\r\n                        $(\"#ddlpriority\").empty();\r\n                        $(\"#ddlpriority\").append($(\"<option></option>\").val(\'0\').html(\'-- Select --\'));\r\n                        $.each(res[1], function (data, value) {\r\n\r\n                            $(\"#ddlpriority\").append($(\"<option></option>\").val(value.priority_id).text(value.priority_name));\r\n                        });\r\n\r\n\r\n                        //$(\"#ddlworkedby\").empty();\r\n                        //$(\"#ddlworkedby\").append($(\"<option></option>\").val(\'0\').html(\'-- Select --\'));\r\n                        //$.each(res[0], function (data, value) {\r\n\r\n                        //    $(\"#ddlworkedby\").append($(\"<option></option>\").val(value.user_id).html(value.user_name));\r\n                        //});\r\n\r\n\r\n                        $(\"#ddlbrand\").empty();\r\n                        $(\"#ddlbrand\").append($(\"<option></option>\").val(\'0\').html(\'-- Select --\'));\r\n                        $.each(res[2], function (data, value) {\r\n\r\n                            $(\"#ddlbrand\").append($(\"<option></option>\").val(value.brand_id).text(value.brand_name));\r\n                        });\r\n\r\n\r\n                        var buttons = \"\";\r\n                        $(\'.dropup\').html(\"\");\r\n\r\n                        $.each(res[3], function (i, v) {\r\n                            if (i == 0) {\r\n                                buttons += \"<a href=\'#\' class=\'ticket_sbtn sticket\' onclick=\'addticket(this);\' style=\'position:initial\' btntype=\'\" + v.status_id + \"\'>Submit as  <span style=\'font-weight: bold;\'>\" + $(\'<span />\').text(v.status_name).html() + \"</span></a>\";\r\n                                buttons += \"<a href=\'#\' class=\'ticket_sbtn dropdown-toggle\' data-toggle=\'dropdown\' aria-haspopup=\'true\' aria-expanded=\'false\'></a>\";\r\n                            }\r\n                            if (i == 1) {\r\n                                buttons += \"<ul class=\'dropdown-menu f_dd\'>\";\r\n                            }\r\n                            if(i>0)\r\n                            {\r\n                                buttons += \"<li><a href=\'#\' class=\'sticket\' btntype=\'\" + v.status_id + \"\' onclick=\'addticket(this);\'>Submit as  <span style=\'font-weight: bold;\'>\" + $(\'<span />\').text(v.status_name).html() + \"</span></a></li>\";\r\n                            }\r\n\r\n                        });\r\n                        if (res[3].length > 1) {\r\n                            buttons += \"</ul>\";\r\n                        }\r\n\r\n                        $(\'.dropup\').append(buttons);\r\n\r\n                        $(\'.sticket\').click(function () {\r\n                            addticket(this);\r\n                        });\r\n\r\n\r\n                    },\r\n                    failure: function (response) {\r\n                        alert(response.responseText);\r\n                    },\r\n                    error: function (response) {\r\n                        alert(response.responseText);\r\n                    }\r\n\r\n                });\r\n            }\r\n\r\n    </script>\r\n\r\n\r\n    <script");

WriteAttribute("src", Tuple.Create(" src=\"", 32761), Tuple.Create("\"", 32793)
, Tuple.Create(Tuple.Create("", 32767), Tuple.Create<System.Object, System.Int32>(Href("~/assets/js/select2.min.js")
, 32767), false)
);

WriteLiteral("></script>\r\n    <link");

WriteLiteral(" rel=\"stylesheet\"");

// Font Awesome supplies the fa-close icon on each attachment chip. It is loaded from the public
// cdnjs CDN, so the icon only appears when that host can be reached.
WriteLiteral(" href=\"https://cdnjs.cloudflare.com/ajax/libs/font-awesome/4.7.0/css/font-awesome.min" +
".css\"");

WriteLiteral(">\r\n\r\n\r\n    ");

WriteLiteral("\r\n    ");

WriteLiteral("\r\n    ");

WriteLiteral("\r\n\r\n\r\n\r\n\r\n\r\n");

return;
}
));

WriteLiteral("\r\n");

        }
    }
}
