/*
 * Generates the Razor/HTML lines of a printable master-detail view, and saves or restores the
 * form's generation settings as a JSON file. GenMasterDetailPDFHTMLView builds the page frame. It
 * fills the frame with master fields from GenPDFHTMLViewControls and one table per detail model
 * from GenMasterDetailPDFHtmlTable, each returned as a list of lines. The generators read the
 * theme text box and the property metadata in genApp.ListProperty. LoadConfig overwrites that
 * metadata in place from a saved file, so a load changes what the next generation emits.
 * SaveConfig writes the current control values and property snapshots, and the save button reports
 * its outcome in a message box.
 */
using APITestApp.Business;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace APITestApp
{
    public partial class FormGenDetail : Form
    {
        /// <summary>
        /// Returns the whole view as ordered lines: a title header, the master field block, then
        /// one table block per entry in detailmodels, in list order.
        /// </summary>
        private List<string> GenMasterDetailPDFHTMLView(GenCodeInfo task, List<PropertyGenInfo> listP, string mastermodel, List<string> detailmodels)
        {
            List<string> lst = new List<string>();
            var theme = txtTheme.Text.ToLower();

            #region HTML VIEW CONTROLS
            // The theme is lowercased before matching, and only "inspinia" produces output; any
            // other theme returns an empty list.
            switch (theme)
            {
                case "inspinia":
                    lst.Add($"{@"<div class=""row"">"}");
                    lst.Add($"{@"    <div class=""col-lg-12"">"}");
                    // The title is a Razor resource lookup whose key is built from the MVC name,
                    // the trimmed controller text and the action text.
                    lst.Add($"{@"       <h2 class=""pagetitle font-light m-b-xs"">@" + genApp.MVCName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text + ".Title  </h2>"}");
                    lst.Add($"{@"       <small class=""pull-right"">@(DateTime.Now.ToString(""dd/MM/yyyy HH:mm:ss""))</small>"}");
                    lst.Add($"{@"    </div>"}");
                    lst.Add($"{@"</div>"}");
                    lst.Add($"{@"<div class=""wrapper wrapper-content"">"}");
                    lst.Add($"{@"                    <div class=""row"">"}");
                    lst.Add($"{@"                        <div class=""col-md-12"">"}");
                    lst.AddRange(GenPDFHTMLViewControls(listP, task, mastermodel));
                    lst.Add($"{@"                        </div>"}");
                    lst.Add($"{@"                    </div>"}");

                    // A model listed more than once gets a running number per occurrence, taken
                    // from how many times it has been added to seen. Example: detailmodels
                    // ["Item","Item","Note"] yields Item1, Item2, then plain Note.
                    var seen = new List<string>();
                    int numdetailrow = 0;
                    foreach (var model in detailmodels)
                    {
                        numdetailrow = detailmodels.Count(u => u == model);
                        if (numdetailrow > 1)
                        {
                            seen.Add(model);
                            int order = seen.Count(u => u == model);
                            var propertydetails = genApp.ListProperty.Where(u => u.ClassName == model).ToList();

                            lst.Add($"{@"                    <div class=""row"">"}");
                            // The numbered occurrence binds to a view model named model + order +
                            // "sVM" on the root, e.g. $root.Item2sVM, and the same suffix is
                            // passed on for the table id.
                            lst.Add($"{@"                        <div class=""col-md-12"" data-bind=""with:$root." + model + order + @"sVM"">"}");

                            lst.AddRange(GenMasterDetailPDFHtmlTable(mastermodel, model, propertydetails, task, order.ToString()));
                            lst.Add($"{@"                        </div>"}");
                            lst.Add($"{@"                    </div>"}");
                        }
                        else
                        {
                            // A model that occurs once gets an empty suffix and no data-bind
                            // wrapper, so its table id is just grid plus the model name.
                            var propertys = genApp.ListProperty.Where(u => u.ClassName == model).ToList();

                            lst.Add($"{@"                    <div class=""row"">"}");
                            lst.Add($"{@"                        <div class=""col-md-12"">"}");
                            lst.AddRange(GenMasterDetailPDFHtmlTable(mastermodel, model, propertys, task, ""));
                            lst.Add($"{@"                        </div>"}");
                            lst.Add($"{@"                    </div>"}");
                        }
                    }
                    lst.Add($"{@"</div>"}");
                    break;
            }

            #endregion
            return lst;
        }

        /// <summary>
        /// Emits the master form fields, walking the generated properties group by group and
        /// tracking the position inside the current group.
        /// </summary>
        private List<string> GenPDFHTMLViewControls(List<PropertyGenInfo> listP, GenCodeInfo genInf, string mastermodel)
        {

            var theme = txtTheme.Text.ToLower();
            List<string> lst = new List<string>();
            // Only properties flagged IsGen are emitted; OrderBy is a stable sort, so properties
            // sharing a group keep their original relative order.
            List<PropertyGenInfo> listPro = listP.Where(u => u.IsGen).OrderBy(u => u.Group).ToList();
            if (listPro.Count > 0)
            {
                var group = listPro[0].Group;
                // countgroup is handed to the per-control converter, so each control knows how
                // many fields share its group.
                var countgroup = listPro.Count(u => u.Group == group);
                var orderNumber = 0;
                string modelID = String.Empty;
                string colField = String.Empty;
                lst.Add($"{@"        <div class=""row""> "}");
                lst.Add($"{@"            <div class=""col-md-12""> "}");
                foreach (var p in listPro)
                {
                    orderNumber = orderNumber + 1;
                    colField = @"@Localizer[""" + p.ClassName + "_Label_" + p.PropertyName + @"""]";
                    CommonService.ConvertToPDFViewDetailHTMLControl(lst, p, genInf, modelID, genApp.ListClass, countgroup, colField, theme, mastermodel);
                    // On the last field of a group, the counter resets and the next group's size
                    // is computed. Example: groups [1,1,2] give countgroup 2; after the second
                    // field, i is 1, the next group is 2 and countgroup becomes 1.
                    if (orderNumber == countgroup)
                    {
                        // IndexOf returns the first position holding this object, which gives the
                        // lookahead to the following property.
                        var i = listPro.IndexOf(p);
                        if (i < (listPro.Count - 1))
                        {
                            orderNumber = 0;
                            group = listPro[i + 1].Group;
                            countgroup = listPro.Count(u => u.Group == group);
                        }
                    }
                }
                lst.Add($"{@"            </div> "}");
                lst.Add($"{@"        </div> "}");
            }
            else
            {
                // With no IsGen property, a warning box replaces the field block so the view still
                // renders.
                lst.Add($"{@"        <div class=""alert alert-warning"" role=""alert"">No implemented content. </div>"}");
            }
            return lst;
        }

        /// <summary>
        /// Builds one detail table whose rows are produced by a Razor loop over the master model's
        /// detail collection; order is appended to the grid id to keep repeated models distinct.
        /// </summary>
        private List<string> GenMasterDetailPDFHtmlTable(string mastermodel, string detailmodel, List<PropertyGenInfo> listProperty, GenCodeInfo genInf, string order)
        {
            // Unlike the other generators, the theme is passed on as typed, without lowercasing.
            var theme = txtTheme.Text;
            List<string> lst = new List<string>();
            // First throws InvalidOperationException when no property in the list is marked as
            // primary key.
            var p = listProperty.First(u => u.IsPrimaryKey == true);
            // Audit columns, the detail's own key and the master foreign key (master name + "ID")
            // are kept out of both header and body.
            string[] exceptString = { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate", p.PropertyName, mastermodel + "ID" };
            // This is a deferred query, evaluated separately by both loops below; both see the
            // same filtered set because the list is not changed between them.
            var properties = listProperty.Where(u => !exceptString.Contains(u.PropertyName) && u.IsGen);

            lst.Add($@"<div id=""grid{detailmodel + order}"" class='contenttable'>");

            lst.Add($"{@"    <table class=""table table-bordered table-hover"">"}");
            lst.Add($"{@"        <thead>"}");
            lst.Add($"{@"            <tr>"}");
            // A leading empty header cell precedes the localized column headers.
            lst.Add($"{@"                <th  style=""text-align: center"">"}");
            lst.Add($"{@"                </th>"}");
            foreach (var pro in properties)
            {
                lst.Add($"{@"                <th   style=""text-align:center;"" >@Localizer[""" + detailmodel + "_Label_" + pro.PropertyName + @"""]  "}");
                lst.Add($"{@"                </th>"}");
            }
            lst.Add($"{@"            </tr>"}");
            lst.Add($"{@"        </thead>"}");
            lst.Add($"{@"        <tbody >"}");
            // The collection path is master name, detail name and a plural "s", e.g.
            // Model.Order.Items for master Order and detail Item; each row is bound to the Razor
            // variable p.
            lst.Add($"{@"        @foreach(var p in Model." + mastermodel + "." + detailmodel + @"s){"}");
            lst.Add($"{@"        <tr>"}");
            foreach (var pro in properties)
            {
                CommonService.ConvertToTableViewPDFControl(lst, pro, theme);
            }
            lst.Add($"{@"        </tr>"}");
            lst.Add($"{@"        }"}");
            lst.Add($"{@"        </tbody>"}");
            lst.Add($"{@"    </table>"}");
            lst.Add($"{@"</div>"}");
            return lst;
        }

        /// <summary>
        /// Normalizes DataTypeName by case-insensitive substring match and sets a matching
        /// ValidateType. Checks run in this order and the first match wins, so a name like Int64 is
        /// caught by "int" before "long". A name matching none keeps its DataTypeName and
        /// ValidateType.
        /// </summary>
        private void ConvertToDataType(PropertyGenInfo p)
        {
            if (p.DataTypeName.ToLower().Contains("string"))
            {
                p.DataTypeName = "String";
                p.ValidateType = "None";
            }
            else if (p.DataTypeName.ToLower().Contains("objectid"))
            {
                p.DataTypeName = "ObjectId";
                p.ValidateType = "None";
            }
            else if (p.DataTypeName.ToLower().Contains("int"))
            {
                p.DataTypeName = "Int";
                // Numeric types choose validation by nullability: nullable gives NumberNull,
                // otherwise NumberRequired.
                if (p.IsNullable)
                {
                    p.ValidateType = "NumberNull";
                }
                else
                {
                    p.ValidateType = "NumberRequired";
                }

            }
            else if (p.DataTypeName.ToLower().Contains("long"))
            {
                p.DataTypeName = "Long";
                if (p.IsNullable)
                {
                    p.ValidateType = "NumberNull";
                }
                else
                {
                    p.ValidateType = "NumberRequired";
                }
            }
            else if (p.DataTypeName.ToLower().Contains("decimal"))
            {
                p.DataTypeName = "Decimal";
                if (p.IsNullable)
                {
                    p.ValidateType = "NumberNull";
                }
                else
                {
                    p.ValidateType = "NumberRequired";
                }
            }
            else if (p.DataTypeName.ToLower().Contains("double"))
            {
                p.DataTypeName = "Double";
                if (p.IsNullable)
                {
                    p.ValidateType = "NumberNull";
                }
                else
                {
                    p.ValidateType = "NumberRequired";
                }
            }
            else if (p.DataTypeName.ToLower().Contains("guid"))
            {
                p.DataTypeName = "GUID";
                p.ValidateType = "None";
            }
            else if (p.DataTypeName.ToLower().Contains("datetime"))
            {
                p.DataTypeName = "DateTime";
                p.ValidateType = "None";
            }
            else if (p.DataTypeName.ToLower().Contains("bool"))
            {
                // "bool" also matches "Boolean" once lowercased.
                p.DataTypeName = "Bool";
                p.ValidateType = "None";
            }
        }


        #region Event

        private void gvDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            try
            {
                // Any exception from building or writing the config is caught here; the early
                // return skips the success message.
                SaveConfig();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Save Fail: " + ex.ToString());
                return;
            }
            MessageBox.Show("Save Success");
        }

        private void btnLoadConfig_Click(object sender, EventArgs e)
        {
            // A single file is picked, and the config loads only when the dialog ends with OK.
            var openFileDialog = new OpenFileDialog();
            openFileDialog.Multiselect = false;
            DialogResult result = openFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                LoadConfig(openFileDialog.FileName);
            }
        }

        #endregion
        private void SaveConfig()
        {
            // Path is ConfigFolder + MVC folder + "/Detail_" + controller + "_" + main model +
            // ".gconfig", e.g. controller Orders and main model Order give
            // Detail_Orders_Order.gconfig.
            string folder = MySettings.ConfigFolder + txtMVCFolder.Text;
            string fileName = MySettings.ConfigFolder + txtMVCFolder.Text + "/Detail_" + txtController.Text + "_" + txtMainModel.Text + ".gconfig";

            var config = new DetailListConfig();
            config.Action = txtAction.Text;
            config.Controller = txtController.Text;
            config.ControlBar = cmbControlBar.Text;
            config.MainModel = txtMainModel.Text;
            config.ViewType = cmbViewType.Text;
            config.MasterModel = cmbMaster.Text;
            config.Title = txtTitle.Text;
            config.ExportPDF = chkExportPDF.Checked;
            // The master snapshot comes from the class selected in cmbMaster, not from the main
            // model text box.
            config.ListProperty = genApp.ListProperty.Where(u => u.ClassName == config.MasterModel).ToList();
            // Each entry in ListDetailModel gets a fresh copy of its class's property metadata;
            // the list actually serialized is ChosenDetailModels.
            foreach (var detailModel in ListDetailModel)
            {
                detailModel.ListProperty = genApp.ListProperty.Where(u => u.ClassName == detailModel.ClassName).ToList();
            }
            config.ListDetailModel = ChosenDetailModels.ToList();
            // The folder is created before writing so the file path exists.
            CommonService.CreateFolder(folder);
            CommonService.WriteJsonToFile(fileName, config);
        }

        private void LoadConfig(string fileName)
        {
            var config = new DetailListConfig();
            string jsonstring = CommonService.ReadFromFile(fileName);
            // Empty or whitespace content leaves every control and the property metadata
            // unchanged.
            if (!string.IsNullOrWhiteSpace(jsonstring))
            {
                config = JsonConvert.DeserializeObject<DetailListConfig>(jsonstring);
                // A null deserialization result is ignored the same way.
                if (config != null)
                {
                    txtAction.Text = config.Action;
                    txtController.Text = config.Controller;
                    cmbControlBar.Text = config.ControlBar;
                    txtMainModel.Text = config.MainModel;
                    cmbViewType.Text = config.ViewType;
                    cmbMaster.Text = config.MasterModel;
                    txtTitle.Text = config.Title;
                    chkExportPDF.Checked = config.ExportPDF;
                    chkLoadPro.Checked = true;

                    // These names are excluded from the master property grid below: the master ID
                    // and the audit columns.
                    string[] exceptString = { cmbMaster.Text + "ID", "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate" };
                    var listpropLoaded = genApp.ListProperty.Where(c => c.ClassName.Equals(cmbMaster.Text)).ToList();
                    // Every master property is first hidden and excluded from generation with a
                    // recomputed ValidateType, so properties absent from the saved file stay off.
                    foreach (var pro in listpropLoaded)
                    {
                        pro.IsGen = false;
                        pro.IsShow = false;
                        pro.ValidateType = CommonService.ChangeValidateType(pro);
                        // Saved entries are matched by property name; a saved property no longer
                        // in the class is ignored.
                        var loadpro = config.ListProperty.FirstOrDefault(u => u.PropertyName == pro.PropertyName);
                        if (loadpro != null)
                        {
                            pro.IsShow = loadpro.IsShow;
                            pro.IsGen = loadpro.IsGen;
                            pro.ValidateType = loadpro.ValidateType;
                            pro.PropertyLabel = loadpro.PropertyLabel;
                            pro.SystemType = loadpro.SystemType;
                            pro.ControlType = loadpro.ControlType;
                            pro.DataTypeName = loadpro.DataTypeName;
                            pro.OrderNo = loadpro.OrderNo;
                            pro.Column = loadpro.Column;
                            pro.Group = loadpro.Group;
                            pro.ClassMap = loadpro.ClassMap;

                        }
                    }
                    // Only properties with a non-empty SystemType reach the grid, and ListProperty
                    // holds the same objects that were just updated.
                    ListProperty = genApp.ListProperty.FindAll(u => u.ClassName == cmbMaster.Text && !exceptString.Contains(u.PropertyName) && !string.IsNullOrEmpty(u.SystemType));
                    // The detail binding is cleared before the master grid is rebound and the
                    // detail list replaced.
                    DetailGridSource.Clear();
                    GridSource.DataSource = ListProperty;
                    gvProperty.DataSource = GridSource;

                    ListDetailModel = config.ListDetailModel;
                    DetailGridSource.DataSource = ListDetailModel;
                    this.gvDetail.DataSource = DetailGridSource;
                    // Detail properties are overlaid without a prior reset, and DataTypeName and
                    // SystemType are not restored for them, so those keep their current values.
                    foreach (var detailModel in ListDetailModel)
                    {
                        var listpropdetailLoaded = genApp.ListProperty.Where(u => u.ClassName == detailModel.ClassName).ToList();
                        foreach (var pro in listpropdetailLoaded)
                        {
                            var loadpro = detailModel.ListProperty.FirstOrDefault(u => u.PropertyName == pro.PropertyName);
                            if (loadpro != null)
                            {
                                pro.IsShow = loadpro.IsShow;
                                pro.IsGen = loadpro.IsGen;
                                pro.ValidateType = loadpro.ValidateType;
                                pro.PropertyLabel = loadpro.PropertyLabel;
                                pro.ControlType = loadpro.ControlType;
                                pro.OrderNo = loadpro.OrderNo;
                                pro.Column = loadpro.Column;
                                pro.Group = loadpro.Group;
                                pro.ClassMap = loadpro.ClassMap;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Standard form disposal: designer components are released only on an explicit dispose,
        /// then the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
