/*
 * Generates two kinds of source text for a code generator form: a .resx resource document returned
 * as a list of lines, and a Razor view for PDF export written to disk. GenResource builds the XML
 * line by line. It starts with a fixed ResX schema and headers, then adds title and button strings
 * for the master model. Next come label, tooltip, placeholder and validation-message entries for
 * properties taken from genApp.ListProperty, followed by detail, lookup and popup models, with
 * checks so that overlapping groups do not emit the same class twice. GenPDFHTMLViewFile reads the
 * ticked grid rows and the chosen detail models, then asks GenPDFHTMLView for the view lines. That
 * method adds a model and layout header and hands the body to GenMasterDetailPDFHTMLView, and the
 * result is written to the task folder.
 */
using APITestApp.Business;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Remoting.Contexts;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace APITestApp
{
    public partial class FormGenDetail : Form
    {
        /// <summary>
        /// Builds a complete .resx document as an ordered list of text lines and returns it without
        /// writing anything. Resource keys are the class name followed by a role and the property
        /// name. The later groups therefore consult detailmodels and lookupmodels so that they do
        /// not repeat classes already emitted.
        /// </summary>
        private List<string> GenResource(GenCodeInfo task, string mastermodel, List<string> detailmodels,
            List<string> lookupmodels, List<string> lookuppopupmodels, List<string> lookuppopupdetailselectmodels)
        {
            // Output lines in document order; the closing root tag is appended last, so every
            // entry must be added before it.
            List<string> list = new List<string>();
            // Property names listed here are dropped from every per-property group below (master,
            // detail, lookup and popup), so these columns get no label, tooltip, placeholder or
            // validation-message keys. Matching is exact and case-sensitive.
            string[] exceptString = new string[]
            {
                "CreatedBy",
                "CreatedDate",
                "Active",
                "ModifiedBy",
                "ModifiedDate"
            };

            // Reassigned for each model group below; each group filters genApp.ListProperty by
            // class name before its loops read it.
            List<PropertyGenInfo> listP = new List<PropertyGenInfo>();

            // The lines up to the first data element reproduce the standard ResX schema and the
            // resmimetype, version, reader and writer headers that ResXResourceReader and the
            // resource tooling expect before any data entries.
            list.Add(string.Format("{0}", "<?xml version=\"1.0\" encoding=\"utf-8\"?>"));
            list.Add(string.Format("{0}", "<root>"));
            list.Add(string.Format("{0}", "   <xsd:schema id=\"root\" xmlns=\"\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:msdata=\"urn:schemas-microsoft-com:xml-msdata\">"));
            list.Add(string.Format("{0}", "    <xsd:import namespace=\"http://www.w3.org/XML/1998/namespace\" />"));
            list.Add(string.Format("{0}", "    <xsd:element name=\"root\" msdata:IsDataSet=\"true\">"));
            list.Add(string.Format("{0}", "      <xsd:complexType>"));
            list.Add(string.Format("{0}", "        <xsd:choice maxOccurs=\"unbounded\">"));
            list.Add(string.Format("{0}", "          <xsd:element name=\"metadata\">"));
            list.Add(string.Format("{0}", "            <xsd:complexType>"));
            list.Add(string.Format("{0}", "              <xsd:sequence>"));
            list.Add(string.Format("{0}", "                <xsd:element name=\"value\" type=\"xsd:string\" minOccurs=\"0\" />"));
            list.Add(string.Format("{0}", "              </xsd:sequence>"));
            list.Add(string.Format("{0}", "              <xsd:attribute name=\"name\" use=\"required\" type=\"xsd:string\" />"));
            list.Add(string.Format("{0}", "              <xsd:attribute name=\"type\" type=\"xsd:string\" />"));
            list.Add(string.Format("{0}", "              <xsd:attribute name=\"mimetype\" type=\"xsd:string\" />"));
            list.Add(string.Format("{0}", "              <xsd:attribute ref=\"xml:space\" />"));
            list.Add(string.Format("{0}", "            </xsd:complexType>"));
            list.Add(string.Format("{0}", "          </xsd:element>"));
            list.Add(string.Format("{0}", "          <xsd:element name=\"assembly\">"));
            list.Add(string.Format("{0}", "            <xsd:complexType>"));
            list.Add(string.Format("{0}", "              <xsd:attribute name=\"alias\" type=\"xsd:string\" />"));
            list.Add(string.Format("{0}", "              <xsd:attribute name=\"name\" type=\"xsd:string\" />"));
            list.Add(string.Format("{0}", "            </xsd:complexType>"));
            list.Add(string.Format("{0}", "          </xsd:element>"));
            list.Add(string.Format("{0}", "          <xsd:element name=\"data\">"));
            list.Add(string.Format("{0}", "            <xsd:complexType>"));
            list.Add(string.Format("{0}", "              <xsd:sequence>"));
            list.Add(string.Format("{0}", "                <xsd:element name=\"value\" type=\"xsd:string\" minOccurs=\"0\" msdata:Ordinal=\"1\" />"));
            list.Add(string.Format("{0}", "                <xsd:element name=\"comment\" type=\"xsd:string\" minOccurs=\"0\" msdata:Ordinal=\"2\" />"));
            list.Add(string.Format("{0}", "              </xsd:sequence>"));
            list.Add(string.Format("{0}", "              <xsd:attribute name=\"name\" type=\"xsd:string\" use=\"required\" msdata:Ordinal=\"1\" />"));
            list.Add(string.Format("{0}", "              <xsd:attribute name=\"type\" type=\"xsd:string\" msdata:Ordinal=\"3\" />"));
            list.Add(string.Format("{0}", "              <xsd:attribute name=\"mimetype\" type=\"xsd:string\" msdata:Ordinal=\"4\" />"));
            list.Add(string.Format("{0}", "              <xsd:attribute ref=\"xml:space\" />"));
            list.Add(string.Format("{0}", "            </xsd:complexType>"));
            list.Add(string.Format("{0}", "          </xsd:element>"));
            list.Add(string.Format("{0}", "          <xsd:element name=\"resheader\">"));
            list.Add(string.Format("{0}", "            <xsd:complexType>"));
            list.Add(string.Format("{0}", "              <xsd:sequence>"));
            list.Add(string.Format("{0}", "                <xsd:element name=\"value\" type=\"xsd:string\" minOccurs=\"0\" msdata:Ordinal=\"1\" />"));
            list.Add(string.Format("{0}", "              </xsd:sequence>"));
            list.Add(string.Format("{0}", "              <xsd:attribute name=\"name\" type=\"xsd:string\" use=\"required\" />"));
            list.Add(string.Format("{0}", "            </xsd:complexType>"));
            list.Add(string.Format("{0}", "          </xsd:element>"));
            list.Add(string.Format("{0}", "        </xsd:choice>"));
            list.Add(string.Format("{0}", "      </xsd:complexType>"));
            list.Add(string.Format("{0}", "    </xsd:element>"));
            list.Add(string.Format("{0}", "  </xsd:schema>"));
            list.Add(string.Format("{0}", "  <resheader name=\"resmimetype\">"));
            list.Add(string.Format("{0}", "    <value>text/microsoft-resx</value>"));
            list.Add(string.Format("{0}", "  </resheader>"));
            list.Add(string.Format("{0}", "  <resheader name=\"version\">"));
            list.Add(string.Format("{0}", "    <value>2.0</value>"));
            list.Add(string.Format("{0}", "  </resheader>"));
            list.Add(string.Format("{0}", "  <resheader name=\"reader\">"));
            list.Add(string.Format("{0}", "    <value>System.Resources.ResXResourceReader, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>"));
            list.Add(string.Format("{0}", "  </resheader>"));
            list.Add(string.Format("{0}", "  <resheader name=\"writer\">"));
            list.Add(string.Format("{0}", "    <value>System.Resources.ResXResourceWriter, System.Windows.Forms, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089</value>"));
            list.Add(string.Format("{0}", "  </resheader>"));
            // Title combines the action text box with the master model name: with txtAction.Text
            // "Update" and mastermodel "Order" the value is "Update Order". Values are inserted as
            // given, and xml:space="preserve" keeps their spacing.
            list.Add(string.Format("{0}", "  <data name=\"Title\" xml:space=\"preserve\">"));
            list.Add(string.Format("{0}", "    <value>" + txtAction.Text + " " + mastermodel + "</value>"));
            list.Add(string.Format("{0}", "  </data>"));
            list.Add(string.Format("{0}", "  <data name=\"Title_Tooltip\" xml:space=\"preserve\">"));
            // Both parts are lower-cased, so the same inputs give "From here you can update of the
            // order.".
            list.Add(string.Format("{0}", "    <value>From here you can " + txtAction.Text.ToLower() + " of the " + mastermodel.ToLower() + ".</value>"));
            list.Add(string.Format("{0}", "  </data>"));
            // Button keys are prefixed with the master model name, for example
            // "Order_Button_Save", so keys generated for different master models differ.
            list.Add(string.Format("{0}", "  <data name=\"" + mastermodel + "_Button_Save\" xml:space=\"preserve\">"));
            list.Add(string.Format("{0}", "    <value>Save</value>"));
            list.Add(string.Format("{0}", "  </data>"));
            list.Add(string.Format("{0}", "  <data name=\"" + mastermodel + "_Button_Cancel\" xml:space=\"preserve\">"));
            list.Add(string.Format("{0}", "    <value>Cancel</value>"));
            list.Add(string.Format("{0}", "  </data>"));
            list.Add(string.Format("{0}", "  <data name=\"" + mastermodel + "_Button_Edit\" xml:space=\"preserve\">"));
            list.Add(string.Format("{0}", "    <value>Edit</value>"));
            list.Add(string.Format("{0}", "  </data>"));
            list.Add(string.Format("{0}", "  <data name=\"" + mastermodel + "_Button_ExportPDF\" xml:space=\"preserve\">"));
            list.Add(string.Format("{0}", "    <value>Print to Pdf</value>"));
            list.Add(string.Format("{0}", "  </data>"));
            list.Add(string.Format("{0}", "  <data name=\"" + mastermodel + "_Button_Remove\" xml:space=\"preserve\">"));
            list.Add(string.Format("{0}", "    <value>Delete</value>"));
            list.Add(string.Format("{0}", "  </data>"));

            list.Add(string.Format("{0}", "  <data name=\"" + mastermodel + "_Button_Tooltip_Save\" xml:space=\"preserve\">"));
            list.Add(string.Format("{0}", "    <value>save</value>"));
            list.Add(string.Format("{0}", "  </data>"));
            list.Add(string.Format("{0}", "  <data name=\"" + mastermodel + "_Button_Tooltip_Cancel\" xml:space=\"preserve\">"));
            list.Add(string.Format("{0}", "    <value>cancel</value>"));
            list.Add(string.Format("{0}", "  </data>"));
            list.Add(string.Format("{0}", "  <data name=\"" + mastermodel + "_Button_Tooltip_Edit\" xml:space=\"preserve\">"));
            list.Add(string.Format("{0}", "    <value>edit</value>"));
            list.Add(string.Format("{0}", "  </data>"));
            // The export tooltip key ends in _Tooltip ("Order_Button_ExportPDF_Tooltip"), while
            // the other button tooltips put Tooltip before the button name; lookups must use these
            // exact spellings.
            list.Add(string.Format("{0}", "  <data name=\"" + mastermodel + "_Button_ExportPDF_Tooltip\" xml:space=\"preserve\">"));
            list.Add(string.Format("{0}", "    <value>print to pdf</value>"));
            list.Add(string.Format("{0}", "  </data>"));
            list.Add(string.Format("{0}", "  <data name=\"" + mastermodel + "_Button_Tooltip_Remove\" xml:space=\"preserve\">"));
            list.Add(string.Format("{0}", "    <value>remove</value>"));
            list.Add(string.Format("{0}", "  </data>"));

            // Master properties are every property recorded for the master class except the
            // excluded names, in the order genApp.ListProperty holds them.
            listP = genApp.ListProperty.Where(p => p.ClassName == mastermodel && !exceptString.Contains(p.PropertyName)).ToList();


            // Each property gets four entries, Label, Tooltip, Placeholder and ValMsg, all set to
            // the same ConvertToDisplay text. Separate loops keep all labels together, then all
            // tooltips, and so on, e.g. "Order_Label_CustomerName" first and
            // "Order_Tooltip_CustomerName" in the next block.
            foreach (var prop in listP)
            {
                list.Add(string.Format("  <data name=\"" + prop.ClassName + "_Label_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                list.Add(string.Format("{0}", "  </data>"));
            }
            // Tooltip
            foreach (var prop in listP)
            {
                list.Add(string.Format("  <data name=\"" + prop.ClassName + "_Tooltip_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                list.Add(string.Format("{0}", "  </data>"));
            }

            // PlaceHolder
            foreach (var prop in listP)
            {
                list.Add(string.Format("  <data name=\"" + prop.ClassName + "_Placeholder_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                list.Add(string.Format("{0}", "  </data>"));
            }

            // ValMsg
            foreach (var prop in listP)
            {
                list.Add(string.Format("  <data name=\"" + prop.ClassName + "_ValMsg_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                list.Add(string.Format("{0}", "  </data>"));
            }

            // Distinct makes a detail class listed twice yield only one set of keys, since
            // repeated data names in one .resx would collide.
            var detailmodelsNoDup = detailmodels.Distinct();

            foreach (var detailmodel in detailmodelsNoDup)
            {
                // Each detail model gets AddNew, AddNew tooltip and Remove tooltip entries keyed
                // by its own name, with text built from ConvertToDisplay of the class name.
                list.Add(string.Format("{0}", "  <data name=\"" + detailmodel + "_Button_AddNew\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>Add New " + CommonService.ConvertToDisplay(detailmodel) + "</value>"));
                list.Add(string.Format("{0}", "  </data>"));
                list.Add(string.Format("{0}", "  <data name=\"" + detailmodel + "_Button_AddNew_Tooltip\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>add new " + CommonService.ConvertToDisplay(detailmodel) + "</value>"));
                list.Add(string.Format("{0}", "  </data>"));
                list.Add(string.Format("{0}", "  <data name=\"" + detailmodel + "_Button_Remove_Tooltip\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>remove " + CommonService.ConvertToDisplay(detailmodel) + "</value>"));
                list.Add(string.Format("{0}", "  </data>"));

                // The detail model's own properties then receive the same four groups of entries
                // as the master, keyed by the detail class name.
                listP = genApp.ListProperty.Where(p => p.ClassName == detailmodel && !exceptString.Contains(p.PropertyName)).ToList();

                foreach (var prop in listP)
                {
                    list.Add(string.Format("  <data name=\"" + prop.ClassName + "_Label_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                    list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                    list.Add(string.Format("{0}", "  </data>"));
                }
                // Tooltip
                foreach (var prop in listP)
                {
                    list.Add(string.Format("  <data name=\"" + prop.ClassName + "_Tooltip_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                    list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                    list.Add(string.Format("{0}", "  </data>"));
                }

                // PlaceHolder
                foreach (var prop in listP)
                {
                    list.Add(string.Format("  <data name=\"" + prop.ClassName + "_Placeholder_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                    list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                    list.Add(string.Format("{0}", "  </data>"));
                }

                // ValMsg
                foreach (var prop in listP)
                {
                    list.Add(string.Format("  <data name=\"" + prop.ClassName + "_ValMsg_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                    list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                    list.Add(string.Format("{0}", "  </data>"));
                }
            }

            // lookupmodels
            foreach (var model in lookupmodels.Distinct())
            {
                // A lookup model that is also a detail model is skipped because the detail loop
                // above already wrote its Label, Tooltip, Placeholder and ValMsg keys. Lookup
                // models get only these four property groups, with no button or popup entries.
                if (!detailmodels.Contains(model))
                {
                    listP = genApp.ListProperty.Where(p => p.ClassName == model && !exceptString.Contains(p.PropertyName)).ToList();

                    foreach (var prop in listP)
                    {
                        list.Add(string.Format("  <data name=\"" + prop.ClassName + "_Label_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                        list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                        list.Add(string.Format("{0}", "  </data>"));
                    }
                    // Tooltip
                    foreach (var prop in listP)
                    {
                        list.Add(string.Format("  <data name=\"" + prop.ClassName + "_Tooltip_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                        list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                        list.Add(string.Format("{0}", "  </data>"));
                    }

                    // PlaceHolder
                    foreach (var prop in listP)
                    {
                        list.Add(string.Format("  <data name=\"" + prop.ClassName + "_Placeholder_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                        list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                        list.Add(string.Format("{0}", "  </data>"));
                    }

                    // ValMsg
                    foreach (var prop in listP)
                    {
                        list.Add(string.Format("  <data name=\"" + prop.ClassName + "_ValMsg_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                        list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                        list.Add(string.Format("{0}", "  </data>"));
                    }
                }
            }

            // Popup lookup models get Label entries only, plus a fixed set of popup strings.
            foreach (var popupmodel in lookuppopupmodels.Distinct())
            {
                // The detail and lookup exclusions sit inside the property filter, so they
                // suppress only labels. For a popup model "Customer" that is also in lookupmodels,
                // listP is empty and no Label keys are written. The PopupTitle, ItemName, Page,
                // TotalItems, Search and search placeholder keys below are still emitted.
                listP = genApp.ListProperty.Where(p => p.ClassName == popupmodel && !exceptString.Contains(p.PropertyName) && !detailmodels.Contains(popupmodel) && !lookupmodels.Contains(popupmodel)).ToList();

                foreach (var prop in listP)
                {
                    list.Add(string.Format("  <data name=\"" + prop.ClassName + "_Label_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                    list.Add(string.Format("    <value>{0}</value>", CommonService.ConvertToDisplay(prop.PropertyName)));
                    list.Add(string.Format("{0}", "  </data>"));
                }

                // The popup title reads "Select " followed by the display form of the class name;
                // the page, total, search button and "..." placeholder values are fixed English
                // strings.
                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_PopupTitle\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>Select " + CommonService.ConvertToDisplay(popupmodel) + "</value>"));
                list.Add(string.Format("{0}", "  </data>"));
                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_Text_ItemName\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>" + CommonService.ConvertToDisplay(popupmodel) + "</value>"));
                list.Add(string.Format("{0}", "  </data>"));

                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_Text_Page\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>Page</value>"));
                list.Add(string.Format("{0}", "  </data>"));

                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_Text_TotalItems\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>Total</value>"));
                list.Add(string.Format("{0}", "  </data>"));

                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_Button_Search\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>Search</value>"));
                list.Add(string.Format("{0}", "  </data>"));

                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_Placeholder_Search\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>...</value>"));
                list.Add(string.Format("{0}", "  </data>"));
            }



            // Except removes any model already handled in the popup loop, so its popup keys are
            // not written twice; Except also returns each remaining name only once.
            foreach (var popupmodel in lookuppopupdetailselectmodels.Distinct().Except(lookuppopupmodels))
            {
                // Uses the same label-only filter as the popup loop, so the detail and lookup
                // exclusions again affect only the Label entries.
                listP = genApp.ListProperty.Where(p => p.ClassName == popupmodel && !exceptString.Contains(p.PropertyName) && !detailmodels.Contains(popupmodel) && !lookupmodels.Contains(popupmodel)).ToList();

                foreach (var prop in listP)
                {
                    list.Add(string.Format("  <data name=\"" + prop.ClassName + "_Label_{0}\" xml:space=\"preserve\">", prop.PropertyName));
                    // In this group the label value is the raw property name, e.g. "CustomerName",
                    // not the ConvertToDisplay form used by the other groups.
                    list.Add(string.Format("    <value>{0}</value>", prop.PropertyName));
                    list.Add(string.Format("{0}", "  </data>"));
                }

                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_PopupTitle\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>Select " + CommonService.ConvertToDisplay(popupmodel) + "</value>"));
                list.Add(string.Format("{0}", "  </data>"));
                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_Text_ItemName\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>" + CommonService.ConvertToDisplay(popupmodel) + "</value>"));
                list.Add(string.Format("{0}", "  </data>"));
                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_Text_Page\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>Page</value>"));
                list.Add(string.Format("{0}", "  </data>"));
                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_Text_TotalItems\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>Total</value>"));
                list.Add(string.Format("{0}", "  </data>"));
                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_Button_Search\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>Search</value>"));
                list.Add(string.Format("{0}", "  </data>"));
                list.Add(string.Format("{0}", "  <data name=\"" + popupmodel + "_Placeholder_Search\" xml:space=\"preserve\">"));
                list.Add(string.Format("{0}", "    <value>...</value>"));
                list.Add(string.Format("{0}", "  </data>"));
            }


            // The closing tag ends the document; nothing is written to disk here, and the lines
            // are returned in order.
            list.Add(string.Format("{0}", "</root>"));
            return list;
        }


        /// <summary>
        /// Produces the PDF Razor view as lines: a four-line header naming the view model and
        /// layout, followed by whatever GenMasterDetailPDFHTMLView returns for the master and
        /// detail models.
        /// </summary>
        private List<string> GenPDFHTMLView(GenCodeInfo task, List<PropertyGenInfo> listP, string mastermodel, List<string> detailmodels)
        {
            List<string> lines = new List<string>();
            // The model type is assembled from the project name and master model; with ProjectName
            // "Shop" and mastermodel "Order" the line is "@model Shop.ViewModel.OrderViewModel".
            lines.Add(string.Format("{0}", "@model " + task.ProjectName + ".ViewModel." + mastermodel + "ViewModel"));
            lines.Add(string.Format("{0}", "@{"));
            // Every view generated here uses this same shared layout path.
            lines.Add(string.Format("{0}", "    Layout = \"~/Views/Shared/_ExportPDFPDFLayout.cshtml\";"));
            lines.Add(string.Format("{0}", "}"));

            // Body lines are appended after the header, so the model directive and layout block
            // always come first.
            lines.AddRange(GenMasterDetailPDFHTMLView(task, listP, mastermodel, detailmodels));
            return lines;
        }


        /// <summary>
        /// Gathers the properties marked for generation in the grid and the chosen detail models,
        /// builds the view lines and writes them to a file under task.Folder.
        /// </summary>
        private void GenPDFHTMLViewFile(GenCodeInfo task, string mastermodel)
        {
            List<string> lines = new List<string>();

            // The output folder is created on demand so that WriteToFile has a directory to write
            // into.
            if (!Directory.Exists(task.Folder))
            {
                Directory.CreateDirectory(task.Folder);
            }

            // The file name is the master model name plus "PDF"; for example, "Order" gives
            // "OrderPDF.cshtml" inside task.Folder.
            string file = Path.Combine(task.Folder, mastermodel + "PDF" + ".cshtml");

            // The grid must be bound to a List<PropertyGenInfo>; the explicit cast throws
            // InvalidCastException for any other source type.
            List<PropertyGenInfo> listP = (List<PropertyGenInfo>)GridSource.DataSource;

            // Only rows with IsGen set reach the view, so unticked properties are left out.
            listP = listP.Where(u => u.IsGen).ToList();

            List<string> detailmodels = new List<string>();

            // Detail model names come from ChosenDetailModels only when ListDetailModel has
            // entries; otherwise the generator receives an empty detail list. Names are sorted by
            // ClassName, so their order does not depend on the order in which they were chosen.
            if (ListDetailModel.Count > 0)
            {
                detailmodels = ChosenDetailModels.OrderBy(u => u.ClassName).Select(u => u.ClassName).ToList();
            }

            // master view page
            lines = GenPDFHTMLView(task, listP, mastermodel, detailmodels);

            // WriteToFile receives the full line list, and the path already includes the folder
            // ensured above.
            WriteToFile(file, lines);
        }
    }
}
