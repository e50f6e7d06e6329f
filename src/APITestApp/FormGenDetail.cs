/*
 * Generates detail-view source files (an HTML view, an optional PDF HTML view, a JavaScript
 * view-model and a resource file) for a chosen master class and the detail classes picked in a
 * grid, using class and property metadata held by genApp. Load fills the combos and binds the
 * property and detail grids to the form's lists. Picking a master replaces ListProperty with that
 * class's filtered properties. Clicking generate builds a fresh task list and sends each IsGen
 * task to a writer by its JobName. The writers read the form's controls and both lists at that
 * moment and write the result line by line through WriteToFile.
 */
using APITestApp.Business;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace APITestApp
{
    public partial class FormGenDetail : Form
    {
        /// <summary>
        /// Backing field for GridSource, created on first use and kept for the life of the form.
        /// </summary>
        private BindingSource _gridSource;
        private BindingSource _detailGridSource;

        /// <summary>
        /// Load and a master change both reuse this one instance and only swap its DataSource, so
        /// gvProperty stays bound to the same source throughout.
        /// </summary>
        private BindingSource GridSource
        {
            get
            {
                if (_gridSource == null)
                    _gridSource = new BindingSource();
                return _gridSource;
            }
        }

        /// <summary>
        /// Same lazy, single-instance pattern as GridSource, feeding the detail-model grid.
        /// </summary>
        private BindingSource DetailGridSource
        {
            get
            {
                if (_detailGridSource == null)
                    _detailGridSource = new BindingSource();
                return _detailGridSource;
            }
        }

        /// <summary>
        /// Rows of the detail grid, bound in Load. The grid writes the classes picked in
        /// colDetailModel into this list, and the generators read it back through
        /// ChosenDetailModels.
        /// </summary>
        public List<ClassGenInfo> ListDetailModel { get; set; }

        // The grid's new row leaves an entry with no class chosen, and "Empty" chooses none: neither is a detail model.
        private IEnumerable<ClassGenInfo> ChosenDetailModels
        {
            // The filter is lazy, so each enumeration rereads the list and sees the grid's latest
            // edits.
            get { return ListDetailModel.Where(u => !string.IsNullOrEmpty(u.ClassName) && u.ClassName != "Empty"); }
        }

        /// <summary>
        /// Starts both lists empty and takes the MVC folder from genApp and the theme and layout
        /// from MySettings. Both class-picking columns list genApp's classes by ClassName, so a
        /// cell's value is the class name itself. The default view type picks which generators run.
        /// </summary>
        private void FormGenDetail_Load(object sender, EventArgs e)
        {
            ListProperty = new List<PropertyGenInfo>();
            ListDetailModel = new List<ClassGenInfo>();
            txtMVCFolder.Text = genApp.MVCName;
            txtTheme.Text = MySettings.ThemeName;
            txtLayout.Text = MySettings.AdminLayout;
            GridSource.DataSource = ListProperty;
            gvProperty.DataSource = GridSource;
            colClassMap.DisplayMember = "ClassName";
            colClassMap.ValueMember = "ClassName";
            colClassMap.DataSource = genApp.ListClass.ToList();
            colDetailModel.DisplayMember = "ClassName";
            colDetailModel.ValueMember = "ClassName";
            colDetailModel.DataSource = genApp.ListClass.ToList();
            cmbMaster.Items.AddRange(genApp.ListClass.Select(u => u.ClassName).ToArray());
            DetailGridSource.DataSource = ListDetailModel;
            gvDetail.DataSource = DetailGridSource;
            cmbViewType.Text = "MasterDetailsView";
        }

        private void cmbMaster_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Leaves out the master's own key (for master "Order" that is "OrderID") and the audit
            // columns.
            string[] exceptString = { cmbMaster.Text + "ID", "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate" };
            // FindAll returns a new list, so choosing another master throws away any IsGen or
            // control edits made in the grid for the previous master. Properties with no
            // SystemType are also dropped.
            ListProperty = genApp.ListProperty.FindAll(u => u.ClassName == cmbMaster.Text && !exceptString.Contains(u.PropertyName) && !string.IsNullOrEmpty(u.SystemType));
            GridSource.DataSource = ListProperty;
        }

        private void btnGen_Click(object sender, EventArgs e)
        {
            // Success is reported only when every task ran. A failure shows nothing, because
            // ExecuteGenCode swallows the exception.
            if (ExecuteGenCode())
            {
                MessageBox.Show("Success Generation");
            }
        }

        private bool ExecuteGenCode()
        {
            // The task list is rebuilt on each click from the current action, controller and MVC
            // folder text, so edits made after an earlier run take effect.
            genApp.GenDetailToDo = new GenCodeDetailToDo(txtAction.Text.Trim(),
                txtController.Text.Trim(), txtMVCFolder.Text.Trim(), genApp.ProjectFolder);
            try
            {
                // An exception in any task stops the loop and returns false. Files written by
                // earlier tasks stay on disk.
                foreach (var item in genApp.GenDetailToDo.ListGenInfo.Where(t => t.IsGen))
                {
                    DoGeneration(item);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void DoGeneration(GenCodeInfo genInf)
        {
            // JobName has to match one of these strings exactly. Any other job is skipped without
            // error.
            switch (genInf.JobName)
            {
                case "Detail HTMLView":
                    GenHTMLViewFile(genInf);
                    // The PDF view is written only together with the HTML view and takes the
                    // master class name.
                    if (chkExportPDF.Checked)
                    {
                        GenPDFHTMLViewFile(genInf, cmbMaster.Text);
                    }
                    break;
                case "Detail JScript":
                    GenVMJScriptFile(genInf);
                    break;
                case "Detail_Resource":
                    GenResourceFile(genInf);
                    break;
            }
        }

        /// <summary>
        /// The file is created or overwritten, and each line gets a line terminator, including the
        /// last. The result is true whenever the method returns; I/O errors surface as exceptions
        /// that reach ExecuteGenCode.
        /// </summary>
        private bool WriteToFile(string fileName, List<string> fileContent)
        {
            using (StreamWriter file = new StreamWriter(fileName))
            {
                foreach (string line in fileContent)
                {
                    file.WriteLine(line);
                }
                return true;
            }
        }

        private void GenVMJScriptFile(GenCodeInfo task)
        {
            if (!Directory.Exists(task.Folder))
            {
                Directory.CreateDirectory(task.Folder);
            }
            List<string> fileContent = new List<string>();
            string fileName = Path.Combine(task.Folder, task.FileName);
            string masterModel = cmbMaster.Text;
            // Sorting by name keeps the generated script the same however the rows were ordered in
            // the grid.
            List<string> listDetailModel = ChosenDetailModels.OrderBy(u => u.ClassName).Select(u => u.ClassName).ToList();
            // Each DropDownList property adds its ClassMap. Two properties mapped to the same
            // class add it twice.
            List<string> listLookupModel = ListProperty.Where(u => u.IsGen && u.ControlType == "DropDownList").Select(u => u.ClassMap).ToList();
            List<string> listLookupPopupModel = ListProperty.Where(u => u.IsGen && u.ControlType == "PopupSelect").Select(u => u.ClassMap).ToList();
            // Detail classes are looked up in genApp's full property list, not in ListProperty.
            // Each detail gives at most its first PopupSelect property, and details without one
            // are dropped. For details A and B where only B has one, mapped to C, the result is
            // ["C"].
            List<string> listDetailPopupModel = listDetailModel.Select(m => genApp.ListProperty.FirstOrDefault(u => u.ClassName == m && u.IsGen && u.ControlType == "PopupSelect"))
                .Where(u => u != null).Select(u => u.ClassMap).ToList();

            // Only the edit view receives the detail popup list. Any other view-type text leaves
            // fileContent empty, and an empty file is still written.
            switch (cmbViewType.Text)
            {
                case "MasterDetailsView":
                    fileContent = GenMasterDetailsViewJScript(task, masterModel, listDetailModel, listLookupModel, listLookupPopupModel);
                    break;
                case "MasterDetailsEdit":
                    fileContent = GenMasterDetailsEditJScript(task, masterModel, listDetailModel, listLookupModel, listLookupPopupModel, listDetailPopupModel);
                    break;
            }
            WriteToFile(fileName, fileContent);
        }

        /// <summary>
        /// Builds the JavaScript switch-case lines that check one property, using the
        /// ConvertToVariable form of its name as both the case label and the accessor. A
        /// ValidateType other than the three handled returns an empty list, so that property adds
        /// no case. Doubled braces produce single braces in the output.
        /// </summary>
        private List<string> GenValidationField(PropertyGenInfo p)
        {
            List<string> listtext = new List<string>();
            switch (p.ValidateType)
            {
                // Fails with "*" when the value is an empty string or null, and passes otherwise.
                case "Required":
                    listtext.Add($"                case \"{CommonService.ConvertToVariable(p.PropertyName)}\":");
                    listtext.Add($"                    if (item.{CommonService.ConvertToVariable(p.PropertyName)}() == \"\" || item.{CommonService.ConvertToVariable(p.PropertyName)}() == null) {{");
                    listtext.Add($"                        item.valManager().set(fieldName, false, \"*\");");
                    listtext.Add($"                    }} else {{");
                    listtext.Add($"                        item.valManager().set(fieldName, true, \"\");");
                    listtext.Add($"                    }}");
                    listtext.Add($"                    break;");
                    break;
                // Zero, empty or null fails with "*". A value that isNaN rejects is marked
                // "Invalid", and anything else passes.
                case "NumberRequired":
                    listtext.Add($"                case \"{CommonService.ConvertToVariable(p.PropertyName)}\":");
                    listtext.Add($"                    if (item.{CommonService.ConvertToVariable(p.PropertyName)}() == 0)");
                    listtext.Add($"                    {{");
                    listtext.Add($"                        item.valManager().set(fieldName, false, \"*\");");
                    listtext.Add($"                    }}");
                    listtext.Add($"                    else if (item.{CommonService.ConvertToVariable(p.PropertyName)}() == \"\" || item.{CommonService.ConvertToVariable(p.PropertyName)}() == null)");
                    listtext.Add($"                    {{");
                    listtext.Add($"                        item.valManager().set(fieldName, false, \"*\");");
                    listtext.Add($"                    }}");
                    listtext.Add($"                    else");
                    listtext.Add($"                    {{");
                    listtext.Add($"                        if (isNaN(item.{CommonService.ConvertToVariable(p.PropertyName)}()))");
                    listtext.Add($"                        {{");
                    listtext.Add($"                            item.valManager().set(fieldName, false, \"Invalid\");");
                    listtext.Add($"                        }}");
                    listtext.Add($"                        else");
                    listtext.Add($"                        {{");
                    listtext.Add($"                            item.valManager().set(fieldName, true, \"\");");
                    listtext.Add($"                        }}");
                    listtext.Add($"                    }}");
                    listtext.Add($"                    break;");
                    break;
                // Same checks as NumberRequired, except zero, empty and null pass, so only a
                // non-numeric value fails.
                case "NumberNull":
                    listtext.Add($"                case \"{CommonService.ConvertToVariable(p.PropertyName)}\":");
                    listtext.Add($"                    if (item.{CommonService.ConvertToVariable(p.PropertyName)}() == 0)");
                    listtext.Add($"                    {{");
                    listtext.Add($"                        item.valManager().set(fieldName, true, \"\");");
                    listtext.Add($"                    }}");
                    listtext.Add($"                    else if (item.{CommonService.ConvertToVariable(p.PropertyName)}() == \"\" || item.{CommonService.ConvertToVariable(p.PropertyName)}() == null)");
                    listtext.Add($"                    {{");
                    listtext.Add($"                        item.valManager().set(fieldName, true, \"\");");
                    listtext.Add($"                    }}");
                    listtext.Add($"                    else");
                    listtext.Add($"                    {{");
                    listtext.Add($"                        if (isNaN(item.{CommonService.ConvertToVariable(p.PropertyName)}()))");
                    listtext.Add($"                        {{");
                    listtext.Add($"                            item.valManager().set(fieldName, false, \"Invalid\");");
                    listtext.Add($"                        }}");
                    listtext.Add($"                        else");
                    listtext.Add($"                        {{");
                    listtext.Add($"                            item.valManager().set(fieldName, true, \"\");");
                    listtext.Add($"                        }}");
                    listtext.Add($"                    }}");
                    listtext.Add($"                    break;");
                    break;
                default:
                    break;
            }
            return listtext;
        }
        private void GenHTMLViewFile(GenCodeInfo task)
        {
            List<string> listtext = new List<string>();
            if (!Directory.Exists(task.Folder))
            {
                Directory.CreateDirectory(task.Folder);
            }
            string fullPath = Path.Combine(task.Folder, task.FileName);
            // Only properties ticked IsGen reach the HTML generators.
            var listproperty = ListProperty.Where(u => u.IsGen).ToList();
            string viewtype = cmbViewType.Text;
            string controlbar = cmbControlBar.Text;
            string title = txtTitle.Text;
            string master = cmbMaster.Text;
            List<string> listdetailmodel = new List<string>();
            List<string> listdropdownlistmodel = new List<string>();
            List<string> listpopupselectmodel = new List<string>();
            List<string> listdetailmodelpopupselectmodel = new List<string>();

            // Same sorted, filtered detail-class names the script generator builds, so the HTML
            // and script refer to the same details in the same order.
            if (ListDetailModel.Count > 0)
            {
                listdetailmodel = ChosenDetailModels.OrderBy(u => u.ClassName).Select(u => u.ClassName).ToList();
            }
            if (ListProperty.Where(u => u.IsGen && u.ControlType == "DropDownList").Count() > 0)
            {
                listdropdownlistmodel = ListProperty.Where(u => u.IsGen && u.ControlType == "DropDownList").Select(u => u.ClassMap).ToList();
            }
            if (ListProperty.Where(u => u.IsGen && u.ControlType == "PopupSelect").Count() > 0)
            {
                listpopupselectmodel = ListProperty.Where(u => u.IsGen && u.ControlType == "PopupSelect").Select(u => u.ClassMap).ToList();
            }
            // Mirrors the script generator's detail popup lookup: the first PopupSelect property
            // per detail class, read from genApp's full property list.
            foreach (var detailmodel in listdetailmodel)
            {
                if (genApp.ListProperty.Where(u => u.ClassName == detailmodel && u.IsGen && u.ControlType == "PopupSelect").Count() > 0)
                {
                    var item = genApp.ListProperty.First(u => u.ClassName == detailmodel && u.IsGen && u.ControlType == "PopupSelect");
                    listdetailmodelpopupselectmodel.Add(item.ClassMap);
                }
            }
            // The main-model text is read here and passed only to the HTML generators.
            string mainmodel = txtMainModel.Text;
            // Only the edit view receives the popup lists. An unrecognised view type leaves
            // listtext empty, and an empty file is written.
            switch (viewtype)
            {
                case "MasterDetailsView":
                    listtext = GenMasterDetaitlViewHTMLView(task, listproperty, viewtype, controlbar, title, mainmodel, master, listdetailmodel);
                    break;
                case "MasterDetailsEdit":
                    listtext = GenMasterDetaitlEditHTMLView(task, listproperty, viewtype, controlbar, title, mainmodel, master, listdetailmodel, listpopupselectmodel, listdetailmodelpopupselectmodel);
                    break;
                default:
                    break;
            }
            WriteToFile(fullPath, listtext);
        }
    }
}
