/*
 * Builds Razor markup with Knockout bindings, as lists of lines, for generated views: a
 * detail-table grid with its row template, a button bar picked by name, and grouped view and edit
 * field layouts. It also writes generated files from a task's folder and file name. Each Gen
 * method returns a new List<string> and hands per-field markup to CommonService. Form controls
 * such as txtTheme, chkExportPDF, txtController, txtAction and cmbMaster are read at call time, so
 * the output follows the form's current state.
 */
using APITestApp.Business;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace APITestApp
{
    public partial class FormGenDetail : Form
    {
        /// <summary>
        /// Emits a bordered table whose header has one empty leading cell and then one localized
        /// label per selected property, plus a tbody bound to a Knockout template. The row cells
        /// come from CommonService.ConvertToTableViewHtmlControl, walking the same property
        /// sequence as the header, so header and row columns line up. For example, detailmodel
        /// "Line" and order "2" give the grid id "gridLine2" and the template "Line2Item", while
        /// the bound array stays "arrLine".
        /// </summary>
        private List<string> GenMasterDetaitlViewDetailHtmlTable(string mastermodel, string detailmodel, List<PropertyGenInfo> listProperty, GenCodeInfo genInf, string order)
        {
            var sTheme = txtTheme.Text;

            var arr = new List<string>();
            // First throws InvalidOperationException when no property has IsPrimaryKey set, so
            // callers must supply a list that marks a key.
            var primaryColumn = listProperty.First(p => p.IsPrimaryKey);
            // Audit columns, the primary key and the foreign key named after the master are left
            // out of the grid; master "Order" excludes "OrderID".
            var exceptString = new[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate", primaryColumn.PropertyName, mastermodel + "ID" };
            // This is a deferred query and is enumerated twice, once for the header and once for
            // the row template. Both passes yield the same items in the same order because
            // listProperty is not changed between them.
            var listPropertySelect = listProperty.Where(p => !exceptString.Contains(p.PropertyName) && p.IsGen);

            arr.Add(string.Format("<div id=\"grid{0}\" class='contenttable'>", detailmodel + order));
            arr.Add(string.Format("{0}", "    <table width=\"100%\" class=\"table table-bordered table-hover\">"));
            arr.Add(string.Format("{0}", "        <thead>"));
            arr.Add(string.Format("{0}", "            <tr>"));
            arr.Add(string.Format("{0}", "                <td  style=\"text-align: center\">"));
            arr.Add(string.Format("{0}", "                </td>"));
            foreach (var item in listPropertySelect)
            {
                arr.Add(string.Format("{0}", "                <td   style=\"text-align:center;\" >" + "@Localizer[\"Label_Table_" + item.PropertyName + "\"]  "));
                arr.Add(string.Format("{0}", "                </td>"));
            }
            arr.Add(string.Format("{0}", "            </tr>"));
            arr.Add(string.Format("{0}", "        </thead>"));
            // The template name here must match the script id written below, or Knockout cannot
            // find the row template. Only the template name carries the order suffix; the foreach
            // array name does not.
            arr.Add(string.Format("{0}", "        <tbody data-bind=\"template:{name:'" + detailmodel + order + "Item',foreach:arr" + detailmodel + "}\">"));
            arr.Add(string.Format("{0}", "        </tbody>"));
            arr.Add(string.Format("{0}", "    </table>"));
            arr.Add(string.Format("{0}", "</div>"));
            // The text/html type keeps the browser from running the block as script, so Knockout
            // can read its content as the row template.
            arr.Add(string.Format("{0}", "<script id=\"" + detailmodel + order + "Item\" type=\"text/html\">"));
            arr.Add(string.Format("{0}", "<tr>"));

            foreach (var item in listPropertySelect)
            {
                CommonService.ConvertToTableViewHtmlControl(arr, item, sTheme);
            }
            arr.Add(string.Format("{0}", "</tr>"));
            arr.Add(string.Format("{0}", "</script>"));
            return arr;
        }

        /// <summary>
        /// Picks a button layout by the controlbar string; an unknown name returns an empty list.
        /// "EditBarTitle" emits markup only when viewtype is "MasterDetailsEdit" and is empty for
        /// any other view type. Every bar's buttons are shown only while
        /// $root.processing().completed() equals 100. title is used only by "ViewBarTitle".
        /// </summary>
        private List<string> GenControlBar(string viewtype, string controlbar, string title, string mainmodel, string mastermodel, GenCodeInfo genInf)
        {
            var arr = new List<string>();
            switch (controlbar)
            {
                // Title span plus a Back link to the master controller's Index action.
                case "ViewBarTitle":
                    arr.Add(string.Format("{0}", "    <div class=\"row titleholder\">"));
                    arr.Add(string.Format("{0}", "        <div class=\"col-md-4\">"));
                    arr.Add(string.Format("{0}", "            <div class=\"moduletitle\">"));
                    arr.Add(string.Format("{0}", "                <span>" + title + "</span>"));
                    arr.Add(string.Format("{0}", "            </div>"));
                    arr.Add(string.Format("{0}", "        </div>"));
                    arr.Add(string.Format("{0}", "        <div class=\"pull-right\" data-bind=\"visible: $root.processing().completed() == 100\">"));
                    arr.Add(string.Format("{0}", "            &nbsp;<a class=\"btn btn-default\" href=\"@Url.Action(\"Index\", \"" + mastermodel + "\")\">Back</a>"));
                    arr.Add(string.Format("{0}", "        </div>"));
                    arr.Add(string.Format("{0}", "    </div>"));
                    break;

                // Same as ViewBarTitle without the title column.
                case "ViewBar":
                    arr.Add(string.Format("{0}", "    <div class=\"row titleholder\">"));
                    arr.Add(string.Format("{0}", "        <div class=\"pull-right\" data-bind=\"visible: $root.processing().completed() == 100\">"));
                    arr.Add(string.Format("{0}", "            &nbsp;<a class=\"btn btn-default\" href=\"@Url.Action(\"Index\", \"" + mastermodel + "\")\">Back</a>"));
                    arr.Add(string.Format("{0}", "        </div>"));
                    arr.Add(string.Format("{0}", "    </div>"));
                    break;

                // Edit shows while isEdit() is false, and Save and Cancel show while it is true,
                // using Knockout containerless if comments. The click handlers are named
                // startEdit, startSave and cancel plus mastermodel, so the generated view model
                // must expose exactly those names.
                case "EditBar":
                    arr.Add(string.Format("{0}", "    <div class=\"row titleholder\" >"));
                    arr.Add(string.Format("{0}", "        <div class=\"col-md-4\">"));
                    arr.Add(string.Format("{0}", "        </div>"));
                    arr.Add(string.Format("{0}", "        <div class=\"pull-right\" data-bind=\"visible: $root.processing().completed() == 100\">"));
                    arr.Add(string.Format("{0}", "            <!-- ko if: isEdit() == false -->"));
                    arr.Add(string.Format("{0}", "            <a class=\"btn btn-default\" data-bind=\"click: $root.startEdit" + mastermodel + " \"><i class=\"glyphicon glyphicon-pencil\"></i>&nbsp;Edit</a>"));
                    arr.Add(string.Format("{0}", "            <!-- /ko -->"));
                    arr.Add(string.Format("{0}", "            <!-- ko if: isEdit() == true -->"));
                    arr.Add(string.Format("{0}", "            <a class=\"btn btn-default\" data-bind=\"click: $root.startSave" + mastermodel + "\"><i class=\"glyphicon glyphicon-ok\"></i>&nbsp;Save</a>&nbsp; "));
                    arr.Add(string.Format("{0}", "            <a class=\"btn btn-default\" data-bind=\"click: $root.cancel" + mastermodel + "\"><i class=\"glyphicon glyphicon-refresh\"></i>&nbsp;Cancel</a>"));
                    arr.Add(string.Format("{0}", "            <!-- /ko -->"));
                    arr.Add(string.Format("{0}", "            &nbsp;<a class=\"btn btn-default\" data-bind=\"visible: allowRemove,click: $root.delete" + mastermodel + "\"><i class=\"glyphicon glyphicon-remove\"></i>&nbsp;Delete</a>"));
                    // The PDF button is added only when the checkbox is ticked and is visible only
                    // while the master's ID observable is above 0. Its tooltip and text are
                    // resource paths built from the project name, the trimmed controller and
                    // action text, and mastermodel.
                    if (chkExportPDF.Checked)
                    {
                        arr.Add(string.Format("{0}", "                 &nbsp;<button class=\"btn btn-default\" data-bind=\"visible:" + CommonService.ConvertToVariable(mastermodel) + "ID()>0 ,click:$root.exportPDFReport\" title=\"@" + genInf.ProjectName + ".Resource." + txtController.Text.Trim() + "." + txtAction.Text.Trim() + "." + mastermodel + "_Button_ExportPDF_Tooltip\">@" + genInf.ProjectName + ".Resource." + txtController.Text.Trim() + "." + txtAction.Text.Trim() + "." + mastermodel + "_Button_ExportPDF</button>"));
                    }
                    arr.Add(string.Format("{0}", "            &nbsp;<a class=\"btn btn-default\" href=\"@Url.Action(\"Index\", \"" + mastermodel + "\")\">Back</a>&nbsp;"));
                    arr.Add(string.Format("{0}", "        </div>"));
                    arr.Add(string.Format("{0}", "    </div>"));
                    break;

                // Unlike EditBar, the buttons sit inside a ko with block on the master object
                // taken from $root's VM, use finishEdit and cancelEdit handler names, and Back
                // targets the Admin action instead of Index.
                case "EditBarTitle":
                    switch (viewtype)
                    {
                        case "MasterDetailsEdit":
                            arr.Add(string.Format("{0}", "    <div class=\"row titleholder\">"));
                            arr.Add(string.Format("{0}", "        <div class=\"col-md-4\">"));
                            arr.Add(string.Format("{0}", "            <div class=\"moduletitle\">"));
                            arr.Add(string.Format("{0}", "            </div>"));
                            arr.Add(string.Format("{0}", "        </div>"));
                            arr.Add(string.Format("{0}", "        <div class=\"pull-right\" data-bind=\"visible: $root.processing().completed() == 100\">"));
                            arr.Add(string.Format("{0}", "            <!-- ko with: $root." + CommonService.ConvertToVariable(mastermodel) + "VM()." + CommonService.ConvertToVariable(mastermodel) + " -->"));
                            arr.Add(string.Format("{0}", "            <!-- ko if: isEdit() == false -->"));
                            arr.Add(string.Format("{0}", "            <a class=\"btn btn-default\" data-bind=\"click: $root.startEdit" + mastermodel + " \"><i class=\"glyphicon glyphicon-pencil\"></i>&nbsp;Edit</a>"));
                            arr.Add(string.Format("{0}", "            <!-- /ko -->"));
                            arr.Add(string.Format("{0}", "            <!-- ko if: isEdit() == true -->"));
                            arr.Add(string.Format("{0}", "            <a class=\"btn btn-default\" data-bind=\"click: $root.finishEdit" + mastermodel + "\"><i class=\"glyphicon glyphicon-ok\"></i>&nbsp;Save</a>&nbsp; "));
                            arr.Add(string.Format("{0}", "            <a class=\"btn btn-default\" data-bind=\"click: $root.cancelEdit" + mastermodel + "\"><i class=\"glyphicon glyphicon-refresh\"></i>&nbsp;Cancel</a>"));
                            arr.Add(string.Format("{0}", "            <!-- /ko -->"));
                            arr.Add(string.Format("{0}", "            &nbsp;<a class=\"btn btn-default\" data-bind=\"visible: allowRemove,click: $root.delete" + mastermodel + "\"><i class=\"glyphicon glyphicon-remove\"></i>&nbsp;Delete</a>"));
                            arr.Add(string.Format("{0}", "            &nbsp;<a class=\"btn btn-default\" href=\"@Url.Action(\"Admin\", \"" + mastermodel + "\")\">Back</a>&nbsp;"));
                            // This closes the with block, so the optional PDF button below binds
                            // in the outer context rather than against the master object, and its
                            // text comes from Localizer.
                            arr.Add(string.Format("{0}", "            <!-- /ko -->"));

                            if (chkExportPDF.Checked)
                            {
                                arr.Add(string.Format("{0}", "                 &nbsp;<button class=\"btn btn-default\" data-bind=\"visible:" + CommonService.ConvertToVariable(mastermodel) + "ID()>0 ,click:$root.exportPDFReport\">@Localizer[\"" + mastermodel + "_Button_ExportPDF\"]</button>"));

                            }
                            arr.Add(string.Format("{0}", "        </div>"));
                            arr.Add(string.Format("{0}", "    </div>"));
                            break;
                    }
                    // Exits the outer switch; without it, control would fall out of the case and
                    // the compiler would reject the code.
                    break;
            }
            return arr;
        }

        /// <summary>
        /// Filters to generated properties and sorts by Group, so each group's items are
        /// contiguous, which the counting below relies on. currentColumnCount holds the size of the
        /// current group and is passed to each control call. currentRowCount counts the items
        /// placed in that group and is reset when it reaches the group size. For groups A with 3
        /// items and B with 2, the first three calls get 3 and the next two get 2. An empty
        /// selection yields a warning alert instead of rows.
        /// </summary>
        private List<string> GenHTMLViewControls(List<PropertyGenInfo> listP, GenCodeInfo genInf)
        {
            // The theme is lower-cased here, while the detail-table method passes txtTheme.Text
            // unchanged.
            var sTheme = txtTheme.Text.ToLower();
            var arr = new List<string>();
            var listPropertySelect = listP.Where(u => u.IsGen).OrderBy(u => u.Group).ToList();

            int currentColumnCount;
            int currentRowCount;
            // Stays empty and is passed as-is to every control call.
            string mastertitle = "";
            string resFileStr;
            if (listPropertySelect.Count > 0)
            {
                var group = listPropertySelect[0].Group;
                currentColumnCount = listPropertySelect.Count(u => u.Group == group);
                currentRowCount = 0;


                arr.Add(string.Format("{0}","        <div class=\"row\"> "));
                arr.Add(string.Format("{0}","            <div class=\"col-md-12\"> "));
                foreach (var item in listPropertySelect)
                {
                    currentRowCount += 1;
                    // The resource key is ClassName_Label_PropertyName, for example
                    // Order_Label_Total.
                    resFileStr = "@Localizer[\"" + item.ClassName + "_Label_" + item.PropertyName + "\"]";
                    CommonService.ConvertToViewDetailHTMLControl(arr, item, genInf, mastertitle, genApp.ListClass, currentColumnCount, resFileStr, sTheme);

                    if (currentRowCount == currentColumnCount)
                    {
                        // IndexOf finds the item's position so the next item's group can be read
                        // when the current group is full.
                        var index = listPropertySelect.IndexOf(item);
                        // The last item has no following group, so the counters are left as they
                        // are.
                        if (index < listPropertySelect.Count - 1)
                        {
                            currentRowCount = 0;
                            group = listPropertySelect[index + 1].Group;
                            currentColumnCount = listPropertySelect.Count(u => u.Group == group);
                        }
                    }
                }
                arr.Add(string.Format("{0}","            </div> "));
                arr.Add(string.Format("{0}","        </div> "));

            }
            else
            {
                arr.Add(string.Format("{0}","        <div class=\"alert alert-warning\" role=\"alert\">No implemented content. </div>"));
            }

            return arr;
        }

        /// <summary>
        /// The edit counterpart of GenHTMLViewControls. It uses the same group counting, calls
        /// ConvertToEditDetailHTMLControl, and adds an inner row wrapper.
        /// </summary>
        private List<string> GenHTMLEditControls(List<PropertyGenInfo> listP, GenCodeInfo genInf)
        {
            var sTheme = txtTheme.Text.ToLower();
            var arr = new List<string>();
            var listPropertySelect = listP.Where(u => u.IsGen).OrderBy(u => u.Group).ToList();

            int currentColumnCount;
            int currentRowCount;
            string masterTitle = "";
            string resFileStr;
            if (listPropertySelect.Count > 0)
            {
                var group = listPropertySelect[0].Group;
                currentColumnCount = listPropertySelect.Count(u => u.Group == group);
                currentRowCount = 0;


                arr.Add(string.Format("{0}","        <div class=\"row\"> "));
                arr.Add(string.Format("{0}","            <div class=\"col-md-12\"> "));
                // Three wrappers are opened here and closed in reverse order after the loop.
                arr.Add(string.Format("{0}","               <div class=\"row\"> "));
                foreach (var item in listPropertySelect)
                {
                    currentRowCount += 1;
                    resFileStr = "@Localizer[\"" + item.ClassName + "_Label_" + item.PropertyName + "\"]";
                    CommonService.ConvertToEditDetailHTMLControl(arr, item, genInf, masterTitle, genApp.ListClass, currentColumnCount, resFileStr, sTheme);

                    if (currentRowCount == currentColumnCount)
                    {
                        var index = listPropertySelect.IndexOf(item);
                        if (index < listPropertySelect.Count - 1)
                        {
                            currentRowCount = 0;
                            group = listPropertySelect[index + 1].Group;
                            currentColumnCount = listPropertySelect.Count(u => u.Group == group);
                        }
                    }
                }
                arr.Add(string.Format("{0}","               </div> "));
                arr.Add(string.Format("{0}","            </div> "));
                arr.Add(string.Format("{0}","        </div> "));

            }
            else
            {
                arr.Add(string.Format("{0}","        <div class=\"alert alert-warning\" role=\"alert\">No implemented content. </div>"));
            }

            return arr;
        }

        private void GenHTMLViewTestFile(GenCodeInfo task)
        {
            // The target path is the task folder joined with its file name.
            var filepath = Path.Combine(task.Folder, task.FileName);
            var arr = GenHTMLViewTest();
            WriteToFile(filepath, arr);
        }

        private List<string> GenHTMLViewTest()
        {
            var arr = new List<string>();
            return arr;
        }

        /// <summary>
        /// Creates the task folder when it is missing, then writes the script lines to folder plus
        /// file name.
        /// </summary>
        private void GenTestJScriptFile(GenCodeInfo task)
        {
            if (!Directory.Exists(task.Folder))
            {
                Directory.CreateDirectory(task.Folder);
            }
            var filepath = Path.Combine(task.Folder, task.FileName);
            var arr = GenTestJScript();
            WriteToFile(filepath, arr);
        }

        private List<string> GenTestJScript()
        {
            var arr = new List<string>();

            return arr;
        }

        /// <summary>
        /// Collects name lists for GenResource: the sorted chosen detail class names, the ClassMap
        /// of each generated DropDownList and PopupSelect property of ListProperty, and, per detail
        /// model, one PopupSelect ClassMap. The master name comes from cmbMaster, and the result is
        /// written to the task path.
        /// </summary>
        private void GenResourceFile(GenCodeInfo task)
        {
            if (!Directory.Exists(task.Folder))
            {
                Directory.CreateDirectory(task.Folder);
            }
            var filepath = Path.Combine(task.Folder, task.FileName);
            var sMaster = cmbMaster.Text;

            var additional_dropdown = new List<string>();
            var additional_popupselect = new List<string>();
            var detailmodels = new List<string>();
            var additional_classproperty = new List<string>();

            // The guard checks ListDetailModel, but the names come from ChosenDetailModels. When
            // ListDetailModel is empty, detailmodels stays empty and no detail lookups happen.
            if (ListDetailModel.Count > 0)
            {
                detailmodels = ChosenDetailModels.OrderBy(u => u.ClassName).Select(u => u.ClassName).ToList();
            }

            if (ListProperty.Count(u => u.IsGen && u.ControlType == "DropDownList") > 0)
            {
                // ClassMap values are sorted but not deduplicated, so two dropdowns mapped to the
                // same class add that name twice, next to each other.
                additional_dropdown = ListProperty.Where(u => u.IsGen && u.ControlType == "DropDownList").OrderBy(u => u.ClassMap).Select(u => u.ClassMap).ToList();
            }

            if (ListProperty.Count(u => u.IsGen && u.ControlType == "PopupSelect") > 0)
            {
                additional_popupselect = ListProperty.Where(u => u.IsGen && u.ControlType == "PopupSelect").OrderBy(u => u.ClassMap).Select(u => u.ClassMap).ToList();
            }
            foreach (var detailmodel in detailmodels)
            {
                // Only the first generated PopupSelect property of each detail model is taken, so
                // each detail model adds at most one entry, looked up in genApp.ListProperty
                // rather than ListProperty.
                if (genApp.ListProperty.Count(u => u.ClassName == detailmodel && u.IsGen && u.ControlType == "PopupSelect") > 0)
                {
                    var model = genApp.ListProperty.First(u => u.ClassName == detailmodel && u.IsGen && u.ControlType == "PopupSelect");
                    additional_classproperty.Add(model.ClassMap);
                }
            }
            var arr = GenResource(task, sMaster, detailmodels, additional_dropdown, additional_popupselect, additional_classproperty);
            WriteToFile(filepath, arr);
        }
    }
}
