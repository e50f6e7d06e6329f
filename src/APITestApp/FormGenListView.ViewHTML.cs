/*
 * Builds, line by line, the Razor view markup for a master-detail page, with the markup chosen by
 * the theme typed into txtTheme. The "homer" branch walks detailmodels in order and wraps each
 * detail table from GenMasterDetailViewDetailHtmlTable in a Knockout "with" binding, adding a
 * number to names that appear more than once. The "material" and "inspinia" branches place detail
 * lists by the layout picked in cmbLayoutColumn. They split ListDetailModel by its Column value,
 * sort each group by Group then OrderNo, and pass each group to GenAllListView. Every theme then
 * closes its containers and writes a scripts section that includes the model's script partial,
 * creates the view model, calls initData and applies Knockout bindings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using APITestApp.Business;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace APITestApp
{
    public partial class FormGenListView : Form
    {
        /// <summary>
        /// Returns one string per output line, in the order the lines appear in the view. Only the
        /// theme text and, for two of the themes, the layout combo box decide which branch runs. A
        /// theme that matches none of the three cases falls to the default and returns an empty
        /// list, not null.
        /// </summary>
        private List<string> GenMasterDetaitlViewHTMLView(GenCodeInfo task, List<PropertyGenInfo> listP, string viewtype, string controlbar, string title, string mainmodel, string mastermodel, List<string> detailmodels)
        {
            // Every branch appends to this one list, so the order of the Add and AddRange calls is
            // the order of the generated markup. Each container opened early must be closed later
            // in reverse order.
            List<string> lresult = new List<string>();

            // ToLower makes the match case-insensitive, so "Homer" and "HOMER" both select the
            // first case. The text is not trimmed, so " homer" with a leading space matches
            // nothing and yields an empty list.
            switch (txtTheme.Text.ToLower())
            {
                case "homer":
                    {
                        // string.Format("{0}", x) passes x as an argument, not as the format
                        // string, so braces such as "@{" and "}" are copied as they are. Used as
                        // the format string itself, a lone brace would throw a FormatException.
                        lresult.Add(string.Format("{0}", "@{"));
                        // The layout path is built from the layout text box. For example, "Admin"
                        // gives "~/Views/Shared/_AdminLayout.cshtml". An empty box gives
                        // "_Layout.cshtml".
                        lresult.Add(string.Format("{0}", "    Layout = \"~/Views/Shared/_" + txtLayout.Text + "Layout.cshtml\";"));
                        lresult.Add(string.Format("{0}", "}"));
                        // The styleContent section is written out empty for this theme. Only the
                        // inspinia branch fills it, with carousel styles.
                        lresult.Add(string.Format("{0}", "@section styleContent{"));
                        lresult.Add(string.Format("{0}", "}"));

                        lresult.Add(string.Format("{0}", "<div class=\"content\">"));
                        lresult.Add(string.Format("{0}", "    <div class=\"row\">"));
                        lresult.Add(string.Format("{0}", "        <div class=\"col-md-12\">"));
                        lresult.Add(string.Format("{0}", "            <div class=\"hpanel hblue\">"));
                        lresult.Add(string.Format("{0}", "                <div class=\"panel-heading hbuilt\">"));
                        lresult.Add(string.Format("{0}", "                    <div class=\"panel-tools\">"));
                        lresult.Add(string.Format("{0}", "                        <a class=\"showhide\"><i class=\"fa fa-chevron-up\"></i></a>"));
                        // The close-box link sits inside a Razor comment (@* *@). It is written to
                        // the file but not rendered by the view.
                        lresult.Add(string.Format("{0}", "                        @*<a class=\"closebox\"><i class=\"fa fa-times\"></i></a>*@"));
                        lresult.Add(string.Format("{0}", "                    </div>"));
                        lresult.Add(string.Format("{0}", "                    @*<div id=\"hbreadcrumb\" class=\"pull-right m-t-lg\">"));
                        lresult.Add(string.Format("{0}", "                        <ol class=\"hbreadcrumb breadcrumb\">"));
                        lresult.Add(string.Format("{0}", "                            <li><a href=\"#\">Name</a></li>"));
                        lresult.Add(string.Format("{0}", "                            <li class=\"active\">"));
                        lresult.Add(string.Format("{0}", "                                <span>Title</span>"));
                        lresult.Add(string.Format("{0}", "                            </li>"));
                        lresult.Add(string.Format("{0}", "                        </ol>"));
                        lresult.Add(string.Format("{0}", "                    </div>*@"));
                        lresult.Add(string.Format("{0}", ""));

                        // The title is read at render time from a resource class path. For
                        // example, MVCName "Shop", controller "Order" and action "Edit" give
                        // @Shop.Resource.Order.Edit.Title. The controller text is trimmed but the
                        // action text is not, so stray spaces in the action box end up in the
                        // expression.
                        lresult.Add(string.Format("{0}", "                    <h2 class=\"pagetitle font-light m-b-xs\">@" + this.genApp.MVCName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text + ".Title  </h2>"));
                        // The subtitle uses the same resource path as the title, with the
                        // Title_Tooltip member.
                        lresult.Add(string.Format("{0}", "                    <small class=\"pagetitle\">@" + this.genApp.MVCName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text + ".Title_Tooltip </small>"));
                        lresult.Add(string.Format("{0}", ""));
                        lresult.Add(string.Format("{0}", "                </div>"));

                        lresult.Add(string.Format("{0}", "                <div class=\"panel-body\">"));
                        // name_count holds how often the current name occurs in detailmodels
                        // overall. seen collects each repeated name each time it is met, so later
                        // steps can number the copies.
                        var name_count = 0;
                        var seen = new List<string>();
                        // Panels come out in the order of detailmodels. ListDetailModel is only
                        // used here to look up settings for each name.
                        foreach (var name in detailmodels)
                        {
                            // Find returns null when no ClassGenInfo has this ClassName. In that
                            // case detail is passed on as null to the table generator.
                            ClassGenInfo detail = ListDetailModel.Find(u => u.ClassName == name);

                            // The count covers the whole list, not just the items before this one.
                            // So the first copy of a duplicated name already takes the numbered
                            // path.
                            name_count = detailmodels.Count(u => u == name);
                            if (name_count > 1)
                            {
                                //handle repeated models
                                seen.Add(name);
                                // name_no is the 1-based number of this copy. For detailmodels
                                // ["Item", "Note", "Item"], the first Item gets seen [Item] and
                                // name_no 1, so it binds Item1sVM. Note occurs once and binds
                                // NotesVM. The second Item gets seen [Item, Item] and name_no 2,
                                // so it binds Item2sVM.
                                int name_no = seen.Count(u => u == name);
                                // The property list for this detail class is taken from
                                // genApp.ListProperty by ClassName, not from the listP argument.
                                // An unknown class name gives an empty list here.
                                var plistP = this.genApp.ListProperty.Where(u => u.ClassName == name).ToList<PropertyGenInfo>();
                                lresult.Add(string.Format("{0}", "                    <div class=\"row\">"));
                                // The Knockout "with" binding reads a property named after the
                                // model plus its copy number and "sVM" from $root. $root is the
                                // view model passed to ko.applyBindings in the scripts section, so
                                // it must expose a property with exactly this name.
                                lresult.Add(string.Format("{0}", "                        <div class=\"col-md-12\" data-bind=\"with:$root." + name + name_no.ToString() + "sVM\">"));
                                // The same copy number, as a string, goes to the table generator
                                // along with the master model name, the property list and the
                                // looked-up detail settings.
                                lresult.AddRange(GenMasterDetailViewDetailHtmlTable(mastermodel, name, plistP, task, name_no.ToString(), detail));
                                lresult.Add(string.Format("{0}", "                        </div>"));
                                lresult.Add(string.Format("{0}", "                    </div>"));
                            }
                            else
                            {
                                // A name that occurs once is fetched the same way, but its binding
                                // and table get no number. That is why this branch passes an empty
                                // suffix.
                                var plistP = this.genApp.ListProperty.Where(u => u.ClassName == name).ToList<PropertyGenInfo>();
                                lresult.Add(string.Format("{0}", "                    <div class=\"row\">"));
                                // For a single model named "Note", this binds $root.NotesVM.
                                lresult.Add(string.Format("{0}", "                        <div class=\"col-md-12\" data-bind=\"with:$root." + name + "sVM\">"));
                                lresult.AddRange(GenMasterDetailViewDetailHtmlTable(mastermodel, name, plistP, task, "", detail));
                                lresult.Add(string.Format("{0}", "                        </div>"));
                                lresult.Add(string.Format("{0}", "                    </div>"));
                            }
                        }

                        // These five closing tags match the panel-body, hpanel, col-md-12, row and
                        // content divs opened above, in reverse order.
                        lresult.Add(string.Format("{0}", "                </div>"));
                        lresult.Add(string.Format("{0}", "            </div>"));
                        lresult.Add(string.Format("{0}", "        </div>"));
                        lresult.Add(string.Format("{0}", "    </div>"));
                        lresult.Add(string.Format("{0}", "</div>"));
                        // The popup section is written out empty in every theme.
                        lresult.Add(string.Format("{0}", "@section popup{"));
                        lresult.Add(string.Format("{0}", "}"));
                        lresult.Add(string.Format("{0}", "@section scripts{"));
                        // The inline script below constructs <ModelName>ViewModel, so the model's
                        // script partial is written first. If the order were swapped, the
                        // constructor would run before anything the partial defines had loaded.
                        lresult.Add(string.Format("{0}", "    <partial name=\"_" + task.ModelName + "_JScript\" />"));
                        lresult.Add(string.Format("{0}", "    <script type=\"text/javascript\">"));
                        // The view model name comes from task.ModelName. For "Order", this writes
                        // "var mv = new OrderViewModel();".
                        lresult.Add(string.Format("{0}", "        var mv = new " + task.ModelName + "ViewModel();"));
                        // initData is called before ko.applyBindings, so whatever it sets up on mv
                        // is already in place when the bindings are first evaluated.
                        lresult.Add(string.Format("{0}", "        mv.initData();"));
                        lresult.Add(string.Format("{0}", "        ko.applyBindings(mv);"));
                        lresult.Add(string.Format("{0}", "    </script>"));
                        lresult.Add(string.Format("{0}", "}"));
                    }
                    break;
                // The material theme writes a card whose header holds the page title and tooltip.
                // Its body holds the detail lists, arranged by the layout combo box instead of the
                // plain loop used for homer.
                case "material":
                    {

                        // The Razor header, layout path and empty styleContent section are the
                        // same as in the homer branch.
                        lresult.Add(string.Format("{0}", "@{"));
                        lresult.Add(string.Format("{0}", "    Layout = \"~/Views/Shared/_" + txtLayout.Text + "Layout.cshtml\";"));
                        lresult.Add(string.Format("{0}", "}"));
                        lresult.Add(string.Format("{0}", "@section styleContent{"));
                        lresult.Add(string.Format("{0}", "}"));

                        lresult.Add(string.Format("{0}", "<div class=\"card\" >"));
                        lresult.Add(string.Format("{0}", "    <div class=\"card-header\" >"));
                        lresult.Add(string.Format("{0}", "                    <h2 class=\"pagetitle font-light m-b-xs\">@" + this.genApp.MVCName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text + ".Title  </h2>"));
                        lresult.Add(string.Format("{0}", "                    <small class=\"pagetitle\">@" + this.genApp.MVCName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text + ".Title_Tooltip </small>"));
                        lresult.Add(string.Format("{0}", "    </div>"));
                        lresult.Add(string.Format("{0}", "    <div class=\"card-body card-padding\">"));


                        // The layout text must match one of these names exactly, including case.
                        // Any other value hits the default, which writes no detail lists, so the
                        // card comes out empty between its header and its closing tags.
                        switch (this.cmbLayoutColumn.Text)
                        {
                            case "OneColumn":
                                {
                                    // OneColumn is the only layout that uses the detailmodels
                                    // argument as given, keeping its order and any duplicates. The
                                    // other layouts rebuild their lists from ListDetailModel.
                                    lresult.AddRange(GenAllListView(detailmodels, mastermodel, task));
                                }
                                break;
                            case "LeftBigRightSmall":
                                {
                                    // Column 1 feeds the left panel and Column 2 the right, each
                                    // sorted by Group and then OrderNo. For example, A (Group 2,
                                    // OrderNo 1) and B (Group 1, OrderNo 5) come out as [B, A].
                                    // Entries with any other Column value, such as 3, are not
                                    // written in this layout.
                                    List<string> leftPal = this.ListDetailModel.Where(u => u.Column == 1).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> rightPal = this.ListDetailModel.Where(u => u.Column == 2).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();

                                    lresult.Add(string.Format("{0}", "<div class=\"row\">"));
                                    // The widths 8 and 4 add up to the 12 columns of the Bootstrap
                                    // grid. The second column also gets p-l-0.
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-8\">"));
                                    lresult.AddRange(GenAllListView(leftPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-4 p-l-0\">"));
                                    lresult.AddRange(GenAllListView(rightPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "</div>"));
                                }
                                break;
                            // This mirrors LeftBigRightSmall with the widths swapped: Column 1
                            // entries go to the narrow col-md-4 and Column 2 entries to the wide
                            // col-md-8.
                            case "LeftSmallRightBig":
                                {
                                    List<string> leftPal = this.ListDetailModel.Where(u => u.Column == 1).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> rightPal = this.ListDetailModel.Where(u => u.Column == 2).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    lresult.Add(string.Format("{0}", "<div class=\"row\">"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-4\">"));
                                    lresult.AddRange(GenAllListView(leftPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-8 p-l-0\">"));
                                    lresult.AddRange(GenAllListView(rightPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "</div>"));
                                }
                                break;
                            // Column values 1, 2 and 3 map to three panels that are 3, 6 and 3
                            // wide, adding up to 12. Entries with any other Column value are left
                            // out.
                            case "ThreeColumn":
                                {
                                    List<string> leftPal = this.ListDetailModel.Where(u => u.Column == 1).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> middlePal = this.ListDetailModel.Where(u => u.Column == 2).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> rightPal = this.ListDetailModel.Where(u => u.Column == 3).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    lresult.Add(string.Format("{0}", "<div class=\"row\">"));


                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-3\">"));
                                    lresult.AddRange(GenAllListView(leftPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-6 p-l-0\">"));
                                    lresult.AddRange(GenAllListView(middlePal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-3 p-l-0\">"));
                                    lresult.AddRange(GenAllListView(rightPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "</div>"));
                                }
                                break;
                            // This uses the same Column 1/2/3 grouping as ThreeColumn, but stacks
                            // the groups as full-width rows from top to bottom. The names left,
                            // middle and right here just stand for Column values 1, 2 and 3.
                            case "ThreeRow":
                                {
                                    List<string> leftPal = this.ListDetailModel.Where(u => u.Column == 1).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> middlePal = this.ListDetailModel.Where(u => u.Column == 2).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> rightPal = this.ListDetailModel.Where(u => u.Column == 3).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    lresult.Add(string.Format("{0}", "        <div class=\"row\">"));
                                    lresult.Add(string.Format("{0}", "            <div class=\"col-md-12\">"));
                                    lresult.AddRange(GenAllListView(leftPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "            </div>"));
                                    lresult.Add(string.Format("{0}", "        </div>"));
                                    lresult.Add(string.Format("{0}", "        <div class=\"row\">"));
                                    lresult.Add(string.Format("{0}", "            <div class=\"col-md-12\">"));
                                    lresult.AddRange(GenAllListView(middlePal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "            </div>"));
                                    lresult.Add(string.Format("{0}", "        </div>"));
                                    lresult.Add(string.Format("{0}", "        <div class=\"row\">"));
                                    lresult.Add(string.Format("{0}", "          <div class=\"col-md-12\">"));
                                    lresult.AddRange(GenAllListView(rightPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "          </div>"));
                                    lresult.Add(string.Format("{0}", "       </div>"));
                                }
                                break;
                            default:
                                break;
                        }

                        // Closes the card-body and the card opened at the top of this branch. The
                        // popup and scripts sections that follow are the same as in the homer
                        // branch.
                        lresult.Add(string.Format("{0}", "    </div>"));
                        lresult.Add(string.Format("{0}", "</div>"));
                        lresult.Add(string.Format("{0}", "@section popup{"));
                        lresult.Add(string.Format("{0}", "}"));
                        lresult.Add(string.Format("{0}", "@section scripts{"));
                        lresult.Add(string.Format("{0}", "    <partial name=\"_" + task.ModelName + "_JScript\" />"));
                        lresult.Add(string.Format("{0}", "    <script type=\"text/javascript\">"));
                        lresult.Add(string.Format("{0}", "        var mv = new " + task.ModelName + "ViewModel();"));
                        lresult.Add(string.Format("{0}", "        mv.initData();"));
                        lresult.Add(string.Format("{0}", "        ko.applyBindings(mv);"));
                        lresult.Add(string.Format("{0}", "    </script>"));
                        lresult.Add(string.Format("{0}", "}"));
                    }
                    break;
                // The inspinia theme writes a page-heading row, then a wrapper holding the
                // layout-driven detail lists. It adds carousel assets only when some detail model
                // needs them.
                case "inspinia":
                    {
                        bool haveingridslick = this.ListDetailModel.Count(u => u.DisplayType == "ListSlickMultiCarousel") > 0;

                        lresult.Add(string.Format("{0}", "@{"));
                        lresult.Add(string.Format("{0}", "    Layout = \"~/Views/Shared/_" + txtLayout.Text + "Layout.cshtml\";"));
                        lresult.Add(string.Format("{0}", "}"));
                        lresult.Add(string.Format("{0}", "@section styleContent{"));
                        // Without a carousel model, the styleContent section is written out empty,
                        // as in the other themes.
                        if (haveingridslick)
                        {
                            lresult.Add(string.Format("{0}", "    @Styles.Render(\"~/plugins/slickStyles\")"));
                            lresult.Add(string.Format("{0}", "    @Styles.Render(\"~/plugins/slickThemeStyles\")"));
                        }
                        lresult.Add(string.Format("{0}", "}"));

                        // The title block sits in its own heading row, outside the wrapper div, so
                        // it is not affected by the layout choice below.
                        lresult.Add(string.Format("{0}", "<div class=\"row wrapper border-bottom white-bg page-heading\">"));
                        lresult.Add(string.Format("{0}", "    <div class=\"col-lg-12\">"));
                        lresult.Add(string.Format("{0}", "        <h2 class=\"pagetitle font-light m-b-xs\">@" + this.genApp.MVCName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text + ".Title  </h2>"));
                        lresult.Add(string.Format("{0}", "        <small class=\"pagetitle\">@" + this.genApp.MVCName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text + ".Title_Tooltip </small>"));
                        lresult.Add(string.Format("{0}", "    </div>"));
                        lresult.Add(string.Format("{0}", "</div>"));

                        lresult.Add(string.Format("{0}", "<div class=\"wrapper wrapper-content animated fadeInRight\" >"));

                        switch (this.cmbLayoutColumn.Text)
                        {
                            case "OneColumn":
                                {
                                    // Only OneColumn wraps its lists in an ibox panel here. The
                                    // multi-column layouts below write their row and column divs
                                    // straight into the wrapper, as in the material branch.
                                    lresult.Add(string.Format("{0}", "<div class=\"ibox float-e-margins\">"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"ibox-content\">"));
                                    lresult.AddRange(GenAllListView(detailmodels, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "</div>"));
                                }
                                break;
                            case "LeftBigRightSmall":
                                {
                                    // Grouping and sorting are the same as in the material
                                    // LeftBigRightSmall case: Column 1 goes left and Column 2 goes
                                    // right, both ordered by Group then OrderNo.
                                    List<string> leftPal = this.ListDetailModel.Where(u => u.Column == 1).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> rightPal = this.ListDetailModel.Where(u => u.Column == 2).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();

                                    lresult.Add(string.Format("{0}", "<div class=\"row\">"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-8\">"));
                                    lresult.AddRange(GenAllListView(leftPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-4 p-l-0\">"));
                                    lresult.AddRange(GenAllListView(rightPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "</div>"));
                                }
                                break;
                            case "LeftSmallRightBig":
                                {
                                    // Same as above with the widths swapped, so Column 1 is narrow
                                    // and Column 2 is wide.
                                    List<string> leftPal = this.ListDetailModel.Where(u => u.Column == 1).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> rightPal = this.ListDetailModel.Where(u => u.Column == 2).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    lresult.Add(string.Format("{0}", "<div class=\"row\">"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-4\">"));
                                    lresult.AddRange(GenAllListView(leftPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-8 p-l-0\">"));
                                    lresult.AddRange(GenAllListView(rightPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "</div>"));
                                }
                                break;
                            case "ThreeColumn":
                                {
                                    // Three panels that are 3, 6 and 3 wide, filled from Column
                                    // values 1, 2 and 3.
                                    List<string> leftPal = this.ListDetailModel.Where(u => u.Column == 1).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> middlePal = this.ListDetailModel.Where(u => u.Column == 2).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> rightPal = this.ListDetailModel.Where(u => u.Column == 3).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    lresult.Add(string.Format("{0}", "<div class=\"row\">"));


                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-3\">"));
                                    lresult.AddRange(GenAllListView(leftPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-6 p-l-0\">"));
                                    lresult.AddRange(GenAllListView(middlePal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "    <div class=\"col-md-3 p-l-0\">"));
                                    lresult.AddRange(GenAllListView(rightPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "    </div>"));
                                    lresult.Add(string.Format("{0}", "</div>"));
                                }
                                break;
                            case "ThreeRow":
                                {
                                    // Full-width rows stacked in the order of Column values 1, 2
                                    // and 3.
                                    List<string> leftPal = this.ListDetailModel.Where(u => u.Column == 1).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> middlePal = this.ListDetailModel.Where(u => u.Column == 2).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    List<string> rightPal = this.ListDetailModel.Where(u => u.Column == 3).OrderBy(u => u.Group).ThenBy(u => u.OrderNo).Select(u => u.ClassName).ToList<string>();
                                    lresult.Add(string.Format("{0}", "        <div class=\"row\">"));
                                    lresult.Add(string.Format("{0}", "            <div class=\"col-md-12\">"));
                                    lresult.AddRange(GenAllListView(leftPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "            </div>"));
                                    lresult.Add(string.Format("{0}", "        </div>"));
                                    lresult.Add(string.Format("{0}", "        <div class=\"row\">"));
                                    lresult.Add(string.Format("{0}", "            <div class=\"col-md-12\">"));
                                    lresult.AddRange(GenAllListView(middlePal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "            </div>"));
                                    lresult.Add(string.Format("{0}", "        </div>"));
                                    lresult.Add(string.Format("{0}", "        <div class=\"row\">"));
                                    lresult.Add(string.Format("{0}", "          <div class=\"col-md-12\">"));
                                    lresult.AddRange(GenAllListView(rightPal, mastermodel, task));
                                    lresult.Add(string.Format("{0}", "          </div>"));
                                    lresult.Add(string.Format("{0}", "       </div>"));
                                }
                                break;
                            // An unknown layout name leaves the wrapper empty, just as an unknown
                            // name leaves the material card body empty.
                            default:
                                break;

                        }
                        lresult.Add(string.Format("{0}", "</div>"));
                        lresult.Add(string.Format("{0}", "@section popup{"));
                        lresult.Add(string.Format("{0}", "}"));
                        lresult.Add(string.Format("{0}", "@section scripts{"));
                        // The carousel script is rendered first in the scripts section, ahead of
                        // the model's script partial and the inline script that builds and binds
                        // the view model.
                        if (haveingridslick)
                        {
                            lresult.Add(string.Format("{0}", "    @Scripts.Render(\"~/plugins/slick\")"));
                        }
                        lresult.Add(string.Format("{0}", "    <partial name=\"_" + task.ModelName + "_JScript\" />"));
                        lresult.Add(string.Format("{0}", "    <script type=\"text/javascript\">"));
                        lresult.Add(string.Format("{0}", "        var mv = new " + task.ModelName + "ViewModel();"));
                        lresult.Add(string.Format("{0}", "        mv.initData();"));
                        lresult.Add(string.Format("{0}", "        ko.applyBindings(mv);"));
                        lresult.Add(string.Format("{0}", "    </script>"));
                        lresult.Add(string.Format("{0}", "}"));
                    }
                    break;
                // Any theme other than homer, material or inspinia produces no markup, so the
                // caller gets an empty list.
                default:
                    break;
            }

            // The list returned is the one built above and is never null. It is empty only when
            // the theme text matched no case.
            return lresult;
        }
    }
}
