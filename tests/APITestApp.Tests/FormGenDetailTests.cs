using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using APITestApp.Business;
using Xunit;

namespace APITestApp.Tests
{
    public class FormGenDetailTests
    {
        /// <summary>
        /// The form is opened through the main form's handler so the models are loaded. The detail
        /// list includes a nameless entry and one named Empty, which the generated script must
        /// leave out.
        /// </summary>
        private static FormGenDetail OpenFromMainForm(string folder)
        {
            var form = MainFormTests.OpenFormWithModels<FormGenDetail>(folder, "btnGenDetail_Click");
            TestHelper.Get<ComboBox>(form, "cmbMaster").Text = "Order";
            form.ListDetailModel.Add(new ClassGenInfo { ClassName = "OrderDetail" });
            form.ListDetailModel.Add(new ClassGenInfo { ClassName = "Customer" });
            form.ListDetailModel.Add(new ClassGenInfo());
            form.ListDetailModel.Add(new ClassGenInfo { ClassName = "Empty" });
            TestHelper.Get<TextBox>(form, "txtController").Text = "Orders";
            TestHelper.Get<TextBox>(form, "txtAction").Text = "ViewOrder";
            TestHelper.Get<TextBox>(form, "txtMainModel").Text = "Order";
            return form;
        }

        [Fact]
        public void GenerateWritesMasterDetailPageScriptResourcesAndPdfView()
        {
            string folder = TestHelper.NewFolder();
            // The MVC project name is nested twice in the output path.
            string mvc = Path.Combine(folder, MySettings.MVCProjectName, MySettings.MVCProjectName);
            string views = Path.Combine(mvc, "Views", "Orders");
            using (var form = OpenFromMainForm(folder))
            {
                TestHelper.Get<ComboBox>(form, "cmbViewType").Text = "MasterDetailsView";
                TestHelper.Get<GenApp>(form, "genApp").ListProperty.Single(p => p.PropertyName == "Name").ClassMap = "OrderDetail";
                // ExecuteGenCode reports success as a bool.
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                string view = File.ReadAllText(Path.Combine(views, "ViewOrder.cshtml"));
                Assert.Contains("<partial name=\"_ViewOrder_JScript\" />", view);
                Assert.Contains("<span data-bind=\"text:CustomerName\"></span>", view);
                Assert.Contains("<td><span data-bind=\"text:ProductName\"></span></td>", view);
                // The view page shows detail cells as read-only text spans, never as value
                // bindings.
                Assert.DoesNotContain("value:ProductName", view);
                string script = File.ReadAllText(Path.Combine(views, "_ViewOrder_JScript.cshtml"));
                Assert.Contains("var ViewOrderViewModel = function () {", script);
                Assert.Contains("var orderDetailsVM = new OrderDetailsViewModel();", script);
                Assert.Contains("setSearchParam(\"OrderID\",+self.orderVM().orderID());", script);
                // Variable names keep the camel-cased class name, giving "orderDetailsVM" and not
                // a fully lowercased form.
                Assert.DoesNotContain("orderdetailsVM", script);
                Assert.DoesNotContain("Empty", script);
                string resource = File.ReadAllText(Path.Combine(mvc, "Resources", "Views", "Orders", "ViewOrder.resx"));
                Assert.Contains("Order_Label_CustomerName", resource);
                Assert.Contains("OrderDetail_Label_ProductName", resource);
                // The Remove tooltip resource is written once, even with several detail models.
                Assert.Single(Regex.Matches(resource, "\"Order_Button_Tooltip_Remove\""));
                // A PDF view is only generated when chkExportPDF is checked.
                Assert.False(File.Exists(Path.Combine(views, "OrderPDF.cshtml")));

                TestHelper.Get<TextBox>(form, "txtAction").Text = "EditOrder";
                TestHelper.Get<ComboBox>(form, "cmbViewType").Text = "MasterDetailsEdit";
                TestHelper.Get<CheckBox>(form, "chkExportPDF").Checked = true;
                TestHelper.Get<ComboBox>(form, "cmbControlBar").Text = "EditBar";
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                string homerView = File.ReadAllText(Path.Combine(views, "EditOrder.cshtml"));
                Assert.Contains("@inject IViewLocalizer Localizer", homerView);
                Assert.Contains("data-bind=\"with:$root.orderDetailsVM\"", homerView);
                Assert.Contains("data-bind=\"click: $root.startEditOrder \"", homerView);
                Assert.Contains("click: $root.deleteOrder\"", homerView);
                string editScript = File.ReadAllText(Path.Combine(views, "_EditOrder_JScript.cshtml"));
                Assert.Contains("<script src=\"~/Viewmodel/Order/_OrderJScript.js\" type=\"text/javascript\"></script>", editScript);
                Assert.Contains("self.exportPDFReport = function () {", editScript);
                Assert.Contains("\"/\" + self.orderVM().order().id();", editScript);

                // Under this theme the edit view binds detail cells with value bindings.
                TestHelper.Get<TextBox>(form, "txtTheme").Text = "inspinia";
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                Assert.Contains("data-bind=\"value:ProductName\"", File.ReadAllText(Path.Combine(views, "EditOrder.cshtml")));
                // The checkbox is still checked from the previous run, so this run writes the PDF
                // view named after the main model.
                string pdf = File.ReadAllText(Path.Combine(views, "OrderPDF.cshtml"));
                Assert.Contains("@Model.Order.CustomerName", pdf);
                Assert.Contains("@foreach(var p in Model.Order.OrderDetails){", pdf);
                Assert.Contains("<td>@p.ProductName</td>", pdf);
            }
        }

