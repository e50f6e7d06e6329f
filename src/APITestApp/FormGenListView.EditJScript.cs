/*
 * Builds the script section of a generated master-details edit page as a list of text lines, in
 * the order they must appear. The lines are partial includes, script tags for every detail, lookup
 * and lookup-popup model, and an inline Knockout view model named after task.ModelName. Property
 * metadata comes from genApp.ListProperty and ChosenDetailModels, and validation cases come from
 * GenValidationField. When a model name occurs more than once in an input list, each occurrence
 * gets a numbered suffix. Every pass over a list recomputes the same suffixes, so declarations,
 * initialisation and handlers match by name.
 */
using APITestApp.Business;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace APITestApp
{
    public partial class FormGenListView : Form
    {
        /// <summary>
        /// Returns one string per output line; nothing is written to disk here. Every line is added
        /// through string.Format("{0}", text), which returns the text as it is. mastermodel is used
        /// only for the popup handlers near the end, and task.ModelName names the view model and
        /// its checkEditing function. Empty input lists just leave out their sections, but the
        /// three shared partials and the view model skeleton are always emitted.
        /// </summary>
        private List<string> GenMasterDetailsEditJScript(GenCodeInfo task, string mastermodel, List<string> detailmodels, List<string> lookupmodels, List<string> lookuppopupmodels)
        {
            // count holds how often the current name occurs in the list being walked, and seen
            // holds the occurrences met so far in that walk; both are reset before each pass.
            int count = 0;
            List<string> seen;

            List<string> listScript = new List<string>();

            // These shared partials come before every model script, so the generated scripts
            // further down can use the helpers they define.
            listScript.Add(string.Format("{0}", "<partial name=\"_CommonJScript\" />"));
            listScript.Add(string.Format("{0}", "<partial name=\"_FormatJScript\" />"));
            listScript.Add(string.Format("{0}", "<partial name=\"_ValidateJScript\" />"));

            // Distinct keeps one pair of script tags per detail model even when the same model
            // appears several times in detailmodels.
            foreach (var detailmodel in detailmodels.Distinct())
            {
                listScript.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + detailmodel + "/_" + detailmodel + "JScript.js\" type=\"text/javascript\" ></script>"));
                listScript.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + detailmodel + "/_" + detailmodel + "ViewModelsJScript.js\" type=\"text/javascript\" ></script>"));

                // A detail property with a non-blank ClassMap counts as a lookup field. Each
                // lookup field's mapped class gets its own script pair, emitted right after the
                // detail's scripts.
                var listLookupfield = genApp.ListProperty.Where(u => u.ClassName == detailmodel && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                foreach (var lookupfield in listLookupfield)
                {
                    listScript.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + lookupfield.ClassMap + "/_" + lookupfield.ClassMap + "JScript.js\" type=\"text/javascript\" ></script>"));
                    listScript.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + lookupfield.ClassMap + "/_" + lookupfield.ClassMap + "ViewModelsJScript.js\" type=\"text/javascript\" ></script>"));
                }
            }


            // Plain lookup models load the ViewModelsJScript file; popup models below load
            // PageViewModelsJScript instead, matching the sPageViewModel constructor used for them
            // in initData.
            foreach (var lookupmodel in lookupmodels.Distinct())
            {
                listScript.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + lookupmodel + "/_" + lookupmodel + "JScript.js\" type=\"text/javascript\" ></script>"));
                listScript.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + lookupmodel + "/_" + lookupmodel + "ViewModelsJScript.js\" type=\"text/javascript\" ></script>"));
            }


            foreach (var lookuppopupmodel in lookuppopupmodels.Distinct())
            {
                listScript.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + lookuppopupmodel + "/_" + lookuppopupmodel + "JScript.js\" type=\"text/javascript\" ></script>"));
                listScript.Add(string.Format("{0}", "<script src=\"~/Viewmodel/" + lookuppopupmodel + "/_" + lookuppopupmodel + "PageViewModelsJScript.js\" type=\"text/javascript\" ></script>"));
            }

            // Everything from here to the closing tag is the inline view model, so the lines that
            // follow must keep JavaScript brace balance: the function opened at the next line is
            // closed just before </script>.
            listScript.Add(string.Format("{0}", "<script type=\"text/javascript\">"));

            listScript.Add(string.Format("{0}", "    var " + task.ModelName + "ViewModel = function () {"));

            listScript.Add(string.Format("{0}", "        var self = this;"));
            // processing and transition are created once per page and passed to every child view
            // model's initModel, so all children share these two objects.
            listScript.Add(string.Format("{0}", "        self.processing = ko.observable(new ModelProcessing());"));
            listScript.Add(string.Format("{0}", "        self.transition = ko.observable(new ModelTransition());"));



            // First pass over detailmodels declares one observable slot per occurrence. Example:
            // ["Item","Item","Tax"] gives slots for Item with suffix 1, Item with suffix 2, and
            // Tax with no suffix, because Tax occurs only once.
            seen = new List<string>();
            count = 0;
            foreach (var detailmodel in detailmodels)
            {
                // The total count decides whether any suffix is used; a name occurring once keeps
                // the bare name so single-use models read naturally.
                count = detailmodels.Count(u => u == detailmodel);
                if (count > 1)
                {
                    seen.Add(detailmodel);
                    // round is the running occurrence number of this name in the current walk: 1
                    // on the first Item, 2 on the second. It depends on list order, so every later
                    // pass must walk detailmodels in the same order to reach the same names.
                    int round = seen.Count(u => u == detailmodel);

                    listScript.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(detailmodel) + round + "sVM = ko.observable(null);"));
                    // Lookup fields of a repeated detail reuse the detail's round, so each copy of
                    // the detail gets its own set of lookup-field slots.
                    var listLookupfield = genApp.ListProperty.Where(u => u.ClassName == detailmodel && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                    foreach (var lookupfield in listLookupfield)
                    {
                        listScript.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(lookupfield.ClassMap) + round + "sVM = ko.observable(null);"));
                    }
                }
                else
                {
                    listScript.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(detailmodel) + "sVM = ko.observable(null);"));
                    var listLookupfield = genApp.ListProperty.Where(u => u.ClassName == detailmodel && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                    foreach (var lookupfield in listLookupfield)
                    {
                        listScript.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(lookupfield.ClassMap) + "sVM = ko.observable(null);"));
                    }
                }
            }

            // Same suffix scheme for plain lookup models, with seen reset so numbering starts
            // again at 1 for this list.
            seen = new List<string>();
            count = 0;
            foreach (var lookupmodel in lookupmodels)
            {
                count = lookupmodels.Count(u => u == lookupmodel);
                if (count > 1)
                {
                    seen.Add(lookupmodel);
                    int round = seen.Count(u => u == lookupmodel);

                    listScript.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(lookupmodel) + round + "sVM = ko.observable(null);"));
                }
                else
                {
                    listScript.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(lookupmodel) + "sVM = ko.observable(null);"));
                }
            }

            // Same suffix scheme for popup models; these slots are later filled with page view
            // models and used by the searchPopup and select handlers.
            seen = new List<string>();
            count = 0;
            foreach (var lookuppopupmodel in lookuppopupmodels)
            {
                count = lookuppopupmodels.Count(u => u == lookuppopupmodel);
                if (count > 1)
                {
                    seen.Add(lookuppopupmodel);
                    int round = seen.Count(u => u == lookuppopupmodel);

                    listScript.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(lookuppopupmodel) + round + "sVM = ko.observable(null);"));
                }
                else
                {
                    listScript.Add(string.Format("{0}", "        self." + CommonService.ConvertToVariable(lookuppopupmodel) + "sVM = ko.observable(null);"));
                }
            }

            // The generated initData builds every child view model and fills the slots declared
            // above. It calls initData on lookups and details only after all of them exist.
            listScript.Add(string.Format("{0}", "        self.initData = function () {"));


            // For each detail occurrence this creates the child with new <Model>sViewModel(),
            // calls initModel with the shared transition and processing, then stores it in the
            // matching self slot.
            seen = new List<string>();
            count = 0;
            foreach (var detailmodel in detailmodels)
            {
                count = detailmodels.Count(u => u == detailmodel);
                if (count > 1)
                {
                    seen.Add(detailmodel);
                    int round = seen.Count(u => u == detailmodel);

                    // The local var and the self slot share the same suffixed name, so the third
                    // line assigns the new instance into the observable declared in the first
                    // pass.
                    listScript.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(detailmodel) + round + "sVM = new " + detailmodel + "sViewModel();"));
                    listScript.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(detailmodel) + round + "sVM.initModel(self.transition, self.processing);"));
                    listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(detailmodel) + round + "sVM(" + CommonService.ConvertToVariable(detailmodel) + round + "sVM);"));
                    listScript.Add(string.Format("{0}", "  "));
                    var listLookupfield = genApp.ListProperty.Where(u => u.ClassName == detailmodel && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                    foreach (var lookupfield in listLookupfield)
                    {
                        // A detail's lookup-field view models are created like the detail itself,
                        // but initData is called on them at once, not in the grouped calls at the
                        // end of initData.
                        listScript.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(lookupfield.ClassMap) + round + "sVM = new " + lookupfield.ClassMap + "sViewModel();"));
                        listScript.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(lookupfield.ClassMap) + round + "sVM.initModel(self.transition, self.processing);"));
                        listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(lookupfield.ClassMap) + round + "sVM(" + CommonService.ConvertToVariable(lookupfield.ClassMap) + round + "sVM);"));
                        listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(lookupfield.ClassMap) + round + "sVM().initData();"));
                        listScript.Add(string.Format("{0}", "  "));
                    }
                }
                else
                {
                    // Non-repeated detail: same three steps with no suffix, followed by a blank
                    // spacer line in the output.
                    listScript.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(detailmodel) + "sVM = new " + detailmodel + "sViewModel();"));
                    listScript.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(detailmodel) + "sVM.initModel(self.transition, self.processing);"));
                    listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(detailmodel) + "sVM(" + CommonService.ConvertToVariable(detailmodel) + "sVM);"));
                    listScript.Add(string.Format("{0}", "  "));

                    var listLookupfield = genApp.ListProperty.Where(u => u.ClassName == detailmodel && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                    foreach (var lookupfield in listLookupfield)
                    {
                        listScript.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(lookupfield.ClassMap) + "sVM = new " + lookupfield.ClassMap + "sViewModel();"));
                        listScript.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(lookupfield.ClassMap) + "sVM.initModel(self.transition, self.processing);"));
                        listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(lookupfield.ClassMap) + "sVM(" + CommonService.ConvertToVariable(lookupfield.ClassMap) + "sVM);"));
                        listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(lookupfield.ClassMap) + "sVM().initData();"));
                        listScript.Add(string.Format("{0}", "  "));
                    }
                }
            }

            // Lookup models are created here but not loaded; their initData calls come after all
            // children are built.
            seen = new List<string>();
            count = 0;
            foreach (var lookupmodel in lookupmodels)
            {
                count = lookupmodels.Count(u => u == lookupmodel);
                if (count > 1)
                {
                    seen.Add(lookupmodel);
                    int round = seen.Count(u => u == lookupmodel);

                    listScript.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(lookupmodel) + round + "sVM = new " + lookupmodel + "sViewModel();"));
                    listScript.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(lookupmodel) + round + "sVM.initModel(self.transition, self.processing);"));
                    listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(lookupmodel) + round + "sVM(" + CommonService.ConvertToVariable(lookupmodel) + round + "sVM);"));
                    listScript.Add(string.Format("{0}", "  "));
                }
                else
                {
                    listScript.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(lookupmodel) + "sVM = new " + lookupmodel + "sViewModel();"));
                    listScript.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(lookupmodel) + "sVM.initModel(self.transition, self.processing);"));
                    listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(lookupmodel) + "sVM(" + CommonService.ConvertToVariable(lookupmodel) + "sVM);"));
                    listScript.Add(string.Format("{0}", "  "));
                }
            }

            // Popup models use the sPageViewModel constructor and are never given initData inside
            // the generated initData. Their data is loaded only when the matching searchPopup
            // function opens the popup.
            seen = new List<string>();
            count = 0;
            foreach (var lookuppopupmodel in lookuppopupmodels)
            {
                count = lookuppopupmodels.Count(u => u == lookuppopupmodel);
                if (count > 1)
                {
                    seen.Add(lookuppopupmodel);
                    int round = seen.Count(u => u == lookuppopupmodel);

                    // round follows popup occurrence order, the same order the popup handler
                    // section below uses to pick the matching master property.
                    listScript.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(lookuppopupmodel) + round + "sVM = new " + lookuppopupmodel + "sPageViewModel();"));
                    listScript.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(lookuppopupmodel) + round + "sVM.initModel(self.transition, self.processing);"));
                    listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(lookuppopupmodel) + round + "sVM(" + CommonService.ConvertToVariable(lookuppopupmodel) + round + "sVM);"));
                    listScript.Add(string.Format("{0}", "  "));
                }
                else
                {
                    listScript.Add(string.Format("{0}", "            var " + CommonService.ConvertToVariable(lookuppopupmodel) + "sVM = new " + lookuppopupmodel + "sPageViewModel();"));
                    listScript.Add(string.Format("{0}", "            " + CommonService.ConvertToVariable(lookuppopupmodel) + "sVM.initModel(self.transition, self.processing);"));
                    listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(lookuppopupmodel) + "sVM(" + CommonService.ConvertToVariable(lookuppopupmodel) + "sVM);"));
                    listScript.Add(string.Format("{0}", "  "));
                }
            }

            // From here initData loads data: first every plain lookup, then every detail, so
            // lookup lists can be filled before detail data needs them.
            listScript.Add(string.Format("{0}", "            //init and load data for view model"));

            // Here the suffix is added to the raw name before ConvertToVariable is called, giving
            // the combined name in fieldvalue. Example: the second "Item" yields fieldvalue
            // "Item2".
            seen = new List<string>();
            count = 0;
            string fieldvalue;

            foreach (var lookupmodel in lookupmodels)
            {
                count = lookupmodels.Count(u => u == lookupmodel);
                if (count > 1)
                {
                    seen.Add(lookupmodel);
                    int round = seen.Count(u => u == lookupmodel);

                    fieldvalue = lookupmodel + round;

                }
                else
                {
                    fieldvalue = lookupmodel;
                }

                // One initData call per lookup occurrence, in list order; a lookup repeated twice
                // gets two calls, one per slot.
                listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(fieldvalue) + "sVM().initData();"));
            }

            // Details are loaded after lookups, with seen reset so the rounds again start at 1 and
            // match the slot names from the first pass.
            seen = new List<string>();
            count = 0;
            foreach (var detailmodel in detailmodels)
            {
                count = detailmodels.Count(u => u == detailmodel);
                if (count > 1)
                {
                    seen.Add(detailmodel);
                    int round = seen.Count(u => u == detailmodel);

                    fieldvalue = detailmodel + round;
                }
                else
                {
                    fieldvalue = detailmodel;
                }

                listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(fieldvalue) + "sVM().initData();"));
            }

            // Closes the generated initData function; the handler functions below are members of
            // the outer view model.
            listScript.Add(string.Format("{0}", "        };"));

            // Each detail occurrence gets four page-level handlers named startAdd, startEdit,
            // finishEdit and remove plus fieldvalue. Each forwards to the child view model, whose
            // method names use the unsuffixed model name. Example: startAddItem2 calls the Item2
            // slot's startAddItem.
            seen = new List<string>();
            count = 0;
            foreach (var detailmodel in detailmodels)
            {
                count = detailmodels.Count(u => u == detailmodel);
                if (count > 1)
                {
                    seen.Add(detailmodel);
                    int round = seen.Count(u => u == detailmodel);

                    fieldvalue = detailmodel + round;
                }
                else
                {
                    fieldvalue = detailmodel;
                }


                listScript.Add(string.Format("{0}", "        self.startAdd" + fieldvalue + " = function (item) {"));
                listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(fieldvalue) + "sVM().startAdd" + detailmodel + "(item);"));
                listScript.Add(string.Format("{0}", "        };"));
                listScript.Add(string.Format("{0}", "        self.startEdit" + fieldvalue + " = function (item) {"));
                listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(fieldvalue) + "sVM().startEdit" + detailmodel + "(item);"));
                listScript.Add(string.Format("{0}", "        };"));
                listScript.Add(string.Format("{0}", "        self.finishEdit" + fieldvalue + " = function (item) {"));
                listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(fieldvalue) + "sVM().finishEdit" + detailmodel + "(item);"));
                listScript.Add(string.Format("{0}", "        };"));
                listScript.Add(string.Format("{0}", "        self.remove" + fieldvalue + " = function (item) {"));
                // Before removing, the handler sets an empty callback with setFFDelete on the
                // child, then calls the child's remove method with the item.
                listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(fieldvalue) + "sVM().setFFDelete(function(){"));
                listScript.Add(string.Format("{0}", "            });"));
                listScript.Add(string.Format("{0}", "            self." + CommonService.ConvertToVariable(fieldvalue) + "sVM().remove" + detailmodel + "(item);"));
                listScript.Add(string.Format("{0}", "        };"));
            }

            // checkEditing<ModelName> reports whether any row in any detail grid is still being
            // edited. It walks every detail occurrence and stops caring once one is found.
            listScript.Add(string.Format("{0}", "        self.checkEditing" + task.ModelName + " = function () {"));
            listScript.Add(string.Format("{0}", "            var isediting = false;"));

            seen = new List<string>();
            foreach (var detailmodel in detailmodels)
            {
                count = detailmodels.Count(u => u == detailmodel);
                if (count > 1)
                {
                    seen.Add(detailmodel);
                    int round = seen.Count(u => u == detailmodel);

                    fieldvalue = detailmodel + round;
                }
                else
                {
                    fieldvalue = detailmodel;
                }

                // arrayFirst scans the child's arr<Detail>() array for the first row whose
                // IsEdit() is true. The local JavaScript variable is the lowercased fieldvalue, so
                // repeated details such as item1 and item2 get different names.
                listScript.Add(string.Format("{0}", "            var " + fieldvalue.ToLower() + " = ko.utils.arrayFirst(self." + CommonService.ConvertToVariable(fieldvalue) + "sVM().arr" + detailmodel + "(), function (" + fieldvalue.ToLower() + "1) {"));
                listScript.Add(string.Format("{0}", "               return " + fieldvalue.ToLower() + "1.IsEdit() == true;"));
                listScript.Add(string.Format("{0}", "            });"));
                // A found row turns isediting true; later detail checks still run but cannot turn
                // it back to false.
                listScript.Add(string.Format("{0}", "            if (" + fieldvalue.ToLower() + " != null) {"));
                listScript.Add(string.Format("{0}", "                if (isediting == false) {"));
                listScript.Add(string.Format("{0}", "                    isediting = true;"));
                listScript.Add(string.Format("{0}", "                }"));
                listScript.Add(string.Format("{0}", "            }"));
            }

            listScript.Add(string.Format("{0}", "            return isediting;"));
            listScript.Add(string.Format("{0}", "        };"));

            // The unload handler returns a prompt message only while a row is being edited. When
            // nothing is being edited it returns undefined, and the browser leaves the page
            // without asking.
            listScript.Add(string.Format("{0}", "        window.onbeforeunload = function () {"));
            listScript.Add(string.Format("{0}", "            if (self.checkEditing" + task.ModelName + "()) {"));
            listScript.Add(string.Format("{0}", "                return \"Do you wish to leave this page? Any unsaved data will be deleted.\";"));
            listScript.Add(string.Format("{0}", "            }"));
            listScript.Add(string.Format("{0}", "        };"));


            // Validation code is generated per entry of ChosenDetailModels, keyed by ClassName,
            // not per occurrence in detailmodels, so a repeated detail shares one set of
            // validation functions.
            foreach (var detail in ChosenDetailModels)
            {
                // checkVal<Class>(casename, item) validates a single field when casename names it.
                // The special value "All" resets the item's validation manager and re-validates
                // every field listed in arrValidateField.
                listScript.Add(string.Format("{0}", "        self.checkVal" + detail.ClassName + " = function (casename, " + detail.ClassName.ToLower() + ") {"));
                listScript.Add(string.Format("{0}", "            if (casename != \"All\") {"));
                listScript.Add(string.Format("{0}", "                //logic for validate form"));
                listScript.Add(string.Format("{0}", "                Val" + detail.ClassName + "(casename, " + detail.ClassName.ToLower() + ");"));
                listScript.Add(string.Format("{0}", "                //end logic"));
                listScript.Add(string.Format("{0}", "            } else {"));
                // Reset runs before the loop, so results left from earlier checks do not survive a
                // full "All" validation.
                listScript.Add(string.Format("{0}", "                " + detail.ClassName.ToLower() + ".valManager().Reset();"));
                listScript.Add(string.Format("{0}", "                ko.utils.arrayForEach(" + detail.ClassName.ToLower() + ".valManager().arrValidateField(), function (valfield) {"));
                listScript.Add(string.Format("{0}", "                    Val" + detail.ClassName + "(valfield.Name(), " + detail.ClassName.ToLower() + ");"));
                listScript.Add(string.Format("{0}", "                });"));
                listScript.Add(string.Format("{0}", "            }"));
                listScript.Add(string.Format("{0}", "        };"));
                // Val<Class> is a plain function holding a switch on the field name, and every
                // case in it comes from GenValidationField.
                listScript.Add(string.Format("{0}", "        function Val" + detail.ClassName + "(fieldname, item) {"));
                listScript.Add(string.Format("{0}", "            switch (fieldname) {"));
                // Only properties of this class whose ValidateType is not "None" get a switch
                // case. The same filtered list drives the onChange handlers below, so every case
                // has a handler and the reverse.
                var listProp = genApp.ListProperty.FindAll(u => u.ClassName == detail.ClassName && u.ValidateType != "None");
                foreach (var prop in listProp)
                {
                    listScript.AddRange(GenValidationField(prop));
                }
                listScript.Add(string.Format("{0}", "                }"));
                listScript.Add(string.Format("{0}", "        }"));

                // One onChange<Class>_<Property> handler per validated property, which runs
                // checkVal for that property name.
                foreach (var prop in listProp)
                {
                    listScript.Add(string.Format("{0}", "        self.onChange" + detail.ClassName + "_" + prop.PropertyName + " = function (" + detail.ClassName.ToLower() + "){"));
                    // Validation on change runs only when processing().Completed() equals 100.
                    // Field changes made while the page is still processing do not trigger
                    // validation.
                    listScript.Add(string.Format("{0}", "            if (self.processing().Completed() == 100) {"));
                    listScript.Add(string.Format("{0}", "               self.checkVal" + detail.ClassName + "(\"" + prop.PropertyName + "\", " + detail.ClassName.ToLower() + ");"));
                    listScript.Add(string.Format("{0}", "            }"));
                    listScript.Add(string.Format("{0}", "        };"));
                }
            }

            // Popup handlers: each popup occurrence that can be matched to a master property gets
            // a searchPopup function that opens it and a select function that copies the chosen
            // row back into the master model.
            seen = new List<string>();
            count = 0;
            foreach (var lookuppopupmodel in lookuppopupmodels)
            {
                // Entries equal to "Empty" get no handlers here, though they still got slots and
                // initData code above.
                if (lookuppopupmodel != "Empty")
                {
                    count = lookuppopupmodels.Count(u => u == lookuppopupmodel);
                    if (count > 1)
                    {
                        seen.Add(lookuppopupmodel);
                        int round = seen.Count(u => u == lookuppopupmodel);

                        // For a repeated popup model, occurrence number round takes the round-th
                        // master property mapped to that class, in ListProperty order. Example: if
                        // the master has two properties mapped to Customer, the second Customer
                        // popup binds to the second one.
                        var property = genApp.ListProperty.Where(u => u.ClassName == mastermodel && u.ClassMap == lookuppopupmodel).ElementAtOrDefault(round - 1);
                        // ElementAtOrDefault gives null when there are fewer matching master
                        // properties than popup occurrences. That occurrence then gets no handlers
                        // at all, and there is no error.
                        if (property != null)
                        {
                            listScript.Add(string.Format("{0}", "       self.searchPopup" + property.ClassMap + round + " = function () {"));
                            listScript.Add(string.Format("{0}", "           self." + CommonService.ConvertToVariable(property.ClassMap) + round + "sVM().initData();"));
                            // The modal element id is popupSearch plus the class map and round.
                            listScript.Add(string.Format("{0}", "           $(\"#popupSearch" + property.ClassMap + round + "\").modal(\"show\");"));
                            listScript.Add(string.Format("{0}", "       };"));
                            listScript.Add(string.Format("{0}", "       self.select" + property.ClassMap + round + " = function (" + CommonService.ConvertToVariable(property.ClassMap) + ") {"));
                            // select writes the chosen row's value of the same property into the
                            // master model's property.
                            listScript.Add(string.Format("{0}", "           self." + CommonService.ConvertToVariable(mastermodel) + "VM()." + CommonService.ConvertToVariable(mastermodel) + "()." + CommonService.ConvertToVariable(property.PropertyName) + "(" + CommonService.ConvertToVariable(property.ClassMap) + "." + CommonService.ConvertToVariable(property.PropertyName) + "());"));
                            // The display name property is the property name with "ID" replaced by
                            // "Name". Example: CustomerID becomes CustomerName, filled from the
                            // chosen row's name(). String.Replace changes every "ID" in the name,
                            // not only a trailing one.
                            listScript.Add(string.Format("{0}", "           self." + CommonService.ConvertToVariable(mastermodel) + "VM()." + CommonService.ConvertToVariable(mastermodel) + "()." + property.PropertyName.Replace("ID", "Name") + "(" + CommonService.ConvertToVariable(property.ClassMap) + ".name());"));
                            listScript.Add(string.Format("{0}", "           $(\"#popupSearch" + property.ClassMap + round + "\").modal(\"hide\");"));
                            listScript.Add(string.Format("{0}", "       };"));
                        }
                    }
                    else
                    {
                        // A single popup occurrence binds to the first master property mapped to
                        // that class; if there is none, nothing is emitted for it.
                        var property = genApp.ListProperty.FirstOrDefault(u => u.ClassName == mastermodel && u.ClassMap == lookuppopupmodel);
                        if (property != null)
                        {
                            listScript.Add(string.Format("{0}", "      self.searchPopup" + property.ClassMap + " = function () {"));
                            listScript.Add(string.Format("{0}", "          self." + CommonService.ConvertToVariable(property.ClassMap) + "sVM().initData();"));
                            listScript.Add(string.Format("{0}", "          $(\"#popupSearch" + property.ClassMap + "\").modal(\"show\");"));
                            listScript.Add(string.Format("{0}", "      };"));
                            listScript.Add(string.Format("{0}", "      self.select" + property.ClassMap + " = function (" + CommonService.ConvertToVariable(property.ClassMap) + ") {"));
                            listScript.Add(string.Format("{0}", "          self." + CommonService.ConvertToVariable(mastermodel) + "VM()." + CommonService.ConvertToVariable(mastermodel) + "()." + CommonService.ConvertToVariable(property.PropertyName) + "(" + CommonService.ConvertToVariable(property.ClassMap) + "." + CommonService.ConvertToVariable(property.PropertyName) + "());"));
                            listScript.Add(string.Format("{0}", "          self." + CommonService.ConvertToVariable(mastermodel) + "VM()." + CommonService.ConvertToVariable(mastermodel) + "()." + property.PropertyName.Replace("ID", "Name") + "(" + CommonService.ConvertToVariable(property.ClassMap) + ".name());"));
                            listScript.Add(string.Format("{0}", "          $(\"#popupSearch" + property.ClassMap + "\").modal(\"hide\");"));
                            listScript.Add(string.Format("{0}", "      };"));
                        }
                    }
                }
            }

            // Closes the view model constructor opened after the script tag; the function and
            // script tags must stay balanced.
            listScript.Add(string.Format("{0}", "     };"));
            listScript.Add(string.Format("{0}", "</script>"));

            // The list is returned in order; the first lines are the partial includes and the last
            // is the closing script tag.
            return listScript;
        }
    }
}
