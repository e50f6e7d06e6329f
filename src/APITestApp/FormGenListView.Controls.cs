using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APITestApp.Business;


namespace APITestApp
{
    public partial class FormGenListView : Form
    {
        public List<String> GenAllListView(List<String> detailmodels, string mastermodel, GenCodeInfo task)
        {
            List<String> results = new List<String>();
            var seen = new List<string>();
            int count = 0;

            foreach (var detailmodel in detailmodels)
            {
                var ld = ListDetailModel.Find(u => u.ClassName == detailmodel);
                count = detailmodels.Count(u => u == detailmodel);
                if (count > 1)
                {
                    seen.Add(detailmodel);
                    var round = seen.Count(u => u == detailmodel);
                    List<PropertyGenInfo> listP = genApp.ListProperty.Where(u => u.ClassName == detailmodel).ToList();
                    results.Add($"{"                    <div class=\"row\">"}");
                    results.Add($"{"                        <div class=\"col-md-12\" data-bind=\"with:$root."+ detailmodel + round.ToString()+"sVM\">"}");
                    results.AddRange(GenMasterDetailViewDetailHtmlTable(mastermodel, detailmodel, listP, task, round.ToString(),ld));
                    results.Add($"{"                        </div>"}");
                    results.Add($"{"                    </div>"}");
                }
                else
                {
                    List<PropertyGenInfo> listP = genApp.ListProperty.Where(u => u.ClassName == detailmodel).ToList();
                    results.Add($"{"                    <div class=\"row\">"}");
                    results.Add($"{"                        <div class=\"col-md-12\" data-bind=\"with:$root." + detailmodel + "sVM\">"}");
                    results.AddRange(GenMasterDetailViewDetailHtmlTable(mastermodel, detailmodel, listP, task, "",ld));
                    results.Add($"{"                        </div>"}");
                    results.Add($"{"                    </div>"}");
                }
            }
           
            return results;
        }
        private List<String> GenPopupHTML(string popupmodels,string resourcepath)
        {
            string theme = txtTheme.Text;
            List<String> results = new List<String>();
            var exceptString = new[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate", popupmodels + "ID"};
            List<PropertyGenInfo> lstProperty = genApp.ListProperty.Where(u => u.ClassName == popupmodels && (!exceptString.Contains(u.PropertyName)) && (u.PropertyName.Contains("Name") || u.PropertyName.Contains("Code") || u.PropertyName.Contains("Des"))).ToList();
            results.Add($"{""}");
            results.Add($"{"    <div class=\"modal fade \" id=\"popupSearch" + popupmodels + "\" tabindex=\"-1\" role=\"dialog\" aria-labelledby=\"myModalLabel\"  aria-hidden=\"true\">"}");
            results.Add($"{"        <div class=\"modal-dialog  modal-lg\">"}");
            results.Add($"{"            <div class=\"modal-content\" data-bind=\"with:$root." + CommonService.ConvertToVariable(popupmodels) + "sVM\">"}");
            results.Add($"{"                <div class=\"modal-header\" style=\"padding: 10px 10px;\">"}");
            results.Add($"{"                    <button type=\"button\" class=\"close\" data-dismiss=\"modal\" aria-label=\"Close\">"}");
            results.Add($"{"                        <span"}");
            results.Add($"{"                            aria-hidden=\"true\">&times;</span></button>"}");
            results.Add($"{"                    <h5 class=\"modal-title\">" + resourcepath + popupmodels + "_PopupTitle </h5>"}");
            results.Add($"{"                </div>"}");
            results.Add($"{"                <div class=\"modal-body\">"}");
            results.Add($"{"                    <div class=\"row\">"}");
            results.Add($"{"                        <div class=\"col-md-8\">"}");
            results.Add($"{"                        </div>"}");
            results.Add($"{"                        <div class=\"col-md-4\">"}");
            results.Add($"{"                            <div class=\"input-group pull-right\">"}");
            results.Add($"{"                                <input type=\"text\" class=\"form-control\" placeholder=\""+ resourcepath + popupmodels + "_Placeholder_Search\" data-bind=\"value:$root." + CommonService.ConvertToVariable(popupmodels) + "sVM().GetSearchParam('SearchCode').Value\" />"}");
            results.Add($"{"                                <div class=\"input-group-addon\" style=\"cursor: pointer;\" data-bind=\"click:search" + popupmodels + "s\"><i class=\"glyphicon glyphicon-search\"></i>"+ resourcepath + popupmodels + "_Button_Search</div>"}");
            results.Add($"{"                            </div>"}");
            results.Add($"{"                        </div>"}");
            results.Add($"{"                    </div>"}");
            results.Add($"{"                    <br />"}");
            results.Add($"{"                    <div data-bind=\"visible:Processing().GetProcessing('" + popupmodels + "s').Value\" class=\"row\" style=\"z-index: 2000; position: absolute; left: 50%\">"}");
            results.Add($"{"                        <div class=\"col-md-5 col-md-offset-5\">"}");
            results.Add($"{"                            <img src=\"~/Images/kloading.gif\" alt=\"Loading ...\" />"}");
            results.Add($"{"                        </div>"}");
            results.Add($"{"                    </div>"}");
            results.Add($"{"                    <div class=\"row\">"}");
            results.Add($"{"                        <table width=\"100%\" class=\"table table-bordered table-striped table-hover\">"}");
            results.Add($"{"                            <thead>"}");
            results.Add($"{"                                <tr>"}");
            results.Add($"{"                                    <td class=\"k-header\" style=\"text-align: center\"></td>"}");

            foreach (var prop in lstProperty)
            {
                results.Add($"{"                                    <td class=\"k-header\" style=\"text-align: center;\">"+ resourcepath + popupmodels + "_Label_" + prop.PropertyName + "</td>"}");
            }
            results.Add($"{"                                </tr>"}");
            results.Add($"{"                            </thead>"}");
            results.Add($"{"                            <tbody data-bind=\"foreach:Arr" + popupmodels + "\">"}");
            results.Add($"{"                                <tr data-bind=\"css:{'normalrow':(($index()%2)==0),'alternativerow':($index()%2!=0)}\">"}");
            results.Add($"{"                                    <td class=\"col-md-1\">"}");
            results.Add($"{"                                        <button class=\"btn btn-default\" data-bind=\"click:$root.select" + popupmodels + "\" title=\"Select\"><i class=\"glyphicon glyphicon-plus\"></i></button>"}");
            results.Add($"{"                                    </td>"}");

                foreach (var prop in lstProperty)
                {
                    CommonService.ConvertToTableViewHtmlControl(results, prop,theme);
                   
                }
            results.Add($"{"                                </tr>"}");
            results.Add($"{"                            </tbody>"}");
            results.Add($"{"                            <tfoot>"}");
            results.Add($"{"                                <tr>"}");
            results.Add($"{"                                    <td colspan=\"" + (lstProperty.Count()+1).ToString() + "\">"}");
            results.Add($"{"                                        <div class=\"row\">"}");
            results.Add($"{"                                            <div class=\" col-md-8\">"}");
            results.Add($"{"                                                <div class=\"pull-right\" data-bind=\"with:Paging\">"}");
            results.Add($"{"                                                    <ul class=\"pagination\">"}");
            results.Add($"{"                                                        <li><a data-bind=\"html:'" + resourcepath + popupmodels + "_Text_TotalItems <b>' + TotalItems() + '</b> "+ resourcepath + popupmodels + "_Text_ItemName &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; "+ resourcepath + popupmodels + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></a></li>"}");
            results.Add($"{"                                                        <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"}");
            results.Add($"{"                                                        <!-- ko foreach:Pages -->"}");
            results.Add($"{"                                                        <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\"></a></li>"}");
            results.Add($"{"                                                        <!-- /ko -->"}");
            results.Add($"{"                                                        <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"}");
            results.Add($"{"                                                    </ul>"}");
            results.Add($"{"                                                </div>"}");
            results.Add($"{"                                            </div>"}");
            results.Add($"{"                                        </div>"}");
            results.Add($"{"                                    </td>"}");
            results.Add($"{"                                </tr>"}");
            results.Add($"{"                            </tfoot>"}");
            results.Add($"{"                        </table>"}");
            results.Add($"{"                    </div>"}");
            results.Add($"{"                </div>"}");
            results.Add($"{"            </div>"}");
            results.Add($"{"        </div>"}");
            results.Add($"{"    </div>"}");
            return results;
        }
        private List<String> GenMasterDetaitlViewDetailHtmlTable(string mastermodel, string detailmodel, List<PropertyGenInfo> listProperty, GenCodeInfo genInf,string order)
        {
            string theme = txtTheme.Text;
            List<String> results = new List<String>();
            PropertyGenInfo primaryKey = listProperty.First(p => p.IsPrimaryKey == true);
            var exceptString = new[] { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate", primaryKey.PropertyName, mastermodel + "ID" };
            IEnumerable<PropertyGenInfo> listPropWithoutMaster = listProperty.Where(p => exceptString.Contains(p.PropertyName) == false && p.IsGen == true);
            results.Add(string.Format("<div id=\"grid{0}\" class='contenttable'>",detailmodel+ order));
            results.Add($"{"    <table width=\"100%\" class=\"table table-bordered table-hover\">"}");
            results.Add($"{"        <thead>"}");
            results.Add($"{"            <tr>"}");
            results.Add($"{"                <td class=\"k-header\" style=\"text-align: center\">"}");
            results.Add($"{"                </td>"}");

            foreach (PropertyGenInfo prop in listPropWithoutMaster)
            {
                results.Add($"{"                <td class=\"k-header\"  style=\"text-align:center;\" >@" + genInf.ProjectName +".Resource."+ detailmodel +".Admin.Label_Table_"+ prop.PropertyName + "  "}");
                results.Add($"{"                </td>"}");
            }

            results.Add($"{"            </tr>"}");
            results.Add($"{"        </thead>"}");
            results.Add($"{"        <tbody data-bind=\"template:{name:'"+ detailmodel+ order + "Item',foreach:Arr"+ detailmodel + "}\">"}");
            results.Add($"{"        </tbody>"}");
            results.Add($"{"    </table>"}");
            results.Add($"{"</div>"}");
            results.Add($"{"<script id=\"" + detailmodel + order + "Item\" type=\"text/html\">"}");
            results.Add($"{"<tr data-bind=\"css:{normalrow:(($index()%2)==0),alternativerow:($index()%2!=0)}\">"}");

            foreach (var prop in listPropWithoutMaster)
            {
                CommonService.ConvertToTableViewHtmlControl(results, prop, theme);
            }
            
            results.Add($"{"</tr>"}");
            results.Add($"{"</script>"}");
            return results;
        }
        private List<String> GenControlBar(string viewtype, string controlbar, string title,string mainmodel,string mastermodel)
        {
          
            List<String> results = new List<String>();
            switch (controlbar)
            {
                case "ViewBarTitle":
                    results.Add($"{"    <div class=\"row titleholder\">"}");
                    results.Add($"{"        <div class=\"col-md-4\">"}");
                    results.Add($"{"            <div class=\"moduletitle\">"}");
                    results.Add($"{"                <span>" + title + "</span>"}");
                    results.Add($"{"            </div>"}");
                    results.Add($"{"        </div>"}");
                    results.Add($"{"        <div class=\"pull-right\" data-bind=\"visible: $root.processing().Completed() == 100\">"}");
                    results.Add($"{"            &nbsp;<a class=\"btn btn-default\" href=\"@Url.Action(\"Index\", \"" + mastermodel + "\")\">Back</a>"}");
                    results.Add($"{"        </div>"}");
                    results.Add($"{"    </div>"}");
                    break;
                case "ViewBar":
                    results.Add($"{"    <div class=\"row titleholder\">"}");
                    results.Add($"{"        <div class=\"pull-right\" data-bind=\"visible: $root.processing().Completed() == 100\">"}");
                    results.Add($"{"            &nbsp;<a class=\"btn btn-default\" href=\"@Url.Action(\"Index\", \"" + mastermodel + "\")\">Back</a>"}");
                    results.Add($"{"        </div>"}");
                    results.Add($"{"    </div>"}");
                    break;
                case "EditBar":
                    results.Add($"{"    <div class=\"row titleholder\" >"}");
                    results.Add($"{"        <div class=\"col-md-4\">"}");
                    results.Add($"{"        </div>"}");
                    results.Add($"{"        <div class=\"pull-right\" data-bind=\"visible: $root.processing().Completed() == 100\">"}");
                    results.Add($"{"            <!-- ko if: IsEdit() == false -->"}");
                    results.Add($"{"            <a class=\"btn btn-default\" data-bind=\"click: $root.startEdit"+ mastermodel + " \"><i class=\"glyphicon glyphicon-pencil\"></i>&nbsp;Edit</a>"}");
                    results.Add($"{"            <!-- /ko -->"}");
                    results.Add($"{"            <!-- ko if: IsEdit() == true -->"}");
                    results.Add($"{"            <a class=\"btn btn-default\" data-bind=\"click: $root.startSave"+mastermodel+"\"><i class=\"glyphicon glyphicon-ok\"></i>&nbsp;Save</a>&nbsp; "}");
                    results.Add($"{"            <a class=\"btn btn-default\" data-bind=\"click: $root.cancel"+ mastermodel + "\"><i class=\"glyphicon glyphicon-refresh\"></i>&nbsp;Cancel</a>"}");
                    results.Add($"{"            <!-- /ko -->"}");
                    results.Add($"{"            &nbsp;<a class=\"btn btn-default\" data-bind=\"visible: AllowRemove,click: $root.delete" + mastermodel + "\"><i class=\"glyphicon glyphicon-remove\"></i>&nbsp;Delete</a>"}");
                    results.Add($"{"            &nbsp;<a class=\"btn btn-default\" href=\"@Url.Action(\"Index\", \"" + mastermodel + "\")\">Back</a>"}");
                    results.Add($"{"        </div>"}");
                    results.Add($"{"    </div>"}");
                    break;
                case "EditBarTitle":
                    switch (viewtype)
                    {
                        case "MasterDetailsEdit":
                            results.Add($"{"    <div class=\"row titleholder\">"}");
                            results.Add($"{"        <div class=\"col-md-4\">"}");
                            results.Add($"{"            <div class=\"moduletitle\">"}");
                            results.Add($"{"                <span>" + title + "</span>"}");
                            results.Add($"{"            </div>"}");
                            results.Add($"{"        </div>"}");
                            results.Add($"{"        <div class=\"pull-right\" data-bind=\"visible: $root.processing().Completed() == 100\">"}");
                            results.Add($"{"            <!-- ko with: $root."+ mastermodel + "VM()."+mastermodel+" -->"}");
                            results.Add($"{"            <!-- ko if: IsEdit() == false -->"}");
                            results.Add($"{"            <a class=\"btn btn-default\" data-bind=\" click: $root.startEdit" + mastermodel + " \"><i class=\"glyphicon glyphicon-pencil\"></i>&nbsp;Edit</a>"}");
                            results.Add($"{"            <!-- /ko -->"}");
                            results.Add($"{"            <!-- ko if: IsEdit() == true -->"}");
                            results.Add($"{"            <a class=\"btn btn-default\" data-bind=\"click: $root.finishEdit" + mastermodel + "\"><i class=\"glyphicon glyphicon-ok\"></i>&nbsp;Save</a>&nbsp; " }");
                            results.Add($"{"            <a class=\"btn btn-default\" data-bind=\"click: $root.cancelEdit" + mastermodel + "\"><i class=\"glyphicon glyphicon-refresh\"></i>&nbsp;Cancel</a>"}");
                            results.Add($"{"            <!-- /ko -->"}");
                            results.Add($"{"            &nbsp;<a class=\"btn btn-default\" data-bind=\"visible: AllowRemove,click: $root.delete" + mastermodel + "\"><i class=\"glyphicon glyphicon-remove\"></i>&nbsp;Delete</a>"}");
                            results.Add($"{"            &nbsp;<a class=\"btn btn-default\" href=\"@Url.Action(\"Index\", \"" + mastermodel + "\")\">Back</a>"}");
                            results.Add($"{"            <!-- /ko -->"}");
                            results.Add($"{"        </div>"}");
                            results.Add($"{"    </div>"}");
                            break;
                };
                    break;
            }
            return results;
        }
        private List<String> GenHTMLViewControls(List<PropertyGenInfo> listP, GenCodeInfo genInf)
        {
            string theme = txtTheme.Text;
            List<String> results = new List<String>();
            List<PropertyGenInfo> listProperty = listP.Where(u => u.IsGen).OrderBy(u => u.Group).ToList();

            if (listProperty.Count>0)
            {
                int groupNext = listProperty[0].Group;
                int count = listProperty.Count(u=>u.Group == groupNext);
                int j = 0;
                string width = "";
                results.Add($"{"        <div class=\"row\"> "}");
                results.Add($"{"            <div class=\"col-md-12\"> "}");
                foreach (var prop in listProperty)
                {
                    j++;
                    string resourseLabel = "@" + genInf.ProjectName +".Resource."+ txtController.Text.Trim()+"."+ txtAction.Text.Trim()+"."+ prop.ClassName+ "_Label_"+ prop.PropertyName;
                    CommonService.ConvertToViewDetailHTMLControl(results, prop,genInf,width,genApp.ListClass, count, resourseLabel,theme);
                   
                    if (j == count)
                    {
                        int index = listProperty.IndexOf(prop);
                        if (index < listProperty.Count-1)
                        {
                            j = 0;
                            groupNext = listProperty[index + 1].Group;
                            count = listProperty.Count(u => u.Group == groupNext);
                        }
                    }
                }
                results.Add($"{"            </div> "}");
                results.Add($"{"        </div> "}");
            }
            else
                results.Add($"{"        <div class=\"alert alert-warning\" role=\"alert\">No implemented content. </div>"}");

            return results;
        }
        private List<String> GenHTMLEditControls(List<PropertyGenInfo> listP, GenCodeInfo genInf)
        {
            List<String> results = new List<String>();
            List<PropertyGenInfo> listProperty = listP.Where(u => u.IsGen).OrderBy(u=>u.Group).ToList();

            string width = "";
            string theme = "homer";
            if (listProperty.Count > 0)
            {
                int groupNext = listProperty[0].Group;
                int count = listProperty.Count(u => u.Group == groupNext);
                int j = 0;

                foreach (PropertyGenInfo prop in listProperty)
                {
                    j++;
                    if (j == 1)
                    {
                        results.Add($"{"        <div class=\"row\"> "}");
                        results.Add($"{"            <div class=\"col-md-12\"> "}");
                    }
                    string resourseLabel = "@" + genInf.ProjectName +".Resource." + txtController.Text.Trim() + "." + txtAction.Text.Trim() + "." + prop.ClassName + "_Label_" + prop.PropertyName;
                    CommonService.ConvertToEditDetailHTMLControl(results, prop, genInf, width, genApp.ListClass, count, resourseLabel, theme);
                    if (j == count)
                    {
                        results.Add($"{"            </div> "}");
                        results.Add($"{"        </div> "}");
                        int index = listProperty.IndexOf(prop);
                        if (index < listProperty.Count - 1)
                        {
                            j = 0;
                            groupNext = listProperty[index + 1].Group;
                            count = listProperty.Count(u => u.Group == groupNext);
                        }
                    }
                }
            }
            else
                results.Add($"{"        <div class=\"alert alert-warning\" role=\"alert\">No implemented content. </div>"}");
            return results;
        }
        private void GenHTMLViewTestFile(GenCodeInfo task)
        {        
            List<String> results;
            string fileName = Path.Combine(task.Folder, task.FileName);
            results = GenHTMLViewTest();
            WriteToFile(fileName, results);
        }
        private List<String> GenHTMLViewTest()
{
    List<String> results = new List<String>();
    return results;
}
private void GenTestJScriptFile(GenCodeInfo task)
{
    if (!Directory.Exists(task.Folder))
    {
        Directory.CreateDirectory(task.Folder);
    }
    List<String> results;
    string fileName = Path.Combine(task.Folder, task.FileName);
    results = GenTestJScript();
    WriteToFile(fileName, results);
}
private List<String> GenTestJScript()
{
    List<String> results = new List<String>();
    return results;
}
} }
