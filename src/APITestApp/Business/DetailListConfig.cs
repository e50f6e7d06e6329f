/*
 * Settings for generating one master-detail view: routing names, view type, control bar, title,
 * the PDF export flag, the property rows and the detail models.
 */
using System.Collections.Generic;

namespace APITestApp.Business
{
    public class DetailListConfig
    {
        public string Action { get; set; }
        public string Controller { get; set; }
        public string ControlBar { get; set; }
        public string MainModel { get; set; }
        public string ViewType { get; set; }
        public string MasterModel { get; set; }
        public string Title { get; set; }
        public bool ExportPDF { get; set; }
        public List<PropertyGenInfo> ListProperty { get; set; }
        public List<ClassGenInfo> ListDetailModel { get; set; }
    }
}
