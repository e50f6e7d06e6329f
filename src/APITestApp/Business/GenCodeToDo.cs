/*
 * Builds fixed lists of GenCodeInfo jobs for code generation, each pairing a job name with a
 * target folder and file name. Each constructor derives folders from its arguments and appends
 * jobs in a set order, every one flagged IsGen = true, and ListGenInfo holds the result.
 * GenCodeToDo targets Dart files in a mobile project layout. The list-view and detail variants
 * target Razor views, script partials, controllers and .resx files of an MVC project. The
 * remaining classes declare no members.
 */
using System.Collections.Generic;
using System.IO;

namespace APITestApp.Business
{
    public class GenCodeToDo
    {
        public List<GenCodeInfo> ListGenInfo { get; set; }

        /// <summary>
        /// Folder and file names use the snake forms of the class and module names. If those are
        /// "order_item" and "sales", the view becomes views/order_item_page.dart and the request
        /// file becomes sales_order_item_request.dart.
        /// </summary>
        public GenCodeToDo(string className, string projectFolder, string mobileProjectName, string moduleName)
        {
            string classSnake = CommonService.ConvertToSnakeLower(className);
            string moduleSnake = CommonService.ConvertToSnakeLower(moduleName);
            // Route and view-model folders sit under the mobile project, presentation under the
            // module's own folder, and domain and data under fixed "domain" and "data" folders.
            string routeFolder = Path.Combine(projectFolder, mobileProjectName, "lib", "routes");
            string presentationFolder = Path.Combine(projectFolder, moduleSnake, "lib", "presentation", classSnake);
            string domainFolder = Path.Combine(projectFolder, "domain", "lib", "domain");
            string dataFolder = Path.Combine(projectFolder, "data", "lib", "data");
            string viewModelFolder = Path.Combine(projectFolder, mobileProjectName, "lib", "view_model", classSnake);

            ListGenInfo = new List<GenCodeInfo>();
            // The page and route jobs share routeFolder and differ only in their file suffix.
            AddJob("Mobile_SOLTATO_App_Page", routeFolder, classSnake + "_app_pages.dart", className, moduleName);
            AddJob("Mobile_SOLTATO_App_Route", routeFolder, classSnake + "_app_routes.dart", className, moduleName);
            AddJob("Mobile_SOLTATO_Presentation", presentationFolder, classSnake + ".dart", className, moduleName);
            AddJob("Mobile_SOLTATO_View", Path.Combine(presentationFolder, "views"), classSnake + "_page.dart", className, moduleName);
            AddJob("Mobile_SOLTATO_Controller", Path.Combine(presentationFolder, "controllers"), classSnake + "_controller.dart", className, moduleName);
            AddJob("Mobile_SOLTATO_Binding", Path.Combine(presentationFolder, "bindings"), classSnake + "_binding.dart", className, moduleName);
            // Request and response files are prefixed with the module name, so classes in
            // different modules do not collide.
            AddJob("Mobile_SOLTATO_Domain_Request", Path.Combine(domainFolder, "request"), moduleSnake + "_" + classSnake + "_request.dart", className, moduleName);
            AddJob("Mobile_SOLTATO_Domain_Response", Path.Combine(domainFolder, "response"), moduleSnake + "_" + classSnake + "_response.dart", className, moduleName);
            // The repository, data and repository implementation files are named by module only,
            // so every class in the same module maps to the same target path for these jobs.
            AddJob("Mobile_SOLTATO_Domain_Repository", Path.Combine(domainFolder, "repository"), moduleSnake + "_repository.dart", className, moduleName);
            // Both data jobs write to the same model/<module> folder and differ only by the
            // _resource suffix.
            AddJob("Mobile_SOLTATO_Data", Path.Combine(dataFolder, "model", moduleSnake), moduleSnake + ".dart", className, moduleName);
            AddJob("Mobile_SOLTATO_Data_Model", Path.Combine(dataFolder, "model", moduleSnake), moduleSnake + "_resource.dart", className, moduleName);
            AddJob("Mobile_SOLTATO_Data_Repository", Path.Combine(dataFolder, "repository"), moduleSnake + "_repository_impl.dart", className, moduleName);
            // The store, model and view-model files share viewModelFolder. The model job reuses
            // the presentation job's file name classSnake.dart, but in a different folder.
            AddJob("Mobile_Main_Store", viewModelFolder, classSnake + "_store.dart", className, moduleName);
            AddJob("Mobile_Main_VM_Model", viewModelFolder, classSnake + ".dart", className, moduleName);
            AddJob("Mobile_Main_VM_SPageViewModel", viewModelFolder, classSnake + "_spageviewmodel.dart", className, moduleName);
        }

