/*
 * Builds Razor view markup for generated pages as lists of text lines: one full master-detail
 * page, plus a single-select and a multi-select search popup for a related model. Each method
 * appends fixed lines of Razor, Bootstrap and Knockout markup. Model and property names are
 * spliced into ids, localizer keys and data-bind paths, often after passing through
 * CommonService.ConvertToVariable. Property metadata always comes from genApp.ListProperty
 * filtered by ClassName, so genApp must be set before any method runs. The txtLayout and txtTheme
 * boxes supply the layout name and table theme, so they must exist when the methods are called.
 * Every binding path written here names a member that the page's Knockout view model must expose,
 * so renaming a pattern here means renaming it in the script side too.
 */
using APITestApp.Business;
using APITestApp.Properties;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;

namespace APITestApp
{
    public partial class FormGenDetail : Form
    {
        /// <summary>
        /// Source of property metadata for every generator in this part of the class; each method
        /// reads genApp.ListProperty and filters it by ClassName.
        /// </summary>
        public GenApp genApp { get; set; }
        public List<PropertyGenInfo> ListProperty { get; set; }

        /// <summary>
        /// Its Text is read once per popup and passed to
        /// CommonService.ConvertToTableViewHtmlControl to style each result cell.
        /// </summary>
        private TextBox txtTheme;
        /// <summary>
        /// Its Text becomes part of the layout path; for example "Admin" yields Layout =
        /// "~/Views/Shared/_Admin.cshtml".
        /// </summary>
        private TextBox txtLayout;

