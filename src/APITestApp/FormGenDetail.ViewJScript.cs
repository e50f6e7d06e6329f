/*
 * Generates, as a list of text lines, the script section of a master–detail view. The output has
 * partial includes, script tags for the master and detail models, and an inline Knockout view
 * model holding one observable for the master VM and one per detail model and per mapped class.
 * The single method builds the lines in order and passes over detailmodels four times with the
 * same numbering rule, so the observable names that are declared, created, loaded and edited all
 * match. Mapped classes come from genApp.ListProperty entries whose ClassName is a detail model
 * and whose ClassMap is not blank.
 */
using APITestApp.Business;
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
        /// Returns the lines in emission order. task supplies only the ModelName of the emitted
        /// constructor, and lookupmodels matters only through whether it is empty. Duplicate names
        /// in detailmodels are accepted and produce numbered instances.
        /// </summary>
        private List<string> GenMasterDetailsViewJScript(GenCodeInfo task, string mastermodel, List<string> detailmodels, List<string> lookupmodels, List<string> lookuppopupmodels)
        {
            // Reset before each pass. It holds the occurrences of repeated detail models met so
            // far, so its count for a name gives that occurrence's 1-based number.
            List<string> seen;
            int count = 0;
            List<string> listString = new List<string>();
            // Shared partials come first, ahead of the model scripts included below.
            listString.Add(string.Format("{0}", "<partial name=\"_CommonJScript\" />"));
            listString.Add(string.Format("{0}", "<partial name=\"_FormatJScript\" />"));
            listString.Add(string.Format("{0}", "<partial name=\"_ValidateJScript\" />"));
            listString.Add(string.Format("{0}", "<partial name=\"_APIJScript\" />"));
            // Master includes use the ViewModelJScript suffix. Detail includes below use
            // ViewModelsJScript, in line with the plural "sViewModel" constructors created for
            // details.
            listString.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + mastermodel + "/_" + mastermodel + "JScript.js\" type=\"text/javascript\"></script>"));
            listString.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + mastermodel + "/_" + mastermodel + "ViewModelJScript.js\" type=\"text/javascript\"></script>"));
            // Distinct emits one pair of script tags per detail type even when the type appears
            // several times, since every instance uses the same constructors.
            foreach (string model in detailmodels.Distinct())
            {
                listString.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + model + "/_" + model + "JScript.js\" type=\"text/javascript\"></script>"));
                listString.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + model + "/_" + model + "ViewModelsJScript.js\" type=\"text/javascript\"></script>"));
            }
            listString.Add(string.Format("{0}", "<script type=\"text/javascript\">"));
            listString.Add(string.Format("{0}", "    var " + task.ModelName + "ViewModel = function () {"));
            listString.Add(string.Format("{0}", "        var self = this;"));
            listString.Add(string.Format("{0}", "        self.processing = ko.observable(new ModelProcessing());"));
            listString.Add(string.Format("{0}", "        self.transition = ko.observable(new ModelTransition());"));
            // Starts null and is only set inside the emitted initData below.
            listString.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(mastermodel) + "VM = ko.observable(null);"));
            seen = new List<string>();
            count = 0;
            // This numbering rule is repeated in every later pass. A model listed once keeps its
            // plain name, and a model listed more than once gets its occurrence number. For
            // ["Item","Note","Item"], the first Item gets 1, Note gets no number, and the second
            // Item gets 2.
            foreach (string model in detailmodels)
            {
                // Counts over the whole list, not just the occurrences seen so far, so even the
                // first occurrence of a repeated model is numbered 1.
                count = detailmodels.Count(u => u == model);
                if (count > 1)
                {
                    seen.Add(model);
                    int round = seen.Count(u => u == model);
                    listString.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(model) + round.ToString() + "sVM = ko.observable(null);"));
                    // Each mapped class of a repeated detail model gets its own observable with
                    // the same number as its owner, so two Item instances give two separate mapped
                    // VMs.
                    List<PropertyGenInfo> propclasses = genApp.ListProperty.Where(u => u.ClassName == model && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                    foreach (PropertyGenInfo propclass in propclasses)
                    {
                        listString.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(propclass.ClassMap) + round.ToString() + "sVM = ko.observable(null);"));
                    }
                }
                else
                {
                    // For a single occurrence, the detail VM and its mapped-class VMs all use
                    // unnumbered names.
                    listString.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(model) + "sVM = ko.observable(null);"));
                    List<PropertyGenInfo> propclasses = genApp.ListProperty.Where(u => u.ClassName == model && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                    foreach (PropertyGenInfo propclass in propclasses)
                    {
                        listString.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(propclass.ClassMap) + "sVM = ko.observable(null);"));
                    }
                }
            }
            // The emitted initData builds the master VM first, then every detail and mapped VM,
            // each given the shared transition and processing observables through initModel.
            listString.Add(string.Format("{0}", "        self.initData = function () {"));
            listString.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(mastermodel) + "VM = new " + mastermodel + "ViewModel();"));
            listString.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(mastermodel) + "VM.initModel(self.transition, self.processing);"));
            listString.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(mastermodel) + "VM(" + CommonService.ConvertToVariable(mastermodel) + "VM);"));
            listString.Add(string.Format("{0}", " "));
            seen = new List<string>();
            count = 0;
            foreach (string model in detailmodels)
            {
                count = detailmodels.Count(u => u == model);
                if (count > 1)
                {
                    seen.Add(model);
                    int round = seen.Count(u => u == model);
                    listString.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(model) + round.ToString() + "sVM = new " + model + "sViewModel();"));
                    listString.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(model) + round.ToString() + "sVM.initModel(self.transition, self.processing);"));
                    listString.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(model) + round.ToString() + "sVM(" + CommonService.ConvertToVariable(model) + round.ToString() + "sVM);"));
                    listString.Add(string.Format("{0}", "  "));
                    // Mapped-class VMs are loaded at once with initData, unlike detail VMs, whose
                    // loading waits for the master callback below.
                    List<PropertyGenInfo> propclasses = genApp.ListProperty.Where(u => u.ClassName == model && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                    foreach (PropertyGenInfo propclass in propclasses)
                    {
                        listString.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(propclass.ClassMap) + round.ToString() + "sVM = new " + propclass.ClassMap + "sViewModel();"));
                        listString.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(propclass.ClassMap) + round.ToString() + "sVM.initModel(self.transition, self.processing);"));
                        listString.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(propclass.ClassMap) + round.ToString() + "sVM(" + CommonService.ConvertToVariable(propclass.ClassMap) + round.ToString() + "sVM);"));
                        listString.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(propclass.ClassMap) + round.ToString() + "sVM().initData();"));
                        listString.Add(string.Format("{0}", "  "));
                    }
                }
                else
                {
                    listString.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(model) + "sVM = new " + model + "sViewModel();"));
                    listString.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(model) + "sVM.initModel(self.transition, self.processing);"));
                    listString.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(model) + "sVM(" + CommonService.ConvertToVariable(model) + "sVM);"));
                    listString.Add(string.Format("{0}", "  "));
                    List<PropertyGenInfo> propclasses = genApp.ListProperty.Where(u => u.ClassName == model && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                    foreach (PropertyGenInfo propclass in propclasses)
                    {
                        listString.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(propclass.ClassMap) + "sVM = new " + propclass.ClassMap + "sViewModel();"));
                        listString.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(propclass.ClassMap) + "sVM.initModel(self.transition, self.processing);"));
                        listString.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(propclass.ClassMap) + "sVM(" + CommonService.ConvertToVariable(propclass.ClassMap) + "sVM);"));
                        listString.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(propclass.ClassMap) + "sVM().initData();"));
                        listString.Add(string.Format("{0}", "  "));
                    }
                }
            }
            // Detail loading is placed inside the master's setFFInit callback, so each detail
            // search reads the master's ID from the master VM when the callback runs.
            listString.Add(string.Format("{0}", "            //init and load data for view model"));
            listString.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(mastermodel) + "VM().setFFInit(function(){"));
            seen = new List<string>();
            count = 0;
            // This pass covers only detail models, not their mapped classes, which were already
            // loaded above.
            foreach (string model in detailmodels)
            {
                count = detailmodels.Count(u => u == model);
                string model1 = "";
                if (count > 1)
                {
                    seen.Add(model);
                    int round = seen.Count(u => u == model);
                    model1 = model + round.ToString();
                }
                else
                {
                    model1 = model;
                }
                // Emits a search parameter named after the master ID. The unary plus in the
                // emitted JavaScript converts the observable's value to a number before it is
                // passed.
                listString.Add(string.Format("{0}", "                self." + CommonService.ConvertToVariable(model1) + "sVM().setSearchParam(\"" + mastermodel + "ID\",+self." + CommonService.ConvertToVariable(mastermodel) + "VM()." + CommonService.ConvertToVariable(mastermodel) + "ID());"));
                listString.Add(string.Format("{0}", "                self." + CommonService.ConvertToVariable(model1) + "sVM().initData();"));
            }
            listString.Add(string.Format("{0}", "            });"));

            // When lookup models are present, the emitted initData does not call the master's
            // initData here.
            if (lookupmodels.Count==0)
            {
                listString.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(mastermodel) + "VM().initData();"));
            }
            listString.Add(string.Format("{0}", "        };"));
            // The emitted startEdit passes the master's current record to the master VM. It then
            // calls the matching startEdit on every row of each detail VM's array.
            listString.Add(string.Format("{0}", "        self.startEdit" + mastermodel + " = function () {"));
            listString.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(mastermodel) + "VM().startEdit" + mastermodel + "(self." + CommonService.ConvertToVariable(mastermodel) + "VM()." + CommonService.ConvertToVariable(mastermodel) + "());"));
            seen = new List<string>();
            foreach (string model in detailmodels)
            {
                count = detailmodels.Count(u => u == model);
                string model1 = "";
                if (count > 1)
                {
                    seen.Add(model);
                    int round = seen.Count(u => u == model);
                    model1 = model + round.ToString();
                }
                else
                {
                    model1 = model;
                }
                // The array and startEdit names use the numbered name model1, so the first
                // instance of a repeated Item yields arrItem1 and startEditItem1.
                listString.Add(string.Format("{0}", "            ko.utils.arrayForEach(self." + CommonService.ConvertToVariable(model1) + "sVM().arr" + model1 + "(), function(" + CommonService.ConvertToVariable(model1) + "){"));
                listString.Add(string.Format("{0}", "                self." + CommonService.ConvertToVariable(model1) + "sVM().startEdit" + model1 + "(" + CommonService.ConvertToVariable(model1) + ");"));

                listString.Add(string.Format("{0}", "            });"));
            }
            listString.Add(string.Format("{0}", "        };"));
            // Closes the view model constructor and then the script block. No emitted line
            // instantiates or binds the constructor.
            listString.Add(string.Format("{0}", "     };"));
            listString.Add(string.Format("{0}", "</script>"));
            return listString;
        }
    }
}
