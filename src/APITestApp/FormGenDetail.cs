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
        private List<string> GenValidationField(PropertyGenInfo p)
        {
            List<string> listtext = new List<string>();
            switch (p.ValidateType)
            {
                case "Required":
                    listtext.Add($"                case \"{CommonService.ConvertToVariable(p.PropertyName)}\":");
                    listtext.Add($"                    if (item.{CommonService.ConvertToVariable(p.PropertyName)}() == \"\" || item.{CommonService.ConvertToVariable(p.PropertyName)}() == null) {{");
                    listtext.Add($"                        item.valManager().set(fieldName, false, \"*\");");
                    listtext.Add($"                    }} else {{");
                    listtext.Add($"                        item.valManager().set(fieldName, true, \"\");");
                    listtext.Add($"                    }}");
                    listtext.Add($"                    break;");
                    break;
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
                var di = Directory.CreateDirectory(task.Folder);
            }
            string fullPath = Path.Combine(task.Folder, task.FileName);
            var listproperty = ListProperty.Where(u => u.IsGen).ToList();
            string viewtype = cmbViewType.Text;
            string controlbar = cmbControlBar.Text;
            string title = txtTitle.Text;
            string master = cmbMaster.Text;
            List<string> listdetailmodel = new List<string>();
            List<string> listdropdownlistmodel = new List<string>();
            List<string> listpopupselectmodel = new List<string>();
            List<string> listdetailmodelpopupselectmodel = new List<string>();

            if (ListDetailModel.Count > 0)
            {
                listdetailmodel = ListDetailModel.OrderBy(u => u.ClassName).Select(u => u.ClassName).ToList();
            }
            if (ListProperty.Where(u => u.IsGen && u.ControlType == "DropDownList").Count() > 0)
            {
                listdropdownlistmodel = ListProperty.Where(u => u.IsGen && u.ControlType == "DropDownList").Select(u => u.ClassMap).ToList();
            }
            if (ListProperty.Where(u => u.IsGen && u.ControlType == "PopupSelect").Count() > 0)
            {
                listpopupselectmodel = ListProperty.Where(u => u.IsGen && u.ControlType == "PopupSelect").Select(u => u.ClassMap).ToList();
            }
            foreach (var detailmodel in listdetailmodel)
            {
                if (genApp.ListProperty.Where(u => u.ClassName == detailmodel && u.IsGen && u.ControlType == "PopupSelect").Count() > 0)
                {
                    var item = genApp.ListProperty.First(u => u.ClassName == detailmodel && u.IsGen && u.ControlType == "PopupSelect");
                    listdetailmodelpopupselectmodel.Add(item.ClassMap);
                }
            }
            string mainmodel = txtMainModel.Text;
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