        /// <summary>
        /// Emits a complete page in a fixed order: the Razor header with layout, the control bar, a
        /// loading indicator, the master form, one table block per entry in detailmodels, an empty
        /// popup section and the scripts section. The master form uses listP, while the detail
        /// tables use properties looked up by class name. viewtype, controlbar, title, mainmodel,
        /// mastermodel and task are only forwarded to GenControlBar. The returned list holds one
        /// output line per element, with indentation baked into each string.
        /// </summary>
        private List<string> GenMasterDetaitlViewHTMLView(GenCodeInfo task, List<PropertyGenInfo> listP, string viewtype, string controlbar, string title, string mainmodel, string mastermodel, List<string> detailmodels)
        {
            List<string> lstView = new List<string>();

            // string.Format("{0}", x) returns x unchanged for a string, or an empty string if x is
            // null, so every Add here is effectively a plain append.
            lstView.Add(string.Format("{0}", "@using Microsoft.AspNetCore.Mvc.Localization"));
            lstView.Add(string.Format("{0}", "@inject IViewLocalizer Localizer"));
            // Razor code block that selects the layout; the name in txtLayout is wrapped as
            // _{name}.cshtml under Views/Shared.
            lstView.Add(string.Format("{0}", "@{"));
            lstView.Add(string.Format("{0}", "    Layout = \"~/Views/Shared/_" + txtLayout.Text + ".cshtml\";"));
            lstView.Add(string.Format("{0}", "}"));
            // The style section is declared with no content, so the page adds no styles of its
            // own.
            lstView.Add(string.Format("{0}", "@section styleContent{"));
            lstView.Add(string.Format("{0}", "}"));

            // GenControlBar's lines sit between the header and the page body, so the control bar
            // renders above the master form.
            lstView.AddRange(GenControlBar(viewtype, controlbar, title, mainmodel, mastermodel, task));

            lstView.Add(string.Format("{0}", "<div class=\"row\">"));
            lstView.Add(string.Format("{0}", "    <div class=\"col-md-12\">"));
            // The loading row is bound to processing().getProcessing(mastermodel); the returned
            // value is itself invoked, so it must be a function such as an observable, which makes
            // the row show while that key is marked as processing.
            lstView.Add(string.Format("{0}", "        <div class=\"row\" data-bind=\"visible:processing().getProcessing('" + mastermodel + "')()\">"));
            lstView.Add(string.Format("{0}", "            <div class=\"col-md-6 col-md-offset-6\" style=\"position: absolute\">"));
            lstView.Add(string.Format("{0}", "                <img src=\"~/Images/kloading.gif\" alt=\"Loading ...\" />"));
            lstView.Add(string.Format("{0}", "            </div>"));
            lstView.Add(string.Format("{0}", "        </div>"));
            lstView.Add(string.Format("{0}", "    </div>"));
            lstView.Add(string.Format("{0}", "</div>"));

            lstView.Add(string.Format("{0}", "<div class=\"row\">"));
            // Scopes the master form to $root.{v}VM().{v}, where v is
            // ConvertToVariable(mastermodel). Bindings produced by GenHTMLViewControls therefore
            // resolve against the master object, not the root.
            lstView.Add(string.Format("{0}", "    <div class=\"col-md-12\" data-bind=\"with:$root." + CommonService.ConvertToVariable(mastermodel) + "VM()." + CommonService.ConvertToVariable(mastermodel) + "\">"));
            // The form controls are generated from the caller-supplied listP, not from genApp, so
            // the master form shows exactly the properties the caller chose.
            lstView.AddRange(GenHTMLViewControls(listP, task));
            lstView.Add(string.Format("{0}", "    </div>"));
            lstView.Add(string.Format("{0}", "</div>"));

            // seen records each duplicated detail model as it is emitted, so each repeat gets a
            // 1-based ordinal. For example, with detailmodels ["Line","Tax","Line"], the first
            // "Line" gets r=1 and the binding {v}1sVM, "Tax" gets no suffix and the binding
            // {t}sVM, and the second "Line" gets r=2 and the binding {v}2sVM.
            var seen = new List<string>();
            var j = 0;
            foreach (var s in detailmodels)
            {
                // j counts occurrences across the whole list, not those seen so far, so a model
                // that appears twice is numbered even on its first appearance; a model that
                // appears once is never numbered.
                j = detailmodels.Count(u => u == s);
                if (j > 1)
                {
                    seen.Add(s);
                    // r equals the number of times s has been added to seen, giving 1 on the first
                    // repeat and 2 on the second.
                    var r = seen.Count(u => u == s);
                    // Detail columns come from every property whose ClassName equals the detail
                    // model; with no match the list is empty and the table generator receives no
                    // properties.
                    var listDetailP = genApp.ListProperty.Where(u => u.ClassName == s).ToList();
                    lstView.Add(string.Format("{0}", "<div class=\"row\">"));
                    // The ordinal is inserted between the converted name and "sVM", so the script
                    // view model needs one member per occurrence, such as {v}1sVM and {v}2sVM.
                    lstView.Add(string.Format("{0}", "    <div class=\"col-md-12\" data-bind=\"with:$root." + CommonService.ConvertToVariable(s) + r + "sVM\">"));
                    // The ordinal is passed as text so the table generator can build names that
                    // match the with-binding above.
                    lstView.AddRange(GenMasterDetaitlViewDetailHtmlTable(mastermodel, s, listDetailP, task, r.ToString()));
                    lstView.Add(string.Format("{0}", "    </div>"));
                    lstView.Add(string.Format("{0}", "</div>"));
                }
                else
                {
                    // A detail model listed only once takes this branch and gets an unnumbered
                    // {v}sVM binding and an empty suffix.
                    var listDetailP = genApp.ListProperty.Where(u => u.ClassName == s).ToList();
                    lstView.Add(string.Format("{0}", "<div class=\"row\">"));
                    lstView.Add(string.Format("{0}", "    <div class=\"col-md-12\" data-bind=\"with:$root." + CommonService.ConvertToVariable(s) + "sVM\">"));
                    lstView.AddRange(GenMasterDetaitlViewDetailHtmlTable(mastermodel, s, listDetailP, task, ""));
                    lstView.Add(string.Format("{0}", "    </div>"));
                    lstView.Add(string.Format("{0}", "</div>"));
                }
            }
            // The popup section is written empty here; this method adds no popup markup.
            lstView.Add(string.Format("{0}", "@section popup{"));
            lstView.Add(string.Format("{0}", "}"));

            lstView.Add(string.Format("{0}", "@section scripts{"));
            // The partial named _{ModelName}_JScript is rendered before the inline script, so
            // anything it defines is already loaded when the script runs.
            lstView.Add(string.Format("{0}", "    <partial name=\"_" + task.ModelName + "_JScript\" />"));
            lstView.Add(string.Format("{0}", "    <script type=\"text/javascript\">"));
            // The inline script constructs {ModelName}ViewModel, so that constructor must be
            // defined before this point, for example by the partial above. The instance becomes
            // the binding root that every $root path on the page refers to.
            lstView.Add(string.Format("{0}", "        var mv = new " + task.ModelName + "ViewModel();"));
            // initData runs before applyBindings, so the view model's data setup happens before
            // Knockout binds the DOM.
            lstView.Add(string.Format("{0}", "        mv.initData();"));
            lstView.Add(string.Format("{0}", "        ko.applyBindings(mv);"));
            lstView.Add(string.Format("{0}", "    </script>"));
            lstView.Add(string.Format("{0}", "}"));

            return lstView;
        }

