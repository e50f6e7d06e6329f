/*
 * Generates, as a list of text lines, a Razor view for a master-detail edit page, along with the
 * HTML table markup for each detail collection on that page. GenMasterDetaitlEditHTMLView reads
 * the theme, layout, controller and action text boxes and shared genApp data. It writes the page
 * header, title, loading indicator and control bar, then a master block whose Knockout isEdit flag
 * switches between view and edit controls. Next it adds one detail table per entry in detailmodels
 * by calling GenMasterDetailEditDetailHtmlTable, and ends with popup and script sections. A detail
 * model listed more than once gets a numeric suffix in its bindings and element ids so the copies
 * do not collide.
 */
using APITestApp.Business;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace APITestApp
{
    public partial class FormGenDetail : Form
    {
        #region C# MasterDetailEdit HTML View
        /// <summary>
        /// Returns the view lines in output order, or an empty list when the lowercased theme is
        /// not "homer", "fabth" or "inspinia". listP is the master model's property list and feeds
        /// both the view and the edit control sets. viewtype, controlbar, title and mainmodel are
        /// only passed on to GenControlBar. lookuppopupdetailselectmodels is read only in the
        /// fabth/inspinia branch.
        /// </summary>
        List<string> GenMasterDetaitlEditHTMLView(GenCodeInfo task, List<PropertyGenInfo> listP, string viewtype, string controlbar, string title, string mainmodel, string mastermodel, List<string> detailmodels, List<string> lookuppopupmodels, List<string> lookuppopupdetailselectmodels)
        {
            List<string> list = new List<string>();
            // The theme is lowercased, so "Homer" and "homer" select the same branch. The detail
            // table method reads txtTheme.Text without lowercasing and hands that raw text to
            // CommonService.
            string theme = txtTheme.Text.ToLower();
            string resource = string.Empty;
            // Only the homer branch uses this local. The fabth/inspinia branch reads
            // txtLayout.Text directly, which gives the same value.
            string layout = txtLayout.Text;
            // seen and orderCount are shared by both branches and reset just before each detail
            // loop.
            List<string> seen;
            int orderCount = 0;
            switch (theme)
            {
                // The homer branch takes title text from generated resource classes
                // (MVCName.Resource.Controller.Action.*), not from the injected Localizer.
                case "homer":
                    list.Add(string.Format("{0}", "@using Microsoft.AspNetCore.Mvc.Localization"));
                    list.Add(string.Format("{0}", "@inject IViewLocalizer Localizer"));
                    list.Add(string.Format("{0}", "@{"));
                    // For example, layout "Main" produces Layout = "~/Views/Shared/_Main.cshtml".
                    list.Add(string.Format("{0}", "    Layout = \"~/Views/Shared/_" + layout + ".cshtml\";"));
                    list.Add(string.Format("{0}", "}"));

                    // The empty styleContent section gives the layout a place for page styles;
                    // nothing is written into it here.
                    list.Add(string.Format("{0}", "@section styleContent{"));
                    list.Add(string.Format("{0}", "}"));
                    //title part


                    list.Add(string.Format("{0}", "<div class=\"content\">"));
                    list.Add(string.Format("{0}", "    <div class=\"row\">"));
                    list.Add(string.Format("{0}", "        <div class=\"col-md-12\">"));
                    list.Add(string.Format("{0}", "            <div class=\"hpanel hblue\">"));
                    list.Add(string.Format("{0}", "                <div class=\"panel-heading hbuilt\">"));
                    list.Add(string.Format("{0}", "                    <div class=\"panel-tools\">"));
                    list.Add(string.Format("{0}", "                        <a class=\"showhide\"><i class=\"fa fa-chevron-up\"></i></a>"));
                    list.Add(string.Format("{0}", "                        @*<a class=\"closebox\"><i class=\"fa fa-times\"></i></a>*@"));
                    list.Add(string.Format("{0}", "                    </div>"));
                    list.Add(string.Format("{0}", "                    @*<div id=\"hbreadcrumb\" class=\"pull-right m-t-lg\">"));
                    list.Add(string.Format("{0}", "                        <ol class=\"hbreadcrumb breadcrumb\">"));
                    list.Add(string.Format("{0}", "                            <li><a href=\"#\">Name</a></li>"));
                    list.Add(string.Format("{0}", "                            <li class=\"active\">"));
                    list.Add(string.Format("{0}", "                                <span>Title</span>"));
                    list.Add(string.Format("{0}", "                            </li>"));
                    list.Add(string.Format("{0}", "                        </ol>"));
                    list.Add(string.Format("{0}", "                    </div>*@"));
                    list.Add(string.Format("{0}", ""));
                    // With MVCName "Shop", controller "Order " and action "Edit", this emits
                    // @Shop.Resource.Order.Edit.Title. The controller text is trimmed, but the
                    // action text is used exactly as typed.
                    list.Add(string.Format("{0}", "                    <h2 class=\"pagetitle font-light m-b-xs\">@" + genApp.MVCName + ".Resource." + txtController.Text.Trim() + "." + txtAction.Text + ".Title  </h2>"));
                    list.Add(string.Format("{0}", "                    <small class=\"pagetitle\">@" + genApp.MVCName + ".Resource." + txtController.Text.Trim() + "." + txtAction.Text + ".Title_Tooltip </small>"));
                    list.Add(string.Format("{0}", ""));
                    list.Add(string.Format("{0}", "                </div>"));
                    list.Add(string.Format("{0}", "                <div class=\"panel-body\">"));
                    list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                    list.Add(string.Format("{0}", "                        <div class=\"col-md-12\">"));
                    // The spinner row is shown while the master view model reports processing
                    // under the mastermodel key. This branch calls GetProcessing with a capital G,
                    // while the fabth/inspinia branch calls getProcessing.
                    list.Add(string.Format("{0}", "                            <div class=\"row\" data-bind=\"visible:$root." + mastermodel.ConvertToVariable() + "VM().processing().GetProcessing('" + mastermodel + "')()\">"));
                    list.Add(string.Format("{0}", "                                <div class=\"col-md-6 col-md-offset-6\" style=\"position: absolute\">"));
                    list.Add(string.Format("{0}", "                                    <img src=\"~/Images/kloading.gif\" alt=\"Loading ...\" />"));
                    list.Add(string.Format("{0}", "                                </div>"));
                    list.Add(string.Format("{0}", "                            </div>"));
                    list.Add(string.Format("{0}", "                        </div>"));
                    list.Add(string.Format("{0}", "                    </div>"));

                    // The control bar lines are inserted at this point in the panel body, above
                    // the master block.
                    list.AddRange(GenControlBar(viewtype, controlbar, title, mainmodel, mastermodel, task));
                    //master
                    list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                    // The with binding scopes the controls that follow to the master object. The
                    // two containerless ko if blocks then show the read-only controls or the edit
                    // controls, both generated from the same listP, depending on isEdit().
                    list.Add(string.Format("{0}", "                        <div class=\"col-md-12\" data-bind=\"with:$root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "\">"));
                    list.Add(string.Format("{0}", "<!-- ko if: isEdit() == false -->"));
                    list.AddRange(GenHTMLViewControls(listP, task));
                    list.Add(string.Format("{0}", "<!-- /ko -->"));
                    list.Add(string.Format("{0}", "<!-- ko if: isEdit() == true -->"));
                    list.AddRange(GenHTMLEditControls(listP, task));
                    list.Add(string.Format("{0}", "<!-- /ko -->"));
                    list.Add(string.Format("{0}", "                        </div>"));
                    list.Add(string.Format("{0}", "                    </div>"));

                    // seen records each repeated detail model as it is met, so the running count
                    // becomes that copy's 1-based order number.
                    seen = new List<string>();
                    orderCount = 0;
                    foreach (string d in detailmodels)
                    {
                        // Counts the total occurrences of d in the whole list, not just the ones
                        // so far. With detailmodels ["Item","Item","Note"], both "Item" entries
                        // get a count of 2 and take the numbered path with orders 1 and 2. "Note"
                        // has a count of 1 and takes the unnumbered path.
                        orderCount = detailmodels.Count(u => u == d);
                        if (orderCount > 1)
                        {
                            seen.Add(d);
                            // The count is taken after d is added to seen, so the first copy gets
                            // 1, the second gets 2, and so on.
                            int order = seen.Count(u => u == d);
                            // Collects the detail model's properties by class name from the shared
                            // property list. An empty result leaves the table method without a
                            // primary key.
                            List<PropertyGenInfo> listProperty = genApp.ListProperty.Where(u => u.ClassName == d).ToList();
                            list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                            list.Add(string.Format("{0}", "                        <div class=\"col-md-12\">"));
                            // Only the table binding and the table call below carry the order
                            // number. This loading row binds to the same unnumbered view model and
                            // key as the single-use case.
                            list.Add(string.Format("{0}", "                            <div class=\"row\" data-bind=\"visible:$root." + d.ConvertToVariable() + "sVM().processing().GetProcessing('" + d + "s')()\">"));
                            list.Add(string.Format("{0}", "                                <div class=\"col-md-6 col-md-offset-6\" style=\"position: absolute\">"));
                            list.Add(string.Format("{0}", "                                    <img src=\"~/Images/kloading.gif\" alt=\"Loading ...\" />"));
                            list.Add(string.Format("{0}", "                                </div>"));
                            list.Add(string.Format("{0}", "                            </div>"));
                            list.Add(string.Format("{0}", "                        </div>"));
                            list.Add(string.Format("{0}", "                    </div>"));
                            list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                            // For a repeated model this binds to a numbered view model, for
                            // example the variable form of "Item" followed by "2sVM" for the
                            // second copy.
                            list.Add(string.Format("{0}", "                        <div class=\"col-md-12\" data-bind=\"with:$root." + d.ConvertToVariable() + order.ToString() + "sVM\">"));
                            // The order string also suffixes the grid id, the row template id and
                            // the add and remove handler names inside the table.
                            list.AddRange(GenMasterDetailEditDetailHtmlTable(mastermodel, d, listProperty, task, order.ToString()));
                            list.Add(string.Format("{0}", "                        </div>"));
                            list.Add(string.Format("{0}", "                    </div>"));
                        }
                        else
                        {
                            // Single-use detail models pass an empty order, so their ids and
                            // handler names carry no suffix.
                            List<PropertyGenInfo> listProperty = genApp.ListProperty.Where(u => u.ClassName == d).ToList();
                            list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                            list.Add(string.Format("{0}", "                        <div class=\"col-md-12\">"));
                            list.Add(string.Format("{0}", "                            <div class=\"row\" data-bind=\"visible:$root." + d.ConvertToVariable() + "sVM().processing().GetProcessing('" + d + "s')()\">"));
                            list.Add(string.Format("{0}", "                                <div class=\"col-md-6 col-md-offset-6\" style=\"position: absolute\">"));
                            list.Add(string.Format("{0}", "                                    <img src=\"~/Images/kloading.gif\" alt=\"Loading ...\" />"));
                            list.Add(string.Format("{0}", "                                </div>"));
                            list.Add(string.Format("{0}", "                            </div>"));
                            list.Add(string.Format("{0}", "                        </div>"));
                            list.Add(string.Format("{0}", "                    </div>"));
                            list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                            list.Add(string.Format("{0}", "                        <div class=\"col-md-12\" data-bind=\"with:$root." + d.ConvertToVariable() + "sVM\">"));
                            // Passes an empty order so the table's ids and handler names match the
                            // unnumbered view model bound above.
                            list.AddRange(GenMasterDetailEditDetailHtmlTable(mastermodel, d, listProperty, task, ""));
                            list.Add(string.Format("{0}", "                        </div>"));
                            list.Add(string.Format("{0}", "                    </div>"));
                        }
                    }



                    // These five closing tags match the content, row, column, panel and panel-body
                    // elements opened earlier in this branch.
                    list.Add(string.Format("{0}", "                </div>"));
                    list.Add(string.Format("{0}", "            </div>"));
                    list.Add(string.Format("{0}", "        </div>"));
                    list.Add(string.Format("{0}", "    </div>"));
                    list.Add(string.Format("{0}", "</div>"));

                    //popup
                    list.Add(string.Format("{0}", "@section popup{"));
                    // The resource prefix ends with a dot so GenPopupHTML can append a key to it.
                    resource = "@" + genApp.MVCName + ".Resource." + txtController.Text.Trim() + "." + txtAction.Text + ".";
                    // Distinct ensures that a popup model requested by several lookups is emitted
                    // once.
                    foreach (string m in lookuppopupmodels.Distinct())
                    {
                        list.AddRange(GenPopupHTML(m, resource));
                    }
                    list.Add(string.Format("{0}", "}"));
                    //Scripts
                    list.Add(string.Format("{0}", "@section scripts{"));
                    // The model's script partial is rendered before the inline script in the
                    // scripts section. The inline script then creates the page view model, calls
                    // initData, and only then applies bindings to the page.
                    list.Add(string.Format("{0}", "    @Html.Partial(\"_" + task.ModelName + "_JScript\")"));
                    list.Add(string.Format("{0}", "    <script type=\"text/javascript\">"));
                    list.Add(string.Format("{0}", "        var mv = new " + task.ModelName + "ViewModel();"));
                    list.Add(string.Format("{0}", "        mv.initData();"));
                    list.Add(string.Format("{0}", "        ko.applyBindings(mv);"));
                    list.Add(string.Format("{0}", "    </script>"));
                    list.Add(string.Format("{0}", "}"));
                    break;

                // "fabth" falls through to "inspinia", so both themes produce identical markup.
                case "fabth":
                case "inspinia":
                    list.Add(string.Format("{0}", "@using Microsoft.AspNetCore.Mvc.Localization"));
                    list.Add(string.Format("{0}", "@inject IViewLocalizer Localizer"));
                    list.Add(string.Format("{0}", "@{"));
                    // Reads the layout text box directly; this gives the same path as the layout
                    // local used by homer.
                    list.Add(string.Format("{0}", "    Layout = \"~/Views/Shared/_" + txtLayout.Text + ".cshtml\";"));
                    list.Add(string.Format("{0}", "}"));

                    list.Add(string.Format("{0}", "@section styleContent{"));
                    list.Add(string.Format("{0}", "}"));
                    //title part


                    list.Add(string.Format("{0}", "<div class=\"row wrapper border-bottom white-bg page-heading\">"));
                    list.Add(string.Format("{0}", "    <div class=\"col-lg-12\">"));
                    // These themes take title text from the injected IViewLocalizer by key rather
                    // than from resource classes.
                    list.Add(string.Format("{0}", "       <h2 class=\"pagetitle font-light m-b-xs\">@Localizer[\"Title\"]  </h2>"));
                    list.Add(string.Format("{0}", "                    <small class=\"pagetitle\">@Localizer[\"Title_Tooltip\"] </small>"));
                    list.Add(string.Format("{0}", "    </div>"));
                    list.Add(string.Format("{0}", "</div>"));

                    list.Add(string.Format("{0}", "<div class=\"wrapper wrapper-content \">"));
                    list.Add(string.Format("{0}", "    <div class=\"row\">"));
                    list.Add(string.Format("{0}", "        <div class=\"col-lg-12\">"));
                    list.Add(string.Format("{0}", "            <div class=\"ibox float-e-margins\">"));
                    list.Add(string.Format("{0}", "                <div class=\"ibox-title\">"));
                    list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                    list.Add(string.Format("{0}", "                        <div class=\"col-lg-12\">"));

                    // Here the control bar sits inside the ibox-title header rather than in the
                    // panel body.
                    list.AddRange(GenControlBar(viewtype, controlbar, title, mainmodel, mastermodel, task));

                    list.Add(string.Format("{0}", "                         </div>"));
                    list.Add(string.Format("{0}", "                     </div>"));
                    list.Add(string.Format("{0}", "                </div>"));
                    list.Add(string.Format("{0}", "                <div class=\"ibox-content\">"));
                    // Same spinner as the homer branch, but calling getProcessing in lower case.
                    list.Add(string.Format("{0}", "                    <div class=\"row\" data-bind=\"visible:$root." + mastermodel.ConvertToVariable() + "VM().processing().getProcessing('" + mastermodel + "')()\">"));
                    list.Add(string.Format("{0}", "                        <div class=\"col-md-6 col-md-offset-6\" style=\"position: absolute\">"));
                    list.Add(string.Format("{0}", "                            <img src=\"~/Images/kloading.gif\" alt=\"Loading ...\" />"));
                    list.Add(string.Format("{0}", "                        </div>"));
                    list.Add(string.Format("{0}", "                    </div>"));
                    list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                    list.Add(string.Format("{0}", "                        <div class=\"col-lg-12\">"));

                    //master
                    list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                    // As in the homer branch, with scopes to the master object and the ko if
                    // blocks switch between view and edit controls.
                    list.Add(string.Format("{0}", "                        <div class=\"col-md-12\" data-bind=\"with:$root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "\">"));
                    list.Add(string.Format("{0}", "<!-- ko if: isEdit() == false -->"));
                    list.AddRange(GenHTMLViewControls(listP, task));
                    list.Add(string.Format("{0}", "<!-- /ko -->"));
                    list.Add(string.Format("{0}", "<!-- ko if: isEdit() == true -->"));
                    list.AddRange(GenHTMLEditControls(listP, task));
                    list.Add(string.Format("{0}", "<!-- /ko -->"));
                    list.Add(string.Format("{0}", "                        </div>"));
                    list.Add(string.Format("{0}", "                    </div>"));

                    // Same numbering scheme as the homer loop, with seen reset so this branch
                    // starts counting again from 1.
                    seen = new List<string>();
                    orderCount = 0;
                    foreach (string d in detailmodels)
                    {
                        // As above, a model listed twice gets orders 1 and 2 on its two
                        // occurrences; a model listed once gets no suffix.
                        orderCount = detailmodels.Count(u => u == d);
                        if (orderCount > 1)
                        {
                            seen.Add(d);
                            int order = seen.Count(u => u == d);
                            List<PropertyGenInfo> listProperty = genApp.ListProperty.Where(u => u.ClassName == d).ToList();
                            list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                            list.Add(string.Format("{0}", "                        <div class=\"col-md-12\">"));
                            // This loading row uses the unnumbered view model and key even for
                            // repeated models.
                            list.Add(string.Format("{0}", "                            <div class=\"row\" data-bind=\"visible:$root." + d.ConvertToVariable() + "sVM().processing().getProcessing('" + d + "s')()\">"));
                            list.Add(string.Format("{0}", "                                <div class=\"col-md-6 col-md-offset-6\" style=\"position: absolute\">"));
                            list.Add(string.Format("{0}", "                                    <img src=\"~/Images/kloading.gif\" alt=\"Loading ...\" />"));
                            list.Add(string.Format("{0}", "                                </div>"));
                            list.Add(string.Format("{0}", "                            </div>"));
                            list.Add(string.Format("{0}", "                        </div>"));
                            list.Add(string.Format("{0}", "                    </div>"));
                            list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                            list.Add(string.Format("{0}", "                        <div class=\"col-md-12\" data-bind=\"with:$root." + d.ConvertToVariable() + order.ToString() + "sVM\">"));
                            // The order string carries through to the grid id, template id and
                            // handler names generated for this copy.
                            list.AddRange(GenMasterDetailEditDetailHtmlTable(mastermodel, d, listProperty, task, order.ToString()));
                            list.Add(string.Format("{0}", "                        </div>"));
                            list.Add(string.Format("{0}", "                    </div>"));
                        }
                        else
                        {
                            List<PropertyGenInfo> listProperty = genApp.ListProperty.Where(u => u.ClassName == d).ToList();
                            list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                            list.Add(string.Format("{0}", "                        <div class=\"col-md-12\">"));
                            list.Add(string.Format("{0}", "                            <div class=\"row\" data-bind=\"visible:$root." + d.ConvertToVariable() + "sVM().processing().getProcessing('" + d + "s')()\">"));
                            list.Add(string.Format("{0}", "                                <div class=\"col-md-6 col-md-offset-6\" style=\"position: absolute\">"));
                            list.Add(string.Format("{0}", "                                    <img src=\"~/Images/kloading.gif\" alt=\"Loading ...\" />"));
                            list.Add(string.Format("{0}", "                                </div>"));
                            list.Add(string.Format("{0}", "                            </div>"));
                            list.Add(string.Format("{0}", "                        </div>"));
                            list.Add(string.Format("{0}", "                    </div>"));
                            list.Add(string.Format("{0}", "                    <div class=\"row\">"));
                            list.Add(string.Format("{0}", "                        <div class=\"col-md-12\" data-bind=\"with:$root." + d.ConvertToVariable() + "sVM\">"));
                            // Passes an empty order for single-use models.
                            list.AddRange(GenMasterDetailEditDetailHtmlTable(mastermodel, d, listProperty, task, ""));
                            list.Add(string.Format("{0}", "                        </div>"));
                            list.Add(string.Format("{0}", "                    </div>"));
                        }
                    }



                    // Closes the inner column and row, then the ibox content, ibox, outer column,
                    // outer row and wrapper opened above.
                    list.Add(string.Format("{0}", "                        </div>"));
                    list.Add(string.Format("{0}", "                    </div>"));
                    list.Add(string.Format("{0}", "               </div>"));
                    list.Add(string.Format("{0}", "             </div>"));
                    list.Add(string.Format("{0}", "         </div>"));
                    list.Add(string.Format("{0}", "     </div>"));
                    list.Add(string.Format("{0}", "</div>"));

                    //popup
                    list.Add(string.Format("{0}", "@section popup{"));
                    // Popups in these themes receive an empty prefix instead of the resource-class
                    // prefix built for homer.
                    resource = "";
                    foreach (string m in lookuppopupmodels.Distinct())
                    {
                        list.AddRange(GenPopupHTML(m, resource));
                    }
                    // Multi-select popups for detail selection are emitted only for these themes,
                    // and each model is emitted once because of Distinct.
                    foreach (string m in lookuppopupdetailselectmodels.Distinct())
                    {
                        list.AddRange(GenPopupHTMLMultiSelect(m, resource));
                    }
                    list.Add(string.Format("{0}", "}"));
                    //Scripts
                    list.Add(string.Format("{0}", "@section scripts{"));
                    // Uses the partial tag helper where homer uses @Html.Partial. The script order
                    // that follows is the same as in the homer branch.
                    list.Add(string.Format("{0}", "    <partial name=\"_" + task.ModelName + "_JScript\" />"));
                    list.Add(string.Format("{0}", "    <script type=\"text/javascript\">"));
                    list.Add(string.Format("{0}", "        var mv = new " + task.ModelName + "ViewModel();"));
                    list.Add(string.Format("{0}", "        mv.initData();"));
                    list.Add(string.Format("{0}", "        ko.applyBindings(mv);"));
                    list.Add(string.Format("{0}", "    </script>"));
                    list.Add(string.Format("{0}", "}"));
                    break;
            }

            return list;
        }
        #endregion

        #region C# MasterDetailEdit details Html Table
        /// <summary>
        /// Builds the markup for one detail collection: a table with an action column plus one
        /// column per generated property, a footer with an add button, and a Knockout row template.
        /// The template shows a read-only row or an editable row depending on each item's isEdit().
        /// order is appended to the grid id, template id and handler names, so repeated copies of
        /// one detail model stay distinct.
        /// </summary>
        List<string> GenMasterDetailEditDetailHtmlTable(string mastermodel, string detailmodel, List<PropertyGenInfo> listProperty, GenCodeInfo genInf, string order)
        {
            // Not lowercased, unlike the page method, so the theme text reaches CommonService with
            // its original casing.
            string theme = txtTheme.Text;
            List<string> list = new List<string>();
            // The detail model needs a property flagged IsPrimaryKey. Otherwise pri is null, and
            // reading pri.PropertyName in the next statement throws a NullReferenceException.
            PropertyGenInfo pri = listProperty.FirstOrDefault(p => p.IsPrimaryKey);

            // Names of properties kept out of the table: audit fields, Id, the foreign key formed
            // from mastermodel plus "ID", and the primary key. With mastermodel "Order", "OrderID"
            // is excluded, but "OrderId" is not, because the array's Contains compares strings
            // ordinally and case-sensitively.
            string[] exceptString = { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate", "Id", mastermodel + "ID", pri.PropertyName };



            // list2 is a deferred LINQ query, so each later Count, First and foreach reruns this
            // filter over listProperty. Only properties with IsGen set appear.
            IEnumerable<PropertyGenInfo> list2 = listProperty.Where(p => !exceptString.Contains(p.PropertyName) && p.IsGen);
            // If any visible column uses a PopupSelect control, the add button opens a lookup
            // instead of adding an empty row.
            bool hasPopup = list2.Count(u => u.ControlType == "PopupSelect") > 0;


            // For example, detailmodel "Item" with order "2" gives the id "gridItem2"; with an
            // empty order it gives "gridItem".
            list.Add(string.Format("<div id=\"grid{0}\">", detailmodel + order));
            list.Add(string.Format("{0}", "    <table class=\"table table-bordered table-hover\" >"));
            list.Add(string.Format("{0}", "        <thead>"));
            list.Add(string.Format("{0}", "            <tr>"));
            // This blank header sits over the action column. It is shown only when the master
            // object exists and is in edit mode.
            list.Add(string.Format("{0}", "                <th  style=\"text-align: center\"data-bind =\"visible:$root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "() != null && $root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "().isEdit()\"> "));
            list.Add(string.Format("{0}", "                </th>"));
            foreach (PropertyGenInfo prop in list2)
            {
                // Each column header is localized with the key detailmodel_Label_PropertyName, for
                // example "Item_Label_Quantity".
                list.Add(string.Format("{0}", "                <th   style=\"text-align:center;\" >@Localizer[\"" + detailmodel + "_Label_" + prop.PropertyName + "\"]  "));
                list.Add(string.Format("{0}", "                </th>"));
            }
            list.Add(string.Format("{0}", "            </tr>"));
            list.Add(string.Format("{0}", "        </thead>"));
            // The template name includes the order, so it matches the script id written further
            // down. The array name arr plus detailmodel has no order; it resolves inside whichever
            // view model the enclosing with binding selected.
            list.Add(string.Format("{0}", "        <tbody data-bind=\"template:{name:'" + detailmodel + order + "Item',foreach:arr" + detailmodel + "}\">"));
            list.Add(string.Format("{0}", "        </tbody>"));
            // The footer, and with it the add button, is visible under the same condition as the
            // action column: a master is loaded and in edit mode.
            list.Add(string.Format("{0}", "        <tfoot data-bind=\"visible:$root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "() != null && $root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "().isEdit()\">"));
            list.Add(string.Format("{0}", "            <tr>"));
            // The footer cell spans every column. For example, three generated properties plus the
            // action column give colspan="4".
            list.Add(string.Format("                <td colspan=\"{0}\">", list2.Count() + 1));
            list.Add(string.Format("{0}", "              <div class=\"row\">"));
            list.Add(string.Format("{0}", "                    <div class=\"control-group col-md-4\">"));
            list.Add(string.Format("{0}", "                        <div class=\"controls\">"));
            if (!hasPopup)
            {
                // Without a popup column, the click calls a handler named startAdd plus
                // detailmodel plus order, for example startAddItem2.
                list.Add(string.Format("{0}", "                            <a class=\"btn btn-default\" data-bind=\"visible:$root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "()!=null&&$root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "().isEdit(),click:$root.startAdd" + detailmodel + order + "\"><i class=\"glyphicon glyphicon-plus\" title=\"@Localizer[\"" + detailmodel + "_Button_AddNew_Tooltip\"]\" ></i>@Localizer[\"" + detailmodel + "_Button_AddNew\"]</a>"));
            }
            else
            {
                // Only the first PopupSelect property decides the button. Its click handler is
                // startAdd plus that property's ClassMap, with no order suffix.
                PropertyGenInfo p = list2.First(u => u.ControlType == "PopupSelect");
                list.Add(string.Format("{0}", "                            <a class=\"btn btn-default\" data-bind=\"visible:$root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "()!=null&&$root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "().isEdit(),click:$root.startAdd" + p.ClassMap + "\"><i class=\"glyphicon glyphicon-plus\" title=\"@Localizer[\"" + detailmodel + "_Button_AddNew_Tooltip\"]\" ></i>@Localizer[\"" + detailmodel + "_Button_AddNew\"]</a>"));
            }
            list.Add(string.Format("{0}", "                        </div>"));
            list.Add(string.Format("{0}", "                    </div>"));
            list.Add(string.Format("{0}", "                    <div class=\" col-md-8\">"));
            list.Add(string.Format("{0}", "                    </div>"));
            list.Add(string.Format("{0}", "                 </div>"));
            list.Add(string.Format("{0}", "                </td>"));
            list.Add(string.Format("{0}", "            </tr>"));

            list.Add(string.Format("{0}", "        </tfoot>"));
            list.Add(string.Format("{0}", "    </table>"));
            list.Add(string.Format("{0}", "</div>"));
            // This script block is the row template that the tbody refers to by name. Its id must
            // stay equal to detailmodel plus order plus "Item".
            list.Add(string.Format("{0}", "<script id=\"" + detailmodel + order + "Item\" type=\"text/html\">"));
            list.Add(string.Format("{0}", "<!-- ko if: isEdit() == false -->"));
            // Items whose editMode() is 'Delete' are still in the array but are hidden. Rows
            // alternate classes by index: index 0 gets normalrow and index 1 gets alternativerow.
            list.Add(string.Format("{0}", "<tr data-bind=\"visible:editMode()!='Delete', css:{normalrow:(($index()%2)==0),alternativerow:($index()%2!=0)}\">"));

            // This empty cell lines up with the action header and uses the same
            // master-in-edit-mode visibility.
            list.Add(string.Format("{0}", "        <td style=\"text-align:center\" class=\"col-md-1\"data-bind=\"visible:$root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "() != null && $root." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "().isEdit()\">"));
            list.Add(string.Format("{0}", "        </td>"));

            foreach (PropertyGenInfo prop in list2)
            {
                // CommonService appends the read-only cell markup for each property directly to
                // list. Properties come in the same order as the headers, so cells line up with
                // their columns.
                CommonService.ConvertToTableViewHtmlControl(list, prop, theme);
            }

            list.Add(string.Format("{0}", "</tr>"));
            list.Add(string.Format("{0}", "<!-- /ko -->"));

            // The edit row shows the item's editable controls while that item's isEdit() is true.
            list.Add(string.Format("{0}", "<!-- ko if: isEdit() == true -->"));
            list.Add(string.Format("{0}", "<tr  data-bind=\"visible:editMode()!='Delete'\">"));
            list.Add(string.Format("{0}", "        <td class=\"col-md-1\" style=\"text-align:center\" >"));
            // The remove button appears only when the item's allowRemove is true. Its handler name
            // is removeList plus detailmodel plus order, for example removeListItem2.
            list.Add(string.Format("{0}", "            <button class=\"btn btn-sm\" data-bind=\"visible:allowRemove, click:$root.removeList" + detailmodel + order + "\" title=\"@Localizer[\"" + detailmodel + "_Button_Remove_Tooltip\"]\"><i class=\"glyphicon glyphicon-trash\" ></i></button>"));
            list.Add(string.Format("{0}", "        </td>"));
            foreach (PropertyGenInfo prop in list2)
            {
                // Editable cells are appended to list in place, in header order. The generator
                // info is passed along with each property and the theme.
                CommonService.ConvertToTableEditHtmlControl(list, prop, genInf, theme);
            }
            list.Add(string.Format("{0}", "</tr>"));
            list.Add(string.Format("{0}", "<!-- /ko -->"));
            list.Add(string.Format("{0}", "</script>"));
            // Returns the table, footer and row-template lines, which the page method inserts
            // inside the detail model's with binding.
            return list;
        }
        #endregion
    }
}
