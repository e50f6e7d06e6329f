/*
 * Settings for a list view page: action, controller, main model, view type, title, layout and the
 * detail models it includes.
 */
using System.Collections.Generic;

namespace APITestApp.Business
{
    public class ListViewListConfig
    {
        public string Action { get; set; }
        public string Controller { get; set; }
        public string MainModel { get; set; }
        public string ViewType { get; set; }
        public string Title { get; set; }
        public string Layout { get; set; }
        public List<ClassGenInfo> ListDetailModel { get; set; }
    }
}
