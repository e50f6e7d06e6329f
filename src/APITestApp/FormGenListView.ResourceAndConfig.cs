/*
 * Builds a .resx file of display strings for a generated list view, and saves or reloads the
 * form's generation settings as a JSON config file. GenResourceFile gathers the chosen detail
 * classes and the class maps of generated drop-down and popup properties. It passes them to
 * GenResource, which returns the XML as a list of lines, and then writes those lines out.
 * GenResource reads property names from genApp.ListProperty, while GenResourceFile finds lookup
 * classes in the form's own ListProperty. SaveConfig and LoadConfig round-trip the text fields and
 * detail models, and LoadConfig copies saved property settings back onto the matching genApp
 * property objects so later generation sees them.
 */
using System;
using System.CodeDom;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APITestApp.Business;
using Newtonsoft.Json;

namespace APITestApp
{
    public partial class FormGenListView : Form
    {
        /// <summary>
        /// Ensures the target folder exists, collects the class names that need resource entries,
        /// builds the resx lines with GenResource and writes them to Folder/FileName.
        /// Directory.CreateDirectory also creates any missing parent folders, so a nested
        /// task.Folder is handled in one step.
        /// </summary>
        private void GenResourceFile(GenCodeInfo task)
        {
            if (!Directory.Exists(task.Folder))
            {
                Directory.CreateDirectory(task.Folder);
            }

            // Passed to GenResource as the master model name; it stays empty here, so the
            // Title_Tooltip value ends in "of the ." with no model name.
            string masterModel = string.Empty;

            string sFilePath = Path.Combine(task.Folder, task.FileName);

            // Each list starts empty so GenResource can iterate it when no class of that kind is
            // selected; an empty list simply produces no entries for its section.
            List<string> dropdownmodel = new List<string>();
            List<string> popupmodel = new List<string>();
            List<string> detailmodel = new List<string>();
            // The guard tests ListDetailModel, so when that list is empty no detail names are
            // taken, even if ChosenDetailModels has items.
            if (ListDetailModel.Count > 0)
            {
                detailmodel = ChosenDetailModels.Select(u => u.ClassName).ToList();
            }
            // Only properties marked for generation count, and their ClassMap gives the class
            // whose labels the lookup needs. Several properties can map to the same class, so
            // names may repeat here; GenResource removes the repeats with Distinct.
            if (ListProperty.Where(u => u.IsGen == true && u.ControlType == "DropDownList").Count() > 0)
            {
                dropdownmodel = ListProperty.Where(u => u.IsGen == true && u.ControlType == "DropDownList").Select(u => u.ClassMap).ToList();
            }
            if (ListProperty.Where(u => u.IsGen == true && u.ControlType == "PopupSelect").Count() > 0)
            {
                // PopupSelect properties follow the same rule. A class can land in both this list
                // and the drop-down list, and GenResource then avoids writing its label entries
                // twice.
                popupmodel = ListProperty.Where(u => u.IsGen == true && u.ControlType == "PopupSelect").Select(u => u.ClassMap).ToList();
            }

            List<string> resource = GenResource(task, masterModel, detailmodel, dropdownmodel, popupmodel);

            // WriteToFile runs only after the whole list is built, so an exception inside
            // GenResource means this call writes nothing.
            this.WriteToFile(sFilePath, resource);
        }