        /// <summary>
        /// The second detail entry is also OrderDetail, so the duplicates become orderDetail1 and
        /// orderDetail2. The lookups alternate via i % 2: ShipperID and Total map to Customer, and
        /// CustomerName and OrderDate map to Order. Each model is numbered separately, which gives
        /// customer1, customer2, order1 and order2.
        /// </summary>
        [Fact]
        public void RepeatedDetailAndInterleavedLookupModelsAreNumberedPerModel()
        {
            string folder = TestHelper.NewFolder();
            string views = Path.Combine(folder, MySettings.MVCProjectName, MySettings.MVCProjectName, "Views", "Orders");
            using (var form = OpenFromMainForm(folder))
            {
                form.ListDetailModel[1].ClassName = "OrderDetail";
                var lookups = new[] { "ShipperID", "CustomerName", "Total", "OrderDate" };
                for (int i = 0; i < lookups.Length; i++)
                {
                    var p = form.ListProperty.Single(u => u.PropertyName == lookups[i]);
                    p.ControlType = "DropDownList";
                    p.ClassMap = i % 2 == 0 ? "Customer" : "Order";
                }
                TestHelper.Get<ComboBox>(form, "cmbViewType").Text = "MasterDetailsView";
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                // The view page numbers the duplicate detail model as well.
                Assert.Contains("self.orderDetail2sVM(orderDetail2sVM);", File.ReadAllText(Path.Combine(views, "_ViewOrder_JScript.cshtml")));

                TestHelper.Get<TextBox>(form, "txtAction").Text = "EditOrder";
                TestHelper.Get<ComboBox>(form, "cmbViewType").Text = "MasterDetailsEdit";
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                string script = File.ReadAllText(Path.Combine(views, "_EditOrder_JScript.cshtml"));
                foreach (var name in new[] { "customer1", "customer2", "order1", "order2" })
                {
                    Assert.Contains("self." + name + "sVM = ko.observable(null);", script);
                }
                Assert.Contains("self.orderDetail1sVM().arrOrderDetail(), function(orderDetail1){", script);
                Assert.Contains("self.orderDetail2sVM().startEditOrderDetail(orderDetail2);", script);
                Assert.Contains("self.orderDetail2sVM().cancelEditOrderDetail(orderDetail2);", script);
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
                // Controller Orders and model Order give Detail_Orders_Order.gconfig under the
                // project's config folder.
                configFile = MySettings.ConfigFolder + MySettings.MVCProjectName + "/Detail_Orders_Order.gconfig";
                Assert.True(File.Exists(configFile));
            }
            using (var form = OpenFromMainForm(folder))
            {
                // These fields are changed so that loading has to overwrite them.
                TestHelper.Get<ComboBox>(form, "cmbMaster").Text = "Customer";
                TestHelper.Get<TextBox>(form, "txtAction").Text = "Other";

                TestHelper.Call(form, "LoadConfig", configFile);

                Assert.Equal("ViewOrder", TestHelper.Get<TextBox>(form, "txtAction").Text);
                Assert.Equal("Order", TestHelper.Get<ComboBox>(form, "cmbMaster").Text);
                Assert.False(form.ListProperty.Single(p => p.PropertyName == "Total").IsGen);
                Assert.True(form.ListProperty.Single(p => p.PropertyName == "CustomerName").IsGen);
                // Only OrderDetail and Customer come back; the nameless and Empty entries are not
                // restored.
                Assert.Equal(new[] { "OrderDetail", "Customer" }, form.ListDetailModel.Select(m => m.ClassName));
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));
            }
            // The config folder lies outside the test folder, so the file is removed explicitly.
            File.Delete(configFile);
        }
    }
}
