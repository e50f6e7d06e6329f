/*
 * Generates the Razor markup for a master/detail edit page and writes it to disk. The markup is
 * built as a list of lines. GenHTMLViewFile reads the form's controls and the properties marked
 * for generation, then picks a builder by view type. GenMasterDetaitlEditHTMLView emits the page
 * shell, one grid per chosen detail model, the popups and the Knockout bootstrap script.
 * GenMasterDetailEditDetailHtmlTable builds each grid and its row template. GenValidationField
 * emits JavaScript validation cases for a single property.
 */
using APITestApp.Business;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;


namespace APITestApp
{
    public partial class FormGenListView : Form
    {
        /// <summary>
        /// Returns the JavaScript lines of one `case` block for the property's converted variable
        /// name, or an empty list when ValidateType is none of the three handled values. The
        /// emitted code refers to `item` and `fieldname`, so the caller must place these lines
        /// inside a switch where both names are in scope. The leading spaces in each literal set
        /// the indentation of the generated file.
        /// </summary>
        private List<string> GenValidationField(PropertyGenInfo p)
        {
            var result = new List<string>();
            switch (p.ValidateType)
            {
                // Marks the field invalid with "*" when its observable reads as empty string or
                // null, and valid otherwise.
                case "Required":
                    result.Add($@"{@"                case """ + CommonService.ConvertToVariable(p.PropertyName) + @""":"}");
                    result.Add($@"{@"                    if (item." + CommonService.ConvertToVariable(p.PropertyName) + @"() == """" || item." + CommonService.ConvertToVariable(p.PropertyName) + @"() == null) {"}");
                    result.Add($@"{@"                        item.valManager().set(fieldname, false, ""*"");"}");
                    result.Add($@"{@"                    } else {"}");
                    result.Add($@"{@"                        item.valManager().set(fieldname, true, """");"}");
                    result.Add($@"{@"                    }"}");
                    result.Add($@"{@"                    break;"}");
                    break;

                // A value of exactly 0 skips the required-failure branch because of the `!==0`
                // guard and goes on to the number check. Example: 0 gives valid, "" or null gives
                // "*", and "abc" gives isNaN true and so "Invalid".
                case "NumberRequired":
                    result.Add($@"{@"                case """ + CommonService.ConvertToVariable(p.PropertyName) + @""":"}");
                    result.Add($@"{@"                    if (item." + CommonService.ConvertToVariable(p.PropertyName) + @"()!==0&&(item." + CommonService.ConvertToVariable(p.PropertyName) + @"() === """" || item." + CommonService.ConvertToVariable(p.PropertyName) + @"() == null)) {"}");
                    result.Add($@"{@"                        item.valManager().set(fieldname, false, ""*"");"}");
                    result.Add($@"{@"                    } else {"}");
                    result.Add($@"{@"                        if (isNaN(item." + CommonService.ConvertToVariable(p.PropertyName) + @"()))"}");
                    result.Add($@"{@"                        {"}");
                    result.Add($@"{@"                            item.valManager().set(fieldname, false, ""Invalid"");"}");
                    result.Add($@"{@"                        }"}");
                    result.Add($@"{@"                        else"}");
                    result.Add($@"{@"                        {"}");
                    result.Add($@"{@"                            item.valManager().set(fieldname, true, """");"}");
                    result.Add($@"{@"                        }"}");
                    result.Add($@"{@"                    }"}");
                    result.Add($@"{@"                    break;"}");
                    break;

                // Unlike NumberRequired, an empty or null value counts as valid here. Only a
                // non-empty value that isNaN rejects gets "Invalid".
                case "NumberNull":
                    result.Add($@"{@"                case """ + CommonService.ConvertToVariable(p.PropertyName) + @""":"}");
                    result.Add($@"{@"                    if (item." + CommonService.ConvertToVariable(p.PropertyName) + @"() == """" || item." + CommonService.ConvertToVariable(p.PropertyName) + @"() == null) {"}");
                    result.Add($@"{@"                        item.valManager().set(fieldname, true, """");"}");
                    result.Add($@"{@"                    } else {"}");
                    result.Add($@"{@"                        if (isNaN(item." + CommonService.ConvertToVariable(p.PropertyName) + @"()))"}");
                    result.Add($@"{@"                        {"}");
                    result.Add($@"{@"                            item.valManager().set(fieldname, false, ""Invalid"");"}");
                    result.Add($@"{@"                        }"}");
                    result.Add($@"{@"                        else"}");
                    result.Add($@"{@"                        {"}");
                    result.Add($@"{@"                            item.valManager().set(fieldname, true, """");"}");
                    result.Add($@"{@"                        }"}");
                    result.Add($@"{@"                    }"}");
                    result.Add($@"{@"                    break;"}");
                    break;
            }
            return result;
        }

        /// <summary>
        /// Collects the generation settings from the form controls and the filtered property list,
        /// builds the lines for the selected view type, and hands them to WriteToFile. For a view
        /// type other than the two handled ones, the empty list created here is what gets written.
        /// </summary>
        private void GenHTMLViewFile(GenCodeInfo task)
        {
            var result = new List<string>();

            // The target folder is created on demand so that writing the file does not fail on a
            // fresh output path.
            if (!Directory.Exists(task.Folder))
            {
                Directory.CreateDirectory(task.Folder);
            }
            string fileName = Path.Combine(task.Folder, task.FileName);

            // Only properties flagged IsGen take part. Both the page and the detail grids
            // downstream see this filtered list.
            List<PropertyGenInfo> listProperty = ListProperty.Where(u => u.IsGen == true).ToList();
            string viewtype = cmbViewType.Text;
            string controlbar = cmbControlBar.Text;
            string title = txtTitle.Text;
            // Stays empty in this method. Downstream it becomes part of the excluded column name
            // `mastermodel + "ID"`.
            string mastermodel = string.Empty;
            List<string> detailmodels = new List<string>();
            List<string> lookuppopups = new List<string>();
            List<string> popselects = new List<string>();

            // ListDetailModel being non-empty is the gate, but the names themselves come from
            // ChosenDetailModels.
            if (ListDetailModel.Count > 0)
            {
                detailmodels = ChosenDetailModels.Select(u => u.ClassName).ToList();
            }

            if (ListProperty.Where(u => u.IsGen == true && u.ControlType == "DropDownList").Count() > 0)
            {
                lookuppopups = ListProperty.Where(u => u.IsGen == true && u.ControlType == "DropDownList").Select(u => u.ClassMap).ToList();
            }
            // Each PopupSelect property contributes its ClassMap. Duplicates are kept here and
            // removed later with Distinct when the popups are emitted.
            if (ListProperty.Where(u => u.IsGen == true && u.ControlType == "PopupSelect").Count() > 0)
            {
                popselects = ListProperty.Where(u => u.IsGen == true && u.ControlType == "PopupSelect").Select(u => u.ClassMap).ToList();
            }

            string mainmodel = txtMainModel.Text;            

            switch (viewtype)
            {
                case "ListViews":
                    // The list-view builder takes no popup list. Only the edit builder receives
                    // popselects.
                    result = GenMasterDetaitlViewHTMLView(task, listProperty, viewtype, controlbar, title, mainmodel, mastermodel, detailmodels);
                    break;

                case "ListEdits":
                    result = GenMasterDetaitlEditHTMLView(task, listProperty, viewtype, controlbar, title, mainmodel, mastermodel, detailmodels, popselects);
                    break;
            }

            WriteToFile(fileName, result);
        }

        /// <summary>
        /// Emits the whole .cshtml page. It sets the layout, adds a panel whose heading reads
        /// localized Title and Title_Tooltip resources, places one Knockout `with:` block per
        /// detail model, renders the popup section for each distinct popup model, and ends with the
        /// scripts section that creates and binds the page view model.
        /// </summary>
        private List<string> GenMasterDetaitlEditHTMLView(GenCodeInfo task, List<PropertyGenInfo> listP, string viewtype, string controlbar, string title, string mainmodel, string mastermodel, List<string> detailmodels, List<string> lookuppopupmodels)
        {
            #region "HTML"
            var result = new List<string>();

            result.Add($@"{@"@{"}");
            result.Add($@"{@"    Layout = ""~/Views/Shared/_MainLayout.cshtml"";"}");
            result.Add($@"{@"}"}");
            result.Add($@"{@"@section styleContent{"}");
            result.Add($@"{@"}"}");
            result.Add($@"{@"<div class=""content"">"}");
            result.Add($@"{@"    <div class=""row"">"}");
            result.Add($@"{@"        <div class=""col-md-12"">"}");
            result.Add($@"{@"            <div class=""hpanel hblue"">"}");
            result.Add($@"{@"                <div class=""panel-heading hbuilt"">"}");
            result.Add($@"{@"                    <div class=""panel-tools"">"}");
            result.Add($@"{@"                        <a class=""showhide""><i class=""fa fa-chevron-up""></i></a>"}");
            result.Add($@"{@"                        @*<a class=""closebox""><i class=""fa fa-times""></i></a>*@"}");
            result.Add($@"{@"                    </div>"}");
            result.Add($@"{@"                    @*<div id=""hbreadcrumb"" class=""pull-right m-t-lg"">"}");
            result.Add($@"{@"                        <ol class=""hbreadcrumb breadcrumb"">"}");
            result.Add($@"{@"                            <li><a href=""#"">Name</a></li>"}");
            result.Add($@"{@"                            <li class=""active"">"}");
            result.Add($@"{@"                                <span>Title</span>"}");
            result.Add($@"{@"                            </li>"}");
            result.Add($@"{@"                        </ol>"}");
            result.Add($@"{@"                    </div>*@"}");
            result.Add($@"{@""}");
            // The resource path is built from the app's MVC name plus the controller and action
            // text boxes, so the generated view expects resource entries named
            // `<controller>.<action>.Title` and `Title_Tooltip`.
            result.Add($@"{@"                    <h2 class=""pagetitle font-light m-b-xs"">@" + genApp.MVCName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text + @".Title  </h2>"}");
            result.Add($@"{@"                    <small class=""pagetitle"">@" + genApp.MVCName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text + @".Title_Tooltip </small>"}");
            result.Add($@"{@""}");
            result.Add($@"{@"                </div>"}");
            result.Add($@"{@"                <div class=""panel-body"">"}");

            // `seen` counts how many times each repeated detail model has been emitted so far.
            // This lets each repeat get its own numeric suffix.
            var seen = new List<string>();
            int count = 0;
            foreach (string p in detailmodels)
            {
                // Counts the occurrences of this model in the whole list. A model that appears
                // only once gets no suffix at all.
                count = detailmodels.Count(u => u == p);
                if (count > 1)
                {
                    seen.Add(p);
                    // i is the 1-based ordinal of this occurrence. Example: ["Line","Line","Note"]
                    // gives suffix 1 then 2 for Line and none for Note. Each Line block binds to a
                    // distinct `<converted>1sVM` / `<converted>2sVM` and passes "1" / "2" as the
                    // grid order.
                    var i = seen.Count(u => u == p);
                    // Detail columns come from genApp.ListProperty by class name, not from the
                    // listP passed in, so they are not limited by the main form's IsGen filter at
                    // this point.
                    var listDetailProperty = genApp.ListProperty.Where(u => u.ClassName == p).ToList();

                    result.Add($@"{@"                    <div class=""row"">"}");
                    result.Add($@"{@"                        <div class=""col-md-12"" data-bind=""with:$root." + CommonService.ConvertToVariable(p) + i.ToString() + @"sVM"">"}");
                    result.AddRange(GenMasterDetailEditDetailHtmlTable(mastermodel, p, listDetailProperty, task, i.ToString()));
                    result.Add($@"{@"                        </div>"}");
                    result.Add($@"{@"                    </div>"}");
                }
                else
                {
                    var listDetailProperty = genApp.ListProperty.Where(u => u.ClassName == p).ToList();

                    result.Add($@"{@"                    <div class=""row"">"}");
                    // Single-occurrence models bind to `$root.<converted name>sVM` and get an
                    // empty order string, so their grid and template ids are the bare model name.
                    result.Add($@"{@"                        <div class=""col-md-12"" data-bind=""with:$root." + CommonService.ConvertToVariable(p) + @"sVM"">"}");
                    result.AddRange(GenMasterDetailEditDetailHtmlTable(mastermodel, p, listDetailProperty, task, ""));
                    result.Add($@"{@"                        </div>"}");
                    result.Add($@"{@"                    </div>"}");
                }
            }
            result.Add($@"{@"                </div>"}");
            result.Add($@"{@"            </div>"}");
            result.Add($@"{@"        </div>"}");
            result.Add($@"{@"    </div>"}");
            result.Add($@"{@"</div>"}");
            result.Add($@"{@"@section popup{"}");

            // Starts with "@" so that each popup's resource references render as Razor
            // expressions. It ends with "." so that GenPopupHTML can append the key name.
            string resourcepath = "@" + genApp.MVCName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text + @".";

            // Distinct ensures that two PopupSelect properties mapping to the same class produce
            // only one popup.
            foreach (var popup in lookuppopupmodels.Distinct())
            {
                result.AddRange(GenPopupHTML(popup, resourcepath));
            }

            result.Add($@"{@"}"}");
            result.Add($@"{@"@section scripts{"}");
            // The partial is emitted before the inline script because that script calls
            // `<ModelName>ViewModel` and needs it declared by then.
            result.Add($@"{@"    <partial name=""_" + task.ModelName + @"_JScript"" />"}");
            result.Add($@"{@"    <script type=""text/javascript"">"}");
            result.Add($@"{@"        var mv = new " + task.ModelName + @"ViewModel();"}");
            // initData runs before ko.applyBindings, so the view model is populated before
            // Knockout first evaluates the bindings.
            result.Add($@"{@"        mv.initData();"}");
            result.Add($@"{@"        ko.applyBindings(mv);"}");
            result.Add($@"{@"    </script>"}");
            result.Add($@"{@"}"}");
            return result;
            #endregion "HTML"
        }

        /// <summary>
        /// Builds one detail grid: a header row, a Knockout-templated body, a footer with an add
        /// button and pager, and the `&lt;script type="text/html"&gt;` row template holding a
        /// read-only row and an edit row. The `order` suffix is appended to the grid id, the
        /// template id and every `$root` handler name. This keeps repeated detail models apart, and
        /// those names must match the generated view model's functions.
        /// </summary>
        private List<string> GenMasterDetailEditDetailHtmlTable(string mastermodel, string detailmodel, List<PropertyGenInfo> listProperty, GenCodeInfo genInf, string order)
        {
            string theme = txtTheme.Text;
            List<string> result = new List<string>();

            // First throws if no property is marked as primary key, so every detail class must
            // have one.
            var primaryproperty = listProperty.First(p => p.IsPrimaryKey == true);

            // Audit fields, the key and the foreign key to the master are left out of the grid.
            // Example: with mastermodel "Order", "OrderID" is excluded. Here the caller passes an
            // empty string, so the excluded name is "ID".
            string[] exceptString = { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate", primaryproperty.PropertyName, mastermodel + "ID" };
            var listP = listProperty.Where(p => !exceptString.Contains(p.PropertyName) && p.IsGen == true);

            result.Add($@"<div id=""grid{detailmodel + order}"" class='contenttable'>");
            result.Add($@"{@"    <table width=""100%"" class=""table table-bordered table-hover"">"}");
            result.Add($@"{@"        <thead>"}");
            result.Add($@"{@"            <tr>"}");
            // The blank first header cell sits above the per-row action buttons column.
            result.Add($@"{@"                <td class=""k-header"" style=""text-align: center"">"}");
            result.Add($@"{@"                </td>"}");

            foreach (PropertyGenInfo t in listP)
            {
                // Column labels use genInf.ProjectName for the resource root, while the page
                // heading uses genApp.MVCName.
                result.Add($@"{@"                <td class=""k-header""  style=""text-align:center;"" >@" + genInf.ProjectName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text.Trim() + @"." + detailmodel + @"_Label_" + t.PropertyName + @"  "}");
                result.Add($@"{@"                </td>"}");
            }

            result.Add($@"{@"            </tr>"}");
            result.Add($@"{@"        </thead>"}");
            // The doubled braces escape the interpolation and emit single braces. The template
            // name `<model><order>Item` matches the script id emitted further down. `Arr<model>`
            // carries no suffix and is resolved against the enclosing `with:` view model.
            result.Add($@"        <tbody data-bind=""template:{{name:'{detailmodel + order}Item',foreach:Arr{detailmodel}}}"">");
            result.Add($@"{@"        </tbody>"}");
            result.Add($@"{@"        <tfoot>"}");
            result.Add($@"{@"            <tr>"}");
            // The footer spans one cell per visible property plus the action column. Example: 3
            // generated properties give colspan 4.
            result.Add($@"{@"                <td colspan=""" + (listP.Count() + 1).ToString() + @""">"}");
            result.Add($@"{@"                    <div class=""row"">"}");
            result.Add($@"{@"                        <div class=""control-group col-md-4"">"}");
            result.Add($@"{@"                            <div class=""controls"">"}");
            result.Add($@"{@"                                <a class=""btn btn-default"" data-bind=""click:$root.startAdd" + detailmodel + order + @"""><i class=""glyphicon glyphicon-plus"" title=""@" + genInf.ProjectName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text.Trim() + @"." + detailmodel + @"_Button_AddNew_Tooltip"" ></i>@" + genInf.ProjectName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text.Trim() + @"." + detailmodel + @"_Button_AddNew</a>"}");
            result.Add($@"{@"                            </div>"}");
            result.Add($@"{@"                        </div>"}");
            result.Add($@"{@"                        <div class="" col-md-8"">"}");
            // Inside `with:Paging`, `$parent` is the detail view model that owns the paging
            // handlers.
            result.Add($@"{@"                            <div class=""pull-right"" data-bind=""with:Paging"">"}");
            result.Add($@"{@"                                <ul class=""pagination"">"}");
            result.Add($@"{@"                                   <li > <a data-bind=""html:'@" + genInf.ProjectName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text.Trim() + @"." + detailmodel + @"_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text.Trim() + @"." + detailmodel + @"_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text.Trim() + @"." + detailmodel + @"_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'""></a></li>"}");
            // The previous link is disabled on page 0. The next link below is disabled once
            // PageIndex reaches TotalPages.
            result.Add($@"{@"                                   <li data-bind=""css:{disabled:PageIndex()==0}""><a data-bind=""click:$parent.gotoPrevPage"">&laquo;</a></li>"}");
            result.Add($@"{@"                                   <!-- ko foreach:Pages -->"}");
            // Inside `foreach:Pages` the context is one level deeper, so the handler is reached
            // through `$parents[1]` rather than `$parent`.
            result.Add($@"{@"                                   <li data-bind=""css:{active:$parent.PageIndex()==$data}""><a data-bind=""html:$data ,click:$parents[1].gotoPage"" ></a></li>"}");
            result.Add($@"{@"                                   <!-- /ko -->"}");
            result.Add($@"{@"                                   <li data-bind=""css:{disabled:PageIndex()>=TotalPages()}""><a data-bind=""click:$parent.gotoNextPage"">&raquo;</a></li>"}");
            result.Add($@"{@"                                </ul>"}");
            result.Add($@"{@"                            </div>"}");
            result.Add($@"{@"                        </div>"}");
            result.Add($@"{@"                     </div>"}");
            result.Add($@"{@"                    </td>"}");
            result.Add($@"{@"               </tr>"}");
            result.Add($@"{@"         </tfoot>"}");
            result.Add($@"{@"    </table>"}");
            result.Add($@"{@"</div>"}");
            result.Add($@"<script id=""" + detailmodel + order + @"Item"" type=""text/html"">");
            // Exactly one of the two rows renders per item, depending on IsEdit. The read-only row
            // shows edit and remove buttons gated by AllowEdit and AllowRemove.
            result.Add($@"{@"<!-- ko if: IsEdit() == false -->"}");
            // Items whose EditMode is 'Delete' stay in the array but are hidden. The row class
            // alternates by whether `$index()` is even or odd.
            result.Add($@"{@"<tr data-bind=""visible:EditMode()!='Delete', css:{normalrow:(($index()%2)==0),alternativerow:($index()%2!=0)}"">"}");
            result.Add($@"{@"        <td style=""text-align:center"" class=""col-md-1"" >"}");
            result.Add($@"{@"            <button class=""btn btn-sm"" data-bind=""visible:AllowEdit, click:$root.startEdit" + detailmodel + order + @""" title=""@" + genInf.ProjectName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text.Trim() + @"." + detailmodel + @"_Button_Edit_Tooltip""><i class=""glyphicon glyphicon-pencil"" ></i></button>"}");
            result.Add($@"{@"            <button class=""btn btn-sm"" data-bind=""visible:AllowRemove, click:$root.remove" + detailmodel + order + @""" title=""@" + genInf.ProjectName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text.Trim() + @"." + detailmodel + @"_Button_Remove_Tooltip""><i class=""glyphicon glyphicon-trash"" ></i></button>"}");
            result.Add($@"{@"        </td>"}");
            foreach (PropertyGenInfo p in listP)
            {
                // ConvertToTableViewHtmlControl appends the display cell markup for each column
                // straight into result, in the same order as the header cells.
                CommonService.ConvertToTableViewHtmlControl(result, p, theme);
            }
            result.Add($@"{@"</tr>"}");
            result.Add($@"{@"<!-- /ko -->"}");
            // The edit row swaps in save and cancel buttons wired to finishEdit and cancelEdit,
            // using the same model-plus-order suffix.
            result.Add($@"{@"<!-- ko if: IsEdit() == true -->"}");
            result.Add($@"{@"<tr  data-bind=""visible:EditMode()!='Delete', css:{normalrow:(($index()%2)==0),alternativerow:($index()%2!=0)}"">"}");
            result.Add($@"{@"        <td class=""col-md-1"" style=""text-align:center"" >"}");
            result.Add($@"{@"            <button class=""btn btn-sm"" data-bind=""click:$root.finishEdit" + detailmodel + order + @""" title=""@" + genInf.ProjectName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text.Trim() + @"." + detailmodel + @"_Button_Save_Tooltip""><i class=""glyphicon glyphicon-save"" ></i></button>"}");
            result.Add($@"{@"            <button class=""btn btn-sm"" data-bind=""click:$root.cancelEdit" + detailmodel + order + @""" title=""@" + genInf.ProjectName + @".Resource." + txtController.Text.Trim() + @"." + txtAction.Text.Trim() + @"." + detailmodel + @"_Button_Cancel_Tooltip""><i class=""glyphicon glyphicon-cancel"" ></i></button>"}");
            result.Add($@"{@"        </td>"}");
            foreach (PropertyGenInfo p in listP)
            {
                // Edit cells are appended in the same listP order as the header cells, so columns
                // stay aligned. This variant also receives genInf for resource naming.
                CommonService.ConvertToTableEditHtmlControl(result, p, genInf, theme);
            }
            result.Add($@"{@"</tr>"}");
            result.Add($@"{@"<!-- /ko -->"}");
            result.Add($@"{@"</script>"}");
            return result;
        }
    }
}
