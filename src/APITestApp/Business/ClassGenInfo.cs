/*
 * Holds display metadata for one class (title, display type, order number, group and column) plus
 * a list of PropertyGenInfo entries for its properties.
 */
using System.Collections.Generic;

namespace APITestApp.Business
{
    public class ClassGenInfo
    {
        public string ClassName { get; set; }
        public string Title { get; set; }
        public string DisplayType { get; set; }
        public int OrderNo { get; set; }
        public int Group { get; set; }
        public int Column { get; set; }
        public List<PropertyGenInfo> ListProperty { get; set; }
    }
}
