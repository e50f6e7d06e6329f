/*
 * Lets the user edit generation settings for one class's properties in a grid. The constructor
 * stores the GenApp and class name. On Load, that class's properties are filtered from
 * genApp.ListProperty and given a default validation. They are then bound through GridSource to
 * the grid, whose ClassMap column offers the class names in genApp.ListClass.
 */
using APITestApp.Business;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace APITestApp
{
    public partial class FormGenDetailModelConfig : Form
    {
        private BindingSource _gridSource;

        /// <summary>
        /// Created on first access, so the grid and Load share one BindingSource.
        /// </summary>
        private BindingSource GridSource
        {
            get
            {
                if (_gridSource == null)
                    _gridSource = new BindingSource();
                return _gridSource;
            }
        }

        public GenApp genApp { get; set; }

        public List<PropertyGenInfo> ListProperty { get; set; }

        public string ClassName { get; set; }

        public FormGenDetailModelConfig(GenApp _genApp, string classname)
        {
            genApp = _genApp;
            ClassName = classname;
            InitializeComponent();
        }

        private void FormGenDetailModelConfig_Load(object sender, EventArgs e)
        {
            // Only the designer's columns appear, bound by their DataPropertyName values.
            gvProperty.AutoGenerateColumns = false;
            ListProperty = new List<PropertyGenInfo>();
            // Audit fields and the class's own key are excluded; for class "Order" that key is
            // "OrderID".
            var exceptString = new string[] { "CreatedBy", "CreatedDate", "Active",
                "ModifiedBy", "ModifiedDate", ClassName + "ID" };
            // The class name match ignores case, and properties whose SystemType is blank or
            // "Object" are dropped.
            ListProperty = genApp.ListProperty.Where(
                c => c.ClassName.ToLower().Equals(ClassName.ToLower())
                && !exceptString.Contains(c.PropertyName)
                && c.SystemType != "Object"
                && !string.IsNullOrWhiteSpace(c.SystemType)).ToList();
            foreach (var s in ListProperty)
            {
                if (exceptString.Contains(s.PropertyName))
                {
                    s.IsGen = false;
                }

                // Generated properties start at "None" and become "Required" when the name
                // contains "ID" (case-sensitive) and the property is nullable, as with a nullable
                // "CustomerID".
                if (s.IsGen)
                {
                    s.ValidateType = "None";
                    if (s.PropertyName.Contains("ID") && s.IsNullable)
                    {
                        s.ValidateType = "Required";
                    }
                }
            }
            txtClassName.Text = ClassName;
            // ClassMap cells store and show the chosen class's ClassName.
            colClassMap.DataSource = genApp.ListClass.ToList();
            colClassMap.ValueMember = "ClassName";
            colClassMap.DisplayMember = "ClassName";
            GridSource.DataSource = ListProperty;
            gvProperty.DataSource = GridSource;
        }

        private void FormGenDetailModelConfig_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void FormGenDetailModelConfig_FormClosing(object sender, FormClosingEventArgs e)
        {

        }
    }
}