        /// <summary>
        /// ModelName keeps the original className, not its snake form, and ProjectName stays unset
        /// for these jobs.
        /// </summary>
        private void AddJob(string jobName, string folder, string fileName, string className, string moduleName)
        {
            ListGenInfo.Add(new GenCodeInfo() { JobName = jobName, Folder = folder, FileName = fileName, ModelName = className, ModuleName = moduleName, IsGen = true });
        }
    }

    public class GenCodeListViewToDo
    {
        public List<GenCodeInfo> ListGenInfo { get; set; }

        /// <summary>
        /// mvcName appears twice in the path. With projectFolder "P", mvcName "Web", controller
        /// "Order" and action "Index", the view is P/Web/Web/Views/Order/Index.cshtml and the
        /// script is _Index_JScript.cshtml beside it.
        /// </summary>
        public GenCodeListViewToDo(string action, string controller, string mvcName, string projectFolder)
        {
            string mvcFolder = Path.Combine(projectFolder, mvcName, mvcName);
            string viewFolder = Path.Combine(mvcFolder, "Views", controller);

            ListGenInfo = new List<GenCodeInfo>();
            ListGenInfo.Add(new GenCodeInfo() { JobName = "ListView HTMLView", Folder = viewFolder, FileName = action + ".cshtml", ModelName = action, ProjectName = mvcName, IsGen = true });
            ListGenInfo.Add(new GenCodeInfo() { JobName = "ListView JScript", Folder = viewFolder, FileName = "_" + action + "_JScript.cshtml", ModelName = action, ProjectName = mvcName, IsGen = true });
            // One controller file per controller sits under Controllers/<mvcName>, so every action
            // of that controller targets the same file.
            ListGenInfo.Add(new GenCodeInfo() { JobName = "ListView Update Controller", Folder = Path.Combine(mvcFolder, "Controllers", mvcName), FileName = controller + "Controller.cs", ModelName = action, ProjectName = mvcName, IsGen = true });
            // The resource goes to mvcFolder/Resource/<controller>/<action>.resx.
            ListGenInfo.Add(new GenCodeInfo() { JobName = "ListView_Resource", Folder = Path.Combine(mvcFolder, "Resource", controller), FileName = action + ".resx", ModelName = action, ProjectName = mvcName, IsGen = true });
        }
    }

    public class GenCodePHPToDo
    {
    }

    public class GenCodeDetailToDo
    {
        public List<GenCodeInfo> ListGenInfo { get; set; }

        /// <summary>
        /// Uses the same view layout as the list-view jobs but has no controller job.
        /// </summary>
        public GenCodeDetailToDo(string action, string controller, string mvcName, string projectFolder)
        {
            string mvcFolder = Path.Combine(projectFolder, mvcName, mvcName);
            string viewFolder = Path.Combine(mvcFolder, "Views", controller);

            ListGenInfo = new List<GenCodeInfo>();
            ListGenInfo.Add(new GenCodeInfo() { JobName = "Detail HTMLView", Folder = viewFolder, FileName = action + ".cshtml", ModelName = action, ProjectName = mvcName, IsGen = true });
            ListGenInfo.Add(new GenCodeInfo() { JobName = "Detail JScript", Folder = viewFolder, FileName = "_" + action + "_JScript.cshtml", ModelName = action, ProjectName = mvcName, IsGen = true });
            // The resource goes to mvcFolder/Resources/Views/<controller>/<action>.resx.
            ListGenInfo.Add(new GenCodeInfo() { JobName = "Detail_Resource", Folder = Path.Combine(mvcFolder, "Resources", "Views", controller), FileName = action + ".resx", ModelName = action, ProjectName = mvcName, IsGen = true });
        }
    }

    public class GenCodeProcessToDo
    {
    }

    public class GenCodeDetailImportToDo
    {
    }

    public class GenCodeDashboardToDo
    {
    }

    public class GenCodeReportToDo
    {
    }

    public class GenCodeMobileToDo
    {
    }
}
