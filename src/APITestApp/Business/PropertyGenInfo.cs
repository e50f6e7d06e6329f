/*
 * Describes one property to generate: its class, name and label, its source and short types,
 * nullability, validation and control types, the mapped class, and its order, group and column
 * placement.
 */
namespace APITestApp.Business
{
    public class PropertyGenInfo
    {
        public bool IsGen { get; set; }
        public bool IsShow { get; set; }
        public string ClassName { get; set; }
        public string PropertyName { get; set; }
        public string PropertyLabel { get; set; }
        public string DataTypeName { get; set; }
        public string SystemType { get; set; }
        public bool IsNullable { get; set; }
        public string ValidateType { get; set; }
        public string ControlType { get; set; }
        public string ClassMap { get; set; }
        public int OrderNo { get; set; }
        public int Group { get; set; }
        public int Column { get; set; }
        public bool IsPrimaryKey { get; set; }
    }
}
