/*
 * Turns reflected .NET type names and property names into the strings a code generator needs, and
 * writes HTML or Razor markup for one property at a time. ConvertToSystemType and
 * ChangeValidateType work out a property's short type name, nullability, default control and
 * validation rule. The name helpers produce camelCase, snake_case and spaced labels. The
 * Convert*Control writers append lines to a list the caller owns, choosing markup from
 * PropertyGenInfo.ControlType through ViewControl, EditControl or PDFControl; the detail writers
 * wrap that markup in a Bootstrap column and form group. The file helpers create folders and save
 * or read JSON and text.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace APITestApp.Business
{
    public static class CommonService
    {
        /// <summary>
        /// Maps a full type name to a short name and sets controlType to a default control,
        /// starting from TextBox every time. isNullable is only ever set to true, so the caller
        /// must start it at false.
        /// </summary>
        public static string ConvertToSystemType(string dataTypeFullName, ref bool isNullable, ref string controlType)
        {
            controlType = "TextBox";
            // Generic lists are checked first, so any List`1 name returns the list marker whatever
            // its element type.
            if (dataTypeFullName.StartsWith("System.Collections.Generic.List`1"))
            {
                return DataType.ListObject;
            }
            if (dataTypeFullName.StartsWith("System.Nullable`1[["))
            {
                isNullable = true;
                // The prefix "System.Nullable`1[[" is 19 characters long, so Substring takes the
                // inner type name up to the first comma. For example
                // "System.Nullable`1[[System.DateTime, mscorlib, ...]]" gives "System.DateTime",
                // which recurses to "datetime" with DateTimePicker and then becomes "datetime?".
                string underlying = dataTypeFullName.Substring(19, dataTypeFullName.IndexOf(',') - 19);
                string systemType = ConvertToSystemType(underlying, ref isNullable, ref controlType);
                // An unmapped inner type returns the empty string without "?", but isNullable
                // stays true.
                return string.IsNullOrEmpty(systemType) ? systemType : systemType + "?";
            }
            switch (dataTypeFullName)
            {
                case "System.Int32":
                    return "int";
                case "System.Int64":
                    return "long";
                case "System.Boolean":
                    controlType = "CheckBox";
                    return "bool";
                case "System.Decimal":
                    return "decimal";
                case "System.Double":
                    return "double";
                case "System.DateTime":
                    controlType = "DateTimePicker";
                    return "datetime";
                case "System.Guid":
                    return "guid";
                case "System.String":
                    return "string";
            }
            // Unmapped framework types such as "System.Byte[]" give an empty string, and any name
            // outside "System." such as "TestModels.Order" is treated as "Object".
            return dataTypeFullName.StartsWith("System.") ? string.Empty : "Object";
        }

        public static string ChangeValidateType(PropertyGenInfo p)
        {
            // Only the four numeric types get a numeric rule. The trailing "?" is trimmed so that
            // "long?" matches, but IsNullable alone chooses NumberNull over NumberRequired.
            switch (p.SystemType.TrimEnd('?'))
            {
                case "int":
                case "long":
                case "decimal":
                case "double":
                    return p.IsNullable ? ValidateType.NumberNull : ValidateType.NumberRequired;
            }
            return ValidateType.None;
        }

        public static string ConvertToVariable(this string name)
        {
            // An extension method that lowers only the first character, so "CustomerID" becomes
            // "customerID"; null or empty input is returned as it is.
            return string.IsNullOrEmpty(name) ? name : char.ToLower(name[0]) + name.Substring(1);
        }

        public static string ConvertToSnakeLower(string name)
        {
            // The first alternative puts an underscore before a capital that follows a lowercase
            // letter or digit. The second puts one before a capital-plus-lowercase pair that
            // follows a capital, which keeps acronyms together: "CustomerID" becomes "Customer_ID"
            // and then "customer_id", and "XMLFile" becomes "xml_file". Only one group matches at
            // each position, so "_$1$2" inserts a single underscore.
            return Regex.Replace(name, "(?<=[a-z0-9])([A-Z])|(?<=[A-Z])([A-Z][a-z])", "_$1$2").ToLower();
        }
    
        public static string ConvertToDisplay(string name)
        {
            // Inserts a space before every uppercase letter except the first character, so
            // "OrderDate" gives "Order Date" but "CustomerID" gives "Customer I D".
            return string.Concat(name.Select((c, i) => char.IsUpper(c) && i > 0 ? " " + c : c.ToString()));
        }

        public static void CreateFolder(string folder)
        {
            // Also creates any missing parent folders, and does nothing when the folder already
            // exists.
            Directory.CreateDirectory(folder);
        }

        public static void WriteJsonToFile(string fileName, object data)
        {
            // Overwrites the file with indented JSON produced by Json.NET.
            File.WriteAllText(fileName, JsonConvert.SerializeObject(data, Formatting.Indented));
        }

        public static string ReadFromFile(string fileName)
        {
            return File.ReadAllText(fileName);
        }

        public static void ConvertToTableViewHtmlControl(List<string> lines, PropertyGenInfo p, string theme)
        {
            // The table writers add one cell line per property; the row markup is left to the
            // caller.
            lines.Add(string.Format("{0}", "    <td>" + ViewControl(p) + "</td>"));
        }

        public static void ConvertToTableEditHtmlControl(List<string> lines, PropertyGenInfo p, GenCodeInfo genInf, string theme)
        {
            lines.Add(string.Format("{0}", "    <td>" + EditControl(p) + "</td>"));
        }

        public static void ConvertToViewDetailHTMLControl(List<string> lines, PropertyGenInfo p, GenCodeInfo genInf, string width, List<ClassGenInfo> listClass, int count, string resourceLabel, string theme)
        {
            AddFormGroup(lines, count, resourceLabel, ViewControl(p));
        }

        public static void ConvertToEditDetailHTMLControl(List<string> lines, PropertyGenInfo p, GenCodeInfo genInf, string width, List<ClassGenInfo> listClass, int count, string resourceLabel, string theme)
        {
            AddFormGroup(lines, count, resourceLabel, EditControl(p));
        }

        public static void ConvertToTableViewPDFControl(List<string> lines, PropertyGenInfo p, string theme)
        {
            lines.Add(string.Format("{0}", "            <td>" + PDFControl("p", p) + "</td>"));
        }

        public static void ConvertToPDFViewDetailHTMLControl(List<string> lines, PropertyGenInfo p, GenCodeInfo genInf, string modelID, List<ClassGenInfo> listClass, int count, string resourceLabel, string theme, string mastermodel)
        {
            AddFormGroup(lines, count, resourceLabel, PDFControl("Model." + mastermodel, p));
        }

        private static void AddFormGroup(List<string> lines, int count, string resourceLabel, string control)
        {
            // Emits six lines: a column div, a form group, a label, the control and two closing
            // tags. The width is 12 / count with integer division and never drops below 1: count 3
            // gives col-md-4, 5 gives col-md-2, and 13 or more gives col-md-1. A count of 0 throws
            // DivideByZeroException.
            lines.Add(string.Format("{0}", "                <div class=\"col-md-" + Math.Max(1, 12 / count) + "\">"));
            lines.Add(string.Format("{0}", "                    <div class=\"form-group\">"));
            lines.Add(string.Format("{0}", "                        <label class=\"control-label\">" + resourceLabel + "</label>"));
            lines.Add(string.Format("{0}", "                        " + control));
            lines.Add(string.Format("{0}", "                    </div>"));
            lines.Add(string.Format("{0}", "                </div>"));
        }

        private static string ViewControl(PropertyGenInfo p)
        {
            // Read-only Knockout bindings. Control types without a case fall back to a text span,
            // so DateTimePicker shows the raw bound value.
            switch (p.ControlType)
            {
                case "CheckBox":
                    return "<input type=\"checkbox\" disabled=\"disabled\" data-bind=\"checked:" + p.PropertyName + "\" />";
                case "UploadImage":
                    return "<img style=\"max-height:60px\" data-bind=\"attr:{src:" + p.PropertyName + "}\" />";
                case "UploadFile":
                    return "<a target=\"_blank\" data-bind=\"attr:{href:" + p.PropertyName + "}, text:" + p.PropertyName + "\"></a>";
                default:
                    return "<span data-bind=\"text:" + p.PropertyName + "\"></span>";
            }
        }

        private static string PDFControl(string item, PropertyGenInfo p)
        {
            // Emits Razor expressions instead of bindings and reads the property through item,
            // such as "p" in table rows or "Model." plus the master model in detail forms, giving
            // for example "@p.Amount". Dates are formatted as dd/MM/yyyy.
            switch (p.ControlType)
            {
                case "CheckBox":
                    return "<input type=\"checkbox\" disabled=\"disabled\" @(" + item + "." + p.PropertyName + " == true ? \"checked\" : \"\") />";
                case "DateTimePicker":
                    return "@string.Format(\"{0:dd/MM/yyyy}\", " + item + "." + p.PropertyName + ")";
                case "UploadImage":
                    return "<img style=\"max-height:60px\" src=\"@" + item + "." + p.PropertyName + "\" />";
                default:
                    return "@" + item + "." + p.PropertyName;
            }
        }

        private static string EditControl(PropertyGenInfo p)
        {
            switch (p.ControlType)
            {
                case "CheckBox":
                    return "<input type=\"checkbox\" data-bind=\"checked:" + p.PropertyName + "\" />";
                case "DropDownList":
                    // DropDownList takes its options from the root view model named after
                    // ClassMap. For example, ClassMap "Shipper" binds options to
                    // $root.ShippersVM().ArrShipper, with PropertyName used as both text and
                    // value.
                    return "<select class=\"form-control\" data-bind=\"options:$root." + p.ClassMap + "sVM().Arr" + p.ClassMap + ", optionsText:'" + p.PropertyName + "', optionsValue:'" + p.PropertyName + "', value:" + p.PropertyName + "\"></select>";
                case "TextArea":
                case "HTMLEditor":
                    return "<textarea class=\"form-control\" rows=\"3\" data-bind=\"value:" + p.PropertyName + "\"></textarea>";
                case "DateTimePicker":
                    return "<input type=\"date\" class=\"form-control\" data-bind=\"value:" + p.PropertyName + "\" />";
                case "PopupSelect":
                    // PopupSelect is read-only and opens the modal whose id is "popupSearch" plus
                    // ClassMap.
                    return "<input type=\"text\" class=\"form-control\" readonly=\"readonly\" data-toggle=\"modal\" data-target=\"#popupSearch" + p.ClassMap + "\" data-bind=\"value:" + p.PropertyName + "\" />";
                case "UploadImage":
                case "UploadFile":
                    // File inputs bind only their title to the property value.
                    return "<input type=\"file\" class=\"form-control\" data-bind=\"attr:{title:" + p.PropertyName + "}\" />";
                default:
                    return "<input type=\"text\" class=\"form-control\" data-bind=\"value:" + p.PropertyName + "\" />";
            }
        }
    }
}
