/*
 * Uses xUnit to check CommonService: type mapping with its nullable flag and default control, the
 * choice of validation rule, name casing, and the edit and detail markup writers. It also checks
 * what DynaInvoke returns for an assembly file that does not exist. Each theory row passes one
 * input and its expected output through a shared assertion body.
 */
using System.Collections.Generic;
using APITestApp.Business;
using Xunit;

namespace APITestApp.Tests
{
    public class CommonServiceTests
    {
        [Theory]
        [InlineData("System.Int32", "int", false, "TextBox")]
        [InlineData("System.Nullable`1[[System.DateTime, mscorlib, Version=4.0.0.0, Culture=neutral, PublicKeyToken=b77a5c561934e089]]", "datetime?", true, "DateTimePicker")]
        [InlineData("System.Boolean", "bool", false, "CheckBox")]
        [InlineData("System.Collections.Generic.List`1[[TestModels.OrderDetail, TestModels, Version=1.0.0.0, Culture=neutral, PublicKeyToken=null]]", "ListObject", false, "TextBox")]
        [InlineData("TestModels.Order", "Object", false, "TextBox")]
        [InlineData("System.Byte[]", "", false, "TextBox")]
        public void ConvertToSystemTypeMapsTypeNullableAndControl(string fullName, string systemType, bool nullable, string control)
        {
            // Both ref values start fresh for each row. isNullable must be false because the
            // method only ever sets it to true, and controlType is overwritten with TextBox before
            // any mapping happens.
            bool isNullable = false;
            string controlType = null;

            // The Byte[] row expects an empty string because it is a System type with no mapping.
            // The List row expects the list marker and keeps TextBox.
            Assert.Equal(systemType, CommonService.ConvertToSystemType(fullName, ref isNullable, ref controlType));
            Assert.Equal(nullable, isNullable);
            Assert.Equal(control, controlType);
        }

        [Theory]
        [InlineData("decimal", false, "NumberRequired")]
        [InlineData("long?", true, "NumberNull")]
        [InlineData("string", false, "None")]
        public void ChangeValidateTypeRequiresNumbersUnlessNullable(string systemType, bool nullable, string validateType)
        {
            // Only SystemType and IsNullable matter here. The "long?" row shows that a type with
            // the suffix trimmed still counts as a number.
            var p = new PropertyGenInfo { SystemType = systemType, IsNullable = nullable };

            Assert.Equal(validateType, CommonService.ChangeValidateType(p));
        }

        [Fact]
        public void NamesConvertToVariableAndSnakeCase()
        {
            Assert.Equal("customerID", "CustomerID".ConvertToVariable());
            Assert.Equal("order_detail", CommonService.ConvertToSnakeLower("OrderDetail"));
            // This checks that the trailing acronym stays one word, giving "customer_id" and not
            // "customer_i_d".
            Assert.Equal("customer_id", CommonService.ConvertToSnakeLower("CustomerID"));
        }

        [Fact]
        public void InitAssemblyInstanceReturnsFalseForAFileThatIsNoAssembly()
        {
            // A path that does not exist must return false. The next assertion expects
            // AssemblyReferences to give null for that same path.
            Assert.False(DynaInvoke.InitAssemblyInstance("/nonexistent/Models.dll"));
            Assert.Null(DynaInvoke.AssemblyReferences["/nonexistent/Models.dll"]);
        }
    
        [Theory]
        [InlineData("CheckBox", "<input type=\"checkbox\" data-bind=\"checked:ShipperID\" />")]
        [InlineData("DateTimePicker", "<input type=\"date\" class=\"form-control\" data-bind=\"value:ShipperID\" />")]
        [InlineData("DropDownList", "options:$root.ShippersVM().ArrShipper")]
        [InlineData("PopupSelect", "data-target=\"#popupSearchShipper\"")]
        [InlineData("TextArea", "<textarea class=\"form-control\" rows=\"3\" data-bind=\"value:ShipperID\"></textarea>")]
        public void EditWritersBindEachControlTypeToItsProperty(string controlType, string markup)
        {
            var lines = new List<string>();
            // ClassMap "Shipper" drives the DropDownList and PopupSelect rows, which expect
            // "ShippersVM().ArrShipper" and "#popupSearchShipper".
            var p = new PropertyGenInfo { PropertyName = "ShipperID", ControlType = controlType, ClassMap = "Shipper" };

            CommonService.ConvertToTableEditHtmlControl(lines, p, new GenCodeInfo(), "homer");

            // Assert.Single fails the test unless the table edit writer adds exactly one line, the
            // td cell holding the control.
            Assert.Contains(markup, Assert.Single(lines));
        }

        [Fact]
        public void DetailWritersShareTheRowBetweenTheGroupsProperties()
        {
            var lines = new List<string>();
            var p = new PropertyGenInfo { PropertyName = "IsPaid", ControlType = "CheckBox" };

            // Count 3 gives col-md-4 in the first line. Following AddFormGroup's line order, the
            // label is the third line and the disabled checkbox is the fourth.
            CommonService.ConvertToViewDetailHTMLControl(lines, p, new GenCodeInfo(), "", new List<ClassGenInfo>(), 3, "@Label_IsPaid", "homer");

            Assert.Contains("<div class=\"col-md-4\">", lines[0]);
            Assert.Contains("@Label_IsPaid", lines[2]);
            Assert.Contains("<input type=\"checkbox\" disabled=\"disabled\" data-bind=\"checked:IsPaid\" />", lines[3]);
        }
    }
}