        /// <summary>
        /// Returns the resx document as lines in this order: the fixed schema and resheader block,
        /// the title entries, per-detail-model button, paging and field entries, field entries for
        /// drop-down lookup classes not already covered, then popup entries. Entry names follow the
        /// Class_Kind_Property pattern, and each value is the text shown in the generated UI.
        /// </summary>
        private List<string> GenResource(GenCodeInfo task, string mastermodel, List<string> detailmodels, List<string> lookupmodels, List<string> lookuppopupmodels)
        {
            List<string> resource = new List<string>();
            // Audit fields left out of every field-level entry. The comparison uses the exact
            // PropertyName, so a differently cased name such as "createdBy" would still be
            // emitted.
            string[] exceptString = new string[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate" };
            // Reused by each section below and reassigned for every class, so it never accumulates
            // across classes.
            List<PropertyGenInfo> lookupList = new List<PropertyGenInfo>();

            // Fixed resx preamble: the inline schema plus the resmimetype, version, reader and
            // writer resheaders that identify the file to ResXResourceReader. Nothing in this
            // block depends on the inputs.
            resource.Add(string.Format("{0}", "<?xml version=\"1.0\" encoding=\"utf-8\"?>"));
            resource.Add(string.Format("{0}", "<root>"));
            resource.Add(string.Format("{0}", "  <xsd:schema id=\"root\" xmlns=\"\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:msdata=\"urn:schemas-microsoft-com:xml-msdata\">"));
            resource.Add(string.Format("{0}", "    <xsd:import namespace=\"http://www.w3.org/XML/1998/namespace\" />"));
            resource.Add(string.Format("{0}", "    <xsd:element name=\"root\" msdata:IsDataSet=\"true\">"));
            resource.Add(string.Format("{0}", "      <xsd:complexType>"));
            resource.Add(string.Format("{0}", "        <xsd:choice maxOccurs=\"unbounded\">"));
            resource.Add(string.Format("{0}", "          <xsd:element name=\"metadata\">"));
            resource.Add(string.Format("{0}", "            <xsd:complexType>"));
            resource.Add(string.Format("{0}", "              <xsd:sequence>"));
            resource.Add(string.Format("{0}", "                <xsd:element name=\"value\" type=\"xsd:string\" minOccurs=\"0\" />"));
            resource.Add(string.Format("{0}", "              </xsd:sequence>"));
            resource.Add(string.Format("{0}", "              <xsd:attribute name=\"name\" use=\"required\" type=\"xsd:string\" />"));
            resource.Add(string.Format("{0}", "              <xsd:attribute name=\"type\" type=\"xsd:string\" />"));
            resource.Add(string.Format("{0}", "              <xsd:attribute name=\"mimetype\" type=\"xsd:string\" />"));
            resource.Add(string.Format("{0}", "              <xsd:attribute ref=\"xml:space\" />"));
            resource.Add(string.Format("{0}", "            </xsd:complexType>"));
            resource.Add(string.Format("{0}", "          </xsd:element>"));
            resource.Add(string.Format("{0}", "          <xsd:element name=\"assembly\">"));
            resource.Add(string.Format("{0}", "            <xsd:complexType>"));
            resource.Add(string.Format("{0}", "              <xsd:attribute name=\"alias\" type=\"xsd:string\" />"));
            resource.Add(string.Format("{0}", "              <xsd:attribute name=\"name\" type=\"xsd:string\" />"));
            resource.Add(string.Format("{0}", "            </xsd:complexType>"));
            resource.Add(string.Format("{0}", "          </xsd:element>"));
            resource.Add(string.Format("{0}", "          <xsd:element name=\"data\">"));
            resource.Add(string.Format("{0}", "            <xsd:complexType>"));
            resource.Add(string.Format("{0}", "              <xsd:sequence>"));
            resource.Add(string.Format("{0}", "                <xsd:element name=\"value\" type=\"xsd:string\" minOccurs=\"0\" msdata:Ordinal=\"1\" />"));
            resource.Add(string.Format("{0}", "                <xsd:element name=\"comment\" type=\"xsd:string\" minOccurs=\"0\" msdata:Ordinal=\"2\" />"));
            resource.Add(string.Format("{0}", "              </xsd:sequence>"));
            resource.Add(string.Format("{0}", "              <xsd:attribute name=\"name\" type=\"xsd:string\" use=\"required\" msdata:Ordinal=\"1\" />"));
            resource.Add(string.Format("{0}", "              <xsd:attribute name=\"type\" type=\"xsd:string\" msdata:Ordinal=\"3\" />"));
            resource.Add(string.Format("{0}", "              <xsd:attribute name=\"mimetype\" type=\"xsd:string\" msdata:Ordinal=\"4\" />"));
            resource.Add(string.Format("{0}", "              <xsd:attribute ref=\"xml:space\" />"));
            resource.Add(string.Format("{0}", "            </xsd:complexType>"));
            resource.Add(string.Format("{0}", "          </xsd:element>"));
            resource.Add(string.Format("{0}", "          <xsd:element name=\"resheader\">"));
            resource.Add(string.Format("{0}", "            <xsd:complexType>"));
            resource.Add(string.Format("{0}", "              <xsd:sequence>"));
            resource.Add(string.Format("{0}", "                <xsd:element name=\"value\" type=\"xsd:string\" minOccurs=\"0\" msdata:Ordinal=\"1\" />"));
            resource.Add(string.Format("{0}", "              </xsd:sequence>"));
            resource.Add(string.Format("{0}", "              <xsd:attribute name=\"name\" type=\"xsd:string\" use=\"required\" />"));
            resource.Add(string.Format("{0}", "            </xsd:complexType>"));
            resource.Add(string.Format("{0}", "          </xsd:element>"));
            resource.Add(string.Format("{0}", "        </xsd:choice>"));
            resource.Add(string.Format("{0}", "      </xsd:complexType>"));
            resource.Add(string.Format("{0}", "    </xsd:element>"));
            resource.Add(string.Format("{0}", "  </xsd:schema>"));
            resource.Add(string.Format("{0}", "  <resheader name=\"resmimetype\">"));
            resource.Add(string.Format("{0}", "    <value>text/microsoft-resx</value>"));
            resource.Add(string.Format("{0}", "  </resheader>"));
            resource.Add(string.Format("{0}", "  <resheader name=\"version\">"));
            resource.Add(string.Format("{0}", "    <value>2.0</value>"));
            resource.Add(string.Format("{0}", "  </resheader>"));
            resource.Add(string.Format("{0}", "  <resheader name=\"reader\">"));
            resource.Add(string.Format("{0}", "    <value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>"));
            resource.Add(string.Format("{0}", "  </resheader>"));
            resource.Add(string.Format("{0}", "  <resheader name=\"writer\">"));
            resource.Add(string.Format("{0}", "    <value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>"));
            resource.Add(string.Format("{0}", "  </resheader>"));

            // txtAction.Text is inserted without XML escaping, so it must not contain markup
            // characters such as < or & for the file to stay well-formed XML.
            resource.Add(string.Format("{0}", "  <data name=\"Title\" xml:space=\"preserve\">"));
            resource.Add(string.Format("{0}", "    <value>"+ this.txtAction.Text +"</value>"));
            resource.Add(string.Format("{0}", "  </data>"));
            resource.Add(string.Format("{0}", "  <data name=\"Title_Tooltip\" xml:space=\"preserve\">"));
            // Both parts are lower-cased; for action "View Orders" and master model "Order", the
            // value would read "From here you can view orders of the order.".
            resource.Add(string.Format("{0}", "    <value>From here you can " + this.txtAction.Text.ToLower() + " of the " + mastermodel.ToLower() +"." + "</value>"));
            resource.Add(string.Format("{0}", "  </data>"));

            // Distinct drops repeated class names so each data name is written once. For every
            // detail class the loop emits five button captions with tooltips, three paging texts,
            // and four field entries per property.
            foreach (string detailModel in detailmodels.Distinct())
            {
                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Button_AddNew\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>Add New "+ detailModel+"</value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Button_Tooltip_AddNew\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>add new " + detailModel + "</value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Button_Edit\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>Edit " + detailModel + "</value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Button_Tooltip_Edit\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>edit " + detailModel + "</value>"));
                resource.Add(string.Format("{0}", "  </data>"));

                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Button_Cancel\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>Cancel " + detailModel + "</value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Button_Tooltip_Cancel\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>cancel " + detailModel + "</value>"));
                resource.Add(string.Format("{0}", "  </data>"));

                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Button_Save\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>Save " + detailModel + "</value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Button_Tooltip_Save\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>Save " + detailModel + "</value>"));
                resource.Add(string.Format("{0}", "  </data>"));

                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Button_Delete\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>Delete " + detailModel + "</value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Button_Tooltip_Delete\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>Delete " + detailModel + "</value>"));
                resource.Add(string.Format("{0}", "  </data>"));

                // The trailing space in "Page " and "Total " and the leading space in " items"
                // survive loading because each entry carries xml:space="preserve".
                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Text_Page\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>Page </value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Text_Total\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>Total </value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                resource.Add(string.Format("{0}", "  <data name=\"" + detailModel + "_Text_Item\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value> items</value>"));
                resource.Add(string.Format("{0}", "  </data>"));

                /*Label*/
                lookupList = genApp.ListProperty.Where(p => p.ClassName == detailModel && !exceptString.Contains(p.PropertyName)).ToList();
                // lookupList holds this class's properties from genApp.ListProperty, minus the
                // audit fields. It is walked four times so that all Label entries come first, then
                // Tooltip, Placeholder and ValMsg, each using the raw property name as its value.
                foreach (PropertyGenInfo lookupItem in lookupList)
                {
                    // ClassName is concatenated into the format string itself, so a class name
                    // containing { or } would make string.Format throw FormatException.
                    // PropertyName is substituted through {0} and has no such limit.
                    resource.Add(string.Format("  <data name=\"" + lookupItem.ClassName + "_Label_{0}\" xml:space=\"preserve\">", lookupItem.PropertyName));
                    resource.Add(string.Format("    <value>{0}</value>", lookupItem.PropertyName));
                    resource.Add(string.Format("{0}", "  </data>"));
                }

                foreach (PropertyGenInfo lookupItem in lookupList)
                {
                    resource.Add(string.Format("  <data name=\"" + lookupItem.ClassName + "_Tooltip_{0}\" xml:space=\"preserve\">", lookupItem.PropertyName));
                    resource.Add(string.Format("    <value>{0}</value>", lookupItem.PropertyName));
                    resource.Add(string.Format("{0}", "  </data>"));
                }
                foreach (PropertyGenInfo lookupItem in lookupList)
                {
                    resource.Add(string.Format("  <data name=\"" + lookupItem.ClassName + "_Placeholder_{0}\" xml:space=\"preserve\">", lookupItem.PropertyName));
                    resource.Add(string.Format("    <value>{0}</value>", lookupItem.PropertyName));
                    resource.Add(string.Format("{0}", "  </data>"));
                }
                foreach (PropertyGenInfo lookupItem in lookupList)
                {
                    resource.Add(string.Format("  <data name=\"" + lookupItem.ClassName + "_ValMsg_{0}\" xml:space=\"preserve\">", lookupItem.PropertyName));
                    resource.Add(string.Format("    <value>{0}</value>", lookupItem.PropertyName));
                    resource.Add(string.Format("{0}", "  </data>"));
                }
            }

            // Drop-down lookup classes get field entries only, and only when they are not also
            // detail models, because the detail loop already wrote the same Label, Tooltip,
            // Placeholder and ValMsg names for those. Example: with details [Order] and lookups
            // [Order, Customer], fields are written here for Customer alone.
            foreach (string lookupModel in lookupmodels.Distinct())
            {
                if (!detailmodels.Contains(lookupModel))
                {
                    lookupList = genApp.ListProperty.Where(p => p.ClassName == lookupModel && !exceptString.Contains(p.PropertyName)).ToList();
                    foreach (PropertyGenInfo lookupItem in lookupList)
                    {
                        resource.Add(string.Format("  <data name=\"" + lookupItem.ClassName + "_Label_{0}\" xml:space=\"preserve\">", lookupItem.PropertyName));
                        resource.Add(string.Format("    <value>{0}</value>", lookupItem.PropertyName));
                        resource.Add(string.Format("{0}", "  </data>"));
                    }

                    foreach (PropertyGenInfo lookupItem in lookupList)
                    {
                        resource.Add(string.Format("  <data name=\"" + lookupItem.ClassName + "_Tooltip_{0}\" xml:space=\"preserve\">", lookupItem.PropertyName));
                        resource.Add(string.Format("    <value>{0}</value>", lookupItem.PropertyName));
                        resource.Add(string.Format("{0}", "  </data>"));
                    }
                    foreach (PropertyGenInfo lookupItem in lookupList)
                    {
                        resource.Add(string.Format("  <data name=\"" + lookupItem.ClassName + "_Placeholder_{0}\" xml:space=\"preserve\">", lookupItem.PropertyName));
                        resource.Add(string.Format("    <value>{0}</value>", lookupItem.PropertyName));
                        resource.Add(string.Format("{0}", "  </data>"));
                    }
                    foreach (PropertyGenInfo lookupItem in lookupList)
                    {
                        resource.Add(string.Format("  <data name=\"" + lookupItem.ClassName + "_ValMsg_{0}\" xml:space=\"preserve\">", lookupItem.PropertyName));
                        resource.Add(string.Format("    <value>{0}</value>", lookupItem.PropertyName));
                        resource.Add(string.Format("{0}", "  </data>"));
                    }
                }
            }
            ////Button and POPUP
            foreach (string lookupModel in lookuppopupmodels.Distinct())
            {
                // The class checks are folded into the property query. When the popup class is
                // already a detail or drop-down model, the list comes out empty and no Label is
                // repeated, but the popup entries below are still written. Only Label entries are
                // produced here, not Tooltip, Placeholder or ValMsg.
                lookupList = genApp.ListProperty.Where(p => p.ClassName == lookupModel && !exceptString.Contains(p.PropertyName) && !detailmodels.Contains(lookupModel) && !lookupmodels.Contains(lookupModel)).ToList();
                foreach (PropertyGenInfo lookupItem in lookupList)
                {
                    resource.Add(string.Format("  <data name=\"" + lookupItem.ClassName + "_Label_{0}\" xml:space=\"preserve\">", lookupItem.PropertyName));
                    resource.Add(string.Format("    <value>{0}</value>", lookupItem.PropertyName));
                    resource.Add(string.Format("{0}", "  </data>"));
                }
                resource.Add(string.Format("{0}", "  <data name=\"" + lookupModel + "_PopupTitle\" xml:space=\"preserve\">"));
                // ConvertToDisplay supplies the display form of the class name for the popup
                // heading and item name, while the data names keep the raw class name.
                resource.Add(string.Format("{0}", "    <value>Select " + CommonService.ConvertToDisplay(lookupModel) + "</value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                resource.Add(string.Format("{0}", "  <data name=\"" + lookupModel + "_Text_ItemName\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>" + CommonService.ConvertToDisplay(lookupModel) + "</value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                // A detail model already has <Class>_Text_Page from the detail loop, so that entry
                // is skipped here to avoid a second data element with the same name. TotalItems,
                // Search and the search placeholder use names the detail loop never writes.
                if (!detailmodels.Contains(lookupModel))
                {
                    resource.Add(string.Format("{0}", "  <data name=\"" + lookupModel + "_Text_Page\" xml:space=\"preserve\">"));
                    resource.Add(string.Format("{0}", "    <value>Page</value>"));
                    resource.Add(string.Format("{0}", "  </data>"));
                }
                resource.Add(string.Format("{0}", "  <data name=\"" + lookupModel + "_Text_TotalItems\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>Total</value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                resource.Add(string.Format("{0}", "  <data name=\"" + lookupModel + "_Button_Search\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>Search</value>"));
                resource.Add(string.Format("{0}", "  </data>"));
                resource.Add(string.Format("{0}", "  <data name=\"" + lookupModel + "_Placeholder_Search\" xml:space=\"preserve\">"));
                resource.Add(string.Format("{0}", "    <value>...</value>"));
                resource.Add(string.Format("{0}", "  </data>"));
            }
            // Closes the root element opened in the preamble. When every model list is empty, the
            // result is still a complete resx holding only the two title entries.
            resource.Add(string.Format("{0}", "</root>"));
            return resource;
        }

        /// <summary>
        /// Normalises DataTypeName through case-insensitive substring tests in a fixed order, where
        /// the first match wins, and sets ValidateType to suit. Numeric types get NumberNull when
        /// IsNullable is set and NumberRequired otherwise, and other matched types get None. A name
        /// matching no test leaves both fields unchanged, and a null DataTypeName throws
        /// NullReferenceException at ToLower.
        /// </summary>
        private void ConvertToDataType(PropertyGenInfo p)
        {
            // String is tested first, so any name containing "string" is treated as text even if
            // it also contains a numeric keyword.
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
                // This substring test comes before the long test, so "System.Int64" lowers to
                // "system.int64", matches here and becomes Int. The long branch below is reached
                // only by names such as "long" that lack "int".
                p.DataTypeName = "Int";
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
                // "datetime" contains none of the earlier keywords, including "int", so a DateTime
                // name reaches this branch.
                p.DataTypeName = "DateTime";
                p.ValidateType = "None";
            }
            else if (p.DataTypeName.ToLower().Contains("bool"))
            {
                // Matches both "bool" and "boolean", neither of which is caught by an earlier
                // test.
                p.DataTypeName = "Bool";
                p.ValidateType = "None";
            }
        }

        private void gvDetail_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void txtLayout_TextChanged(object sender, EventArgs e)
        {

        }

        private void btnSaveConfig_Click(object sender, EventArgs e)
        {
            // Any failure in SaveConfig, such as an I/O error, is shown with the full exception
            // text, and the return skips the success message; "Save Success" appears only after
            // SaveConfig completes.
            try
            {

                SaveConfig();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Save Fail: " + ex.ToString() );
                return;
            }
            MessageBox.Show("Save Success");
        }

        private void btnLoadConfig_Click(object sender, EventArgs e)
        {
            // Only one file can be picked. On Cancel, LoadConfig is not called and the form keeps
            // its current values. Exceptions from LoadConfig, such as malformed JSON, are not
            // caught in this handler.
            OpenFileDialog fdlg = new OpenFileDialog();
            fdlg.Multiselect = false;
            DialogResult dr = fdlg.ShowDialog();
            if (dr == DialogResult.OK)
            {
                LoadConfig(fdlg.FileName);
            }
        }

        /// <summary>
        /// Writes the form's text fields and the chosen detail models as JSON to a .gconfig file
        /// named after the main model, inside a folder named by the MVC folder field.
        /// </summary>
        private void SaveConfig()
        {
            // Paths are built by plain concatenation, so ConfigFolder must end with a separator.
            // With ConfigFolder "C:/cfg/", MVC folder "Admin" and model "Order", the file becomes
            // "C:/cfg/Admin/ListView_Order.gconfig".
            string masterFolder = MySettings.ConfigFolder + txtMVCFolder.Text;
            string masterFile = MySettings.ConfigFolder + txtMVCFolder.Text + "/ListView_" + txtMainModel.Text + ".gconfig";



            ListViewListConfig masterConfig = new ListViewListConfig();

            masterConfig.Action = txtAction.Text;
            masterConfig.Controller = txtController.Text;
            masterConfig.MainModel = txtMainModel.Text;
            masterConfig.ViewType = cmbViewType.Text;
            masterConfig.Title = this.txtTitle.Text;
            masterConfig.Layout = this.cmbLayoutColumn.Text;

            // Refreshes each detail model's ListProperty from genApp.ListProperty by class name,
            // so the saved snapshot carries the current property settings that LoadConfig later
            // copies back.
            foreach (ClassGenInfo detailModel in ListDetailModel)
            {
                detailModel.ListProperty = this.genApp.ListProperty.Where(u => u.ClassName == detailModel.ClassName).ToList();
            }
            // ToList builds a new list, but it holds the same ClassGenInfo objects rather than
            // copies.
            masterConfig.ListDetailModel = ChosenDetailModels.ToList();

            // The folder is created first because the config file is written inside it.
            CommonService.CreateFolder(masterFolder);
            CommonService.WriteJsonToFile(masterFile, masterConfig);
        }

        /// <summary>
        /// Reads a .gconfig file, restores the form fields and the detail grid, then copies the
        /// saved per-property settings onto the live genApp property objects.
        /// </summary>
        private void LoadConfig(string fileName)
        {
            ListViewListConfig gc = new ListViewListConfig();
            string config = CommonService.ReadFromFile(fileName);

            // A blank file or a JSON null leaves the form untouched. Malformed JSON makes
            // DeserializeObject throw, and nothing in this method catches it.
            if (!string.IsNullOrWhiteSpace(config))
            {
                gc = JsonConvert.DeserializeObject<ListViewListConfig>(config);
                if (gc != null)
                {
                    txtAction.Text = gc.Action;
                    txtController.Text = gc.Controller;
                    txtMainModel.Text = gc.MainModel;
                    cmbViewType.Text = gc.ViewType;
                    txtTitle.Text = gc.Title;
                    cmbLayoutColumn.Text = gc.Layout;

                    // The deserialized list replaces ListDetailModel and is bound through
                    // DetailGridSource, so the grid shows the saved models. A config without
                    // ListDetailModel leaves it null, and the loop below then throws
                    // NullReferenceException.
                    this.ListDetailModel = gc.ListDetailModel;
                    DetailGridSource.DataSource = ListDetailModel;
                    gvDetail.DataSource = DetailGridSource;


                    foreach (ClassGenInfo detailModel in ListDetailModel)
                    {
                        // Matching is by class name and then by property name. The objects in
                        // genApp.ListProperty are updated in place, so later generation reads the
                        // restored settings.
                        List<PropertyGenInfo> listProperty = this.genApp.ListProperty.Where(u => u.ClassName == detailModel.ClassName).ToList();
                        foreach (PropertyGenInfo p in listProperty)
                        {
                            // FirstOrDefault takes the first saved entry with this name.
                            // Properties absent from the file keep their current values, and saved
                            // properties no longer present in genApp are ignored.
                            PropertyGenInfo foundProperty = detailModel.ListProperty.FirstOrDefault(u => u.PropertyName == p.PropertyName);
                            if (foundProperty != null)
                            {
                                // Only these nine settings are restored; DataTypeName, IsNullable
                                // and any other fields keep what genApp currently holds.
                                p.IsShow = foundProperty.IsShow;
                                p.IsGen = foundProperty.IsGen;
                                p.ValidateType = foundProperty.ValidateType;
                                p.PropertyLabel = foundProperty.PropertyLabel;
                                p.ControlType = foundProperty.ControlType;
                                p.OrderNo = foundProperty.OrderNo;
                                p.Column = foundProperty.Column;
                                p.Group = foundProperty.Group;
                                p.ClassMap = foundProperty.ClassMap;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer components only when disposing is true, meaning a call from
        /// Dispose rather than a finalizer. base.Dispose always runs so the form releases its own
        /// resources.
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