        /// <summary>
        /// Emits a single-select Bootstrap modal that searches popupmodels records. It shows a
        /// search box, a loading image, a paged table of the model's name-, code- and
        /// description-like properties, and a select button on each row. The whole modal body binds
        /// to $root.{v}sVM, where v is ConvertToVariable(popupmodels). Localizer keys are prefixed
        /// with the model name, so resources need entries such as Product_PopupTitle.
        /// </summary>
        private List<string> GenPopupHTML(string popupmodels, string resourcepath)
        {
            // Read once and reused for every result cell.
            var theme = txtTheme.Text;
            List<string> lstView = new List<string>();
            // Hides audit fields and the model's own key; for popupmodels "Product", "ProductID"
            // is excluded.
            var exceptString = new string[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate", popupmodels + "ID" };

            // Keeps a property only if its name contains "Name", "Code" or "Des" as a
            // case-sensitive substring. For example, ProductName, ProductCode and Description are
            // kept, while Price and Unit are dropped. The order of genApp.ListProperty is
            // preserved and sets the column order.
            var listP = genApp.ListProperty.Where(u => u.ClassName == popupmodels && !exceptString.Contains(u.PropertyName) && (u.PropertyName.Contains("Name") || u.PropertyName.Contains("Code") || u.PropertyName.Contains("Des"))).ToList();

            // A leading empty line separates this block from whatever precedes it in the caller's
            // output.
            lstView.Add(string.Format("{0}", ""));

            // The modal id is popupSearch{popupmodels}, such as popupSearchProduct; any script
            // that opens the popup must use that exact id.
            lstView.Add(string.Format("{0}", "    <div class=\"modal fade \" id=\"popupSearch" + popupmodels + "\" tabindex=\"-1\" role=\"dialog\" aria-labelledby=\"myModalLabel\"  aria-hidden=\"true\">"));
            lstView.Add(string.Format("{0}", "        <div class=\"modal-dialog  modal-lg\">"));
            // From here on, bindings without $root resolve against the popup's {v}sVM view model.
            lstView.Add(string.Format("{0}", "            <div class=\"modal-content\" data-bind=\"with:$root." + CommonService.ConvertToVariable(popupmodels) + "sVM\">"));
            lstView.Add(string.Format("{0}", "                <div class=\"modal-header\" style=\"padding: 10px 10px;\">"));
            lstView.Add(string.Format("{0}", "                    <button type=\"button\" class=\"close\" data-dismiss=\"modal\" aria-label=\"Close\">"));
            lstView.Add(string.Format("{0}", "                        <span"));
            lstView.Add(string.Format("{0}", "                            aria-hidden=\"true\">&times;</span></button>"));
            // The title uses the model-prefixed key {popupmodels}_PopupTitle.
            lstView.Add(string.Format("{0}", "                    <h5 class=\"modal-title\">@Localizer[\"" + popupmodels + "_PopupTitle\"] </h5>"));
            lstView.Add(string.Format("{0}", "                </div>"));

            lstView.Add(string.Format("{0}", "                <div class=\"modal-body\">"));

            lstView.Add(string.Format("{0}", "                    <div class=\"row\">"));
            lstView.Add(string.Format("{0}", "                        <div class=\"col-md-8\">"));
            lstView.Add(string.Format("{0}", "                        </div>"));
            lstView.Add(string.Format("{0}", "                        <div class=\"col-md-4\">"));
            lstView.Add(string.Format("{0}", "                            <div class=\"input-group pull-right\">"));
            // The search text is bound to the VM's getSearchParam('searchCode').value, which the
            // search handler can read.
            lstView.Add(string.Format("{0}", "                                <input type=\"text\" class=\"form-control\" placeholder=\"@Localizer[\"" + popupmodels + "_Placeholder_Search\"]\" data-bind=\"value:$root." + CommonService.ConvertToVariable(popupmodels) + "sVM().getSearchParam('searchCode').value\" />"));
            // The click handler search{popupmodels}s has no $root prefix, so it is looked up on
            // the current with-scope, which is the popup's VM.
            lstView.Add(string.Format("{0}", "                                <div class=\"input-group-addon\" style=\"cursor: pointer;\" data-bind=\"click:search" + popupmodels + "s\"><i class=\"glyphicon glyphicon-search\"></i>@Localizer[\"" + popupmodels + "_Button_Search\"]</div>"));
            lstView.Add(string.Format("{0}", "                            </div>"));
            lstView.Add(string.Format("{0}", "                        </div>"));
            lstView.Add(string.Format("{0}", "                    </div>"));

            lstView.Add(string.Format("{0}", "                    <br />"));
            // Here the processing key is popupmodels plus "s", and the binding reads .value
            // instead of invoking the result as the master page does.
            lstView.Add(string.Format("{0}", "                    <div data-bind=\"visible:processing().getProcessing('" + popupmodels + "s').value\" class=\"row\" style=\"z-index: 2000; position: absolute; left: 50%\">"));
            lstView.Add(string.Format("{0}", "                        <div class=\"col-md-5 col-md-offset-5\">"));
            lstView.Add(string.Format("{0}", "                            <img src=\"~/Images/kloading.gif\" alt=\"Loading ...\" />"));
            lstView.Add(string.Format("{0}", "                        </div>"));
            lstView.Add(string.Format("{0}", "                    </div>"));

            lstView.Add(string.Format("{0}", "                    <div class=\"row\">"));
            lstView.Add(string.Format("{0}", "                        <table width=\"100%\" class=\"table table-bordered table-striped table-hover\">"));
            lstView.Add(string.Format("{0}", "                            <thead>"));
            lstView.Add(string.Format("{0}", "                                <tr>"));
            // The empty first header cell sits above the select button column that each body row
            // adds.
            lstView.Add(string.Format("{0}", "                                    <td  style=\"text-align: center\"></td>"));

            // Header cells and the body cells built below both iterate the same listP in the same
            // order, which keeps the columns aligned.
            foreach (var p in listP)
            {
                lstView.Add(string.Format("{0}", "                                    <td  style=\"text-align: center;\">@Localizer[\"" + popupmodels + "_Label_" + p.PropertyName + "\"]</td>"));
            }

            lstView.Add(string.Format("{0}", "                                </tr>"));
            lstView.Add(string.Format("{0}", "                            </thead>"));
            // Rows repeat over the VM's arr{popupmodels}; inside each row, $root still points to
            // the page view model.
            lstView.Add(string.Format("{0}", "                            <tbody data-bind=\"foreach:arr" + popupmodels + "\">"));
            lstView.Add(string.Format("{0}", "                                <tr>"));
            lstView.Add(string.Format("{0}", "                                    <td class=\"col-md-1\">"));
            // The select handler is taken from $root, not from the popup VM, so the page view
            // model must expose select{popupmodels}.
            lstView.Add(string.Format("{0}", "                                        <button class=\"btn btn-default\" data-bind=\"click:$root.select" + popupmodels + "\" title=\"Select\"><i class=\"glyphicon glyphicon-plus\"></i></button>"));
            lstView.Add(string.Format("{0}", "                                    </td>"));

            foreach (var p in listP)
            {
                // The helper appends its markup straight into lstView instead of returning lines,
                // so the cells land at the current position inside the row.
                CommonService.ConvertToTableViewHtmlControl(lstView, p, theme);
            }

            lstView.Add(string.Format("{0}", "                                </tr>"));
            lstView.Add(string.Format("{0}", "                            </tbody>"));
            lstView.Add(string.Format("{0}", "                            <tfoot>"));
            lstView.Add(string.Format("{0}", "                                <tr>"));
            // The colspan covers the select column plus one column per property; with 3 properties
            // it is 4.
            lstView.Add(string.Format("{0}", "                                    <td colspan=\"" + (listP.Count + 1) + "\">"));
            lstView.Add(string.Format("{0}", "                                        <div class=\"row\">"));
            lstView.Add(string.Format("{0}", "                                            <div class=\" col-md-8\">"));
            // Inside with:paging, $parent is the popup VM that holds gotoPrevPage and
            // gotoNextPage. Inside the nested foreach over arrPage, the extra context level makes
            // $parents[1] point to that VM instead.
            lstView.Add(string.Format("{0}", "                                                <div class=\"pull-right\" data-bind=\"with:paging\">"));
            lstView.Add(string.Format("{0}", "                                                    <ul class=\"pagination\">"));
            // The Razor @Localizer calls are resolved on the server into the JavaScript string
            // literal, which Knockout then joins with totalItems, pageIndex and totalPages on the
            // client.
            lstView.Add(string.Format("{0}", "                                                        <li><a data-bind=\"html:'@Localizer[\"" + popupmodels + "_Text_TotalItems\"] <b>' + totalItems() + '</b> @Localizer[\"" + popupmodels + "_Text_ItemName\"] &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @Localizer[\"" + popupmodels + "_Text_Page\"] <b>'+ pageIndex() + '/' + totalPages() +'</b>'\"></a></li>"));
            // Previous is disabled when pageIndex() is 0, and Next is disabled once pageIndex()
            // reaches totalPages(); a page link is marked active when its value equals
            // pageIndex().
            lstView.Add(string.Format("{0}", "                                                        <li data-bind=\"css:{disabled:pageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
            lstView.Add(string.Format("{0}", "                                                        <!-- ko foreach:arrPage -->"));
            lstView.Add(string.Format("{0}", "                                                        <li data-bind=\"css:{active:$parent.pageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\"></a></li>"));
            lstView.Add(string.Format("{0}", "                                                        <!-- /ko -->"));
            lstView.Add(string.Format("{0}", "                                                        <li data-bind=\"css:{disabled:pageIndex()>=totalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
            lstView.Add(string.Format("{0}", "                                                    </ul>"));
            lstView.Add(string.Format("{0}", "                                                </div>"));
            lstView.Add(string.Format("{0}", "                                            </div>"));
            lstView.Add(string.Format("{0}", "                                        </div>"));
            lstView.Add(string.Format("{0}", "                                    </td>"));
            lstView.Add(string.Format("{0}", "                                </tr>"));
            lstView.Add(string.Format("{0}", "                            </tfoot>"));
            lstView.Add(string.Format("{0}", "                        </table>"));
            lstView.Add(string.Format("{0}", "                    </div>"));
            lstView.Add(string.Format("{0}", "                </div>"));
            lstView.Add(string.Format("{0}", "            </div>"));
            lstView.Add(string.Format("{0}", "        </div>"));
            lstView.Add(string.Format("{0}", "    </div>"));

            return lstView;
        }

        /// <summary>
        /// Emits a multi-select modal with two tabs. The search tab lists arr{popupmodels} with add
        /// buttons, and the selected tab lists arrS{popupmodels} with remove buttons. A Finish
        /// button calls $root.finishAdd{popupmodels}. Only the first name-, code- or
        /// description-like property is shown as a column. Unlike GenPopupHTML, it uses unprefixed
        /// localizer keys for the search and paging texts.
        /// </summary>
        private List<string> GenPopupHTMLMultiSelect(string popupmodels, string resourcepath)
        {
       
            List<string> lstView = new List<string>();
            // Uses the same exclusions as the single-select popup: audit fields and
            // {popupmodels}ID.
            var exceptString = new string[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate", popupmodels + "ID" };

            var listP = genApp.ListProperty.Where(u => u.ClassName == popupmodels && !exceptString.Contains(u.PropertyName) && (u.PropertyName.Contains("Name") || u.PropertyName.Contains("Code") || u.PropertyName.Contains("Des"))).ToList();

            // At least one property must pass the filter; with none, first is null, and reading
            // first.PropertyName in the table header throws a NullReferenceException.
            var first = listP.FirstOrDefault();

            lstView.Add(string.Format("{0}", ""));

            lstView.Add(string.Format("{0}", "     <div class=\"modal fade\" id=\"popupSearch" + popupmodels + "\" tabindex=\"-1\" role=\"dialog\" aria-labelledby=\"myModalLabel\" aria-hidden=\"true\">"));
            lstView.Add(string.Format("{0}", "        <div class=\"modal-dialog\">"));
            lstView.Add(string.Format("{0}", "            <div class=\"modal-content\" style=\"margin-left: -120px; width: 150%\">"));
            lstView.Add(string.Format("{0}", "                <div class=\"modal-header\">"));
            lstView.Add(string.Format("{0}", "                    <button type=\"button\" class=\"close\" data-dismiss=\"modal\" aria-label=\"Close\">"));
            lstView.Add(string.Format("{0}", "                        <span"));
            lstView.Add(string.Format("{0}", "                            aria-hidden=\"true\">&times;</span></button>"));
            lstView.Add(string.Format("{0}", "                    <h4>"));
            lstView.Add(string.Format("{0}", "                        @Localizer[\"" + popupmodels + "_PopupTitle\"] "));
            lstView.Add(string.Format("{0}", "                    </h4>"));
            lstView.Add(string.Format("{0}", "                </div>"));

            lstView.Add(string.Format("{0}", "                <div style = \"border-bottom: solid 1px #cbcbcb; padding-left: 10px; padding-right: 10px; margin-top: 10px\" >"));
            // Tab hrefs use the lower-cased model name, such as #tabsearchproduct, and must match
            // the pane ids written further down, which are lower-cased the same way.
            lstView.Add(string.Format("{0}", "                    <ul class=\"nav nav-tabs\" id=\"myTab" + popupmodels + "\" style=\"margin-bottom: -1px;\">"));
            lstView.Add(string.Format("{0}", "                        <li class=\"active\"><a href = \"#tabsearch" + popupmodels.ToLower() + "\" > Search </a></li>"));
            // The selected count sits in the header, outside the modal body's with-scope, so it
            // needs the full $root.{v}sVM().arrS{popupmodels}() path and shows the array's length.
            lstView.Add(string.Format("{0}", "                        <li ><a href=\"#tabselected" + popupmodels.ToLower() + "\">Selected(<span data-bind= \"html:$root." + CommonService.ConvertToVariable(popupmodels) + "sVM().arrS" + popupmodels + "().length\" ></span>)</a></li>"));
            lstView.Add(string.Format("{0}", "                    </ul>"));
            lstView.Add(string.Format("{0}", "                </div>"));

            // The with-scope starts at the modal body, not the modal content as in the
            // single-select popup, so only the tab panes resolve against {v}sVM.
            lstView.Add(string.Format("{0}", "                <div class=\"modal-body\" data-bind=\"with:$root." + CommonService.ConvertToVariable(popupmodels) + "sVM\">"));
            lstView.Add(string.Format("{0}", "                    <div class=\"tab-content\">"));
            lstView.Add(string.Format("{0}", "                        <div class=\"tab-pane active\" id=\"tabsearch" + popupmodels.ToLower() + "\">"));
            lstView.Add(string.Format("{0}", "                            <div class=\"row\">"));
            lstView.Add(string.Format("{0}", "                                <div class=\"col-md-4\"></div>"));
            lstView.Add(string.Format("{0}", "                                <div class=\"col-md-4\">"));
            lstView.Add(string.Format("{0}", "                                    <div class=\"input-group m-t\">"));
            // The search text is bound to the same getSearchParam('searchCode').value path as the
            // single-select popup.
            lstView.Add(string.Format("{0}", "                                        <input type = \"text\" class=\"form-control\"  data-bind=\"value:$root." + CommonService.ConvertToVariable(popupmodels) + "sVM().getSearchParam('searchCode').value\" />"));
            lstView.Add(string.Format("{0}", "                                        <div class=\"input-group-btn\">"));
            // Here the search handler is taken from $root, not from the popup VM.
            lstView.Add(string.Format("{0}", "                                            <button class=\"btn btn-default\" type=\"button\" style=\"height: 34px\" data-bind=\"click:$root.search" + popupmodels + "s\">"));
            // The button text uses the shared key Button_Search rather than a model-prefixed one.
            lstView.Add(string.Format("{0}", "                                                <i class=\"glyphicon glyphicon-search\"></i>@Localizer[\"Button_Search\"]"));
            lstView.Add(string.Format("{0}", "                                            </button>"));
            lstView.Add(string.Format("{0}", "                                        </div>"));
            lstView.Add(string.Format("{0}", "                                    </div>"));
            lstView.Add(string.Format("{0}", "                                </div>"));
            lstView.Add(string.Format("{0}", "                                <div class=\"col-md-3\">"));
            lstView.Add(string.Format("{0}", "                                    <img data-bind=\"visible:processing().getProcessing('" + popupmodels + "s')\" src=\"~/Images/kloading.gif\" alt=\"Loading...\" />"));
            lstView.Add(string.Format("{0}", "                                </div>"));
            lstView.Add(string.Format("{0}", "                            </div>"));
            lstView.Add(string.Format("{0}", "                            <div class=\"row\" style=\"padding-top: 10px;\">"));
            lstView.Add(string.Format("{0}", "                                <div class=\"col-md-12\" style=\"max-height: 300px; overflow: auto;\">"));
            lstView.Add(string.Format("{0}", "                                    <table width = \"100%\" class=\"table table-bordered table-hover\">"));
            lstView.Add(string.Format("{0}", "                                        <thead>"));
            lstView.Add(string.Format("{0}", "                                            <tr>"));
            lstView.Add(string.Format("{0}", "                                                <th style = \"text-align: center\" ></th>"));
            lstView.Add(string.Format("{0}", "                                                <th style=\"text-align: center;\">"));
            // The header key is the bare property name, with no model prefix.
            lstView.Add(string.Format("{0}", "                                                    @Localizer[\"" + first.PropertyName + "\"]"));
            lstView.Add(string.Format("{0}", "                                                </th>"));
            lstView.Add(string.Format("{0}", "                                            </tr>"));
            lstView.Add(string.Format("{0}", "                                        </thead>"));
            lstView.Add(string.Format("{0}", "                                        <tbody data-bind=\"foreach:arr" + popupmodels + "\">"));
            lstView.Add(string.Format("{0}", "                                            <tr>"));
            lstView.Add(string.Format("{0}", "                                                <td style = \"text-align: center\" class=\"col-md-1\">"));
            // Each item's isSelected toggles between a check mark and the add button, so an
            // already selected item shows no add button in the results.
            lstView.Add(string.Format("{0}", "                                                    <div data-bind=\"visible:isSelected\" class=\"checkedvalue\" style=\"margin-left: 30px;\"></div>"));
            lstView.Add(string.Format("{0}", "                                                    <button class=\"btn btn-md\" data-bind=\"visible:isSelected()==false,click:$root.select" + popupmodels + "\"><i class=\"glyphicon glyphicon-plus\"></i></button>"));
            lstView.Add(string.Format("{0}", "                                                </td>"));
            lstView.Add(string.Format("{0}", "                                                <td class=\"col-md-5\">"));
            // The cell shows the converted property name invoked as an observable on the current
            // item.
            lstView.Add(string.Format("{0}", "                                                    <span data-bind=\"text:" + CommonService.ConvertToVariable(first.PropertyName) + "()\"></span>"));
            lstView.Add(string.Format("{0}", "                                                </td>"));
            lstView.Add(string.Format("{0}", "                                            </tr>"));
            lstView.Add(string.Format("{0}", "                                        </tbody>"));
            lstView.Add(string.Format("{0}", "                                        <tfoot>"));
            lstView.Add(string.Format("{0}", "                                            <tr>"));
            lstView.Add(string.Format("{0}", "                                                <td colspan = \"5\" >"));
            lstView.Add(string.Format("{0}", "                                                    <div class=\"row\">"));
            lstView.Add(string.Format("{0}", "                                                        <div class=\"control-group col-md-4\">"));
            lstView.Add(string.Format("{0}", "                                                        </div>"));
            lstView.Add(string.Format("{0}", "                                                        <div class=\" col-md-8\">"));
            lstView.Add(string.Format("{0}", "                                                            <div class=\"pull-right\" data-bind=\"with:paging\">"));
            lstView.Add(string.Format("{0}", "                                                                <ul class=\"pagination\">"));
            // The paging texts use the shared keys Text_TotalItems, Text_ItemName and Text_Page.
            lstView.Add(string.Format("{0}", "                                                                    <li><a data-bind=\"html:'@Localizer[\"Text_TotalItems\"] <b>' + totalItems() +'</b> @Localizer[\"Text_ItemName\"] &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @Localizer[\"Text_Page\"] <b>'+ pageIndex() +'/' + totalPages() +'</b>'\"></a></li>"));
            lstView.Add(string.Format("{0}", "                                                                    <li data-bind=\"css:{disabled:pageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
            lstView.Add(string.Format("{0}", "                                                                    <!-- ko foreach:arrPage -->"));
            lstView.Add(string.Format("{0}", "                                                                    <li data-bind=\"css:{active:$parent.pageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\"></a></li>"));
            lstView.Add(string.Format("{0}", "                                                                    <!-- /ko -->"));
            lstView.Add(string.Format("{0}", "                                                                    <li data-bind=\"css:{disabled:pageIndex()>=totalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
            lstView.Add(string.Format("{0}", "                                                                </ul>"));
            lstView.Add(string.Format("{0}", "                                                            </div>"));
            lstView.Add(string.Format("{0}", "                                                        </div>"));
            lstView.Add(string.Format("{0}", "                                                    </div>"));
            lstView.Add(string.Format("{0}", "                                                </td>"));
            lstView.Add(string.Format("{0}", "                                            </tr>"));
            lstView.Add(string.Format("{0}", "                                        </tfoot>"));
            lstView.Add(string.Format("{0}", "                                    </table>"));
            lstView.Add(string.Format("{0}", "                                </div>"));
            lstView.Add(string.Format("{0}", "                            </div>"));
            lstView.Add(string.Format("{0}", "                        </div>"));
            // The selected pane repeats over arrS{popupmodels}; its remove button calls
            // $root.unselect{popupmodels} for that item.
            lstView.Add(string.Format("{0}", "                        <div class=\"tab-pane\" id=\"tabselected" + popupmodels.ToLower() + "\" style=\"padding-top: 10px;\">"));
            lstView.Add(string.Format("{0}", "                            <div class=\"row\">"));
            lstView.Add(string.Format("{0}", "                                <div class=\"col-md-12\" style=\"max-height: 300px; overflow: auto;\">"));
            lstView.Add(string.Format("{0}", "                                    <table width = \"100%\" class=\"table table-bordered table-hover\">"));
            lstView.Add(string.Format("{0}", "                                        <thead>"));
            lstView.Add(string.Format("{0}", "                                            <tr>"));
            lstView.Add(string.Format("{0}", "                                                <th style = \"text-align: center\" ></th>"));
            lstView.Add(string.Format("{0}", "                                                <th style=\"text-align: center;\">"));
            lstView.Add(string.Format("{0}", "                                                    @Localizer[\"" + first.PropertyName + "\"]"));
            lstView.Add(string.Format("{0}", "                                                </th>"));
            lstView.Add(string.Format("{0}", "                                            </tr>"));
            lstView.Add(string.Format("{0}", "                                        </thead>"));
            lstView.Add(string.Format("{0}", "                                        <tbody data-bind= \"foreach:arrS" + popupmodels + "\" >"));
            lstView.Add(string.Format("{0}", "                                            <tr >"));
            lstView.Add(string.Format("{0}", "                                                <td style= \"text-align: center\" class=\"col-md-1\">"));
            lstView.Add(string.Format("{0}", "                                                    <button class=\"btn btn-md\" data-bind=\"click: $root.unselect" + popupmodels + "\"><i class=\"glyphicon glyphicon-remove\"></i></button>"));
            lstView.Add(string.Format("{0}", "                                                </td>"));
            lstView.Add(string.Format("{0}", "                                                <td class=\"col-md-9\">"));
            // The selected rows show the same single property as the search results.
            lstView.Add(string.Format("{0}", "                                                   <span data-bind=\"text:" + CommonService.ConvertToVariable(first.PropertyName) + "()\"></span>"));
            lstView.Add(string.Format("{0}", "                                                </td>"));
            lstView.Add(string.Format("{0}", "                                            </tr>"));
            lstView.Add(string.Format("{0}", "                                        </tbody>"));
            lstView.Add(string.Format("{0}", "                                    </table>"));
            lstView.Add(string.Format("{0}", "                                </div>"));
            lstView.Add(string.Format("{0}", "                            </div>"));
            lstView.Add(string.Format("{0}", "                        </div>"));
            lstView.Add(string.Format("{0}", "                    </div>"));
            lstView.Add(string.Format("{0}", "                </div>"));
            lstView.Add(string.Format("{0}", "                <div class=\"modal-footer\">"));
            lstView.Add(string.Format("{0}", "                    <div class=\"pull-right\">"));
            // Finish calls $root.finishAdd{popupmodels}. Cancel has no handler and only closes the
            // modal through data-dismiss.
            lstView.Add(string.Format("{0}", "                        <button type = \"button\" class=\"btn btn-primary\" data-bind=\"click:$root.finishAdd" + popupmodels + "\">"));
            lstView.Add(string.Format("{0}", "                            Finish"));
            lstView.Add(string.Format("{0}", "                        </button>"));
            lstView.Add(string.Format("{0}", "                        <button type = \"button\" class=\"btn btn-primary\" data-dismiss=\"modal\">"));
            lstView.Add(string.Format("{0}", "                            Cancel"));
            lstView.Add(string.Format("{0}", "                        </button>"));
            lstView.Add(string.Format("{0}", "                    </div>"));
            lstView.Add(string.Format("{0}", "                </div>"));
            lstView.Add(string.Format("{0}", "            </div>"));

            lstView.Add(string.Format("{0}", "            <!-- /.modal-content -->"));
            lstView.Add(string.Format("{0}", "        </div>"));
            lstView.Add(string.Format("{0}", "        <!-- /.modal-dialog -->"));
            lstView.Add(string.Format("{0}", "    </div>"));

            return lstView;
        }
    }
}
