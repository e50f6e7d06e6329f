using System.IO;
using System.Linq;
using System.Windows.Forms;
using APITestApp.Business;
using Xunit;

namespace APITestApp.Tests
{
    public class FormGenDetailTests
    {
        private static FormGenDetail OpenFromMainForm(string folder)
        {
            var form = MainFormTests.OpenFormWithModels<FormGenDetail>(folder, "btnGenDetail_Click");
            TestHelper.Get<ComboBox>(form, "cmbMaster").Text = "Order";
            form.ListDetailModel.Add(new ClassGenInfo { ClassName = "OrderDetail" });
            form.ListDetailModel.Add(new ClassGenInfo { ClassName = "Customer" });
            form.ListDetailModel.Add(new ClassGenInfo());
            TestHelper.Get<TextBox>(form, "txtController").Text = "Orders";
            TestHelper.Get<TextBox>(form, "txtAction").Text = "ViewOrder";
            TestHelper.Get<TextBox>(form, "txtMainModel").Text = "Order";
            return form;
        }

        [Fact]
        public void GenerateWritesMasterDetailPageScriptResourcesAndPdfView()
        {
            string folder = TestHelper.NewFolder();
            string mvc = Path.Combine(folder, MySettings.MVCProjectName, MySettings.MVCProjectName);
            string views = Path.Combine(mvc, "Views", "Orders");
            using (var form = OpenFromMainForm(folder))
            {
                TestHelper.Get<ComboBox>(form, "cmbViewType").Text = "MasterDetailsView";
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                string view = File.ReadAllText(Path.Combine(views, "ViewOrder.cshtml"));
                Assert.Contains("<partial name=\"_ViewOrder_JScript\" />", view);
                Assert.Contains("<span data-bind=\"text:CustomerName\"></span>", view);
                Assert.Contains("<td><span data-bind=\"text:ProductName\"></span></td>", view);
                Assert.DoesNotContain("value:ProductName", view);
                Assert.Contains("var ViewOrderViewModel = function () {", File.ReadAllText(Path.Combine(views, "_ViewOrder_JScript.cshtml")));
                string resource = File.ReadAllText(Path.Combine(mvc, "Resources", "Views", "Orders", "ViewOrder.resx"));
                Assert.Contains("Order_Label_CustomerName", resource);
                Assert.Contains("OrderDetail_Label_ProductName", resource);
                Assert.False(File.Exists(Path.Combine(views, "OrderPDF.cshtml")));

                TestHelper.Get<TextBox>(form, "txtAction").Text = "EditOrder";
                TestHelper.Get<ComboBox>(form, "cmbViewType").Text = "MasterDetailsEdit";
                TestHelper.Get<CheckBox>(form, "chkExportPDF").Checked = true;
                TestHelper.Get<TextBox>(form, "txtTheme").Text = "inspinia";
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                Assert.Contains("data-bind=\"value:ProductName\"", File.ReadAllText(Path.Combine(views, "EditOrder.cshtml")));
                Assert.Contains("self.exportPDFReport = function () {", File.ReadAllText(Path.Combine(views, "_EditOrder_JScript.cshtml")));
                string pdf = File.ReadAllText(Path.Combine(views, "OrderPDF.cshtml"));
                Assert.Contains("@Model.Order.CustomerName", pdf);
                Assert.Contains("@foreach(var p in Model.Order.OrderDetails){", pdf);
                Assert.Contains("<td>@p.ProductName</td>", pdf);
            }
        }

        [Fact]
        public void SaveConfigThenLoadConfigRestoresFieldsMasterPropertiesAndDetails()
        {
            string folder = TestHelper.NewFolder();
            string configFile;
            using (var form = OpenFromMainForm(folder))
            {
                TestHelper.Get<TextBox>(form, "txtTitle").Text = "Order";
                form.ListProperty.Single(p => p.PropertyName == "Total").IsGen = false;
                TestHelper.Call(form, "SaveConfig");
                configFile = MySettings.ConfigFolder + MySettings.MVCProjectName + "/Detail_Orders_Order.gconfig";
                Assert.True(File.Exists(configFile));
            }
            using (var form = OpenFromMainForm(folder))
            {
                TestHelper.Get<ComboBox>(form, "cmbMaster").Text = "Customer";
                TestHelper.Get<TextBox>(form, "txtAction").Text = "Other";

                TestHelper.Call(form, "LoadConfig", configFile);

                Assert.Equal("ViewOrder", TestHelper.Get<TextBox>(form, "txtAction").Text);
                Assert.Equal("Order", TestHelper.Get<ComboBox>(form, "cmbMaster").Text);
                Assert.False(form.ListProperty.Single(p => p.PropertyName == "Total").IsGen);
                Assert.True(form.ListProperty.Single(p => p.PropertyName == "CustomerName").IsGen);
                Assert.Equal(new[] { "OrderDetail", "Customer" }, form.ListDetailModel.Select(m => m.ClassName));
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));
            }
            File.Delete(configFile);
        }
    }
}
