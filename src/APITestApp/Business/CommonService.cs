using System.Text.RegularExpressions;

namespace APITestApp.Business
{
    public static class CommonService
    {
        public static string ConvertToSystemType(string dataTypeFullName, ref bool isNullable, ref string controlType)
        {
            controlType = "TextBox";
            if (dataTypeFullName.StartsWith("System.Collections.Generic.List`1"))
            {
                return DataType.ListObject;
            }
            if (dataTypeFullName.StartsWith("System.Nullable`1[["))
            {
                isNullable = true;
                string underlying = dataTypeFullName.Substring(19, dataTypeFullName.IndexOf(',') - 19);
                string systemType = ConvertToSystemType(underlying, ref isNullable, ref controlType);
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
            return dataTypeFullName.StartsWith("System.") ? string.Empty : "Object";
        }

        public static string ChangeValidateType(PropertyGenInfo p)
        {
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
            return string.IsNullOrEmpty(name) ? name : char.ToLower(name[0]) + name.Substring(1);
        }

        public static string ConvertToSnakeLower(string name)
        {
            return Regex.Replace(name, "(?<=[a-z0-9])([A-Z])|(?<=[A-Z])([A-Z][a-z])", "_$1$2").ToLower();
        }
    }
}
