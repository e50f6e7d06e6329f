/*
 * Builds an in-memory model of the classes and properties found in a set of assemblies. The
 * constructor loads each named assembly through DynaInvoke and enumerates its class types by
 * reflection. For each class it adds a ClassGenInfo to ListClass and one PropertyGenInfo per
 * non-collection property to ListProperty. CommonService maps each property to a system type,
 * control type and validation type. An exception raised while handling one type is swallowed, so
 * the scan goes on with the next type.
 */
using APITestApp.Business;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace APITestApp
{
    public class GenApp
    {
        /// <summary>
        /// Flat list of the properties of every scanned class; each entry's ClassName links it back
        /// to its class.
        /// </summary>
        public List<PropertyGenInfo> ListProperty { get; set; }
        public List<ClassGenInfo> ListClass { get; set; }
        public GenCodeToDo GenToDo { get; set; }
        public GenCodePHPToDo GenPHPToDo { get; set; }
        public GenCodeDetailToDo GenDetailToDo { get; set; }
        public GenCodeProcessToDo GenProcessToDo { get; set; }
        public GenCodeListViewToDo GenCodeListViewToDo { get; set; }
        public GenCodeDetailImportToDo GenDetailImportToDo { get; set; }
        public GenCodeDashboardToDo GenDashboardToDo { get; set; }
        public GenCodeReportToDo GenReportToDo { get; set; }
        public GenCodeMobileToDo GenMobileToDo { get; set; }

        public string ProjectFolder { get; set; }
        public string MVCName { get; set; }
        public string APIName { get; set; }
        /// <summary>
        /// Fills both lists in the order the assembly names are given; an assembly for which
        /// InitAssemblyInstance returns false is skipped without error.
        /// </summary>
        public GenApp(List<string> listAssemblyName)
        {
            this.ListProperty = new List<PropertyGenInfo>();
            this.ListClass = new List<ClassGenInfo>();
            foreach (var assemblyName in listAssemblyName)
            {
                if (DynaInvoke.InitAssemblyInstance(assemblyName))
                {
                    var _assembly = (Assembly)DynaInvoke.AssemblyReferences[assemblyName];

                    if (_assembly == null) throw new ArgumentNullException("assembly");

                    Type[] _types;
                    try
                    {
                        _types = _assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        // When some types fail to load, ex.Types holds null in their slots;
                        // dropping the nulls lets the types that did load still be scanned.
                        _types = ex.Types.Where(t => t != null).ToArray();
                    }

                    try
                    {
                        foreach (var t in _types)
                        {
                            try
                            {
                                if (t.IsClass == true)
                                {
                                    // Keeps the text after the last dot of the full name, e.g.
                                    // "Shop.Models.Customer": the last dot is at 11 and the length
                                    // is 20, so Substring(12, 8) gives "Customer"; a name with no
                                    // dot is kept whole.
                                    var className = t.FullName.Substring(t.FullName.LastIndexOf('.') + 1, t.FullName.Length - t.FullName.LastIndexOf('.') - 1);
                                    // The class is listed before its properties are read, so if a
                                    // later step throws, it stays in ListClass with only the
                                    // properties added so far.
                                    this.ListClass.Add(new ClassGenInfo() { ClassName = className });
                                    DynaInvoke.InitClassInstance(assemblyName, className, null);
                                    DynaInvoke.DynaClassInfo dynaClassInfo = DynaInvoke.GetClassReference(assemblyName, className);

                                    PropertyInfo[] _properties = dynaClassInfo.type.GetProperties();

                                    // Drops properties whose type name contains ICollection, such
                                    // as ICollection`1.
                                    var listProperty = _properties.Where(p => p.PropertyType.Name.Contains("ICollection") == false).ToList();

                                    // Only the first property returned for each class is tested as
                                    // a primary key; this loop never sets IsPrimaryKey on later
                                    // properties.
                                    var isFirst = false;

                                    foreach (var p in listProperty)
                                    {
                                        PropertyGenInfo prop = new PropertyGenInfo();
                                        // DeclaringType is the class that declares the property,
                                        // so an inherited property carries its base class name
                                        // rather than className.
                                        prop.ClassName = p.DeclaringType.Name;
                                        prop.DataTypeName = p.PropertyType.FullName;
                                        prop.PropertyName = p.Name;
                                        bool isNullable = false;
                                        string controlType = null;
                                        prop.SystemType = CommonService.ConvertToSystemType(prop.DataTypeName, ref isNullable, ref controlType);
                                        prop.IsNullable = isNullable;

                                        // Add control type and validation
                                        prop.ControlType = controlType;
                                        prop.ValidateType = "None";

                                        if (isFirst == false)
                                        {
                                            prop.IsPrimaryKey = (prop.PropertyName == "Id" || prop.PropertyName.EndsWith("ID"));
                                            isFirst = true;
                                        }
                                        // A property is generated and shown only when
                                        // ConvertToSystemType returned a non-empty system type.
                                        prop.IsGen = !string.IsNullOrEmpty(prop.SystemType);

                                        prop.IsShow = prop.IsGen;

                                        // Runs after every other field is set, so the validation
                                        // rule receives the fully populated property.
                                        prop.ValidateType = CommonService.ChangeValidateType(prop);
                                        this.ListProperty.Add(prop);
                                    }
                                }
                            }
                            catch (Exception)
                            { }
                        }
                    }
                    catch (Exception)
                    { }
                }
            }
        }
    }
}
