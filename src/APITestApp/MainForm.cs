/*
 * Drives a Windows Forms code generator that loads property metadata from assemblies into an
 * editable grid and writes Dart source files for a mobile project from it. LoadAssembly builds a
 * GenApp from the semicolon-separated assembly paths and binds its property and class lists to the
 * grid. Search then records a GenCodeToDo for one class name and captures that class's rows as
 * listSelectedGen, so Search must run before either generate button. Gen Repository passes the
 * jobs ticked IsGen to DoGeneration, which renders templates from the ticked rows, while Gen UI
 * passes them to DoGenerationUI, which needs only the job. Most jobs overwrite their target file;
 * the store, model and page view model jobs instead edit an existing file in place around a '//end
 * table database field' marker line that their full templates emit.
 */
using APITestApp.Business;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace APITestApp
{
    public partial class MainForm : Form
    {
        public MainForm()
        {
            InitializeComponent();
            // Set after InitializeComponent so the grid keeps only the designer's columns, each
            // bound through its DataPropertyName; with auto-generation on, binding a list would
            // append a column for every public property of PropertyGenInfo.
            dataGridTest.AutoGenerateColumns = false;
        }

        /// <summary>
        /// Replaced by every LoadAssembly call. Search stores its GenCodeToDo here, both generate
        /// paths read their jobs from it, and the list view and detail forms are handed this same
        /// instance, so a form already open keeps the instance it was given when a reload replaces
        /// it.
        /// </summary>
        private GenApp genApp { get; set; }
        /// <summary>
        /// Rows of genApp.ListProperty whose ClassName equals the search text, ignoring case,
        /// captured by btnSearch_Click. PropertyGenInfo is a class, so these are the same objects
        /// the grid shows, and ticking IsGen in the grid after searching still changes what
        /// ExecuteGenCode picks up.
        /// </summary>
        private List<PropertyGenInfo> listSelectedGen { get; set; }
        /// <summary>
        /// Read by the two generate handlers, which show the success message when it is null or
        /// holds at least one entry.
        /// </summary>
        private List<string> listClassGen { get; set; }
        /// <summary>
        /// Set by btnSearch_Click; while it is false chkAll_CheckedChanged ignores the All box,
        /// since there is no searched class to switch back to.
        /// </summary>
        private bool search = false;

        /// <summary>
        /// Runs when the form first loads. The window size and title come from MySettings, and the
        /// assembly, folder and mobile boxes are filled before LoadAssembly runs, because
        /// LoadAssembly reads the assembly box text to decide what to load.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Width = MySettings.MainWin_MinWidth;
            this.Height = MySettings.MainWin_MinHeight;
            this.Text = MySettings.MainWin_Title;

            txtAssembly.Text = MySettings.AssemblyName;
            txtProjectFolder.Text = MySettings.ProjectFolder;
            txtMobileName.Text = MySettings.MobileProjectName;

            // LoadAssembly fills this combo column with ClassGenInfo objects; naming ClassName as
            // both value and display member makes each cell store and show the class name, which
            // the list templates later write out through PropertyGenInfo.ClassMap.
            colClassMap.ValueMember = "ClassName";
            colClassMap.DisplayMember = "ClassName";

            // Called last so the combo column's members are already set when LoadAssembly assigns
            // its data source.
            LoadAssembly();
        }

        /// <summary>
        /// Switches the grid between every loaded property and the rows of the searched class, and
        /// only once a search has run. Checked shows genApp.ListProperty and clears the search box;
        /// unchecked filters ListProperty to rows whose ClassName equals the search text with both
        /// sides lowercased, so 'Product' and 'product' both match while 'Prod' matches nothing.
        /// Because checking clears the box, unchecking straight afterwards filters by an empty
        /// name.
        /// </summary>
        private void chkAll_CheckedChanged(object sender, EventArgs e)
        {
            // The designer wires this handler to chkAll only, so the cast yields that box.
            var sen = sender as CheckBox;
            if (search)
            {
                if (sen.Checked)
                {
                    // Rebinding to the full list restores the unfiltered view; the row objects are
                    // the same ones the filter showed, so edits made in either view are kept.
                    dataGridTest.DataSource = genApp.ListProperty;
                    txtSearch.Text = string.Empty;
                }
                else
                {
                    search = true;
                    // The filtered list is a new List holding the same row objects, so edits made
                    // while filtered still change the rows in ListProperty.
                    var lData = genApp.ListProperty.Where(c => c.ClassName.ToLower().Equals(txtSearch.Text.ToLower())).ToList();
                    dataGridTest.DataSource = lData;
                }
            }
        }

        /// <summary>
        /// Picks one file and makes it the whole assembly list, replacing any semicolon-separated
        /// paths typed into the box, then rebuilds everything through LoadAssembly. Cancelling the
        /// dialog leaves the current GenApp untouched.
        /// </summary>
        private void btnReload_Click(object sender, EventArgs e)
        {
            OpenFileDialog picker = new OpenFileDialog();
            // Single selection, because the chosen path is written into the box as the only entry.
            picker.Multiselect = false;
            DialogResult dr = picker.ShowDialog();
            if (dr == DialogResult.OK)
            {
                txtAssembly.Text = picker.FileName;
                LoadAssembly();
            }
        }

        /// <summary>
        /// Also runs on Enter, because the designer makes this button the form's AcceptButton. It
        /// records the job set for the typed class name and snapshots that class's rows into
        /// listSelectedGen without changing what the grid shows. Both generate buttons read
        /// genApp.GenToDo and listSelectedGen, so they depend on this having run.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // The folder, mobile and module values are read into a new GenCodeToDo here, so
            // editing those boxes only affects generation after Search is pressed again.
            genApp.GenToDo = new GenCodeToDo(txtSearch.Text, txtProjectFolder.Text, txtMobileName.Text, txtModuleName.Text);
            search = true;
            // Exact class-name match with both sides lowercased: search text 'order' selects rows
            // of class 'Order' but none of 'OrderLine'.
            listSelectedGen = genApp.ListProperty.Where(c => c.ClassName.ToLower().Equals(txtSearch.Text.ToLower())).ToList();
        }

        /// <summary>
        /// Sets IsGen on every row currently bound to the grid, whether that is the whole property
        /// list or the filtered rows of one class. The cast expects the data source to be a
        /// List&lt;PropertyGenInfo&gt;, as the filtered list built in chkAll_CheckedChanged is.
        /// </summary>
        private void checkedAll_CheckedChanged(object sender, EventArgs e)
        {
            var sen = sender as CheckBox;
            var lData = dataGridTest.DataSource as List<PropertyGenInfo>;
            foreach (var item in lData)
            {
                item.IsGen = sen.Checked;
            }
            // A plain List raises no change notifications, so the grid would keep painting the old
            // check states until something forced a repaint.
            dataGridTest.Refresh();
        }

        /// <summary>
        /// Only fills the folder box; the folder is read later, when Search builds GenCodeToDo and
        /// when the list view or detail forms are opened.
        /// </summary>
        private void btnSelectProjectFolder_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                txtProjectFolder.Text = folderBrowserDialog.SelectedPath;
            }
        }

        /// <summary>
        /// Rebuilds the GenApp from the assembly box and rebinds the grid and the Classmap column
        /// to it. The box may hold several paths separated by semicolons.
        /// </summary>
        private void LoadAssembly()
        {
            // Split and filter example: 'a.dll;;b.dll; ' splits into 'a.dll', '', 'b.dll' and ' ';
            // the blank and whitespace pieces are dropped, leaving two paths. Kept pieces are
            // passed on as typed, without trimming.
            var lAssemblyFiles = txtAssembly.Text.Split(';');
            List<string> listFile = new List<string>();
            for (int i = 0; i < lAssemblyFiles.Length; i++)
            {
                if (!string.IsNullOrWhiteSpace(lAssemblyFiles[i])) listFile.Add(lAssemblyFiles[i]);
            }
            // Every call discards the previous GenApp together with the GenToDo an earlier search
            // stored on it, so Search has to be pressed again after a reload before generating.
            genApp = new GenApp(listFile);
            // The MVC and API project names come from settings, not from any box on this form.
            genApp.MVCName = MySettings.MVCProjectName;
            genApp.APIName = MySettings.APIProjectName;

            // Insert changes genApp.ListClass itself, putting a placeholder entry named Empty
            // first, and ToList gives the combo column a separate copy, so the combo offers Empty
            // as its first choice.
            genApp.ListClass.Insert(0, new ClassGenInfo { ClassName = "Empty" });
            colClassMap.DataSource = genApp.ListClass.ToList();
            // The grid binds directly to the GenApp's property list, so edits in the grid write
            // straight into the objects the generators read.
            dataGridTest.DataSource = genApp.ListProperty;
        }

        /// <summary>
        /// Returns true when the folder already exists or was created, including missing parent
        /// folders, and false when CreateDirectory throws, for example on an invalid path or denied
        /// access. Every caller skips writing its file on false, so a folder that cannot be created
        /// drops that one job without ending the run.
        /// </summary>
        private bool CreateFolder(string folderName)
        {
            try
            {
                if (!Directory.Exists(folderName))
                {
                    Directory.CreateDirectory(folderName);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Joins folder and file name and writes each line followed by the platform newline. This
        /// StreamWriter constructor does not append, so an existing file is overwritten from the
        /// start, and the text is UTF-8 without a byte-order mark. It always returns true; write
        /// errors surface as exceptions that ExecuteGenCode or ExecuteGenUI catch.
        /// </summary>
        private bool CreateFileName(string folderName, string fileName, List<string> fileContent)
        {
            string path = Path.Combine(folderName, fileName);
            using (StreamWriter writer = new StreamWriter(path))
            {
                foreach (string line in fileContent)
                {
                    writer.WriteLine(line);
                }
            }
            return true;
        }

        /// <summary>
        /// Runs each job of the current GenToDo whose IsGen is set, in list order, each against the
        /// same rows. The first exception stops the remaining jobs, leaves files already written in
        /// place and becomes a false result, for which the caller shows nothing. Search must have
        /// run first, because listSelectedGen and GenToDo come from it.
        /// </summary>
        private bool ExecuteGenCode()
        {
            try
            {
                List<GenCodeInfo> lListGenCode = genApp.GenToDo.ListGenInfo.Where(t => t.IsGen).ToList();
                // Filtering on IsGen here rather than in Search means ticks changed in the grid
                // after Search still count.
                var listAccessProperty = listSelectedGen.Where(p => p.IsGen).ToList();
                foreach (GenCodeInfo genInf in lListGenCode)
                {
                    DoGeneration(listAccessProperty, genInf);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Dispatches one job by its JobName; a name without a case does nothing. The six SOLTATO
        /// jobs always rebuild their file from a template, while the three Mobile_Main jobs read an
        /// existing file and splice lines into it, keeping every line they do not target, and write
        /// the full template only when the file is missing.
        /// </summary>
        private void DoGeneration(List<PropertyGenInfo> listProperty, GenCodeInfo genInf)
        {
            List<string> listContent = new List<string>();
            switch (genInf.JobName)
            {
                case "Mobile_SOLTATO_Domain_Request":
                    // The job's folder is created first; if that fails the job is skipped without
                    // an error.
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_Domain_Request(listProperty, genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_SOLTATO_Domain_Response":
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_Domain_Response(listProperty, genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_SOLTATO_Domain_Repository":
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_Domain_Repository(listProperty, genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_SOLTATO_Data":
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_Data(listProperty, genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_SOLTATO_Data_Model":
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_Data_Model(listProperty, genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_SOLTATO_Data_Repository":
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_Data_Repository(listProperty, genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_Main_Store":
                    if (CreateFolder(genInf.Folder))
                    {
                        // For an existing store, only non-key rows whose case label is not already
                        // somewhere in the file are passed on, so a rerun adds update cases for
                        // new properties instead of duplicating old ones. The searched text is
                        // built from CommonService.ConvertToVariable exactly as the templates
                        // build their case lines, so the two must stay in the same form.
                        if (File.Exists(Path.Combine(genInf.Folder, genInf.FileName)))
                        {
                            listContent = File.ReadAllLines(Path.Combine(genInf.Folder, genInf.FileName)).ToList();
                            listContent = Mobile_Main_Store_Update(listProperty.Where(p => !p.IsPrimaryKey && !listContent.Any(l => l.Contains($"case '{CommonService.ConvertToVariable(p.PropertyName)}':"))).ToList(), genInf, listContent);
                        }
                        else
                        {
                            // No store file yet, so the whole store is generated from every ticked
                            // row.
                            listContent = Mobile_Main_Store(listProperty, genInf);
                        }
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_Main_VM_Model":
                    if (CreateFolder(genInf.Folder))
                    {
                        // For an existing model, Mobile_Main_VM_Model_Delete first strips the
                        // current declarations of the ticked properties and
                        // Mobile_Main_VM_Model_Update then writes fresh ones above the marker, so
                        // a changed type replaces the old field instead of adding a second one.
                        // Nesting the calls fixes that order.
                        if (File.Exists(Path.Combine(genInf.Folder, genInf.FileName)))
                        {
                            listContent = File.ReadAllLines(Path.Combine(genInf.Folder, genInf.FileName)).ToList();
                            listContent = Mobile_Main_VM_Model_Update(listProperty, genInf, Mobile_Main_VM_Model_Delete(listProperty, genInf, listContent));
                        }
                        else
                        {
                            listContent = Mobile_Main_VM_Model(listProperty, genInf);
                        }
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_Main_VM_SPageViewModel":
                    if (CreateFolder(genInf.Folder))
                    {
                        // For an existing page view model, the ticked properties' entries in
                        // convert{Model}ToObject are removed and then written back above that
                        // function's marker, so their payload mapping follows the current types.
                        if (File.Exists(Path.Combine(genInf.Folder, genInf.FileName)))
                        {
                            listContent = File.ReadAllLines(Path.Combine(genInf.Folder, genInf.FileName)).ToList();
                            listContent = Mobile_Main_VM_SPageViewModel_Update(listProperty, genInf, Mobile_Main_VM_SPageViewModel_Delete(listProperty, genInf, listContent));
                        }
                        else
                        {
                            listContent = Mobile_Main_VM_SPageViewModel(listProperty, genInf);
                        }
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
            }
        }

        /// <summary>
        /// Same loop as ExecuteGenCode, but the UI templates use only the job itself, so no
        /// property rows are read; GenToDo still has to come from a prior Search.
        /// </summary>
        private bool ExecuteGenUI()
        {
            try
            {
                List<GenCodeInfo> lListGenCode = genApp.GenToDo.ListGenInfo.Where(t => t.IsGen).ToList();
                foreach (GenCodeInfo genInf in lListGenCode)
                {
                    DoGenerationUI(genInf);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Each UI job overwrites its file with a fresh template; unlike the Mobile_Main jobs in
        /// DoGeneration there is no merge with an existing file. Unknown job names are ignored.
        /// </summary>
        private void DoGenerationUI(GenCodeInfo genInf)
        {
            List<string> listContent = new List<string>();
            switch (genInf.JobName)
            {
                case "Mobile_SOLTATO_App_Page":
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_App_Page(genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_SOLTATO_App_Route":
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_App_Route(genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_SOLTATO_Presentation":
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_Presentation(genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_SOLTATO_View":
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_View(genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_SOLTATO_Controller":
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_Controller(genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
                case "Mobile_SOLTATO_Binding":
                    if (CreateFolder(genInf.Folder))
                    {
                        listContent = Mobile_SOLTATO_Binding(genInf);
                        CreateFileName(genInf.Folder, genInf.FileName, listContent);
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes lines the same way as CreateFileName but takes a full path; the file is replaced,
        /// not appended to.
        /// </summary>
        private bool WriteToFile(string fileName, List<string> fileContent)
        {
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                foreach (string line in fileContent)
                {
                    writer.WriteLine(line);
                }
            }
            return true;
        }

        /// <summary>
        /// A false result from ExecuteGenUI shows nothing; on success the message appears when
        /// listClassGen is null or holds entries.
        /// </summary>
        private void btnGenUI_Click(object sender, EventArgs e)
        {
            if (ExecuteGenUI())
            {
                if (listClassGen == null || listClassGen.Count > 0)
                    MessageBox.Show("Success Generation");
            }
        }

        private void BtnLoadRun_Click(object sender, EventArgs e)
        {

        }

        private List<string> Mobile_SOLTATO_App_Page(GenCodeInfo genInf)
        {
            List<string> output = new List<string>();
            return output;
        }

        private List<string> Mobile_SOLTATO_App_Route(GenCodeInfo genInf)
        {
            List<string> output = new List<string>();
            return output;
        }
        /// <summary>
        /// Emits a Dart barrel file exporting the binding, controller and page files of one model,
        /// each named from the snake-case model name; if ConvertToSnakeLower turns the model into
        /// order_item, the first line is export 'bindings/order_item_binding.dart';.
        /// </summary>
        private List<string> Mobile_SOLTATO_Presentation(GenCodeInfo genInf)
        {
            List<string> output = new List<string>();
            var className = genInf.ModelName;
            var classNameSnake = CommonService.ConvertToSnakeLower(className);

            output.Add(string.Format($"export 'bindings/{classNameSnake}_binding.dart';"));
            output.Add(string.Format($"export 'controllers/{classNameSnake}_controller.dart';"));
            output.Add(string.Format($"export 'views/{classNameSnake}_page.dart';"));
            output.Add(string.Format($""));

            return output;
        }
        /// <summary>
        /// Builds a page class named module plus model plus Page, extending BaseView typed by the
        /// controller that Mobile_SOLTATO_Controller generates, with no app bar and an empty body.
        /// </summary>
        private List<string> Mobile_SOLTATO_View(GenCodeInfo genInf)
        {
            List<string> output = new List<string>();
            var className = genInf.ModelName;
            var classNameSnake = CommonService.ConvertToSnakeLower(className);

            output.Add(string.Format("import 'package:domain/domain.dart';"));
            output.Add(string.Format("import 'package:flutter/cupertino.dart';"));
            output.Add(string.Format("import 'package:flutter/material.dart';"));
            output.Add(string.Format("import 'package:get/get.dart';"));
            output.Add(string.Format("import 'package:shared/shared.dart';"));
            output.Add(string.Format($""));
            // The relative path points at the controllers folder that the presentation barrel also
            // exports from, next to the views folder holding this page.
            output.Add($"import '../controllers/{classNameSnake}_controller.dart';");
            output.Add($"");
            output.Add($"class {genInf.ModuleName}{className}Page extends BaseView<{genInf.ModuleName}{className}Controller> {{");
            // A doubled brace in a C# interpolated string writes one brace, so this line emits the
            // Dart named parameter list ({super.key}).
            output.Add($"  {genInf.ModuleName}{className}Page({{super.key}});");
            output.Add($"");
            output.Add($"  @override");
            output.Add($"  PreferredSizeWidget? appBar(BuildContext context) => null;");
            output.Add($"");
            output.Add($"  @override");
            output.Add($"  Widget body(BuildContext context) {{");
            output.Add($"    return const SizedBox();");
            output.Add($"  }}");
            output.Add($"}}");
            output.Add($"");
            return output;
        }

        private List<string> Mobile_SOLTATO_Controller(GenCodeInfo genInf)
        {
            List<string> output = new List<string>();
            var className = genInf.ModelName;
            var moduleName = CommonService.ConvertToSnakeLower(genInf.ModuleName);

            output.Add(string.Format("import 'package:domain/domain.dart';"));
            output.Add(string.Format("import 'package:flutter/material.dart';"));
            output.Add(string.Format("import 'package:get/get.dart';"));
            // The module package is imported by the snake-case module name for both package and
            // file, e.g. 'package:sales/sales.dart' when the module converts to sales.
            output.Add(string.Format($"import 'package:{moduleName}/{moduleName}.dart';"));
            output.Add(string.Format("import 'package:shared/shared.dart';"));
            output.Add(string.Format($""));
            // string.Format("{0}", ...) passes the finished line as an argument, so the Dart
            // braces in it are never parsed as format items; used as the format string itself, a
            // lone brace makes string.Format throw FormatException. Lines whose output contains
            // braces therefore use this form or skip Format.
            output.Add(string.Format("{0}", $"class {genInf.ModuleName}{className}Controller extends BaseController {{"));
            output.Add(string.Format($"  final repository = getIt.get<{genInf.ModuleName}Repository>();"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @override"));
            output.Add(string.Format("{0}", $"  void onInit() {{"));
            output.Add(string.Format($"    super.onInit();"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @override"));
            output.Add(string.Format("{0}", $"  void onClose() {{"));
            output.Add(string.Format($"    super.onClose();"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format("{0}", $"}}"));
            output.Add(string.Format($""));
            return output;
        }

        /// <summary>
        /// Generates a Bindings class for the get package whose dependencies() registers the
        /// controller lazily, using the same module-plus-model names as the view and controller
        /// templates so the three files refer to each other by matching class names.
        /// </summary>
        private List<string> Mobile_SOLTATO_Binding(GenCodeInfo genInf)
        {
            List<string> output = new List<string>();
            var className = genInf.ModelName;
            var classNameSnake = CommonService.ConvertToSnakeLower(className);

            output.Add(string.Format($"import 'package:get/get.dart';"));
            output.Add(string.Format($""));
            output.Add(string.Format($"import '../controllers/{classNameSnake}_controller.dart';"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"class {genInf.ModuleName}{className}Binding implements Bindings {{"));
            output.Add(string.Format($"  @override"));
            output.Add(string.Format("{0}", $"  void dependencies() {{"));
            output.Add(string.Format($"    Get.lazyPut<{genInf.ModuleName}{className}Controller>("));
            output.Add(string.Format($"        () => {genInf.ModuleName}{className}Controller());"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format("{0}", $"}}"));
            output.Add(string.Format($""));
            return output;
        }

        /// <summary>
        /// Emits a freezed request class with an empty named-parameter list and a fromJson factory.
        /// </summary>
        private List<string> Mobile_SOLTATO_Domain_Request(List<PropertyGenInfo> listProperty, GenCodeInfo genInf)
        {
            List<string> output = new List<string>();
            var className = genInf.ModelName;
            var lastClassName = CommonService.ConvertToSnakeLower(className);
            var moduleName = CommonService.ConvertToSnakeLower(genInf.ModuleName);

            output.Add(string.Format($"import 'package:freezed_annotation/freezed_annotation.dart';"));
            output.Add(string.Format($""));
            // The part directives name the generated .freezed.dart and .g.dart files from the
            // snake-case module and model names joined by an underscore, e.g.
            // sales_order_request.freezed.dart for module sales and model order.
            output.Add(string.Format($"part '{moduleName}_{lastClassName}_request.freezed.dart';"));
            output.Add(string.Format($"part '{moduleName}_{lastClassName}_request.g.dart';"));
            output.Add(string.Format($""));
            output.Add(string.Format($"@freezed"));
            // '$' is literal in a C# interpolated string, so '_${genInf.ModuleName}' writes '_$'
            // followed by the module name, the '_$' mixin name that freezed generates.
            output.Add(string.Format("{0}", $"class {genInf.ModuleName}{className}Request with _${genInf.ModuleName}{className}Request {{"));
            output.Add(string.Format("{0}", $"  const factory {genInf.ModuleName}{className}Request({{"));
            output.Add(string.Format("{0}", $"  }}) = _{genInf.ModuleName}{className}Request;"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  factory {genInf.ModuleName}{className}Request.fromJson(Map<String, dynamic> json) =>"));
            output.Add(string.Format($"      _${genInf.ModuleName}{className}RequestFromJson(json);"));
            output.Add(string.Format("{0}", $"}}"));
            output.Add(string.Format($""));
            return output;
        }

        private List<string> Mobile_SOLTATO_Domain_Response(List<PropertyGenInfo> listProperty, GenCodeInfo genInf)
        {
            List<string> output = new List<string>();

            return output;
        }

        /// <summary>
        /// Writes an empty abstract {Module}Repository, the type the generated controller looks up
        /// through getIt and the generated implementation registers itself as.
        /// </summary>
        private List<string> Mobile_SOLTATO_Domain_Repository(List<PropertyGenInfo> listProperty, GenCodeInfo genInf)
        {
            List<string> output = new List<string>();

            output.Add($"import '../../domain.dart';");
            output.Add(string.Format($""));
            output.Add($"abstract class {genInf.ModuleName}Repository {{");
            output.Add($"}}");
            output.Add(string.Format($""));
            return output;
        }

        /// <summary>
        /// Writes a one-line barrel exporting '{module}_resource.dart', with the module name in
        /// snake case.
        /// </summary>
        private List<string> Mobile_SOLTATO_Data(List<PropertyGenInfo> listProperty, GenCodeInfo genInf)
        {
            List<string> output = new List<string>();
            var moduleName = CommonService.ConvertToSnakeLower(genInf.ModuleName);
            output.Add(string.Format($"export '{moduleName}_resource.dart';"));
            output.Add(string.Format($""));
            return output;
        }

        /// <summary>
        /// Generates {Module}Resource as a json_serializable class with a MobX store mixin and one
        /// observable field per ticked row.
        /// </summary>
        private List<string> Mobile_SOLTATO_Data_Model(List<PropertyGenInfo> listProperty, GenCodeInfo genInf)
        {
            List<string> output = new List<string>();
            // Audit columns are left out by exact, case-sensitive name, so a property named
            // createdBy would not be excluded.
            string[] exceptString = new string[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate" };
            var listAccessProperty = listProperty.Where(p => !exceptString.Contains(p.PropertyName)).ToList();
            var resourceName = $"{genInf.ModuleName}Resource";

            output.Add(string.Format($"import 'package:json_annotation/json_annotation.dart';"));
            output.Add(string.Format($"import 'package:mobx/mobx.dart';"));
            output.Add(string.Format($""));
            // The part line is the job's file name with '.dart' replaced by ".g.dart';", so
            // 'sales_resource.dart' becomes part 'sales_resource.g.dart'; and the generated file's
            // name follows the job's file name.
            output.Add(string.Format($"part '{genInf.FileName.Replace(".dart", ".g.dart';")}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"@JsonSerializable()"));
            output.Add(string.Format("{0}", $"class {resourceName} extends _{resourceName} with _${resourceName} {{"));
            output.Add(string.Format($"  {resourceName}();"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  factory {resourceName}.fromJson(Map<String, dynamic> json) => _${resourceName}FromJson(json);"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  Map<String, dynamic> toJson() => _${resourceName}ToJson(this);"));
            output.Add(string.Format("{0}", $"}}"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"abstract class _{resourceName} with Store {{"));

            for (int i = 0; i < listAccessProperty.Count; i++)
            {
                PropertyGenInfo editProperty = listAccessProperty[i];
                // The C# type name is lowercased, so 'DateTime?' lands in 'datetime?'. int and
                // long map to Dart int?, decimal and double to double?, Guid and string to
                // String?, and every field is nullable; a type with no case, such as float, gets
                // no field at all.
                switch (editProperty.SystemType.ToLower())
                {
                    case "int":
                    case "long":
                    case "int?":
                    case "long?":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  int? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    // Both bool and bool? fields get a JSON default of false, so a missing key in
                    // the JSON reads as false rather than null.
                    case "bool":
                        output.Add(string.Format($"  @JsonKey(defaultValue: false)"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  bool? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "bool?":
                        output.Add(string.Format($"  @JsonKey(defaultValue: false)"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  bool? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "decimal":
                    case "decimal?":
                    case "double":
                    case "double?":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  double? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    // A DateTime row gets a second double? field named with an M suffix beside the
                    // DateTime? one, e.g. dueDate and dueDateM for a variable named dueDate.
                    case "datetime":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  DateTime? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  double? {CommonService.ConvertToVariable(editProperty.PropertyName)}M;"));
                        break;
                    case "datetime?":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  DateTime? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  double? {CommonService.ConvertToVariable(editProperty.PropertyName)}M;"));
                        break;
                    case "guid":
                    case "guid?":
                    case "string":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  String? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    // A listobject row becomes a list of the class chosen in the Classmap column,
                    // named from that class plus s: Classmap OrderLine gives List<OrderLine>?
                    // orderLines when ConvertToVariable yields orderLine.
                    case "listobject":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  List<{editProperty.ClassMap}>? {CommonService.ConvertToVariable(editProperty.ClassMap)}s;"));
                        break;
                }
            }
            // Fields after this marker, such as isSelected, are fixed extras written on every run
            // rather than database fields.
            output.Add($"  //end table database field");
            output.Add($"  @JsonKey(defaultValue: false)");
            output.Add($"  @observable");
            output.Add($"  bool? isSelected;");
            output.Add(string.Format("{0}", $"}}"));

            return output;
        }

        /// <summary>
        /// Generates {Module}RepositoryImpl, which injectable registers as a lazy singleton for the
        /// abstract {Module}Repository, with one sample GET method whose response handling is
        /// written out as Dart comments.
        /// </summary>
        private List<string> Mobile_SOLTATO_Data_Repository(List<PropertyGenInfo> listProperty, GenCodeInfo genInf)
        {
            List<string> output = new List<string>();

            output.Add(string.Format("import 'package:data/data/source/api/client/base_remote_source.dart';"));
            output.Add(string.Format("import 'package:domain/domain.dart';"));
            output.Add(string.Format("import 'package:domain/domain/response/base_response.dart';"));
            output.Add(string.Format("import 'package:injectable/injectable.dart';"));
            output.Add(string.Format($""));
            output.Add(string.Format($"import '../source/api/client/dio_provider.dart';"));
            output.Add(string.Format($""));
            output.Add(string.Format($"@LazySingleton(as: {genInf.ModuleName}Repository)"));
            output.Add(string.Format($"class {genInf.ModuleName}RepositoryImpl extends BaseRemoteSource"));
            output.Add(string.Format("{0}", $"    implements {genInf.ModuleName}Repository {{"));
            output.Add(string.Format($"  @override"));
            output.Add(string.Format("{0}", $"  Future<void> sample() async {{"));
            // Inside the C# interpolated string, '${{DioProvider.baseUrl}}' becomes
            // '${DioProvider.baseUrl}', Dart string interpolation of the client's base URL.
            output.Add(string.Format("{0}", $"    String url = '${{DioProvider.baseUrl}}/api/v1/app/';"));
            output.Add(string.Format($"    final req = dioClient.get(url);"));
            output.Add(string.Format("{0}", $"    try {{"));
            output.Add(string.Format("{0}", $"      //return callApiWithErrorParser(req).then((res) {{"));
            output.Add(string.Format($"      //  return PaginationResponse<{genInf.ModuleName}Resource>.fromJson("));
            output.Add(string.Format($"      //    BaseResponse.fromJson(res.data).results,"));
            output.Add(string.Format($"      //    (json) =>"));
            output.Add(string.Format($"      //        {genInf.ModuleName}Resource.fromJson(json as Map<String, dynamic>),"));
            output.Add(string.Format($"      //  );"));
            output.Add(string.Format("{0}", $"      //}});"));
            output.Add(string.Format("{0}", $"    }} catch (e) {{"));
            output.Add(string.Format($"      rethrow;"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format("{0}", $"}}"));
            output.Add(string.Format($""));
            return output;
        }

        /// <summary>
        /// Writes the full MobX store for one model when no store file exists yet. It joins the
        /// list view model and the detail view model and emits a validation switch, save and delete
        /// actions, list and paging bookkeeping, and convertToUpdateParams.
        /// </summary>
        private List<string> Mobile_Main_Store(List<PropertyGenInfo> listProperty, GenCodeInfo genInf)
        {
            List<string> output = new List<string>();
            string[] exceptString = new string[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate" };
            var listAccessProperty = listProperty.Where(p => !exceptString.Contains(p.PropertyName)).ToList();
            // The package name in the imports comes from MySettings.MobileProjectName lowercased,
            // not from the Mobile box on the form.
            var lastModuleName = MySettings.MobileProjectName.ToLower();
            // convertToUpdateParams reads this key row's name, so at least one ticked non-audit
            // row must be marked IsKey; otherwise the null dereference throws and ExecuteGenCode's
            // catch ends the run.
            var primaryKeyProperty = listAccessProperty.FirstOrDefault(p => p.IsPrimaryKey);
            var className = genInf.ModelName;

            // The imports expect a view_model/{snake model}/ folder holding the model,
            // _spageviewmodel and _viewmodel files; the _spageviewmodel name matches the part file
            // the page view model template declares.
            output.Add(string.Format($"import 'package:{lastModuleName}/view_model/{CommonService.ConvertToSnakeLower(className)}/{CommonService.ConvertToSnakeLower(className)}.dart';"));
            output.Add(string.Format($"import 'package:mobx/mobx.dart';"));
            output.Add(string.Format($"import 'package:{lastModuleName}/view_model/base/processing_store.dart';"));
            output.Add(string.Format($"import 'package:{lastModuleName}/view_model/{CommonService.ConvertToSnakeLower(className)}/{CommonService.ConvertToSnakeLower(className)}_spageviewmodel.dart';"));
            output.Add(string.Format($"import 'package:{lastModuleName}/view_model/{CommonService.ConvertToSnakeLower(className)}/{CommonService.ConvertToSnakeLower(className)}_viewmodel.dart';"));
            output.Add(string.Format($""));
            output.Add(string.Format($"part '{CommonService.ConvertToSnakeLower(className)}_store.g.dart';"));
            output.Add(string.Format($""));
            // 'class X = _X with _$X' is the MobX mixin-application form; '_$' plus the name is
            // the mixin the MobX code generator writes into the part file.
            output.Add(string.Format($"class {className}Store = _{className}Store with _${className}Store;"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"abstract class _{className}Store with Store {{"));
            // Plural names append s to the model name, so model Order yields OrdersPageViewModel,
            // the class Mobile_Main_VM_SPageViewModel declares.
            output.Add(string.Format($"  {className}sPageViewModel {CommonService.ConvertToVariable(className)}sVM = {className}sPageViewModel();"));
            output.Add(string.Format($"  {className}ViewModel {CommonService.ConvertToVariable(className)}VM = {className}ViewModel();"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @observable"));
            output.Add(string.Format($"  List<String> formParams = [];"));
            output.Add(string.Format($"  @observable"));
            output.Add(string.Format($"  {className} input{className} = {className}();"));
            output.Add(string.Format($"  // disposers:-----------------------------------------------------------------"));
            // _disposers starts empty and dispose() calls each entry; the template registers no
            // reactions of its own.
            output.Add(string.Format($"  late List<ReactionDisposer> _disposers;"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  _{className}Store() {{"));
            output.Add(string.Format($"    _disposers = [];"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @action"));
            // The generated validator returns a map keyed by language that is empty when the value
            // passes, so a non-empty map signals an error for that field.
            output.Add(string.Format("{0}", $"  Map<String, String> val{className}(String field, dynamic val) {{"));
            output.Add(string.Format("{0}", $"    Map<String, String> msg = <String, String>{{}};"));
            output.Add(string.Format("{0}", $"    switch (field) {{"));
            for (int i = 0; i < listAccessProperty.Count; i++)
            {
                PropertyGenInfo p = listAccessProperty[i];
                // Only rows whose Validate Type is exactly Required get a case; the other choices
                // in that grid column, such as NumberRequired, produce no check here. Each case
                // flags an empty value with '*' under both language keys.
                if (p.ValidateType == "Required")
                {
                    output.Add(string.Format($"      case '{CommonService.ConvertToVariable(p.PropertyName)}':"));
                    output.Add(string.Format("{0}", $"        if (val.isEmpty) {{"));
                    output.Add(string.Format($"          msg[Languages.langEN] = '*';"));
                    output.Add(string.Format($"          msg[Languages.langVI] = '*';"));
                    output.Add(string.Format("{0}", $"        }}"));
                    output.Add(string.Format($"        break;"));
                }
            }
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format($"    return msg;"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            // The list view model's processing field is declared late and its calls write loading
            // flags into it, so initModel must run before any data call or Dart throws on the
            // uninitialised field.
            output.Add(string.Format("{0}", $"  void initModel(Processing process) {{"));
            output.Add(string.Format($"    {CommonService.ConvertToVariable(className)}sVM.initModel(process);"));
            output.Add(string.Format($"    {CommonService.ConvertToVariable(className)}VM.initModel(process);"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @action"));
            output.Add(string.Format("{0}", $"  Future<void> initData() async {{"));
            // The list is cleared before reloading because the page view model's search appends
            // rows rather than replacing them.
            output.Add(string.Format($"    {CommonService.ConvertToVariable(className)}sVM.arr{className}.clear();"));
            output.Add(string.Format($"    await {CommonService.ConvertToVariable(className)}sVM.initData();"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @action"));
            output.Add(string.Format("{0}", $"  Future<void> startSearch() async {{"));
            output.Add(string.Format($"    {CommonService.ConvertToVariable(className)}sVM.arr{className}.clear();"));
            output.Add(string.Format($"    await {CommonService.ConvertToVariable(className)}sVM.search{className}s();"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @action"));
            // viewDetail sets the detail view model's ID and starts its load without awaiting it.
            output.Add(string.Format("{0}", $"  Future<void> viewDetail(int id) async {{"));
            output.Add(string.Format($"    {CommonService.ConvertToVariable(className)}VM.set{className}ID(id);"));
            output.Add(string.Format($"    {CommonService.ConvertToVariable(className)}VM.initData();"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  void startEdit({className} {CommonService.ConvertToVariable(className)}) {{"));
            // Editing works on a JSON round-trip copy made by the model's clone factory, so
            // changes to input{Model} leave the listed item untouched until save replaces it.
            output.Add(string.Format($"    input{className} = {className}.clone({CommonService.ConvertToVariable(className)});"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @action"));
            output.Add(string.Format("{0}", $"  Future<void> save() async {{"));
            // A non-null ID means an update sent through saveParam with only the touched fields,
            // after which the returned item replaces the listed one; a null ID means a create
            // whose result is inserted at the head of the list.
            output.Add(string.Format("{0}", $"    if (input{className}.{CommonService.ConvertToVariable(className)}ID != null) {{"));
            output.Add(string.Format($"      await {CommonService.ConvertToVariable(className)}VM.saveParam(convertToUpdateParams());"));
            output.Add(string.Format("{0}", $"      if (!{CommonService.ConvertToVariable(className)}VM.apiStatusStore.isError && {CommonService.ConvertToVariable(className)}VM.{CommonService.ConvertToVariable(className)} != null) {{"));
            output.Add(string.Format($"        int index = {CommonService.ConvertToVariable(className)}sVM.arr{className}.indexWhere("));
            output.Add(string.Format($"          (x) => x.{CommonService.ConvertToVariable(className)}ID == {CommonService.ConvertToVariable(className)}VM.{CommonService.ConvertToVariable(className)}!.{CommonService.ConvertToVariable(className)}ID,"));
            output.Add(string.Format($"        );"));
            output.Add(string.Format("{0}", $"        if (index != -1) {{"));
            output.Add(string.Format($"          {CommonService.ConvertToVariable(className)}sVM.arr{className}[index] = {CommonService.ConvertToVariable(className)}VM.{CommonService.ConvertToVariable(className)}!;"));
            output.Add(string.Format("{0}", $"        }}"));
            output.Add(string.Format("{0}", $"      }}"));
            output.Add(string.Format("{0}", $"    }} else {{"));
            output.Add(string.Format($"      await {CommonService.ConvertToVariable(className)}VM.save{className}(input{className});"));
            output.Add(string.Format("{0}", $"      if (!{CommonService.ConvertToVariable(className)}VM.apiStatusStore.isError) {{"));
            output.Add(string.Format($"        addItemIntoList({CommonService.ConvertToVariable(className)}VM.{CommonService.ConvertToVariable(className)});"));
            output.Add(string.Format("{0}", $"      }}"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @action"));
            output.Add(string.Format("{0}", $"  Future<void> delete({className} {CommonService.ConvertToVariable(className)}) async {{"));
            output.Add(string.Format("{0}", $"    if ({CommonService.ConvertToVariable(className)}.{CommonService.ConvertToVariable(className)}ID != null) {{"));
            output.Add(string.Format($"      await {CommonService.ConvertToVariable(className)}VM.delete{className}({CommonService.ConvertToVariable(className)}.{CommonService.ConvertToVariable(className)}ID!);"));
            output.Add(string.Format("{0}", $"      if (!{CommonService.ConvertToVariable(className)}VM.apiStatusStore.isError) {{"));
            output.Add(string.Format($"        removeItemFromList({CommonService.ConvertToVariable(className)});"));
            output.Add(string.Format("{0}", $"      }}"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @action"));
            output.Add(string.Format("{0}", $"  void addItemIntoList({className}? {CommonService.ConvertToVariable(className)}) {{"));
            output.Add(string.Format("{0}", $"    if ({CommonService.ConvertToVariable(className)} != null) {{"));
            output.Add(string.Format($"      {CommonService.ConvertToVariable(className)}sVM.arr{className}.insert(0, {CommonService.ConvertToVariable(className)});"));
            // Adding or removing an item rebuilds paging with totalCount one higher or lower, so
            // page counts stay in step with the list without a refetch.
            output.Add(string.Format($"      {CommonService.ConvertToVariable(className)}sVM.paging.resetPaging("));
            output.Add(string.Format($"        {CommonService.ConvertToVariable(className)}sVM.paging.pageIndex,"));
            output.Add(string.Format($"        {CommonService.ConvertToVariable(className)}sVM.paging.pageSize,"));
            output.Add(string.Format($"        {CommonService.ConvertToVariable(className)}sVM.paging.totalCount + 1,"));
            output.Add(string.Format($"      );"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @action"));
            output.Add(string.Format("{0}", $"  void removeItemFromList({className}? {CommonService.ConvertToVariable(className)}) {{"));
            output.Add(string.Format("{0}", $"    if ({CommonService.ConvertToVariable(className)} != null) {{"));
            output.Add(string.Format($"      int index = {CommonService.ConvertToVariable(className)}sVM.arr{className}.indexWhere("));
            output.Add(string.Format($"        (item) => item.{CommonService.ConvertToVariable(className)}ID == {CommonService.ConvertToVariable(className)}.{CommonService.ConvertToVariable(className)}ID,"));
            output.Add(string.Format($"      );"));
            output.Add(string.Format("{0}", $"      if (index != -1) {{"));
            output.Add(string.Format($"        {CommonService.ConvertToVariable(className)}sVM.arr{className}.removeAt(index);"));
            output.Add(string.Format($"        {CommonService.ConvertToVariable(className)}sVM.paging.resetPaging("));
            output.Add(string.Format($"          {CommonService.ConvertToVariable(className)}sVM.paging.pageIndex,"));
            output.Add(string.Format($"          {CommonService.ConvertToVariable(className)}sVM.paging.pageSize,"));
            output.Add(string.Format($"          {CommonService.ConvertToVariable(className)}sVM.paging.totalCount - 1,"));
            output.Add(string.Format($"        );"));
            output.Add(string.Format("{0}", $"      }}"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            // The generated method always sends the key field and adds any other field only when
            // its name was recorded in formParams, so an update carries just the fields the form
            // touched.
            output.Add(string.Format("{0}", $"  Map<String, dynamic> convertToUpdateParams() {{"));
            output.Add(string.Format("{0}", $"    Map<String, dynamic> updateParams = {{}};"));
            output.Add(string.Format($"    updateParams['{CommonService.ConvertToVariable(primaryKeyProperty.PropertyName)}'] = input{className}.{CommonService.ConvertToVariable(primaryKeyProperty.PropertyName)};"));
            output.Add(string.Format("{0}", $"    formParams.forEach((key) {{"));
            output.Add(string.Format("{0}", $"      switch (key) {{"));
            for (int i = 0; i < listAccessProperty.Count; i++)
            {
                PropertyGenInfo p = listAccessProperty[i];
                // The key is skipped here because it is already written above for every update.
                if (!p.IsPrimaryKey)
                {
                    output.Add(string.Format($"        case '{CommonService.ConvertToVariable(p.PropertyName)}':"));
                    output.Add(string.Format($"          updateParams[key] = input{className}.{CommonService.ConvertToVariable(p.PropertyName)};"));
                    output.Add(string.Format($"          break;"));
                }
            }
            // This marker, inside the switch, is where Mobile_Main_Store_Update later inserts case
            // blocks for new properties; the first line containing the text is the one used.
            output.Add(string.Format($"        //end table database field"));
            output.Add(string.Format("{0}", $"      }}"));
            output.Add(string.Format("{0}", $"    }});"));
            output.Add(string.Format($"    return updateParams;"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @action"));
            // Records a field name once; repeated calls with the same key leave the list
            // unchanged, so each touched field is sent once.
            output.Add(string.Format("{0}", $"  void setFormParam(String key) {{"));
            output.Add(string.Format("{0}", $"    if (!formParams.any((x) => x == key)) {{"));
            output.Add(string.Format($"      formParams.add(key);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  void dispose() {{"));
            output.Add(string.Format($"    _disposers.forEach((d) => d());"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format("{0}", $"}}"));
            return output;
        }

        /// <summary>
        /// Inserts one three-line case block per property just above the first marker line, which
        /// in the store template sits inside convertToUpdateParams' switch. DoGeneration has
        /// already dropped key rows and rows whose case exists. With two new properties, six lines
        /// go in and the marker moves down by six. The file must still contain the marker:
        /// FindIndex otherwise returns -1 and InsertRange throws, which ExecuteGenCode turns into
        /// false.
        /// </summary>
        private List<string> Mobile_Main_Store_Update(List<PropertyGenInfo> listProperty, GenCodeInfo genInf, List<string> fileContents)
        {
            string[] exceptString = new string[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate" };
            listProperty = listProperty.Where(p => !exceptString.Contains(p.PropertyName)).ToList();
            var index = fileContents.FindIndex(u => u.Contains($"//end table database field"));
            List<string> output = new List<string>();

            for (int i = 0; i < listProperty.Count; i++)
            {
                PropertyGenInfo p = listProperty[i];
                output.Add(string.Format($"        case '{CommonService.ConvertToVariable(p.PropertyName)}':"));
                // The input variable is named from the row's ClassName rather than the job's model
                // name, matching the store's input{Model} field when the two agree.
                output.Add(string.Format($"          updateParams[key] = input{p.ClassName}.{CommonService.ConvertToVariable(p.PropertyName)};"));
                output.Add(string.Format($"          break;"));
            }
            fileContents.InsertRange(index, output);

            return fileContents;
        }

        /// <summary>
        /// Writes the full model class shared by the store and both view models: a
        /// json_serializable MobX class with a clone factory that copies an instance by encoding it
        /// to JSON and decoding it back, which the store's startEdit relies on. Fields follow the
        /// same type mapping as the resource template, and after the marker come editing extras and
        /// one Name string per reference row.
        /// </summary>
        private List<string> Mobile_Main_VM_Model(List<PropertyGenInfo> listProperty, GenCodeInfo genInf)
        {
            string[] exceptString = new string[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate" };
            var listAccessProperty = listProperty.Where(p => !exceptString.Contains(p.PropertyName)).ToList();
            // Reference rows are the non-key ones whose property name contains 'ID' in upper case,
            // so 'CustomerID' qualifies and 'CustomerId' does not.
            var lDetailList = listAccessProperty.Where(p => !p.IsPrimaryKey && p.PropertyName.Contains("ID"));
            var className = genInf.ModelName;
            List<string> output = new List<string>();

            output.Add(string.Format($"import 'dart:convert';"));
            output.Add(string.Format($""));
            output.Add(string.Format($"import 'package:json_annotation/json_annotation.dart';"));
            output.Add(string.Format($"import 'package:mobx/mobx.dart';"));
            output.Add(string.Format($""));
            output.Add(string.Format($"part '{genInf.FileName.Replace(".dart", ".g.dart';")}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"@JsonSerializable()"));
            output.Add(string.Format("{0}", $"class {className} extends _{className} with _${className} {{"));
            output.Add(string.Format($"  {className}();"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  factory {className}.fromJson(Map<String, dynamic> json) => _${className}FromJson(json);"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  factory {className}.clone({className} {CommonService.ConvertToVariable(className)}) {{"));
            output.Add(string.Format($"    final String jsonString = json.encode({CommonService.ConvertToVariable(className)});"));
            output.Add(string.Format($"    final jsonResponse = json.decode(jsonString);"));
            output.Add(string.Format($"    return {className}.fromJson(jsonResponse);"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  Map<String, dynamic> toJson() => _${className}ToJson(this);"));
            output.Add(string.Format("{0}", $"}}"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"abstract class _{className} with Store {{"));

            for (int i = 0; i < listAccessProperty.Count; i++)
            {
                PropertyGenInfo editProperty = listAccessProperty[i];
                switch (editProperty.SystemType.ToLower())
                {
                    case "int":
                    case "long":
                    case "int?":
                    case "long?":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  int? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "bool":
                        output.Add(string.Format($"  @JsonKey(defaultValue: false)"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  bool? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "bool?":
                        output.Add(string.Format($"  @JsonKey(defaultValue: false)"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  bool? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "decimal":
                    case "decimal?":
                    case "double":
                    case "double?":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  double? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "datetime":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  DateTime? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  double? {CommonService.ConvertToVariable(editProperty.PropertyName)}M;"));
                        break;
                    case "datetime?":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  DateTime? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  double? {CommonService.ConvertToVariable(editProperty.PropertyName)}M;"));
                        break;
                    case "guid":
                    case "guid?":
                    case "string":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  String? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "listobject":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  List<{editProperty.ClassMap}>? {CommonService.ConvertToVariable(editProperty.ClassMap)}s;"));
                        break;
                }
            }
            // Mobile_Main_VM_Model_Update later inserts new declarations just above this line,
            // keeping them ahead of the extras below it.
            output.Add($"  //end table database field");
            output.Add($"  @JsonKey(defaultValue: false)");
            output.Add($"  @observable");
            output.Add($"  bool? isSelected;");
            output.Add($"  @observable");
            output.Add($"  String? editMode;");
            output.Add($"  @observable");
            output.Add($"  String? guid;");
            foreach (var p in lDetailList)
            {
                output.Add($"  @observable");
                // The extra field's name removes every ID and then every Id from the variable name
                // and appends Name, so a variable customerID gives customerName.
                output.Add($"  String? {CommonService.ConvertToVariable(p.PropertyName).Replace("ID", "").Replace("Id", "") + "Name"};");
            }
            output.Add(string.Format("{0}", $"}}"));
            return output;
        }

        /// <summary>
        /// Rebuilds declarations for the given rows, minus audit names, with the same type mapping
        /// as the full model template and inserts them above the first marker line. It runs after
        /// Mobile_Main_VM_Model_Delete, so a field that was already declared is moved to just above
        /// the marker rather than duplicated. A missing marker makes InsertRange throw, ending the
        /// run through ExecuteGenCode's catch.
        /// </summary>
        private List<string> Mobile_Main_VM_Model_Update(List<PropertyGenInfo> listProperty, GenCodeInfo genInf, List<string> fileContents)
        {
            string[] exceptString = new string[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate" };
            listProperty = listProperty.Where(p => !exceptString.Contains(p.PropertyName)).ToList();
            var index = fileContents.FindIndex(u => u.Contains($"//end table database field"));
            List<string> output = new List<string>();

            for (int i = 0; i < listProperty.Count; i++)
            {
                PropertyGenInfo editProperty = listProperty[i];
                switch (editProperty.SystemType.ToLower())
                {
                    case "int":
                    case "long":
                    case "int?":
                    case "long?":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  int? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "bool":
                        output.Add(string.Format($"  @JsonKey(defaultValue: false)"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  bool? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "bool?":
                        output.Add(string.Format($"  @JsonKey(defaultValue: false)"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  bool? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "decimal":
                    case "decimal?":
                    case "double":
                    case "double?":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  double? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "datetime":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  DateTime? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  double? {CommonService.ConvertToVariable(editProperty.PropertyName)}M;"));
                        break;
                    case "datetime?":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  DateTime? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  double? {CommonService.ConvertToVariable(editProperty.PropertyName)}M;"));
                        break;
                    case "guid":
                    case "guid?":
                    case "string":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  String? {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                        break;
                    case "listobject":
                        output.Add(string.Format($"  @observable"));
                        output.Add(string.Format($"  List<{editProperty.ClassMap}>? {CommonService.ConvertToVariable(editProperty.ClassMap)}s;"));
                        break;
                }
            }
            fileContents.InsertRange(index, output);

            return fileContents;
        }

        /// <summary>
        /// Removes the existing declaration of each given row from a model file, together with the
        /// annotation lines the templates place above it. The C# type is mapped to the Dart type
        /// the templates write, so the search text matches a generated declaration exactly.
        /// </summary>
        private List<string> Mobile_Main_VM_Model_Delete(List<PropertyGenInfo> listProperty, GenCodeInfo genInf, List<string> fileContents)
        {
            string dataType = string.Empty;
            int index = -1;

            foreach (PropertyGenInfo editProperty in listProperty)
            {
                switch (editProperty.SystemType.ToLower())
                {
                    case "int":
                    case "long":
                    case "int?":
                    case "long?":
                        dataType = "int?";
                        break;
                    case "bool":
                    case "bool?":
                        dataType = "bool?";
                        break;
                    case "decimal":
                    case "decimal?":
                    case "double":
                    case "double?":
                        dataType = "double?";
                        break;
                    case "datetime":
                    case "datetime?":
                        dataType = "DateTime?";
                        break;
                    case "guid":
                    case "guid?":
                    case "string":
                        dataType = "String?";
                        break;
                    case "listobject":
                        dataType = $@"List<{editProperty.ClassMap}>? {CommonService.ConvertToVariable(editProperty.ClassMap)}s;";
                        break;
                }

                // A dataType ending in a semicolon is already a whole declaration (the listobject
                // case) and is searched as is; otherwise the variable and a semicolon are
                // appended, e.g. 'int? quantity;'. Only the first matching line is removed.
                index = fileContents.FindIndex(u => u.Contains(dataType.EndsWith(";") ? dataType : $"{dataType} {CommonService.ConvertToVariable(editProperty.PropertyName)};"));
                if (index > -1)
                {
                    // bool fields carry @JsonKey and @observable, so three lines starting two
                    // above the match are removed; other types carry only @observable, so two.
                    // Example: entries 20, 21 and 22 holding '@JsonKey(defaultValue: false)',
                    // '@observable' and 'bool? isActive;' give index 22 and RemoveRange(20, 3).
                    int rangeIndex = dataType == "bool?" ? index - 2 : index - 1;
                    int rangeCount = dataType == "bool?" ? 3 : 2;
                    fileContents.RemoveRange(rangeIndex, rangeCount);
                }
                // DateTime rows also have the companion M field, removed in the same way as a
                // two-line pair.
                if (dataType == "DateTime?")
                {
                    index = fileContents.FindIndex(u => u.Contains($"double? {CommonService.ConvertToVariable(editProperty.PropertyName)}M;"));
                    if (index > -1)
                    {
                        int rangeIndex = index - 1;
                        int rangeCount = 2;
                        fileContents.RemoveRange(rangeIndex, rangeCount);
                    }
                }
            }
            return fileContents;
        }

        /// <summary>
        /// Writes the list view model for one model: paged search, create, update and delete
        /// against endpoints named /api/{Module}_{Model}/..., sort and search parameters, and the
        /// convert{Model}ToObject map used as the create payload. Each server call is guarded by
        /// apiStatusStore.isLoading and reports failures through ApiStatusStore and Catcher. The
        /// update and delete code read primaryKeyProperty, so a ticked key row is required here as
        /// in the store.
        /// </summary>
        private List<string> Mobile_Main_VM_SPageViewModel(List<PropertyGenInfo> listProperty, GenCodeInfo genInf)
        {
            string[] exceptString = new string[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate" };
            var listAccessModel = listProperty.Where(p => !exceptString.Contains(p.PropertyName)).ToList();
            List<string> output = new List<string>();
            var className = genInf.ModelName;
            var lastModuleName = MySettings.MobileProjectName.ToLower();
            var primaryKeyProperty = listAccessModel.FirstOrDefault(p => p.IsPrimaryKey);

            output.Add(string.Format($"import 'package:{lastModuleName}/data/network/apis/base/exceptions/network_exception.dart';"));
            output.Add(string.Format($"import 'package:{lastModuleName}/di/components/service_locator.dart';"));
            output.Add(string.Format($"import 'package:{lastModuleName}/view_model/base/api_status_store.dart';"));
            output.Add(string.Format($"import 'dart:convert';"));
            output.Add(string.Format($"import 'package:mobx/mobx.dart';"));
            output.Add(string.Format($"import 'package:catcher/core/catcher.dart';"));
            output.Add(string.Format($"import 'package:{lastModuleName}/data/network/apis/base/dio_client.dart';"));
            output.Add(string.Format($"import 'package:{lastModuleName}/view_model/base/item_paging_store.dart';"));
            output.Add(string.Format($"import 'package:{lastModuleName}/view_model/base/processing_store.dart';"));
            output.Add(string.Format($"import 'package:{lastModuleName}/view_model/base/search_param.dart';"));
            output.Add(string.Format($"import '{CommonService.ConvertToSnakeLower(className)}.dart';"));
            output.Add(string.Format($""));
            output.Add(string.Format($"part '{CommonService.ConvertToSnakeLower(className)}_spageviewmodel.g.dart';"));
            output.Add(string.Format($"class {className}sPageViewModel = _{className}sPageViewModel"));
            output.Add(string.Format($"    with _${className}sPageViewModel;"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"abstract class _{className}sPageViewModel with Store {{"));
            // _keyLoading names this view model's entry in the shared Processing map, so
            // setProcessing and arrProcessing toggle and read back the same flag on every call.
            output.Add(string.Format($"  final _keyLoading = '{className}s';"));
            output.Add(string.Format($"  late DioClient _dioClient;"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  //---------data------------------------------------"));
            output.Add(string.Format($"  @observable"));
            output.Add(string.Format($"  ObservableList<{className}> arr{className} = ObservableList<{className}>();"));
            output.Add(string.Format($"  @observable"));
            output.Add(string.Format($"  ObservableList<{className}> arrS{className} = ObservableList<{className}>();"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  //---------suport render and query-----------------"));
            output.Add(string.Format($"  ApiStatusStore apiStatusStore = ApiStatusStore();"));
            output.Add(string.Format($"  late Processing processing;"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @observable"));
            output.Add(string.Format("{0}", $"  Map<String, dynamic> arrSearchParam = {{}};"));
            output.Add(string.Format($"  @observable"));
            output.Add(string.Format("{0}", $"  Map<String, dynamic> sortField = {{}};"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  @observable"));
            // Paging starts at page 1 with 20 rows per page; each successful search resets it from
            // the server's pageIndex, pageSize and totalCount.
            output.Add(string.Format($"  ItemPaging paging = ItemPaging(pageIndex: 1, pageSize: 20, totalCount: 0);"));
            output.Add(string.Format($"  //-------- suport save function ------------------"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  final Map getUrls = {{"));
            // Endpoint paths join module and model names with an underscore, e.g. module Sales and
            // model Order give '/api/Sales_Order/GetPage'.
            output.Add(string.Format($"    'getPage': '/api/{genInf.ModuleName}_{className}/GetPage',"));
            output.Add(string.Format($"    'save': '/api/{genInf.ModuleName}_{className}/Save',"));
            output.Add(string.Format($"    'saveParam': '/api/{genInf.ModuleName}_{className}/SaveParam',"));
            output.Add(string.Format($"    'remove': '/api/{genInf.ModuleName}_{className}/Remove',"));
            output.Add(string.Format("{0}", $"  }};"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  //-------constructor and init data -----------------------------"));
            output.Add(string.Format("{0}", $"  _{className}sPageViewModel() {{"));
            output.Add(string.Format($"    _dioClient = getIt<DioClient>();"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  void initModel(Processing process) {{"));
            output.Add(string.Format($"    processing = process;"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  Future<void> initData() async {{"));
            output.Add(string.Format("{0}", $"    if (!apiStatusStore.isLoading) {{"));
            output.Add(string.Format($"      paging.pageIndex = 1;"));
            output.Add(string.Format($"      await search{className}s();"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  void initLocalData(List<dynamic> json) {{"));
            output.Add(string.Format("{0}", $"    try {{"));
            output.Add(string.Format($"      var jsonData = json.map((item) => convertDataTo{className}(item)).toList();"));
            output.Add(string.Format($"      arr{className}.addAll(jsonData);"));
            output.Add(string.Format("{0}", $"    }} catch (error, stackTrace) {{"));
            output.Add(string.Format($"      NetworkExceptionText errorMessage = NetworkException.getDioException(error);"));
            output.Add(string.Format($"      apiStatusStore.setApiError("));
            output.Add(string.Format($"        errorMessage.errorMessageVI,"));
            output.Add(string.Format($"        errorMessage.errorMessageUS,"));
            output.Add(string.Format($"      );"));
            output.Add(string.Format($"      Catcher.reportCheckedError(error, stackTrace);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  //--------- support function -----------------"));
            // The generated search appends rows to arr{Model} without clearing it; the store
            // clears the list before initData and startSearch. With loadMore, used by
            // gotoNextPage, existing rows are kept and the processing flags and status reset are
            // skipped.
            output.Add(string.Format("{0}", $"  Future<void> search{className}s({{bool loadMore = false}}) async {{"));
            output.Add(string.Format("{0}", $"    if (!apiStatusStore.isLoading) {{"));
            output.Add(string.Format("{0}", $"    if (!loadMore) {{"));
            output.Add(string.Format($"      apiStatusStore = ApiStatusStore();"));
            output.Add(string.Format($"      processing.setProcessing(_keyLoading, true, '');"));
            output.Add(string.Format($"      apiStatusStore.setApiLoading(processing.arrProcessing[_keyLoading]);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"    try {{"));
            output.Add(string.Format($"      String searchUrl = getUrls['getPage'].toString();"));
            output.Add(string.Format($"      final res = await _dioClient.post(searchUrl,"));
            output.Add(string.Format($"          data: jsonEncode(_collectGetParams()));"));
            output.Add(string.Format("{0}", $"      if(res['result'] == 'Success') {{"));
            // Rows are read from the key formed by the model's variable name plus s, so the server
            // must return them under that name.
            output.Add(string.Format($"        List<dynamic>? jsonData = res['{CommonService.ConvertToVariable(className)}s'];"));
            output.Add(string.Format("{0}", $"        jsonData?.forEach((dataItem) {{"));
            output.Add(string.Format($"          arr{className}.add(convertDataTo{className}(dataItem));"));
            output.Add(string.Format("{0}", $"        }});"));
            output.Add(string.Format($"        apiStatusStore.setApiSuccess();"));
            output.Add(string.Format($"        paging.resetPaging(res['pageIndex'], res['pageSize'], res['totalCount']);"));
            output.Add(string.Format("{0}", $"      }} else {{"));
            output.Add(string.Format($"        apiStatusStore.setApiUnsuccess("));
            output.Add(string.Format($"          res['errorMessage'].toString(),"));
            output.Add(string.Format($"          res['errorMessage'].toString(),"));
            output.Add(string.Format($"        );"));
            // A non-'Success' result keeps the server's errorMessage text for both languages and
            // reports it with an empty stack trace.
            output.Add(string.Format($"        Catcher.reportCheckedError(res['errorMessage'].toString(), StackTrace.empty);"));
            output.Add(string.Format("{0}", $"      }}"));
            output.Add(string.Format("{0}", $"    }} catch (error, stackTrace) {{"));
            output.Add(string.Format($"      NetworkExceptionText errorMessage = NetworkException.getDioException(error);"));
            output.Add(string.Format($"      apiStatusStore.setApiError("));
            output.Add(string.Format($"        errorMessage.errorMessageVI,"));
            output.Add(string.Format($"        errorMessage.errorMessageUS,"));
            output.Add(string.Format($"      );"));
            output.Add(string.Format($"      Catcher.reportCheckedError(error, stackTrace);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"    if (!loadMore) {{"));
            output.Add(string.Format($"      processing.setProcessing(_keyLoading, false, '');"));
            output.Add(string.Format($"      apiStatusStore.setApiLoading(processing.arrProcessing[_keyLoading]);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  //------------------------create--------------------------"));
            // The generated create posts the convert{Model}ToObject map to the save endpoint and,
            // on success, converts the returned object, puts it first in the list and raises
            // totalCount by one.
            output.Add(string.Format("{0}", $"  Future<void> create({className} {CommonService.ConvertToVariable(className)}) async {{"));
            output.Add(string.Format("{0}", $"    if (!apiStatusStore.isLoading) {{"));
            output.Add(string.Format($"    apiStatusStore = ApiStatusStore();"));
            output.Add(string.Format($"    processing.setProcessing(_keyLoading, true, '');"));
            output.Add(string.Format($"    apiStatusStore.setApiLoading(processing.arrProcessing[_keyLoading]);"));
            output.Add(string.Format("{0}", $"    try {{"));
            output.Add(string.Format($"      String searchUrl = getUrls['save'].toString();"));
            output.Add(string.Format($"      final res = await _dioClient.post(searchUrl,"));
            output.Add(string.Format($"          data: jsonEncode(convert{className}ToObject({CommonService.ConvertToVariable(className)})));")); ;
            output.Add(string.Format("{0}", $"      if (res['result'] == 'Success') {{"));
            output.Add(string.Format($"        {className} {CommonService.ConvertToVariable(className)} = convertDataTo{className}(res['{CommonService.ConvertToVariable(className)}']);"));
            output.Add(string.Format($"        arr{className}.insert(0, {CommonService.ConvertToVariable(className)});"));
            output.Add(string.Format($"        paging.resetPaging("));
            output.Add(string.Format($"            paging.pageIndex, paging.pageSize, paging.totalCount + 1);"));
            output.Add(string.Format($"        apiStatusStore.setApiSuccess();"));
            output.Add(string.Format("{0}", $"      }} else {{"));
            output.Add(string.Format($"        apiStatusStore.setApiUnsuccess("));
            output.Add(string.Format($"          res['errorMessage'].toString(),"));
            output.Add(string.Format($"          res['errorMessage'].toString(),"));
            output.Add(string.Format($"        );"));
            output.Add(string.Format($"        Catcher.reportCheckedError(res['errorMessage'].toString(), StackTrace.empty);"));
            output.Add(string.Format("{0}", $"      }}"));
            output.Add(string.Format("{0}", $"    }} catch (error, stackTrace) {{"));
            output.Add(string.Format($"      NetworkExceptionText errorMessage = NetworkException.getDioException(error);"));
            output.Add(string.Format($"      apiStatusStore.setApiError("));
            output.Add(string.Format($"        errorMessage.errorMessageVI,"));
            output.Add(string.Format($"        errorMessage.errorMessageUS,"));
            output.Add(string.Format($"      );"));
            output.Add(string.Format($"      Catcher.reportCheckedError(error, stackTrace);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format($"    processing.setProcessing(_keyLoading, false, '');"));
            output.Add(string.Format($"    apiStatusStore.setApiLoading(processing.arrProcessing[_keyLoading]);"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  //------------------------update--------------------------"));
            // The generated update sends the key/value params as a list of UpdateParam to
            // saveParam and, on success, replaces the listed item whose key matches the returned
            // object.
            output.Add(string.Format("{0}", $"  Future<void> update(Map<String, dynamic> params) async {{"));
            output.Add(string.Format("{0}", $"    if (!apiStatusStore.isLoading) {{"));
            output.Add(string.Format($"    apiStatusStore = ApiStatusStore();"));
            output.Add(string.Format($"    processing.setProcessing(_keyLoading, true, '');"));
            output.Add(string.Format($"    apiStatusStore.setApiLoading(processing.arrProcessing[_keyLoading]);"));
            output.Add(string.Format("{0}", $"    try {{"));
            output.Add(string.Format($"      String searchUrl = getUrls['saveParam'].toString();"));
            output.Add(string.Format($"      final res = await _dioClient.post(searchUrl,"));
            output.Add(string.Format($"          data: jsonEncode(_collectUpdateParam(params)));"));
            output.Add(string.Format("{0}", $"      if (res['result'] == 'Success') {{"));
            output.Add(string.Format($"        {className} {CommonService.ConvertToVariable(className)} = convertDataTo{className}(res['{CommonService.ConvertToVariable(className)}']);"));
            output.Add(string.Format($"        int index = arr{className}"));
            output.Add(string.Format($"              .indexWhere((item) => item.{CommonService.ConvertToVariable(primaryKeyProperty.PropertyName)} == {CommonService.ConvertToVariable(className)}.{CommonService.ConvertToVariable(primaryKeyProperty.PropertyName)});"));
            output.Add(string.Format("{0}", $"        if (index != -1) {{"));
            output.Add(string.Format($"          arr{className}[index] = {CommonService.ConvertToVariable(className)};"));
            output.Add(string.Format("{0}", $"        }}"));
            output.Add(string.Format($"        apiStatusStore.setApiSuccess();"));
            output.Add(string.Format("{0}", $"      }} else {{"));
            output.Add(string.Format($"        apiStatusStore.setApiUnsuccess("));
            output.Add(string.Format($"          res['errorMessage'].toString(),"));
            output.Add(string.Format($"          res['errorMessage'].toString(),"));
            output.Add(string.Format($"        );"));
            output.Add(string.Format($"        Catcher.reportCheckedError(res['errorMessage'].toString(), StackTrace.empty);"));
            output.Add(string.Format("{0}", $"      }}"));
            output.Add(string.Format("{0}", $"    }} catch (error, stackTrace) {{"));
            output.Add(string.Format($"      NetworkExceptionText errorMessage = NetworkException.getDioException(error);"));
            output.Add(string.Format($"      apiStatusStore.setApiError("));
            output.Add(string.Format($"        errorMessage.errorMessageVI,"));
            output.Add(string.Format($"        errorMessage.errorMessageUS,"));
            output.Add(string.Format($"      );"));
            output.Add(string.Format($"      Catcher.reportCheckedError(error, stackTrace);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format($"    processing.setProcessing(_keyLoading, false, '');"));
            output.Add(string.Format($"    apiStatusStore.setApiLoading(processing.arrProcessing[_keyLoading]);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            // Each param value becomes a string or null, so the server receives every update field
            // as text.
            output.Add(string.Format("{0}", $"  List<UpdateParam> _collectUpdateParam(Map<String, dynamic> params) {{"));
            output.Add(string.Format($"    List<UpdateParam> listUpdateParam = [];"));
            output.Add(string.Format("{0}", $"    if (params.isNotEmpty) {{"));
            output.Add(string.Format("{0}", $"      params.forEach((key, value) {{"));
            output.Add(string.Format($"        listUpdateParam.add(UpdateParam("));
            output.Add(string.Format($"          key: key,"));
            output.Add(string.Format($"          value: value?.toString(),"));
            output.Add(string.Format($"        ));"));
            output.Add(string.Format("{0}", $"      }});"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format($"    return listUpdateParam;"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format($"  //-------------------- delete --------------------"));
            // The generated delete sends the key as a query parameter and, on success, removes
            // every listed item with that key and lowers totalCount by one.
            output.Add(string.Format("{0}", $"  Future<void> delete({className} {CommonService.ConvertToVariable(className)}) async {{"));
            output.Add(string.Format("{0}", $"    if (!apiStatusStore.isLoading) {{"));
            output.Add(string.Format($"    apiStatusStore = ApiStatusStore();"));
            output.Add(string.Format($"    processing.setProcessing(_keyLoading, true, '');"));
            output.Add(string.Format($"    apiStatusStore.setApiLoading(processing.arrProcessing[_keyLoading]);"));
            output.Add(string.Format("{0}", $"    try {{"));
            output.Add(string.Format($"      String searchUrl = getUrls['remove'].toString();"));
            // Tracing the braces: '${{{' writes '${' followed by the model variable, and '}}}'
            // writes the key variable followed by '}', so for variable order and key orderID the
            // Dart line is delete('$searchUrl?id=${order.orderID}').
            output.Add(string.Format("{0}", $"      final res = await _dioClient.delete(\'$searchUrl?id=${{{CommonService.ConvertToVariable(className)}.{CommonService.ConvertToVariable(primaryKeyProperty.PropertyName)}}}\');"));
            output.Add(string.Format("{0}", $"      if (res['result'] == 'Success') {{"));
            output.Add(string.Format($"        arr{className}.removeWhere((item) => item.{CommonService.ConvertToVariable(primaryKeyProperty.PropertyName)} == {CommonService.ConvertToVariable(className)}.{CommonService.ConvertToVariable(primaryKeyProperty.PropertyName)});"));
            output.Add(string.Format($"        paging.resetPaging("));
            output.Add(string.Format($"            paging.pageIndex, paging.pageSize, paging.totalCount - 1);"));
            output.Add(string.Format($"        apiStatusStore.setApiSuccess();"));
            output.Add(string.Format("{0}", $"      }} else {{"));
            output.Add(string.Format($"        apiStatusStore.setApiUnsuccess("));
            output.Add(string.Format($"          res['errorMessage'].toString(),"));
            output.Add(string.Format($"          res['errorMessage'].toString(),"));
            output.Add(string.Format($"        );"));
            output.Add(string.Format($"        Catcher.reportCheckedError(res['errorMessage'].toString(), StackTrace.empty);"));
            output.Add(string.Format("{0}", $"      }}"));
            output.Add(string.Format("{0}", $"    }} catch (error, stackTrace) {{"));
            output.Add(string.Format($"      NetworkExceptionText errorMessage = NetworkException.getDioException(error);"));
            output.Add(string.Format($"      apiStatusStore.setApiError("));
            output.Add(string.Format($"        errorMessage.errorMessageVI,"));
            output.Add(string.Format($"        errorMessage.errorMessageUS,"));
            output.Add(string.Format($"      );"));
            output.Add(string.Format($"      Catcher.reportCheckedError(error, stackTrace);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format($"    processing.setProcessing(_keyLoading, false, '');"));
            output.Add(string.Format($"    apiStatusStore.setApiLoading(processing.arrProcessing[_keyLoading]);"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  Future<void> gotoPage(page) async {{"));
            output.Add(string.Format("{0}", $"if (!apiStatusStore.isLoading) {{"));
            // A page move is refused while a call is loading, when it targets the current page, or
            // when it goes past paging.totalPage.
            output.Add(string.Format("{0}", $"    if(page != paging.pageIndex && page <= paging.totalPage) {{"));
            output.Add(string.Format($"      paging.pageIndex = page;"));
            output.Add(string.Format($"      await search{className}s();"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            // Next page uses loadMore, so its rows are appended after the current ones; previous
            // page reloads without loadMore.
            output.Add(string.Format("{0}", $"  Future<void> gotoNextPage() async {{"));
            output.Add(string.Format("{0}", $"     if (!apiStatusStore.isLoading && paging.pageIndex < paging.totalPage) {{"));
            output.Add(string.Format($"      paging.pageIndex = paging.pageIndex + 1;"));
            output.Add(string.Format($"      await search{className}s(loadMore: true);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  Future<void> gotoPrevPage() async {{"));
            output.Add(string.Format("{0}", $"    if (!apiStatusStore.isLoading && paging.pageIndex > 1) {{"));
            output.Add(string.Format($"      paging.pageIndex = paging.pageIndex - 1;"));
            output.Add(string.Format($"      await search{className}s();"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            // The first sort stores the field with direction false; each later call sets the field
            // and flips the direction, then reloads from page 1.
            output.Add(string.Format("{0}", $"  Future<void> startSort(String field) async {{"));
            output.Add(string.Format("{0}", $"    if(sortField.containsKey('sortField')) {{"));
            output.Add(string.Format($"      sortField['sortField'] = field;"));
            output.Add(string.Format($"      sortField['sortDirection'] = !(sortField['sortDirection'] as bool);"));
            output.Add(string.Format("{0}", $"    }} else {{"));
            output.Add(string.Format($"      sortField.putIfAbsent('sortField', () => field);"));
            output.Add(string.Format($"      sortField.putIfAbsent('sortDirection', () => false);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format($"    paging.pageIndex = 1;"));
            output.Add(string.Format($"    await search{className}s();"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            // Builds the request body for a page search from the current paging, sort and
            // search-parameter state.
            output.Add(string.Format("{0}", $"  GetSearchParam _collectGetParams() {{"));
            output.Add(string.Format($"    GetSearchParam getParam = GetSearchParam();"));
            output.Add(string.Format($"    getParam.pageIndex = paging.pageIndex;"));
            output.Add(string.Format($"    getParam.pageSize = paging.pageSize;"));
            output.Add(string.Format($"    getParam.searchParams = [];"));
            output.Add(string.Format($""));
            // length > 1 means both sortField and sortDirection are present, since startSort and
            // setSortParam always set them together; they are sent as sortedField and
            // sortedDirection.
            output.Add(string.Format("{0}", $"    if(sortField.length > 1) {{"));
            output.Add(string.Format($"      getParam.searchParams!"));
            output.Add(string.Format($"          .add(SearchParam(key: 'sortedField', value: sortField['sortField']));"));
            output.Add(string.Format($"      getParam.searchParams!.add(SearchParam("));
            output.Add(string.Format($"          key: 'sortedDirection', value: sortField['sortDirection'].toString(),));"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"    if(arrSearchParam.isNotEmpty) {{"));
            output.Add(string.Format($"      arrSearchParam.forEach((k, v) =>"));
            output.Add(string.Format($"          getParam.searchParams!.add(SearchParam(key: k, value: v?.toString())));"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format($"    return getParam;"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  Object convert{className}ToObject({className} model) {{"));
            output.Add(string.Format("{0}", $"    final postObject = {{"));
            // Each row becomes one payload entry. int, long, double, decimal and decimal? fall
            // back to 0 when null, bool falls back to false, int?, long?, bool?, double?, Guid and
            // string pass the value through, a non-null DateTime becomes ISO-8601 text or an empty
            // string, and a nullable one becomes ISO-8601 text or null; listobject rows and
            // unlisted types are left out.
            if (listAccessModel.Count > 0)
            {
                foreach (PropertyGenInfo p in listAccessModel)
                {
                    switch (p.SystemType.ToLower())
                    {
                        case "long":
                            output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)} ?? 0,"));
                            break;
                        case "int?":
                        case "long?":
                            output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)},"));
                            break;
                        case "bool":
                            output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)} ?? false,"));
                            break;
                        case "bool?":
                            output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)},"));
                            break;
                        case "double":
                            output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)} ?? 0,"));
                            break;
                        case "double?":
                            output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)},"));
                            break;
                        case "decimal":
                        case "decimal?":
                            output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)} ?? 0,"));
                            break;
                        case "datetime":
                            output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)} != null"));
                            output.Add(string.Format($"          ? model.{CommonService.ConvertToVariable(p.PropertyName)}!.toIso8601String()"));
                            output.Add(string.Format($"          : '',"));
                            break;
                        case "datetime?":
                            output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)}?.toIso8601String(),"));
                            break;
                        case "int":
                            output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)} ?? 0,"));
                            break;
                        case "guid":
                        case "guid?":
                        case "string":
                            output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)},"));
                            break;
                    }
                }
            }
            // Mobile_Main_VM_SPageViewModel_Delete bounds its search by this marker and the
            // function header above it, and _Update inserts new entries just above it.
            output.Add(string.Format($"      //end table database field"));
            output.Add(string.Format("{0}", $"    }};"));
            output.Add(string.Format($"    return postObject;"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            // Every server row passes through the model's generated fromJson, so the JSON keys
            // must match the field names json_serializable derives from the model.
            output.Add(string.Format("{0}", $"  {className} convertDataTo{className}(Map<String, dynamic> json) {{"));
            output.Add(string.Format($"    {className} item = {className}.fromJson(json);"));
            output.Add(string.Format($"    return item;"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            output.Add(string.Format("{0}", $"  Map<String, dynamic> getSearchParam(key, initValue) {{"));
            output.Add(string.Format($"    return arrSearchParam.putIfAbsent(key, () => initValue);"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            // Overwrites an existing search key or adds a new one; _collectGetParams sends every
            // entry as a SearchParam with its value turned into text.
            output.Add(string.Format("{0}", $"  void setSearchParam(key, value) {{"));
            output.Add(string.Format("{0}", $"    if(arrSearchParam.containsKey(key)) {{"));
            output.Add(string.Format($"      arrSearchParam[key] = value;"));
            output.Add(string.Format("{0}", $"    }} else {{"));
            output.Add(string.Format($"      arrSearchParam.putIfAbsent(key, () => value);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format($""));
            // Sets both sort keys to the given field and direction without toggling and without
            // reloading, unlike startSort.
            output.Add(string.Format("{0}", $"  void setSortParam(String field, bool value) {{"));
            output.Add(string.Format("{0}", $"    if (sortField.containsKey('sortField')) {{"));
            output.Add(string.Format($"      sortField['sortField'] = field;"));
            output.Add(string.Format($"      sortField['sortDirection'] = value;"));
            output.Add(string.Format("{0}", $"    }} else {{"));
            output.Add(string.Format($"      sortField.putIfAbsent('sortField', () => field);"));
            output.Add(string.Format($"      sortField.putIfAbsent('sortDirection', () => value);"));
            output.Add(string.Format("{0}", $"    }}"));
            output.Add(string.Format("{0}", $"  }}"));
            output.Add(string.Format("{0}", $"}}"));
            return output;
        }

        /// <summary>
        /// Writes payload entries for the given rows, minus audit names, and inserts them above the
        /// first marker line, which the generated view model places at the end of
        /// convert{Model}ToObject. int, long, double, decimal and decimal? fall back to 0, a null
        /// non-nullable DateTime is sent as the current time in ISO-8601 text, and the other mapped
        /// types pass their value through. A missing marker makes InsertRange throw.
        /// </summary>
        private List<string> Mobile_Main_VM_SPageViewModel_Update(List<PropertyGenInfo> listProperty, GenCodeInfo genInf, List<string> fileContents)
        {
            string[] exceptString = new string[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate" };
            listProperty = listProperty.Where(p => !exceptString.Contains(p.PropertyName)).ToList();
            int index = fileContents.FindIndex(u => u.Contains($"//end table database field"));
            List<string> output = new List<string>();

            foreach (PropertyGenInfo p in listProperty)
            {
                switch (p.SystemType.ToLower())
                {
                    case "long":
                        output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)} ?? 0,"));
                        break;
                    case "int?":
                    case "long?":
                        output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)},"));
                        break;
                    case "bool":
                        output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)},"));
                        break;
                    case "bool?":
                        output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)},"));
                        break;
                    case "double":
                        output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)} ?? 0,"));
                        break;
                    case "double?":
                        output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)},"));
                        break;
                    case "decimal":
                    case "decimal?":
                        output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)} ?? 0,"));
                        break;
                    case "datetime":
                        output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)} != null"));
                        output.Add(string.Format($"          ? model.{CommonService.ConvertToVariable(p.PropertyName)}!.toIso8601String()"));
                        output.Add(string.Format($"          : DateTime.now().toIso8601String(),"));
                        break;
                    case "datetime?":
                        output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)}?.toIso8601String(),"));
                        break;
                    case "int":
                        output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)} ?? 0,"));
                        break;
                    case "guid":
                    case "guid?":
                    case "string":
                        output.Add(string.Format($"      '{CommonService.ConvertToVariable(p.PropertyName)}': model.{CommonService.ConvertToVariable(p.PropertyName)},"));
                        break;
                }
            }
            fileContents.InsertRange(index, output);

            return fileContents;
        }

        /// <summary>
        /// Removes the payload entries of the given rows from convert{Model}ToObject before _Update
        /// writes them back. The search window runs from the function's header line up to the first
        /// marker after it; if either is missing the file is returned unchanged.
        /// </summary>
        private List<string> Mobile_Main_VM_SPageViewModel_Delete(List<PropertyGenInfo> listProperty, GenCodeInfo genInf, List<string> fileContents)
        {
            var index = -1;
            var endIndex = -1;
            var functionIndex = -1;
            var deleteIndex = -1;


            functionIndex = fileContents.FindIndex(u => u.Contains($"Object convert{genInf.ModelName}ToObject"));

            if (functionIndex != -1)
            {
                endIndex = fileContents.FindIndex(functionIndex, u => u.Contains($"//end table database field"));
                if (endIndex != -1)
                {
                    foreach (var p in listProperty)
                    {
                        // The first line in the window containing the variable name marks an
                        // entry's start, and the first line from there containing a comma marks
                        // its end, so one-line and multi-line entries go whole. Example: a
                        // datetime entry spans the key line, the '? ...toIso8601String()' line and
                        // the ": ''," line, and only the third has a comma, so three lines are
                        // removed.
                        index = fileContents.FindIndex(functionIndex, endIndex - functionIndex, u => u.Contains($@"{CommonService.ConvertToVariable(p.PropertyName)}"));
                        if (index > -1)
                        {
                            deleteIndex = fileContents.FindIndex(index, u => u.Contains($@","));
                            if (deleteIndex > -1)
                            {
                                fileContents.RemoveRange(index, deleteIndex - index + 1);
                                // Shrinking endIndex by the removed count keeps the window ending
                                // at the marker, which moved up by that many lines.
                                endIndex -= deleteIndex - index + 1;
                            }
                        }
                    }
                }
            }
            return fileContents;
        }

        private void chKMVCOnly_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkAPI_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void dataGridTest_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void chkAdminListDetail_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkInline_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void chkPopupAdmin_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void txtTheme_TextChanged(object sender, EventArgs e)
        {

        }

        private void label6_Click(object sender, EventArgs e)
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Copies the folder box into GenApp before opening the list-view form; Show does not
        /// block, so this form stays usable and the new form holds the GenApp instance current at
        /// that moment.
        /// </summary>
        private void btnGenListView_Click(object sender, EventArgs e)
        {
            genApp.ProjectFolder = txtProjectFolder.Text;
            new FormGenListView(genApp).Show();
        }

        /// <summary>
        /// Same hand-off as the list-view button, opening the detail form on the current GenApp
        /// with the folder box copied into it first.
        /// </summary>
        private void btnGenDetail_Click(object sender, EventArgs e)
        {
            genApp.ProjectFolder = txtProjectFolder.Text;
            new FormGenDetail(genApp).Show();
        }

        /// <summary>
        /// Runs the property-driven jobs; a false result from ExecuteGenCode shows nothing, and the
        /// success message follows the same listClassGen check as Gen UI.
        /// </summary>
        private void btnGenRepository_Click(object sender, EventArgs e)
        {
            if (ExecuteGenCode())
            {
                if (listClassGen == null || listClassGen.Count > 0)
                    MessageBox.Show("Success Generation");
            }
        }
    }
}
