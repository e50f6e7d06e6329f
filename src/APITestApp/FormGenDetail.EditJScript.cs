/*
 * Builds, line by line, the script section of a master-detail edit page: Razor partial tags and
 * script includes for every view model the page needs, followed by one inline Knockout view model
 * function. The single method reads the model names passed in and the property metadata in
 * ListProperty and genApp.ListProperty, while form controls decide whether validation switch
 * bodies and a PDF export action are emitted. Model names that occur more than once in a list get
 * a numeric suffix, counted through a seen list that is rebuilt before each pass. Every pass that
 * walks the same list in the same order therefore produces the same names, which keeps
 * declarations, construction and later references aligned. The returned lines are in emission
 * order and carry only the indentation written into each string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using APITestApp.Business;

namespace APITestApp
{
    public partial class FormGenDetail : Form
    {
        #region JScript
        /// <summary>
        /// Returns the generated lines in output order and writes nothing itself. The four model
        /// lists may hold repeats and entries containing Empty, and each section below treats them
        /// in its own way. mastermodel names the edited entity and drives most generated
        /// identifiers, while task.ModelName only names the outer view model function and the
        /// checkEditing function.
        /// </summary>
        private List<string> GenMasterDetailsEditJScript(GenCodeInfo task, string mastermodel, List<string> detailmodels, List<string> lookupmodels, List<string> lookuppopupmodels, List<string> lookuppopupdetailselectmodels)
        {
            // Takes the first property of the master class flagged as primary key. When none is
            // flagged this stays null, and every later key reference falls back to the master name
            // plus ID. This reads ListProperty, while detail and lookup metadata further down is
            // read from genApp.ListProperty.
            var masteridproperty = ListProperty.FirstOrDefault(u => u.ClassName == mastermodel && u.IsPrimaryKey);

            // seen and i are shared by every numbering pass below. seen is replaced with a new
            // list before each pass so that suffix counting restarts at 1 for that pass.
            List<string> seen;
            var i = 0;
            var result = new List<string>();
            #region "Common"
            // The shared script partials are emitted before any per-model include.
            result.Add($"{"<partial name=\"_CommonJScript\" />"}");
            result.Add($"{"<partial name=\"_FormatJScript\" />"}");
            result.Add($"{"<partial name=\"_ValidateJScript\" />"}");
            result.Add($"{"<partial name=\"_APIJScript\" />"}");
            // The master gets a ViewModelJScript file, whereas details and lookups get
            // ViewModelsJScript and popups get PageViewModelsJScript, in step with the constructor
            // suffixes used later (ViewModel, sViewModel, sPageViewModel).
            result.Add($"{"<script src=\"~/Viewmodel/" + mastermodel + "/_" + mastermodel + "JScript.js\" type=\"text/javascript\"></script>"}");
            result.Add($"{"<script src=\"~/Viewmodel/" + mastermodel + "/_" + mastermodel + "ViewModelJScript.js\" type=\"text/javascript\"></script>"}");
            #region enum detail

            // Distinct is applied here so that a model listed twice still gets its two script tags
            // only once; the numbering passes further down walk the raw list, because they need
            // one view model per occurrence. Any name containing Empty is skipped, not only the
            // exact word.
            foreach (var detailmodel in detailmodels.Distinct())
            {
                if (!detailmodel.Contains("Empty"))
                {
                    result.Add($"{"<script src=\"~/Viewmodel/" + detailmodel + "/_" + detailmodel + "JScript.js\" type=\"text/javascript\"></script>"}");
                    result.Add($"{"<script src=\"~/Viewmodel/" + detailmodel + "/_" + detailmodel + "ViewModelsJScript.js\" type=\"text/javascript\"></script>"}");
                    // A detail class can map some of its properties to other classes through
                    // ClassMap, and those classes get their scripts too, except for the literal
                    // Empty map and PopupSelect properties. These tags are not deduplicated across
                    // details. Example: a detail with ClassMap values Unit and Empty adds only
                    // Unit's two tags.
                    var lstProDetail = genApp.ListProperty.Where(u => u.ClassName == detailmodel && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                    foreach (var proDetail in lstProDetail)
                    {
                        if (proDetail.ClassMap != "Empty" && proDetail.ControlType != "PopupSelect")
                        {
                            result.Add($"{"<script src=\"~/Viewmodel/" + proDetail.ClassMap + "/_" + proDetail.ClassMap + "JScript.js\" type=\"text/javascript\"></script>"}");
                            result.Add($"{"<script src=\"~/Viewmodel/" + proDetail.ClassMap + "/_" + proDetail.ClassMap + "ViewModelsJScript.js\" type=\"text/javascript\"></script>"}");
                        }
                    }
                }
            }

            #endregion
            #region enum lookup

            // Plain lookups use the same ViewModelsJScript suffix as details, with the same
            // Distinct and Empty handling.
            foreach (var lookup in lookupmodels.Distinct())
            {
                if (!lookup.Contains("Empty"))
                {
                    result.Add($"{"<script src=\"~/Viewmodel/" + lookup + "/_" + lookup + "JScript.js\" type=\"text/javascript\"></script>"}");
                    result.Add($"{"<script src=\"~/Viewmodel/" + lookup + "/_" + lookup + "ViewModelsJScript.js\" type=\"text/javascript\"></script>"}");
                }
            }

            #endregion
            #region enum lookup popup

            // Popup lookups and detail-select popups both load a PageViewModelsJScript file
            // instead.
            foreach (var lookup in lookuppopupmodels.Distinct())
            {
                if (!lookup.Contains("Empty"))
                {
                    result.Add($"{"<script src=\"~/Viewmodel/" + lookup + "/_" + lookup + "JScript.js\" type=\"text/javascript\"></script>"}");
                    result.Add($"{"<script src=\"~/Viewmodel/" + lookup + "/_" + lookup + "PageViewModelsJScript.js\" type=\"text/javascript\"></script>"}");
                }
            }

            #endregion
            #region enum lookup popup details select

            foreach (var detailselect in lookuppopupdetailselectmodels.Distinct())
            {
                if (!detailselect.Contains("Empty"))
                {
                    result.Add($"{"<script src=\"~/Viewmodel/" + detailselect + "/_" + detailselect + "JScript.js\" type=\"text/javascript\"></script>"}");
                    result.Add($"{"<script src=\"~/Viewmodel/" + detailselect + "/_" + detailselect + "PageViewModelsJScript.js\" type=\"text/javascript\"></script>"}");
                }
            }

            #endregion
            #endregion
            #region "Script"
            // From here the inline script defines the page view model. processing and transition
            // are created once and later handed to the initModel call of every sub view model, so
            // they are the state all of them share.
            result.Add($"{"<script type=\"text/javascript\">"}");
            result.Add($"{"    var " + task.ModelName + "ViewModel = function () {"}");
            result.Add($"{"        var self = this;"}");
            result.Add($"{"        self.processing = ko.observable(new ModelProcessing());"}");
            result.Add($"{"        self.transition = ko.observable(new ModelTransition());"}");
            // The master slot is a single observable and is never numbered. Each list below adds
            // one observable slot per occurrence, and initData fills those slots later.
            result.Add($"{"        self." + mastermodel.ConvertToVariable() + "VM = ko.observable(null);"}");
            #region detail model
            seen = new List<string>();
            i = 0;
            // Declares one slot per detail occurrence. When a name occurs more than once, seen
            // counts how many of that name have been met so far, giving suffixes 1, 2 and so on.
            // Worked example: for detailmodels [Order, Order, Line] the passes produce the
            // converted Order name plus 1sVM, then plus 2sVM, then the converted Line name plus
            // sVM. A single occurrence gets no suffix at all.
            foreach (var item in detailmodels)
            {
                if (!item.Contains("Empty"))
                {
                    i = detailmodels.Count(u => u == item);
                    if (i > 1)
                    {
                        seen.Add(item);
                        var round = seen.Count(u => u == item);
                        result.Add($"{"        self." + item.ConvertToVariable() + round.ToString() + "sVM = ko.observable(null);"}");

                        // The mapped classes of a repeated detail reuse that detail's suffix. If
                        // Order maps Unit, each Order occurrence gets its own Unit slot numbered 1
                        // and 2. PopupSelect mappings get no slot here.
                        var lstProDetail = genApp.ListProperty.Where(u => u.ClassName == item && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                        foreach (var proDetail in lstProDetail)
                        {
                            if (proDetail.ControlType != "PopupSelect")
                                result.Add($"{"        self." + proDetail.ClassMap.ConvertToVariable() + round.ToString() + "sVM = ko.observable(null);"}");
                        }
                    }
                    else
                    {
                        // This is the single-occurrence case: the detail and its mapped-class
                        // slots carry no suffix, so a mapped-class slot name depends only on its
                        // ClassMap.
                        result.Add($"{"        self." + item.ConvertToVariable() + "sVM = ko.observable(null);"}");
                        var lstProDetail = genApp.ListProperty.Where(u => u.ClassName == item && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                        foreach (var proDetail in lstProDetail)
                        {
                            if (proDetail.ControlType != "PopupSelect")
                                result.Add($"{"        self." + proDetail.ClassMap.ConvertToVariable() +
                                            "sVM = ko.observable(null);"}");
                        }
                    }
                }
            }
            #endregion
            #region lookup and lookuppopup model
            // Lookup slots follow the same suffix rule but have no mapped-class slots. Each list
            // restarts seen, so suffixes count occurrences within one list only.
            seen = new List<string>();
            i = 0;
            foreach (var item in lookupmodels)
            {
                if (!item.Contains("Empty"))
                {
                    i = lookupmodels.Count(u => u == item);
                    if (i > 1)
                    {
                        seen.Add(item);
                        var round = seen.Count(u => u == item);
                        result.Add($"{"        self." + item.ConvertToVariable() + round.ToString() + "sVM = ko.observable(null);"}");
                    }
                    else
                    {
                        result.Add($"{"        self." + item.ConvertToVariable() + "sVM = ko.observable(null);"}");
                    }
                }
            }

            seen = new List<string>();
            i = 0;
            // Popup lookup slots use the same numbering rule as plain lookups, counted over
            // lookuppopupmodels alone.
            foreach (var item in lookuppopupmodels)
            {
                if (!item.Contains("Empty"))
                {
                    i = lookuppopupmodels.Count(u => u == item);
                    if (i > 1)
                    {
                        seen.Add(item);
                        var round = seen.Count(u => u == item);
                        result.Add($"{"        self." + item.ConvertToVariable() + round.ToString() + "sVM = ko.observable(null);"}");
                    }
                    else
                    {
                        result.Add($"{"        self." + item.ConvertToVariable() + "sVM = ko.observable(null);"}");
                    }
                }
            }
            #endregion
            #region lookuppopup details select
            // i is not reset before this pass. Every iteration overwrites it with a fresh count
            // before reading it, so the leftover value is never used.
            seen = new List<string>();
            foreach (var item in lookuppopupdetailselectmodels)
            {
                if (!item.Contains("Empty"))
                {
                    i = lookuppopupdetailselectmodels.Count(u => u == item);
                    if (i > 1)
                    {
                        seen.Add(item);
                        var round = seen.Count(u => u == item);
                        result.Add($"{"        self." + item.ConvertToVariable() + round.ToString() + "sVM = ko.observable(null);"}");
                    }
                    else
                    {
                        result.Add($"{"        self." + item.ConvertToVariable() + "sVM = ko.observable(null);"}");
                    }
                }
            }
            #endregion
            #region init function
            // initData first builds the master view model, wires it to the shared processing and
            // transition objects, and stores it in its slot. Every sub view model below is created
            // and stored the same way, in the same list order as the declarations, so the suffixes
            // line up with the slots.
            result.Add($"{"        self.initData = function () {"}");
            result.Add($"{"            var " + mastermodel.ConvertToVariable() + "VM = new " + mastermodel + "ViewModel();"}");
            result.Add($"{"            " + mastermodel.ConvertToVariable() + "VM.initModel(self.transition, self.processing);"}");
            result.Add($"{"            self." + mastermodel.ConvertToVariable() + "VM(" + mastermodel.ConvertToVariable() + "VM);"}");
            result.Add($"{" "}");
            #region detail
            seen = new List<string>();
            i = 0;
            // Constructs each detail with its sViewModel constructor. The mapped-class view models
            // of a detail are created, stored and loaded at once with their own initData call. The
            // detail view model itself is loaded later, inside the callback registered with
            // setFFInit.
            foreach (var item in detailmodels)
            {
                if (!item.Contains("Empty"))
                {
                    // The count is taken over the whole list on every iteration. For a name seen
                    // twice, the first occurrence gets suffix 1 and the second suffix 2, exactly
                    // as in the declaration pass.
                    i = detailmodels.Count(u => u == item);
                    if (i > 1)
                    {
                        seen.Add(item);
                        var round = seen.Count(u => u == item);
                        result.Add($"{"            var " + item.ConvertToVariable() + round.ToString() + "sVM = new " + item + "sViewModel();"}");
                        result.Add($"{"            " + item.ConvertToVariable() + round.ToString() + "sVM.initModel(self.transition, self.processing);"}");
                        result.Add($"{"            self." + item.ConvertToVariable() + round.ToString() + "sVM(" + item.ConvertToVariable() + round.ToString() + "sVM);"}");
                        result.Add($"{"  "}");
                        var lstProDetail = genApp.ListProperty.Where(u => u.ClassName == item && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                        foreach (var proDetail in lstProDetail)
                        {
                            if (proDetail.ControlType != "PopupSelect")
                            {
                                result.Add($"{"            var " + proDetail.ClassMap.ConvertToVariable() + round.ToString() +
                                            "sVM = new " + proDetail.ClassMap + "sViewModel();"}");
                                result.Add($"{"            " + proDetail.ClassMap.ConvertToVariable() + round.ToString() +
                                            "sVM.initModel(self.transition, self.processing);"}");
                                result.Add($"{"            self." + proDetail.ClassMap.ConvertToVariable() + round.ToString() +
                                            "sVM(" + proDetail.ClassMap.ConvertToVariable() + round.ToString() +
                                            "sVM);"}");
                                result.Add($"{"            self." + proDetail.ClassMap.ConvertToVariable() + round.ToString() +
                                            "sVM().initData();"}");
                                result.Add($"{"  "}");
                            }
                        }
                    }
                    else
                    {
                        // This is the unnumbered branch; it emits the same four steps for the
                        // detail and for each non-PopupSelect mapped class.
                        result.Add($"{"            var " + item.ConvertToVariable() + "sVM = new " + item + "sViewModel();"}");
                        result.Add($"{"            " + item.ConvertToVariable() + "sVM.initModel(self.transition, self.processing);"}");
                        result.Add($"{"            self." + item.ConvertToVariable() + "sVM(" + item.ConvertToVariable() + "sVM);"}");
                        result.Add($"{"  "}");
                        var lstProDetail = genApp.ListProperty.Where(u => u.ClassName == item && !string.IsNullOrWhiteSpace(u.ClassMap)).ToList();
                        foreach (var proDetail in lstProDetail)
                        {
                            if (proDetail.ControlType != "PopupSelect")
                            {
                                result.Add($"{"            var " + proDetail.ClassMap.ConvertToVariable() + "sVM = new " +
                                            proDetail.ClassMap + "sViewModel();"}");
                                result.Add($"{"            " + proDetail.ClassMap.ConvertToVariable() +
                                            "sVM.initModel(self.transition, self.processing);"}");
                                result.Add($"{"            self." + proDetail.ClassMap.ConvertToVariable() + "sVM(" +
                                            proDetail.ClassMap.ConvertToVariable() + "sVM);"}");
                                result.Add($"{"            self." + proDetail.ClassMap.ConvertToVariable() +
                                            "sVM().initData();"}");
                                result.Add($"{"  "}");
                            }
                        }
                    }
                }

            }
            #endregion
            #region lookup

            seen = new List<string>();
            i = 0;
            // Lookup view models use the sViewModel constructor and, like the declaration pass,
            // skip any entry containing Empty.
            foreach (var item in lookupmodels)
            {
                if (!item.Contains("Empty"))
                {
                    i = lookupmodels.Count(u => u == item);
                    if (i > 1)
                    {
                        seen.Add(item);
                        var round = seen.Count(u => u == item);
                        result.Add($"{"            var " + item.ConvertToVariable() + round.ToString() + "sVM = new " + item + "sViewModel();"}");
                        result.Add($"{"            " + item.ConvertToVariable() + round.ToString() +
                                   "sVM.initModel(self.transition, self.processing);"}");
                        result.Add($"{"            self." + item.ConvertToVariable() + round.ToString() + "sVM(" +
                                   item.ConvertToVariable() + round.ToString() + "sVM);"}");
                        result.Add($"{"  "}");
                    }
                    else
                    {
                        result.Add($"{"            var " + item.ConvertToVariable() + "sVM = new " + item + "sViewModel();"}");
                        result.Add($"{"            " + item.ConvertToVariable() +
                                   "sVM.initModel(self.transition, self.processing);"}");
                        result.Add($"{"            self." + item.ConvertToVariable() + "sVM(" + item.ConvertToVariable() +
                                   "sVM);"}");
                        result.Add($"{"  "}");
                    }
                }
            }
            #endregion
            #region lookuppopup

            seen = new List<string>();
            i = 0;
            // Popup lookups use the sPageViewModel constructor instead, in both the numbered and
            // unnumbered branches; the detail-select pass below does the same.
            foreach (var item in lookuppopupmodels)
            {
                if (!item.Contains("Empty"))
                {
                    i = lookuppopupmodels.Count(u => u == item);
                    if (i > 1)
                    {
                        seen.Add(item);
                        var round = seen.Count(u => u == item);
                        result.Add($"{"            var " + item.ConvertToVariable() + round.ToString() + "sVM = new " + item + "sPageViewModel();"}");
                        result.Add($"{"            " + item.ConvertToVariable() +
                                   round.ToString() + "sVM.initModel(self.transition, self.processing);"}");
                        result.Add($"{"            self." + item.ConvertToVariable() + round.ToString() + "sVM(" +
                                   item.ConvertToVariable() + round.ToString() + "sVM);"}");
                        result.Add($"{"  "}");
                    }
                    else
                    {
                        result.Add($"{"            var " + item.ConvertToVariable() + "sVM = new " + item + "sPageViewModel();"}");
                        result.Add($"{"            " + item.ConvertToVariable() +
                                   "sVM.initModel(self.transition, self.processing);"}");
                        result.Add($"{"            self." + item.ConvertToVariable() + "sVM(" + item.ConvertToVariable() +
                                   "sVM);"}");
                        result.Add($"{"  "}");
                    }
                }
            }
            #endregion
            #region lookuppopup details select

            seen = new List<string>();
            i = 0;
            foreach (var item in lookuppopupdetailselectmodels)
            {
                if (!item.Contains("Empty"))
                {
                    i = lookuppopupdetailselectmodels.Count(u => u == item);
                    if (i > 1)
                    {
                        seen.Add(item);
                        var round = seen.Count(u => u == item);
                        result.Add($"{"            var " + item.ConvertToVariable() + round.ToString() + "sVM = new " + item + "sPageViewModel();"}");
                        result.Add($"{"            " + item.ConvertToVariable() +
                                   round.ToString() + "sVM.initModel(self.transition, self.processing);"}");
                        result.Add($"{"            self." + item.ConvertToVariable() + round.ToString() + "sVM(" +
                                   item.ConvertToVariable() + round.ToString() + "sVM);"}");
                        result.Add($"{"  "}");
                    }
                    else
                    {
                        result.Add($"{"            var " + item.ConvertToVariable() + "sVM = new " + item + "sPageViewModel();"}");
                        result.Add($"{"            " + item.ConvertToVariable() +
                                   "sVM.initModel(self.transition, self.processing);"}");
                        result.Add($"{"            self." + item.ConvertToVariable() + "sVM(" + item.ConvertToVariable() +
                                   "sVM);"}");
                        result.Add($"{"  "}");
                    }
                }
            }
            #endregion
            #region init, load data
            // Lookup data is loaded right away, before the master. This pass skips only entries
            // exactly equal to Empty. It recomputes each suffix with its own fresh seen list, so
            // for a given model name the slot names match the ones declared above.
            result.Add($"{"            //init and load data for view model"}");

            seen = new List<string>();
            i = 0;
            foreach (var item in lookupmodels)
            {
                if (item != "Empty")
                {
                    i = lookupmodels.Count(u => u == item);
                    string vitem;
                    if (i > 1)
                    {
                        seen.Add(item);
                        var round = seen.Count(u => u == item);
                        vitem = item + round.ToString();
                    }
                    else
                    {
                        vitem = item;
                    }
                    result.Add($"{"            self." + vitem.ConvertToVariable() + "sVM().initData();"}");
                }
            }
            #region master model

            // Registers an init callback on the master rather than loading details directly. The
            // generated body loads details only when the master key, read through masteridproperty
            // or the name-plus-ID fallback, is above zero. A new record with id 0 therefore loads
            // no detail lines.
            result.Add($"{"            self." + mastermodel.ConvertToVariable() + "VM().setFFInit(function(){"}");
            result.Add($"{"                if (self." + mastermodel.ConvertToVariable() + "VM()." + (masteridproperty != null ? masteridproperty.PropertyName.ConvertToVariable() : mastermodel.ConvertToVariable() + "ID") + "()>0){"}");
            #region detail

            seen = new List<string>();
            i = 0;
            // Every entry of detailmodels is emitted in this pass, with no Empty filter. Each
            // detail gets a search parameter whose name is always the master name plus ID, and
            // whose value comes from the key property; the detail is then loaded.
            foreach (var item in detailmodels)
            {
                i = detailmodels.Count(u => u == item);
                string vitem;
                if (i > 1)
                {
                    seen.Add(item);
                    var round = seen.Count(u => u == item);
                    vitem = item + round.ToString();
                }
                else
                {
                    vitem = item;
                }
                result.Add($"{"                    self." + vitem.ConvertToVariable() + "sVM().setSearchParam(\"" + mastermodel.ConvertToVariable() + "ID\",self." + mastermodel.ConvertToVariable() + "VM()." + (masteridproperty != null ? masteridproperty.PropertyName.ConvertToVariable() : mastermodel.ConvertToVariable() + "ID") + "());"}");
                result.Add($"{"                    self." + vitem.ConvertToVariable() + "sVM().initData();"}");
            }
            result.Add($"{"                }"}");
            result.Add($"{"            });"}");
            // The generated code takes the record id from the Razor ViewBag.ID value. Text that
            // does not parse as a number becomes 0, and a negative id sends the browser to the
            // Permission action of Home. Zero or more sets the master key and starts the master
            // load. Examples: 42 sets the key to 42, an empty value gives 0, and -1 redirects.
            result.Add($"{"            var id = parseInt(\"@ViewBag.ID\");"}");
            result.Add($"{"            if (isNaN(id)){"}");
            result.Add($"{"                id = 0;"}");
            result.Add($"{"            }"}");
            result.Add($"{"            if (id < 0) {"}");
            result.Add($"{"                window.location.href = \"@Url.Action(\"Permission\",\"Home\")\";"}");
            result.Add($"{"            } else {"}");
            // The setter name joins set with the key property name exactly as stored, without
            // ConvertToVariable, while the getters elsewhere use the converted form.
            result.Add($"{"                self." + mastermodel.ConvertToVariable() + "VM().set" + (masteridproperty != null ? masteridproperty.PropertyName : mastermodel + "ID") + "(id);"}");
            result.Add($"{"                self." + mastermodel.ConvertToVariable() + "VM().initData();"}");
            result.Add($"{"            }"}");
            result.Add($"{"        };"}");
            #endregion


            #endregion
            #endregion
            #endregion
            #region start, finish, cancel Edit
            // startEdit hands the master object to the master view model, then calls startEdit on
            // every line of every detail occurrence.
            result.Add($"{"        self.startEdit" + mastermodel + " = function () {"}");
            result.Add($"{"            self." + mastermodel.ConvertToVariable() + "VM().startEdit" + mastermodel + "(self." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "());"}");
            #region detail

            seen = new List<string>();
            foreach (var item in detailmodels)
            {
                i = detailmodels.Count(u => u == item);
                string vitem;
                if (i > 1)
                {
                    seen.Add(item);
                    var round = seen.Count(u => u == item);
                    vitem = item + round.ToString();
                }
                else
                {
                    vitem = item;
                }
                // The array is named arr plus the plain model name, while the slot carries the
                // suffix. So the slot for the second Order still exposes arrOrder, and its
                // startEdit method is named after the plain model too.
                result.Add($"{"            ko.utils.arrayForEach(self." + vitem.ConvertToVariable() + "sVM().arr" + item + "(), function(" + vitem.ConvertToVariable() + "){"}");
                result.Add($"{"                self." + vitem.ConvertToVariable() + "sVM().startEdit" + item + "(" + vitem.ConvertToVariable() + ");"}");
                result.Add($"{"            });"}");
            }
            #endregion
            result.Add($"{"        };"}");

            // finishEdit does nothing unless validateViewModel returns true. It registers the save
            // callback on the master before calling finishEdit on the master.
            result.Add($"{"        self.finishEdit" + mastermodel + " = function () {"}");
            //add code check before save
            result.Add($"{"            if(self.validateViewModel()){"}");
            result.Add($"{"                self." + mastermodel.ConvertToVariable() + "VM().setFFSave(function(){"}");
            #region detail
            // Inside the generated save callback, each detail occurrence that has at least one
            // line first stamps the master key onto every line and then saves all lines of that
            // detail. Details with no lines are not saved.
            seen = new List<string>();
            foreach (var item in detailmodels)
            {
                i = detailmodels.Count(u => u == item);
                string vitem;
                if (i > 1)
                {
                    seen.Add(item);
                    var round = seen.Count(u => u == item);
                    vitem = item + round.ToString();
                }
                else
                {
                    vitem = item;
                }
                result.Add($"{"                    if (self." + vitem.ConvertToVariable() + "sVM().arr" + item + "().length > 0) {"}");
                // The loop variable is the converted detail name plus 1, which is a fixed name.
                // The field written on each line is always named master plus ID, even when the key
                // property has another name.
                result.Add($"{"                            ko.utils.arrayForEach(self." + vitem.ConvertToVariable() + "sVM().arr" + item + "(), function (" + item.ConvertToVariable() + "1) {"}");
                result.Add($"{"                                " + item.ConvertToVariable() + "1." + mastermodel.ConvertToVariable() + "ID(self." + mastermodel.ConvertToVariable() + "VM()." + (masteridproperty != null ? masteridproperty.PropertyName.ConvertToVariable() : mastermodel.ConvertToVariable() + "ID") + "());"}");
                result.Add($"{"                            });"}");
                result.Add($"{"                            self." + vitem.ConvertToVariable() + "sVM().saveAll" + item + "();"}");
                result.Add($"{"                    }"}");
            }
            #endregion
            result.Add($"{"                });"}");
            result.Add($"{"                self." + mastermodel.ConvertToVariable() + "VM().finishEdit" + mastermodel + "(self." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "());"}");
            result.Add($"{"            }"}");
            result.Add($"{"        };"}");

            // cancelEdit mirrors startEdit: the master first, then every line of every detail
            // occurrence, again reaching each array by the plain model name.
            result.Add($"{"        self.cancelEdit" + mastermodel + " = function () {"}");
            result.Add($"{"            self." + mastermodel.ConvertToVariable() + "VM().cancelEdit" + mastermodel + "(self." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "());"}");
            #region detail

            seen = new List<string>();
            i = 0;
            foreach (var item in detailmodels)
            {
                i = detailmodels.Count(u => u == item);
                string vitem;
                if (i > 1)
                {
                    seen.Add(item);
                    var round = seen.Count(u => u == item);
                    vitem = item + round.ToString();
                }
                else
                {
                    vitem = item;
                }
                result.Add($"{"            ko.utils.arrayForEach(self." + vitem.ConvertToVariable() + "sVM().arr" + item + "(), function(" + vitem.ConvertToVariable() + "){"}");
                result.Add($"{"                self." + vitem.ConvertToVariable() + "sVM().cancelEdit" + item + "(" + vitem.ConvertToVariable() + ");"}");
                result.Add($"{"            });"}");
            }
            #endregion
            result.Add($"{"        };"}");
            #endregion
            #region add, remove detail
            // Two page-level handlers are emitted for each detail occurrence, named with the
            // suffixed but unconverted name. removeList registers an empty delete callback on the
            // detail view model before calling its removeList, and startAdd calls startAddList.
            // Example: the second Order gives removeListOrder2 and startAddOrder2.
            seen = new List<string>();
            i = 0;
            foreach (var item in detailmodels)
            {
                i = detailmodels.Count(u => u == item);
                string vitem;
                if (i > 1)
                {
                    seen.Add(item);
                    var round = seen.Count(u => u == item);
                    vitem = item + round.ToString();
                }
                else
                {
                    vitem = item;
                }
                result.Add($"{"        self.removeList" + vitem + " = function (item) {"}");
                result.Add($"{"            self." + vitem.ConvertToVariable() + "sVM().setFFDeleteList(function(){"}");
                result.Add($"{"            });"}");
                result.Add($"{"            self." + vitem.ConvertToVariable() + "sVM().removeList" + item + "(item);"}");
                result.Add($"{"        };"}");

                result.Add($"{"        self.startAdd" + vitem + " = function (item) {"}");
                result.Add($"{"            self." + vitem.ConvertToVariable() + "sVM().startAddList" + item + "(item);"}");
                result.Add($"{"        };"}");
            }
            #endregion
            #region check editing, onbeforeunload
            // checkEditing returns true as soon as any detail occurrence has a line whose isEdit
            // is true. The master's own state is not examined. Each local variable reuses the
            // converted suffixed name, so repeated details do not clash.
            result.Add($"{"        self.checkEditing" + task.ModelName + " = function () {"}");
            result.Add($"{"            var isEditing = false;"}");
            #region detail

            seen = new List<string>();
            i = 0;
            foreach (var item in detailmodels)
            {
                i = detailmodels.Count(u => u == item);
                string vitem;
                if (i > 1)
                {
                    seen.Add(item);
                    var round = seen.Count(u => u == item);
                    vitem = item + round.ToString();
                }
                else
                {
                    vitem = item;
                }
                result.Add($"{"            var " + vitem.ConvertToVariable() + " = ko.utils.arrayFirst(self." + vitem.ConvertToVariable() + "sVM().arr" + item + "(), function (" + vitem.ConvertToVariable() + "1) {"}");
                result.Add($"{"               return " + vitem.ConvertToVariable() + "1.isEdit() == true;"}");
                result.Add($"{"            });"}");
                result.Add($"{"            if (" + vitem.ConvertToVariable() + " != null) {"}");
                result.Add($"{"                if (isEditing == false) {"}");
                result.Add($"{"                    isEditing = true;"}");
                result.Add($"{"                }"}");
                result.Add($"{"            }"}");
            }
            #endregion
            result.Add($"{"            return isEditing;"}");
            result.Add($"{"        };"}");

            // A browser shows its leave-page confirmation when an onbeforeunload handler returns a
            // string. The page therefore warns only while checkEditing reports an edited line.
            result.Add($"{"        window.onbeforeunload = function () {"}");
            result.Add($"{"            if (self.checkEditing" + task.ModelName + "()) {"}");
            result.Add($"{"                return \"Do you wish to leave this page? Any unsaved data will be deleted.\";"}");
            result.Add($"{"            }"}");
            result.Add($"{"        };"}");
            #endregion
            #region validate view model
            // Validation covers the master and the models in ChosenDetailModels. Those details are
            // addressed by class name without a suffix, so it reaches the unnumbered slot of each
            // chosen detail. It first runs every field check in All mode, then reads the master's
            // valManager result.
            result.Add($"{"        self.validateViewModel = function () {"}");
            result.Add($"{"            self.checkVal" + mastermodel + "(\"All\", self." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "());"}");
            foreach (var detail in ChosenDetailModels)
            {
                result.Add($"{"            ko.utils.arrayForEach(self." + detail.ClassName.ConvertToVariable() + "sVM().arr" + detail.ClassName + "(), function (" + detail.ClassName.ConvertToVariable() + ") {"}");
                result.Add($"{"                self.checkVal" + detail.ClassName + "(\"All\", " + detail.ClassName.ConvertToVariable() + ");"}");
                result.Add($"{"            });"}");
            }
            result.Add($"{"            var isVal = false;"}");

            result.Add($"{"            isVal = self." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "().valManager().isValid();"}");
            // Each chosen detail that has lines can only turn the result from true to false: one
            // invalid line is enough. Once isVal is false, the remaining detail checks are skipped
            // by the generated condition.
            foreach (var detail in ChosenDetailModels)
            {
                result.Add($"{"            if (isVal == true && self." + detail.ClassName.ConvertToVariable() + "sVM().arr" + detail.ClassName + "().length>0) {"}");
                result.Add($"{"                var inVal" + detail.ClassName + " = ko.utils.arrayFirst(self." + detail.ClassName.ConvertToVariable() + "sVM().arr" + detail.ClassName + "(), function (" + detail.ClassName.ConvertToVariable() + ") {"}");
                result.Add($"{"                    return " + detail.ClassName.ConvertToVariable() + ".valManager().isValid() == false;"}");
                result.Add($"{"                });"}");
                result.Add($"{"                if (inVal" + detail.ClassName + " != null) {"}");
                result.Add($"{"                    isVal = false;"}");
                result.Add($"{"                }"}");
                result.Add($"{"            }"}");
            }
            // On failure the generated code focuses the first element carrying the validateinput
            // class and returns false.
            result.Add($"{"            if (isVal == false) {"}");
            result.Add($"{"                $('.validateinput:first').focus();"}");
            result.Add($"{"                return false;"}");
            result.Add($"{"            } else {"}");
            result.Add($"{"                return true;"}");
            result.Add($"{"            }"}");
            result.Add($"{"        };"}");

            // Outside All mode, checkVal runs one named rule.
            result.Add($"{"        self.checkVal" + mastermodel + " = function (caseName, " + mastermodel.ConvertToVariable() + ") {"}");
            result.Add($"{"            if (caseName != \"All\") {"}");
            result.Add($"{"                //logic for validate"}");
            result.Add($"{"                Val" + mastermodel + "(caseName, " + mastermodel.ConvertToVariable() + ");"}");
            result.Add($"{"                //end logic"}");
            result.Add($"{"            } else {"}");
            // In All mode it resets the validation manager first. With no fields listed it marks
            // the object valid, and otherwise it runs the rule for each listed field by name.
            result.Add($"{"                " + mastermodel.ConvertToVariable() + ".valManager().reset();"}");
            result.Add($"{"                if (" + mastermodel.ConvertToVariable() + ".valManager().arrValidateField().length == 0) {"}");
            result.Add($"{"                    " + mastermodel.ConvertToVariable() + ".valManager().isValid(true);"}");
            result.Add($"{"                } else {"}");
            result.Add($"{"                    ko.utils.arrayForEach(" + mastermodel.ConvertToVariable() + ".valManager().arrValidateField(), function (valField) {"}");
            result.Add($"{"                        Val" + mastermodel + "(valField.name(), " + mastermodel.ConvertToVariable() + ");"}");
            result.Add($"{"                    });"}");
            result.Add($"{"                }"}");
            result.Add($"{"            }"}");
            result.Add($"{"        };"}");
            foreach (var detail in ChosenDetailModels)
            {
                result.Add($"{"        self.checkVal" + detail.ClassName + " = function (caseName, " + detail.ClassName.ConvertToVariable() + ") {"}");
                result.Add($"{"            if (caseName != \"All\") {"}");
                result.Add($"{"                //logic for validate"}");
                result.Add($"{"                Val" + detail.ClassName + "(caseName, " + detail.ClassName.ConvertToVariable() + ");"}");
                result.Add($"{"                //end logic"}");
                result.Add($"{"            } else {"}");
                result.Add($"{"                " + detail.ClassName.ConvertToVariable() + ".valManager().reset();"}");
                result.Add($"{"                if (" + detail.ClassName.ConvertToVariable() + ".valManager().arrValidateField().length == 0) {"}");
                result.Add($"{"                    " + detail.ClassName.ConvertToVariable() + ".valManager().isValid(true);"}");
                result.Add($"{"                } else {"}");
                result.Add($"{"                    ko.utils.arrayForEach(" + detail.ClassName.ConvertToVariable() + ".valManager().arrValidateField(), function (valField) {"}");
                result.Add($"{"                        Val" + detail.ClassName + "(valField.name(), " + detail.ClassName.ConvertToVariable() + ");"}");
                result.Add($"{"                    });"}");
                result.Add($"{"                }"}");
                result.Add($"{"            }"}");
                result.Add($"{"        };"}");
            }
            // The master rule function gets its switch body only when chkLoadPro is checked;
            // otherwise it is emitted with an empty body. Cases come from GenValidationField for
            // every IsGen property in ListProperty whose ValidateType is not None.
            result.Add($"{"        function Val" + mastermodel + "(fieldName, item) {"}");
            if (chkLoadPro.Checked)
            {
                result.Add($"{"            switch (fieldName) {"}");
                var lstProp = ListProperty.Where(u => u.IsGen && u.ValidateType != "None");
                foreach (var prop in lstProp)
                {
                    result.AddRange(GenValidationField(prop));
                }
                result.Add($"{"                }"}");
            }
            result.Add($"{"        }"}");
            #region onchange
            // Change handlers are emitted for the same IsGen properties with a validation type,
            // whether or not chkLoadPro is checked. Example: a property Email gives onChange plus
            // master name plus _Email.
            foreach (var prop in ListProperty.Where(u => u.IsGen))
            {
                if (prop.ValidateType != "None")
                {

                    result.Add($"{"        self.onChange" + mastermodel + "_" + prop.PropertyName + " = function (" + mastermodel.ConvertToVariable() + "){"}");
                    // The generated handler checks a field only when processing().completed()
                    // equals 100, and it passes the converted property name as the case name.
                    result.Add($"{"            if (self.processing().completed() == 100) {"}");
                    result.Add($"{"               self.checkVal" + mastermodel + "(\"" + prop.PropertyName.ConvertToVariable() + "\", " + mastermodel.ConvertToVariable() + ");"}");
                    result.Add($"{"            }"}");
                    result.Add($"{"        };"}");
                }
            }
            #endregion
            // The detail rule functions always get a switch, with cases for every property of that
            // class whose ValidateType is not None; IsGen is not consulted here. The same property
            // set then gets one change handler each, guarded by the same completed() check as the
            // master's.
            foreach (var detail in ChosenDetailModels)
            {
                result.Add($"{"        function Val" + detail.ClassName + "(fieldName, item) {"}");
                result.Add($"{"            switch (fieldName) {"}");
                var lstProp = genApp.ListProperty.FindAll(u => u.ClassName == detail.ClassName && u.ValidateType != "None");
                foreach (var prop in lstProp)
                {
                    result.AddRange(GenValidationField(prop));
                }
                result.Add($"{"                }"}");
                result.Add($"{"        }"}");
                foreach (var prop in lstProp)
                {
                    result.Add($"{"        self.onChange" + detail.ClassName + "_" + prop.PropertyName + " = function (" + detail.ClassName.ConvertToVariable() + "){"}");
                    result.Add($"{"            if (self.processing().completed() == 100) {"}");
                    result.Add($"{"               self.checkVal" + detail.ClassName + "(\"" + prop.PropertyName.ConvertToVariable() + "\", " + detail.ClassName.ConvertToVariable() + ");"}");
                    result.Add($"{"            }"}");
                    result.Add($"{"        };"}");
                }
            }

            #endregion
            #region print
            // With chkExportPDF checked, exportPDFReport navigates to the action named master plus
            // PDF on the controller typed in txtController, then appends a slash and the master
            // key. Example: master Invoice, controller Sales and key 7 give the Url.Action result
            // for InvoicePDF on Sales followed by /7.
            if (chkExportPDF.Checked)
            {
                result.Add($"{"        self.exportPDFReport = function () {"}");
                result.Add($"{"            window.location.href = \"@Url.Action(\"" + mastermodel + "PDF\", \"" + txtController.Text + "\")\" + \"/\" + self." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "()." + (masteridproperty != null ? masteridproperty.PropertyName.ConvertToVariable() : mastermodel.ConvertToVariable() + "ID") + "();"}");
                result.Add($"{"        };"}");
            }
            #endregion
            #region search
            // Search handlers for popup lookups. Each popup entry is matched to a master property
            // whose ClassMap equals the popup name, and entries equal to Empty are skipped.
            seen = new List<string>();
            i = 0;
            foreach (var item in lookuppopupmodels)
            {
                if (item != "Empty")
                {
                    i = lookuppopupmodels.Count(u => u == item);
                    if (i > 1)
                    {
                        seen.Add(item);
                        var round = seen.Count(u => u == item);
                        // For repeats, ElementAtOrDefault(round - 1) pairs the n-th occurrence
                        // with the n-th such property. No handlers are emitted for an occurrence
                        // that has no property to pair with.
                        var proDetail = genApp.ListProperty.Where(u => u.ClassName == mastermodel && u.ClassMap == item).ElementAtOrDefault(round - 1);
                        if (proDetail != null)
                        {
                            // startSearchPopup loads the popup's view model and shows the modal
                            // whose id is popupSearch plus the class name. That id has no suffix,
                            // so all occurrences of one class open the same modal.
                            result.Add($"{"         self.startSearchPopup" + proDetail.ClassMap + round.ToString() + " = function () {"}");
                            result.Add($"{"             self." + proDetail.ClassMap.ConvertToVariable() + round.ToString() + "sVM().initData();"}");
                            result.Add($"{"             $(\"#popupSearch" + proDetail.ClassMap + "\").modal(\"show\");"}");
                            result.Add($"{"         };"}");
                            // The display text is built from at most the first two properties of
                            // the lookup class whose names contain Name, joined by a space
                            // literal. Example: FirstName and LastName give the two converted
                            // getter calls with a space between them. With none, nothing is placed
                            // between the parentheses of the setter call.
                            var lookupDetails = genApp.ListProperty.Where(u => u.ClassName == proDetail.ClassMap && u.PropertyName.Contains("Name")).ToList();
                            var strViewName = string.Empty;
                            if (lookupDetails.Count > 0)
                            {
                                strViewName += proDetail.ClassMap.ConvertToVariable() + "." + lookupDetails[0].PropertyName.ConvertToVariable() + "()";
                            }
                            if (lookupDetails.Count > 1)
                            {
                                strViewName += "+\" \"+" + proDetail.ClassMap.ConvertToVariable() + "." + lookupDetails[1].PropertyName.ConvertToVariable() + "()";
                            }
                            // select copies the same-named property from the chosen lookup item
                            // into the master. It then writes the display text into the master
                            // property named like the key with every ID replaced by Name, so
                            // CustomerID maps to CustomerName, and hides the modal. This function
                            // name has no suffix, so for a repeated class each later definition
                            // replaces the earlier one.
                            result.Add($"{"        self.select" + proDetail.ClassMap + " = function (" + proDetail.ClassMap.ConvertToVariable() + ") {"}");
                            result.Add($"{"            self." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "()." + proDetail.PropertyName.ConvertToVariable() + "(" + proDetail.ClassMap.ConvertToVariable() + "." + proDetail.PropertyName.ConvertToVariable() + "());"}");
                            result.Add($"{"            self." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "()." + proDetail.PropertyName.Replace("ID", "Name").ConvertToVariable() + "(" + strViewName + ");"}");
                            result.Add($"{"            $(\"#popupSearch" + proDetail.ClassMap + "\").modal(\"hide\");"}");
                            result.Add($"{"        };"}");

                        }
                    }
                    else
                    {
                        // Single occurrence: the first master property mapped to the popup class
                        // is used, and the handlers are the same as above without any suffix.
                        var proDetail = genApp.ListProperty.FirstOrDefault(u => u.ClassName == mastermodel && u.ClassMap == item);
                        if (proDetail != null)
                        {
                            result.Add($"{"        self.startSearchPopup" + proDetail.ClassMap + " = function () {"}");
                            result.Add($"{"            self." + proDetail.ClassMap.ConvertToVariable() + "sVM().initData();"}");
                            result.Add($"{"            $(\"#popupSearch" + proDetail.ClassMap + "\").modal(\"show\");"}");
                            result.Add($"{"        };"}");

                            var lookupDetails = genApp.ListProperty.Where(u => u.ClassName == proDetail.ClassMap && u.PropertyName.Contains("Name")).ToList();
                            var strViewName = string.Empty;
                            if (lookupDetails.Count > 0)
                            {
                                strViewName += proDetail.ClassMap.ConvertToVariable() + "." + lookupDetails[0].PropertyName.ConvertToVariable() + "()";
                            }
                            if (lookupDetails.Count > 1)
                            {
                                strViewName += "+\" \"+" + proDetail.ClassMap.ConvertToVariable() + "." + lookupDetails[1].PropertyName.ConvertToVariable() + "()";
                            }
                            result.Add($"{"        self.select" + proDetail.ClassMap + " = function (" + proDetail.ClassMap.ConvertToVariable() + ") {"}");
                            result.Add($"{"            self." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "()." + proDetail.PropertyName.ConvertToVariable() + "(" + proDetail.ClassMap.ConvertToVariable() + "." + proDetail.PropertyName.ConvertToVariable() + "());"}");
                            result.Add($"{"            self." + mastermodel.ConvertToVariable() + "VM()." + mastermodel.ConvertToVariable() + "()." + proDetail.PropertyName.Replace("ID", "Name").ConvertToVariable() + "(" + strViewName + ");"}");
                            result.Add($"{"            $(\"#popupSearch" + proDetail.ClassMap + "\").modal(\"hide\");"}");
                            result.Add($"{"        };"}");
                        }
                    }
                }
            }

            // Multi-select popups for details. A detail qualifies when it has at least one IsGen
            // PopupSelect property, and only the first such property's ClassMap becomes model, so
            // a second PopupSelect on the same detail gets no handlers. The loop walks the raw
            // list, so a repeated detail emits its handler set once per occurrence.
            foreach (var detailmodel in detailmodels)
            {
                if (genApp.ListProperty.Count(u => u.ClassName == detailmodel && u.IsGen && u.ControlType == "PopupSelect") > 0)
                {
                    var lstProp = genApp.ListProperty.First(u => u.ClassName == detailmodel && u.IsGen && u.ControlType == "PopupSelect");
                    var model = lstProp.ClassMap;
                    // startAdd opens the model's modal and makes each tab link switch tabs,
                    // showing the first tab.
                    result.Add($"{"         self.startAdd" + model + " = function() {"}");
                    result.Add($"{"             $(\"#popupSearch" + model + "\").modal({ keyboard: true });"}");
                    result.Add($"{"             $('#myTab" + model + " a').click(function(e) {"}");
                    result.Add($"{"                 e.preventDefault();"}");
                    result.Add($"{"                 $(this).tab('show');"}");
                    result.Add($"{"             });"}");
                    result.Add($"{"             $('#myTab" + model + " a:first').tab('show');"}");
                    // The selection array arrS is rebuilt from the detail's lines that are not
                    // marked Delete, copying each line's model ID and name. Paging is then reset
                    // to page 1 with an empty searchCode, and the search is run.
                    result.Add($"{"             self." + model.ConvertToVariable() + "sVM().arrS" + model + ".removeAll();"}");
                    result.Add($"{"             ko.utils.arrayForEach(self." + detailmodel.ConvertToVariable() + "sVM().arr" + detailmodel + "(), function(line) {"}");
                    result.Add($"{"                 if (line.editMode() != \"Delete\")"}");
                    result.Add($"{"                 {"}");
                    result.Add($"{"                     var sitem = new " + model + "();"}");
                    result.Add($"{"                     sitem." + model.ConvertToVariable() + "ID(line." + model.ConvertToVariable() + "ID());"}");
                    result.Add($"{"                     sitem.name(line." + model.ConvertToVariable() + "Name());"}");
                    result.Add($"{"                     self." + model.ConvertToVariable() + "sVM().arrS" + model + ".push(sitem);"}");
                    result.Add($"{"                 }"}");
                    result.Add($"{"             });"}");
                    result.Add($"{"             self." + model.ConvertToVariable() + "sVM().paging().pageIndex(1);"}");
                    result.Add($"{"             self." + model.ConvertToVariable() + "sVM().setSearchParam(\"searchCode\", \"\");"}");
                    result.Add($"{"             self.search" + model + "s();"}");
                    result.Add($"{"         };"}");

                    // finishAdd reconciles the detail lines with the selection; when arrS is empty
                    // it changes nothing and only hides the modal. With no lines yet, each
                    // selected item becomes a New line with key 0, its edit flag on and the item's
                    // guid.
                    result.Add($"{"         self.finishAdd" + model + " = function() {"}");
                    result.Add($"{"             if (self." + model.ConvertToVariable() + "sVM().arrS" + model + "().length > 0)"}");
                    result.Add($"{"             {"}");
                    result.Add($"{"                 if (self." + detailmodel.ConvertToVariable() + "sVM().arr" + detailmodel + "().length == 0)"}");
                    result.Add($"{"                 {"}");
                    result.Add($"{"                     ko.utils.arrayForEach(self." + model.ConvertToVariable() + "sVM().arrS" + model + "(), function(" + model.ConvertToVariable() + ") {"}");
                    result.Add($"{"                         //find new line"}");
                    result.Add($"{"                         var line = new " + detailmodel + "();"}");
                    result.Add($"{"                         line." + detailmodel.ConvertToVariable() + "ID(0);"}");
                    result.Add($"{"                         line." + model.ConvertToVariable() + "ID(" + model.ConvertToVariable() + "." + model.ConvertToVariable() + "ID());"}");
                    result.Add($"{"                         line." + model.ConvertToVariable() + "Name(" + model.ConvertToVariable() + ".name());"}");
                    result.Add($"{"                         line.isEdit(true);"}");
                    result.Add($"{"                         line.editMode(\"New\");"}");
                    result.Add($"{"                         line.guid(" + model.ConvertToVariable() + ".guid());"}");
                    result.Add($"{"                         self." + detailmodel.ConvertToVariable() + "sVM().arr" + detailmodel + ".push(line);"}");
                    result.Add($"{"                     });"}");
                    result.Add($"{"                 }"}");
                    result.Add($"{"                 else"}");
                    result.Add($"{"                 {"}");
                    result.Add($"{"                     if (self." + model.ConvertToVariable() + "sVM().arrS" + model + "().length == 0)"}");
                    result.Add($"{"                     {"}");
                    result.Add($"{"                         ko.utils.arrayForEach(self." + detailmodel.ConvertToVariable() + "sVM().arr" + detailmodel + "(), function(line) {"}");
                    result.Add($"{"                             line.editMode(\"Delete\");"}");
                    result.Add($"{"                         });"}");
                    result.Add($"{"                     }"}");
                    result.Add($"{"                     else"}");
                    // Otherwise a line whose model ID is selected is set to Edit, and a selected
                    // item with no line becomes a New line. Any line whose model ID is no longer
                    // selected is then set to Delete, and the selection is cleared.
                    result.Add($"{"                     {"}");
                    result.Add($"{"                         ko.utils.arrayForEach(self." + model.ConvertToVariable() + "sVM().arrS" + model + "(), function(" + model.ConvertToVariable() + ") {"}");
                    result.Add($"{"                             var existLine = ko.utils.arrayFirst(self." + detailmodel.ConvertToVariable() + "sVM().arr" + detailmodel + "(), function(line) {"}");
                    result.Add($"{"                                 return line." + model.ConvertToVariable() + "ID() == " + model.ConvertToVariable() + "." + model.ConvertToVariable() + "ID();"}");
                    result.Add($"{"                             });"}");
                    result.Add($"{"                             if (existLine != null)"}");
                    result.Add($"{"                             {//update to edit mode"}");
                    result.Add($"{"                                 existLine.editMode(\"Edit\");"}");
                    result.Add($"{"                             }"}");
                    result.Add($"{"                             else"}");
                    result.Add($"{"                             {//add new line"}");
                    result.Add($"{"                                 var line = new " + detailmodel + "();"}");
                    result.Add($"{"                                 line." + detailmodel.ConvertToVariable() + "ID(0);"}");
                    result.Add($"{"                                 line." + model.ConvertToVariable() + "ID(" + model.ConvertToVariable() + "." + model.ConvertToVariable() + "ID());"}");
                    result.Add($"{"                                 line." + model.ConvertToVariable() + "Name(" + model.ConvertToVariable() + ".name());"}");
                    result.Add($"{"                                 line.isEdit(true);"}");
                    result.Add($"{"                                 line.editMode(\"New\");"}");
                    result.Add($"{"                                 line.guid(" + model.ConvertToVariable() + ".guid());"}");
                    result.Add($"{"                                 self." + detailmodel.ConvertToVariable() + "sVM().arr" + detailmodel + ".push(line);"}");
                    result.Add($"{"                             }"}");
                    result.Add($"{"                         });"}");
                    result.Add($"{"                         ko.utils.arrayForEach(self." + detailmodel.ConvertToVariable() + "sVM().arr" + detailmodel + "(), function(line) {"}");
                    result.Add($"{"                             var exist" + model + " = ko.utils.arrayFirst(self." + model.ConvertToVariable() + "sVM().arrS" + model + "(), function(" + model.ConvertToVariable() + ") {"}");
                    result.Add($"{"                                 return " + model.ConvertToVariable() + "." + model.ConvertToVariable() + "ID() == line." + model.ConvertToVariable() + "ID();"}");
                    result.Add($"{"                             });"}");
                    result.Add($"{"                             if (exist" + model + " == null)"}");
                    result.Add($"{"                             {"}");
                    result.Add($"{"                                 line.editMode(\"Delete\");"}");
                    result.Add($"{"                             }"}");
                    result.Add($"{"                         });"}");
                    result.Add($"{"                         self." + model.ConvertToVariable() + "sVM().arrS" + model + ".removeAll();"}");
                    result.Add($"{"                     }"}");
                    // Finally, a line marked Delete is kept only when its detail key is above
                    // zero, so deselected lines with key 0 are dropped from the array. Worked
                    // example: lines A (key 5, item 1) and B (key 0, item 2) with selection {1, 3}
                    // end as A in Edit, a New line for item 3, and B removed.
                    result.Add($"{"                     var arrLine = ko.utils.arrayFilter(self." + detailmodel.ConvertToVariable() + "sVM().arr" + detailmodel + "(), function(line) {"}");
                    result.Add($"{"                         return line.editMode() != \"Delete\" || (line.editMode() == \"Delete\" && line." + detailmodel.ConvertToVariable() + "ID() > 0);"}");
                    result.Add($"{"                     });"}");
                    result.Add($"{"                     self." + detailmodel.ConvertToVariable() + "sVM().arr" + detailmodel + "(arrLine);"}");
                    result.Add($"{"                 }"}");
                    result.Add($"{"             }"}");
                    result.Add($"{"             $(\"#popupSearch" + model + "\").modal(\"hide\");"}");
                    result.Add($"{"         };"}");
                    // select and unselect flip the item's isSelected flag and add the item to, or
                    // remove it from, arrS.
                    result.Add($"{"         self.select" + model + " = function(item) {"}");
                    result.Add($"{"             item.isSelected(true);"}");
                    result.Add($"{"             self." + model.ConvertToVariable() + "sVM().arrS" + model + ".push(item);"}");
                    result.Add($"{"         };"}");
                    result.Add($"{"         self.unselect" + model + " = function(item) {"}");
                    result.Add($"{"             item.isSelected(false);"}");
                    result.Add($"{"             self." + model.ConvertToVariable() + "sVM().arrS" + model + ".remove(item);"}");
                    result.Add($"{"         };"}");
                    // The search handler registers its init callback before starting the view
                    // model's own search.
                    result.Add($"{"         self.search" + model + "s = function() {"}");
                    result.Add($"{"             self." + model.ConvertToVariable() + "sVM().setFFInit(function() {"}");
                    result.Add($"{"                 if (self." + model.ConvertToVariable() + "sVM().arrS" + model + "().length > 0)"}");
                    result.Add($"{"                 {"}");
                    result.Add($"{"                     ko.utils.arrayForEach(self." + model.ConvertToVariable() + "sVM().arrS" + model + "(), function(p) {"}");
                    // Inside that callback, each result in arr plus model whose ID matches an
                    // entry in arrS is marked as selected, so earlier picks stay ticked across
                    // searches and pages.
                    result.Add($"{"                         var s" + model + " = ko.utils.arrayFirst(self." + model.ConvertToVariable() + "sVM().arr" + model + "(), function(p1) { return p." + model.ConvertToVariable() + "ID() == p1." + model.ConvertToVariable() + "ID(); });"}");
                    result.Add($"{"                         if (s" + model + " != null)"}");
                    result.Add($"{"                         {"}");
                    result.Add($"{"                             s" + model + ".isSelected(true);"}");
                    result.Add($"{"                         }"}");
                    result.Add($"{"                     });"}");
                    result.Add($"{"                 }"}");
                    result.Add($"{"             });"}");
                    result.Add($"{"             self." + model.ConvertToVariable() + "sVM().search" + model + "s();"}");
                    result.Add($"{"         };"}");
                }
            }
            #endregion
            // This closes the view model function. Nothing in these lines creates an instance of
            // it or applies bindings.
            result.Add($"{"     };"}");

            result.Add($"{"</script>"}");

            #endregion            
            // The caller receives the full list, Razor partial tags included, in the order the
            // lines were added.
            return result;
        }
        #endregion
    }
}
