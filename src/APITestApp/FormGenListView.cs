/*
 * A Windows Forms screen that gathers a controller name, action, project and MVC folders, theme,
 * view type and a grid of detail models, then writes the files for a list view page. Generation
 * runs through ExecuteGenCode. It builds a GenCodeListViewToDo from the text boxes when none
 * exists yet, then sends each job flagged IsGen to a generator method chosen by its JobName. The
 * controller generator appends an action method to an existing or new controller file. The script
 * generator builds a Knockout view model with one observable per chosen detail model. ListProperty
 * and ListDetailModel are the lists the generators read; they are created in the Load handler, so
 * the form must load before generating.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using APITestApp.Business;

namespace APITestApp
{
    public partial class FormGenListView : Form
    {
        private Label label1;
        private TextBox txtController;
        private TextBox txtAction;
        private Label label2;
        private Label label3;
        private TextBox txtMainModel;
        private Button btnGen;
        private Label label5;
        private TextBox txtProjectFolder;
        private Label label6;
        private TextBox txtMVCFolder;
        private RichTextBox rtxFileContent;
        private Button btnGenConfig;
        private Label label7;
        private ComboBox cmbViewType;
        private ComboBox cmbControlBar;
        private Label label8;
        private Label label11;
        private TextBox txtTitle;
        private DataGridView gvDetail;
        private TextBox txtTheme;
        private Label label4;
        private Label label12;
        private ComboBox cmbLayoutColumn;
        private Label label9;
        private TextBox txtLayout;
        /// <summary>
        /// Combo column whose items come from genApp.ListClass; it shows and stores ClassName, so
        /// each cell value is a class name string.
        /// </summary>
        private DataGridViewComboBoxColumn colDetailModel;
        private DataGridViewButtonColumn colConfig;
        private DataGridViewTextBoxColumn Title;
        private DataGridViewComboBoxColumn colDisplayType;
        private DataGridViewTextBoxColumn colOrder;
        private DataGridViewTextBoxColumn colGroup;
        private DataGridViewTextBoxColumn colRowColumn;
        private Button btnLoadConfig;
        private Button btnSaveConfig;
        private CheckBox chkSaveConfig;

        /// <summary>
        /// Created on first use and bound to ListProperty in the Load handler; btnAdd_Click
        /// refreshes it.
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
        /// Supplies folders, the class catalogue, properties per class and the GenCodeListViewToDo
        /// that holds the generation jobs.
        /// </summary>
        public GenApp genApp { get; set; }
        /// <summary>
        /// Only entries with IsGen set are read by generation; DropDownList and PopupSelect entries
        /// feed the lookup lists.
        /// </summary>
        public List<PropertyGenInfo> ListProperty { get; set; }
        /// <summary>
        /// Edited in place through DetailGridSource, so each grid row is one entry here, in grid
        /// order.
        /// </summary>
        public List<ClassGenInfo> ListDetailModel { get; set; }

        // The grid's new row leaves an entry with no class chosen, and "Empty" chooses none: neither is a detail model.
        private IEnumerable<ClassGenInfo> ChosenDetailModels
        {
            get { return ListDetailModel.Where(u => !string.IsNullOrEmpty(u.ClassName) && u.ClassName != "Empty"); }
        }

        private BindingSource _gridSource;
        private BindingSource _detailGridSource;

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
        /// True while the Load handler sets up controls, so change handlers such as
        /// cmbViewType_SelectedIndexChanged can ignore the changes it makes.
        /// </summary>
        private bool IsLoading = false;
        private IContainer components = null;

        /// <summary>
        /// genApp is stored before InitializeComponent because the Load handler reads its folders
        /// and class list.
        /// </summary>
        public FormGenListView(GenApp _genApp)
        {
            genApp = _genApp;
            InitializeComponent();
        }

        private void FormGenListView_Load(object sender, EventArgs e)
        {
            IsLoading = true;
            ListProperty = new List<PropertyGenInfo>();
            ListDetailModel = new List<ClassGenInfo>();
            txtProjectFolder.Text = genApp.ProjectFolder;
            txtMVCFolder.Text = genApp.MVCName;
            // A plain List raises no change events, so bound controls only see later edits after
            // ResetBindings.
            GridSource.DataSource = ListProperty;
            // DisplayMember and ValueMember are set before DataSource so the combo binds by
            // ClassName from the first item.
            colDetailModel.DisplayMember = "ClassName";
            colDetailModel.ValueMember = "ClassName";
            // ToList copies the class list, so classes added to genApp.ListClass after loading do
            // not appear in the combo.
            colDetailModel.DataSource = genApp.ListClass.ToList();

            DetailGridSource.DataSource = ListDetailModel;
            gvDetail.DataSource = DetailGridSource;
            txtTheme.Text = MySettings.ThemeName;
            // Set while IsLoading is true, so the selection handler returns at once; the Shown
            // handler sets it again afterwards.
            cmbViewType.Text = "ListViews";
            IsLoading = false;
        }

        private void btnGen_Click(object sender, EventArgs e)
        {
            // No message appears on failure, because ExecuteGenCode swallows every exception and
            // returns false.
            if (ExecuteGenCode())
            {
                MessageBox.Show("Success Generation");
            }
        }

        private bool ExecuteGenCode()
        {
            // An existing to-do, such as one built by btnGenConfig_Click and edited in its dialog,
            // is reused as is, so text box changes made after that are not read here.
            if (genApp.GenCodeListViewToDo == null)
            {
                genApp.GenCodeListViewToDo = new GenCodeListViewToDo(txtAction.Text.Trim(),
                    txtController.Text.Trim(), txtMVCFolder.Text.Trim(), txtProjectFolder.Text.Trim());
            }

            // Deferred query: IsGen is checked while the loop runs.
            var listgencode = genApp.GenCodeListViewToDo.ListGenInfo.Where(t => t.IsGen);
            List<PropertyGenInfo> listProperty = ListProperty.Where(p => p.IsGen).ToList();
            // The first failing job ends the loop and later jobs are skipped, but files written by
            // earlier jobs stay on disk.
            try
            {
                foreach (var item in listgencode)
                {
                    DoGeneration(listProperty, item);
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        private void DoGeneration(List<PropertyGenInfo> listProperty, GenCodeInfo genInf)
        {
            // JobName must match one of these strings exactly; any other name produces nothing,
            // with no error.
            switch (genInf.JobName)
            {
                case "ListView HTMLView":
                    GenHTMLViewFile(genInf);
                    break;
                case "ListView JScript":
                    GenVMJScriptFile(genInf);
                    break;
                case "ListView Update Controller":
                    GenControllerFile();
                    break;
                case "ListView_Resource":
                    GenResourceFile(genInf);
                    break;

            }
        }

        /// <summary>
        /// StreamWriter creates the file or overwrites an existing one, writing UTF-8; it returns
        /// true whenever it finishes, and I/O errors reach the caller.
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

        /// <summary>
        /// Appends each line plus a newline to the box without clearing it first, so output from
        /// repeated runs piles up.
        /// </summary>
        private bool WriteToView(List<string> fileContent)
        {
            foreach (string line in fileContent)
            {
                rtxFileContent.Text = rtxFileContent.Text + line + "\n";
            }
            return true;
        }


        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Tells bound controls to re-read ListProperty, since List changes raise no
            // notification.
            GridSource.ResetBindings(false);
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            MessageBox.Show(ListProperty.Count.ToString());
        }

        /// <summary>
        /// Example: typing "Order" sets the main model to "OrderViewModel" and the title to
        /// "Order".
        /// </summary>
        private void txtAction_TextChanged(object sender, EventArgs e)
        {
            txtMainModel.Text = txtAction.Text + "ViewModel";
            txtTitle.Text = txtAction.Text;
        }

        private void gvProperty_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void gvProperty_CellContentClick_1(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void btnGenConfig_Click(object sender, EventArgs e)
        {
            // Always replaces the to-do with a fresh one built from the current text boxes,
            // discarding any earlier job settings.
            genApp.GenCodeListViewToDo = new GenCodeListViewToDo(txtAction.Text.Trim(),
                txtController.Text.Trim(), txtMVCFolder.Text.Trim(), txtProjectFolder.Text.Trim());
            // The dialog edits this same to-do object, so jobs switched on or off there are what
            // ExecuteGenCode runs.
            FormGenListViewConfig formConfig = new FormGenListViewConfig(genApp.GenCodeListViewToDo);
            formConfig.ShowDialog();
            // Forms opened with ShowDialog are only hidden on close, so the instance is disposed
            // explicitly.
            formConfig.Dispose();
        }

        private void FormGenListView_Shown(object sender, EventArgs e)
        {
            // Runs after Load, when IsLoading is already false, so the selection handler runs but
            // does nothing.
            cmbViewType.Text = "ListViews";
            cmbControlBar.Text = "EditBarTitle";
        }

        private void cmbViewType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (IsLoading)
                return;
        }

        private void gvDetail_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Only clicks in the Config button column open the dialog.
            if (e.ColumnIndex == colConfig.Index)
            {
                // ElementAtOrDefault returns null for the header row (index -1) and for the grid's
                // new row beyond the list, so those clicks and rows with no class chosen open
                // nothing.
                if (!string.IsNullOrEmpty(ListDetailModel.ElementAtOrDefault(e.RowIndex)?.ClassName))
                {
                    FormGenDetailModelConfig formConfig = new FormGenDetailModelConfig(genApp, ListDetailModel[e.RowIndex].ClassName);
                    formConfig.ShowDialog();
                    formConfig.Dispose();
                }
            }
        }

        private void GenControllerFile()
        {
            List<string> listString;
            // Built from genApp settings, not the folder text boxes. Example: project folder "P",
            // MVC name "Shop" and controller "Order" give
            // P\Shop\Shop\Controllers\Shop\OrderController.cs.
            string ctrlFile = Path.Combine(genApp.ProjectFolder, genApp.MVCName, genApp.MVCName, "Controllers", genApp.MVCName, txtController.Text.Trim() + "Controller.cs");
            CommonService.CreateFolder(Path.GetDirectoryName(ctrlFile));
            if (File.Exists(ctrlFile))
            {
                string[] fullControllerlines = System.IO.File.ReadAllLines(ctrlFile);
                listString = new List<string>(fullControllerlines);
            }
            else
            {
                // A new file takes its namespace from the MVC folder text box.
                listString = GenNewController(txtMVCFolder.Text.Trim(), txtController.Text.Trim());

            }
            List<string> listActionString = GenActionController(txtAction.Text.Trim());
            // Matching is by substring of "public ActionResult Name(". When the action already
            // exists, the file is left untouched and nothing is shown.
            if (!listString.Exists(u => u.Contains("public ActionResult " + txtAction.Text.Trim() + "(")))
            {
                // Inserts before the last two lines, taken to be the class and namespace closing
                // braces. In the 15-line template this is index 13, right after the constructor.
                // Trailing blank lines in an existing file shift the insertion point, and a file
                // under two lines throws.
                listString.InsertRange(listString.Count - 2, listActionString);
                WriteToView(listString);
                WriteToFile(ctrlFile, listString);

            }
        }

        /// <summary>
        /// Produces a 15-line controller deriving from BaseController with an empty constructor;
        /// string.Format with "{0}" leaves each line unchanged.
        /// </summary>
        private List<string> GenNewController(string projectname, string controllername)
        {
            List<string> listString = new List<string>();
            listString.Add(string.Format("{0}", "using System;"));
            listString.Add(string.Format("{0}", "using System.Collections.Generic;"));
            listString.Add(string.Format("{0}", "using System.Linq;"));
            listString.Add(string.Format("{0}", "using System.Net;"));
            listString.Add(string.Format("{0}", "using System.Web.Mvc;"));
            listString.Add(string.Format("{0}", "using Ninject;"));
            listString.Add(string.Format("{0}", "namespace " + projectname + ".Controllers"));
            listString.Add(string.Format("{0}", "{"));
            listString.Add(string.Format("{0}", "    public class " + controllername + "Controller : BaseController"));
            listString.Add(string.Format("{0}", "    {"));
            listString.Add(string.Format("{0}", "        public " + controllername + "Controller()"));
            listString.Add(string.Format("{0}", "        {"));
            listString.Add(string.Format("{0}", "        }"));
            listString.Add(string.Format("{0}", "    }"));
            listString.Add(string.Format("{0}", "}"));
            return listString;
        }

        /// <summary>
        /// Four lines at class-member indentation, matching the template so the inserted action
        /// lines up.
        /// </summary>
        private List<string> GenActionController(string actionname)
        {
            List<string> listString = new List<string>();
            listString.Add(string.Format("{0}", "        public ActionResult " + actionname + "()"));
            listString.Add(string.Format("{0}", "        {"));
            listString.Add(string.Format("{0}", "            return View();"));
            listString.Add(string.Format("{0}", "        }"));
            return listString;
        }

        /// <summary>
        /// Creates the target folder if needed, gathers the detail model names and the ClassMap of
        /// each generated DropDownList and PopupSelect property, and writes the script chosen by
        /// the view type combo. masterModel is passed on empty.
        /// </summary>
        private void GenVMJScriptFile(GenCodeInfo task)
        {
            if (!Directory.Exists(task.Folder))
            {
                Directory.CreateDirectory(task.Folder);
            }
            List<string> fileContent;
            string fileName = Path.Combine(task.Folder, task.FileName);
            string viewType = cmbViewType.Text;
            string masterModel = string.Empty;
            List<string> listDetailModel = new List<string>();
            List<string> listLookupModel = new List<string>();
            List<string> listLookupPopupModel = new List<string>();

            if (ListDetailModel.Count > 0)
            {
                // ChosenDetailModels drops the new row and "Empty" but keeps duplicates, which the
                // script generator numbers.
                listDetailModel = ChosenDetailModels.Select(u => u.ClassName).ToList();
            }

            if (ListProperty.Count(u => u.IsGen && u.ControlType == "DropDownList") > 0)
            {
                listLookupModel = ListProperty.Where(u => u.IsGen && u.ControlType == "DropDownList").Select(u => u.ClassMap).ToList();
            }

            if (ListProperty.Count(u => u.IsGen && u.ControlType == "PopupSelect") > 0)
            {
                listLookupPopupModel = ListProperty.Where(u => u.IsGen && u.ControlType == "PopupSelect").Select(u => u.ClassMap).ToList();
            }
            // A view type other than "ListViews" or "ListEdits" yields no lines, so an empty file
            // is written.
            fileContent = GenVMJScript(task, viewType, masterModel, listDetailModel, listLookupModel, listLookupPopupModel);

            // Unlike the controller, this output is not echoed to the preview box.
            WriteToFile(fileName, fileContent);
        }

        private List<string> GenVMJScript(GenCodeInfo task, string viewtype, string mastermodel, List<string> detailmodels, List<string> lookupmodels, List<string> lookuppopupmodels)
        {
            List<string> fileContent = new List<string>();
            switch (viewtype)
            {
                case "ListViews":
                    fileContent.AddRange(GenMasterDetailsViewJScript(task, mastermodel, detailmodels, lookupmodels, lookuppopupmodels));
                    break;
                case "ListEdits":
                    fileContent.AddRange(GenMasterDetailsEditJScript(task, mastermodel, detailmodels, lookupmodels, lookuppopupmodels));
                    break;
            }
            return fileContent;
        }

        /// <summary>
        /// Emits the shared partials, two script includes per distinct detail model, then a script
        /// block defining &lt;ModelName&gt;ViewModel. The block declares shared processing and
        /// transition observables, one observable per detail model and its lookups, and an initData
        /// function that builds each detail page view model.
        /// </summary>
        private List<string> GenMasterDetailsViewJScript(GenCodeInfo task, string mastermodel, List<string> detailmodels, List<string> lookupmodels, List<string> lookuppopupmodels)
        {
            List<string> seen;
            int jcount = 0;
            List<string> fileContent = new List<string>();
            fileContent.Add(string.Format("{0}", "<partial name=\"_CommonJScript\" />"));
            fileContent.Add(string.Format("{0}", "<partial name=\"_FormatJScript\" />"));
            fileContent.Add(string.Format("{0}", "<partial name=\"_ValidateJScript\" />"));

            // Distinct includes each model's script files only once, even if the model is chosen
            // in several rows.
            foreach (string m in detailmodels.Distinct<string>())
            {
                fileContent.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + m + "/_" + m + "JScript.js\" type=\"text/javascript\" ></script>"));
                fileContent.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + m + "/_" + m + "PageViewModelsJScript.js\" type=\"text/javascript\" ></script>"));
            }
            fileContent.Add(string.Format("{0}", "<script type=\"text/javascript\">"));
            fileContent.Add(string.Format("{0}", "    var " + task.ModelName + "ViewModel = function () {"));
            fileContent.Add(string.Format("{0}", "        var self = this;"));
            fileContent.Add(string.Format("{0}", "        self.processing = ko.observable(new ModelProcessing());"));
            fileContent.Add(string.Format("{0}", "        self.transition = ko.observable(new ModelTransition());"));
            seen = new List<string>();
            jcount = 0;

            // A model appearing more than once gets a running number in its names. Example: [Item,
            // Note, Item] gives Item1sVM, NotesVM and Item2sVM.
            foreach (string m in detailmodels)
            {
                // Counts over the whole list, so the first of two Items is already numbered.
                jcount = detailmodels.Count(u => u == m);
                if (jcount > 1)
                {
                    seen.Add(m);
                    int round = seen.Count(u => u == m);
                    fileContent.Add(string.Format("{0}", "        self." + m + round.ToString() + "sVM = ko.observable(null);"));
                    // Each property of class m in genApp.ListProperty with a non-blank ClassMap
                    // gets its own observable, carrying the same number.
                    List<PropertyGenInfo> listLookupProperty = genApp.ListProperty.Where(u => u.ClassName == m && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                    foreach (var p in listLookupProperty)
                    {
                        fileContent.Add(string.Format("{0}", "        self." + p.ClassMap + round.ToString() + "sVM = ko.observable(null);"));
                    }
                }
                else
                {
                    fileContent.Add(string.Format("{0}", "        self." + m + "sVM = ko.observable(null);"));
                    List<PropertyGenInfo> listLookupProperty = genApp.ListProperty.Where(u => u.ClassName == m && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                    foreach (var p in listLookupProperty)
                    {
                        fileContent.Add(string.Format("{0}", "        self." + p.ClassMap + "sVM = ko.observable(null);"));
                    }
                }
            }
            fileContent.Add(string.Format("{0}", "        self.initData = function () {"));
            // seen is reset so numbering restarts at 1 and initData fills the same observables
            // declared above.
            seen = new List<string>();
            jcount = 0;
            foreach (string m in detailmodels)
            {
                jcount = detailmodels.Count(u => u == m);
                // Names come from ListDetailModel, so First finds a match; with duplicates it
                // returns the first row, and only its DisplayType is used.
                ClassGenInfo classInfo = ListDetailModel.First(u => u.ClassName == m);
                if (jcount > 1)
                {
                    seen.Add(m);
                    int round = seen.Count(u => u == m);
                    // Each instance is created, given the shared transition and processing
                    // observables through initModel, stored in its observable, and then
                    // initialised.
                    fileContent.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(m) + round.ToString() + "sVM = new " + m + "sPageViewModel();"));
                    fileContent.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(m) + round.ToString() + "sVM.initModel(self.transition, self.processing);"));
                    fileContent.Add(string.Format("{0}", "            self." + m + round.ToString() + "sVM(" + CommonService.ConvertToVariable(m) + round.ToString() + "sVM);"));
                    fileContent.Add(string.Format("{0}", "            self." + m + round.ToString() + "sVM().initData();"));
                    fileContent.Add(string.Format("{0}", "  "));
                }
                else
                {
                    fileContent.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(m) + "sVM = new " + m + "sPageViewModel();"));
                    fileContent.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(m) + "sVM.initModel(self.transition, self.processing);"));
                    fileContent.Add(string.Format("{0}", "            self." + m + "sVM(" + CommonService.ConvertToVariable(m) + "sVM);"));

                    // Theme hooks apply only to models chosen once, and the theme is compared
                    // case-insensitively. Any other theme or display type adds no hook.
                    switch (txtTheme.Text.ToLower())
                    {
                        case "material":
                            // Registers a callback, through setFFInit, that runs lightGallery on
                            // .lightbox elements when any exist.
                            if (classInfo.DisplayType == "PhotoGallery")
                            {
                                fileContent.Add(string.Format("{0}", "            self." + m + "sVM().setFFInit(function(){"));
           
                                fileContent.Add(string.Format("{0}", "                   if ($('.lightbox')[0]) {"));
                                fileContent.Add(string.Format("{0}", "                        $('.lightbox').lightGallery({"));
                                fileContent.Add(string.Format("{0}", "                            enableTouch: true"));
                                fileContent.Add(string.Format("{0}", "                        }); "));
                                fileContent.Add(string.Format("{0}", "                   }"));
                                fileContent.Add(string.Format("{0}", "            });"));
                            }
                            break;
                        case "inspinia":
                            if (classInfo.DisplayType == "ListSlickMultiCarousel")
                            {
                                // Registers a slick carousel on #slick_ plus the variable name. It
                                // shows 3 slides, falling to 2 at the 600 breakpoint and 1 at 480.
                                fileContent.Add(string.Format("{0}", "            self." + m + "sVM().setFFInit(function(){"));
                                fileContent.Add(string.Format("{0}", "                 $('#slick_" + CommonService.ConvertToVariable(m) + "').slick({"));
                                fileContent.Add(string.Format("{0}", "                    infinite: true,"));
                                fileContent.Add(string.Format("{0}", "                    slidesToShow: 3,"));
                                fileContent.Add(string.Format("{0}", "                    slidesToScroll: 1,"));
                                fileContent.Add(string.Format("{0}", "                    centerMode: true,"));
                                fileContent.Add(string.Format("{0}", "                    responsive: ["));
                                fileContent.Add(string.Format("{0}", "                       {"));
                                fileContent.Add(string.Format("{0}", "                           breakpoint: 1024,"));
                                fileContent.Add(string.Format("{0}", "                           settings: {"));
                                fileContent.Add(string.Format("{0}", "                               slidesToShow: 3,"));
                                fileContent.Add(string.Format("{0}", "                               slidesToScroll: 3,"));
                                fileContent.Add(string.Format("{0}", "                               infinite: true,"));
                                fileContent.Add(string.Format("{0}", "                               dots: true"));
                                fileContent.Add(string.Format("{0}", "                           }"));
                                fileContent.Add(string.Format("{0}", "                       },"));
                                fileContent.Add(string.Format("{0}", "                       {"));
                                fileContent.Add(string.Format("{0}", "                           breakpoint: 600,"));
                                fileContent.Add(string.Format("{0}", "                           settings: {"));
                                fileContent.Add(string.Format("{0}", "                               slidesToShow: 2,"));
                                fileContent.Add(string.Format("{0}", "                               slidesToScroll: 2"));
                                fileContent.Add(string.Format("{0}", "                           }"));
                                fileContent.Add(string.Format("{0}", "                       },"));
                                fileContent.Add(string.Format("{0}", "                       {"));
                                fileContent.Add(string.Format("{0}", "                           breakpoint: 480,"));
                                fileContent.Add(string.Format("{0}", "                           settings: {"));
                                fileContent.Add(string.Format("{0}", "                               slidesToShow: 1,"));
                                fileContent.Add(string.Format("{0}", "                               slidesToScroll: 1"));
                                fileContent.Add(string.Format("{0}", "                           }"));
                                fileContent.Add(string.Format("{0}", "                       }"));
                                fileContent.Add(string.Format("{0}", "                   ]"));
                                fileContent.Add(string.Format("{0}", "                 });"));

                                fileContent.Add(string.Format("{0}", "            });"));
                            }

                            break;
                        default:
                            break;
                    }
                    // Comes after setFFInit so the callback is registered before initData runs.
                    fileContent.Add(string.Format("{0}", "            self." + m + "sVM().initData();"));
                    fileContent.Add(string.Format("{0}", "  "));
                }

            }
            // Closes initData, then the view model function, then the script block.
            fileContent.Add(string.Format("{0}", "        };"));
            fileContent.Add(string.Format("{0}", "     };"));
            fileContent.Add(string.Format("{0}", "</script>"));
            return fileContent;
        }
    }
}
