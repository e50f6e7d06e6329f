/*
 * Tests the list-view generator form end to end: each test opens it through the main form with the
 * test model assembly loaded, sets its inputs, runs the private ExecuteGenCode, and reads the
 * files written under a fresh temp folder. OpenFromMainForm fills in the shared starting state:
 * controller Orders, action ListOrders, view type ListViews, and four detail entries. Those
 * entries are Order, OrderDetail, one with no class name, and Empty. The later assertions show the
 * blank and Empty entries dropping out of the script and of a saved config. Modal config dialogs
 * are driven through TestHelper.WithModal, which has to be registered before the click that shows
 * the dialog.
 */
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using APITestApp.Business;
using Xunit;

namespace APITestApp.Tests
{
    public class FormGenListViewTests
    {
        /// <summary>
        /// The detail list is built in this order so tests can index into it: 0 Order, 1
        /// OrderDetail, 2 blank, 3 Empty. The grid-click test relies on these indexes, and the
        /// numbering test inserts entries in front of index 2.
        /// </summary>
        private static FormGenListView OpenFromMainForm(string folder)
        {
            var form = MainFormTests.OpenFormWithModels<FormGenListView>(folder, "btnGenListView_Click");
            TestHelper.Get<TextBox>(form, "txtController").Text = "Orders";
            TestHelper.Get<TextBox>(form, "txtAction").Text = "ListOrders";
            form.ListDetailModel.Add(new ClassGenInfo { ClassName = "Order" });
            form.ListDetailModel.Add(new ClassGenInfo { ClassName = "OrderDetail" });
            form.ListDetailModel.Add(new ClassGenInfo());
            form.ListDetailModel.Add(new ClassGenInfo { ClassName = "Empty" });
            TestHelper.Get<ComboBox>(form, "cmbViewType").Text = "ListViews";
            return form;
        }

        /// <summary>
        /// The MVC output sits two levels deep: for a project name P, the files go under
        /// folder/P/P.
        /// </summary>
        private static string MvcFolder(string folder)
        {
            return Path.Combine(folder, MySettings.MVCProjectName, MySettings.MVCProjectName);
        }

        [Fact]
        public void GenerateWritesViewScriptControllerAndResourcesOfTheDetailModels()
        {
            string folder = TestHelper.NewFolder();
            using (var form = OpenFromMainForm(folder))
            {
                // ExecuteGenCode returns a bool, which reflection hands back boxed, so it is cast
                // before asserting.
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                string views = Path.Combine(MvcFolder(folder), "Views", "Orders");
                string view = File.ReadAllText(Path.Combine(views, "ListOrders.cshtml"));
                Assert.Contains("<partial name=\"_ListOrders_JScript\" />", view);
                Assert.Contains("data-bind=\"text:CustomerName\"", view);
                Assert.Contains("data-bind=\"text:ProductName\"", view);
                string script = File.ReadAllText(Path.Combine(views, "_ListOrders_JScript.cshtml"));
                Assert.Contains("self.OrderDetailsVM = ko.observable(null);", script);
                Assert.Contains("<script src=\"~/Viewmodel/Order/_OrderJScript.js\"", script);
                Assert.DoesNotContain("Empty", script);
                Assert.Contains("Order_Label_CustomerName", File.ReadAllText(Path.Combine(MvcFolder(folder), "Resource", "Orders", "ListOrders.resx")));
                string controller = Path.Combine(MvcFolder(folder), "Controllers", MySettings.MVCProjectName, "OrdersController.cs");
                Assert.Contains("public ActionResult ListOrders()", File.ReadAllText(controller));

                // The second run reuses the same form and folder, switching to an edit view type
                // under a new action name. genApp's GenCodeListViewToDo is set to null before this
                // run.
                TestHelper.Get<TextBox>(form, "txtAction").Text = "EditOrders";
                TestHelper.Get<ComboBox>(form, "cmbViewType").Text = "ListEdits";
                TestHelper.Get<GenApp>(form, "genApp").GenCodeListViewToDo = null;
                // Mapping ProductName to the Customer class is what the customersVM line asserted
                // below depends on.
                TestHelper.Get<GenApp>(form, "genApp").ListProperty.Single(p => p.PropertyName == "ProductName").ClassMap = "Customer";
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                string editView = File.ReadAllText(Path.Combine(views, "EditOrders.cshtml"));
                Assert.Contains("data-bind=\"value:ProductName\"", editView);
                Assert.Contains("<partial name=\"_EditOrders_JScript\" />", editView);
                Assert.Contains("data-bind=\"with:$root.orderDetailsVM\"", editView);
                string editScript = File.ReadAllText(Path.Combine(views, "_EditOrders_JScript.cshtml"));
                Assert.Contains("<script src=\"~/Viewmodel/OrderDetail/_OrderDetailJScript.js\"", editScript);
                Assert.Contains("self.orderDetailsVM().startAddOrderDetail(item);", editScript);
                Assert.Contains("self.orderDetailsVM().removeOrderDetail(item);", editScript);
                Assert.Contains("ko.utils.arrayFirst(self.orderDetailsVM().arrOrderDetail()", editScript);
                Assert.Contains("self.customersVM(customersVM);", editScript);
                Assert.Contains("if (item.quantity()!==0&&(item.quantity() === \"\" || item.quantity() == null)) {", editScript);
                // The controller file is shared by both actions. After the second run it must
                // still hold ListOrders as well as the new EditOrders.
                string controllerCode = File.ReadAllText(controller);
                Assert.Contains("public ActionResult ListOrders()", controllerCode);
                Assert.Contains("public ActionResult EditOrders()", controllerCode);
            }
        }

        [Fact]
        public void InterleavedRepeatedDetailModelsAreNumberedPerModelInViewAndScript()
        {
            string folder = TestHelper.NewFolder();
            using (var form = OpenFromMainForm(folder))
            {
                // After these inserts the list is Order, OrderDetail, Order, OrderDetail, blank,
                // Empty. Each class is then expected to be numbered by its own count (Order1,
                // Order2, OrderDetail1, OrderDetail2) rather than by its position in the list.
                form.ListDetailModel.Insert(2, new ClassGenInfo { ClassName = "Order" });
                form.ListDetailModel.Insert(3, new ClassGenInfo { ClassName = "OrderDetail" });

                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                string views = Path.Combine(MvcFolder(folder), "Views", "Orders");
                string view = File.ReadAllText(Path.Combine(views, "ListOrders.cshtml"));
                string script = File.ReadAllText(Path.Combine(views, "_ListOrders_JScript.cshtml"));
                foreach (var name in new[] { "Order1", "Order2", "OrderDetail1", "OrderDetail2" })
                {
                    Assert.Contains("with:$root." + name + "sVM\"", view);
                    Assert.Contains("self." + name + "sVM = ko.observable(null);", script);
                }
            }
        }

        [Theory]
        [InlineData("material", "TableView")]
        [InlineData("inspinia", "ListSlickMultiCarousel")]
        public void ThemedDisplayTypesCloseEveryTagTheyOpen(string theme, string displayType)
        {
            string folder = TestHelper.NewFolder();
            using (var form = OpenFromMainForm(folder))
            {
                TestHelper.Get<TextBox>(form, "txtTheme").Text = theme;
                TestHelper.Get<ComboBox>(form, "cmbLayoutColumn").Text = "OneColumn";
                // The display type is set on every entry, including the blank and Empty ones.
                foreach (var detail in form.ListDetailModel) detail.DisplayType = displayType;

                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                string view = File.ReadAllText(Path.Combine(MvcFolder(folder), "Views", "Orders", "ListOrders.cshtml"));
                // The pattern requires a space or '>' after "<div", so only real div openings are
                // counted and longer tag names that start with "div" are not. The test checks tag
                // balance only, not nesting order.
                Assert.Equal(Regex.Matches(view, "<div[ >]").Count, Regex.Matches(view, "</div>").Count);
            }
        }

        [Fact]
        public void PropertyUntickedInTheModelConfigIsLeftOut()
        {
            string folder = TestHelper.NewFolder();
            using (var form = OpenFromMainForm(folder))
            {
                var grid = TestHelper.Get<DataGridView>(form, "gvDetail");
                // Cell (1, 2) is on the blank entry at index 2. No detail config dialog may open
                // for it, which is checked before the modal hook is registered.
                TestHelper.Call(form, "gvDetail_CellClick", grid, new DataGridViewCellEventArgs(1, 2));
                Assert.Empty(Application.OpenForms.OfType<FormGenDetailModelConfig>());
                // The hook is registered now, so that it sees the dialog opened by the next click,
                // on row 1 (OrderDetail). Unticking ProductName there must keep it out of the view
                // while Quantity stays.
                TestHelper.WithModal<FormGenDetailModelConfig>(config =>
                {
                    Assert.Equal("OrderDetail", config.ClassName);
                    config.ListProperty.Single(p => p.PropertyName == "ProductName").IsGen = false;
                });
                TestHelper.Call(form, "gvDetail_CellClick", grid, new DataGridViewCellEventArgs(1, 1));

                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                string view = File.ReadAllText(Path.Combine(MvcFolder(folder), "Views", "Orders", "ListOrders.cshtml"));
                Assert.DoesNotContain("text:ProductName", view);
                Assert.Contains("text:Quantity", view);
            }
        }

        [Fact]
        public void JobUntickedInTheGenConfigIsNotWritten()
        {
            string folder = TestHelper.NewFolder();
            using (var form = OpenFromMainForm(folder))
            {
                // Registered before the button click, because the click shows the dialog modally
                // and does not return until the hook closes it. The job list is changed in place
                // through the grid's DataSource.
                TestHelper.WithModal<FormGenListViewConfig>(config =>
                {
                    var jobs = (System.Collections.Generic.List<GenCodeInfo>)TestHelper.Get<DataGridView>(config, "gridGenConfig").DataSource;
                    jobs.Single(j => j.JobName == "ListView_Resource").IsGen = false;
                });
                TestHelper.Click(form, "btnGenConfig_Click");

                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                Assert.True(File.Exists(Path.Combine(MvcFolder(folder), "Views", "Orders", "ListOrders.cshtml")));
                // With ListView_Resource unticked, no Resource directory may be created at all,
                // while the view itself is still written.
                Assert.False(Directory.Exists(Path.Combine(MvcFolder(folder), "Resource")));
            }
        }

        [Fact]
        public void SaveConfigThenLoadConfigRestoresFieldsAndDetailModels()
        {
            string folder = TestHelper.NewFolder();
            string configFile;
            using (var form = OpenFromMainForm(folder))
            {
                TestHelper.Get<TextBox>(form, "txtTitle").Text = "Order list";
                TestHelper.Call(form, "SaveConfig");
                // The config path is built from the settings' config folder plus the form's MVC
                // folder text, with the action name in the file name. It lies outside the temp
                // folder, which is why it is deleted at the end.
                configFile = MySettings.ConfigFolder + TestHelper.Get<TextBox>(form, "txtMVCFolder").Text + "/ListView_ListOrdersViewModel.gconfig";
                Assert.True(File.Exists(configFile));
            }
            // The second form starts with the same four detail entries and a different action.
            // Only LoadConfig can bring back the saved values.
            using (var form = OpenFromMainForm(folder))
            {
                TestHelper.Get<TextBox>(form, "txtAction").Text = "Other";

                TestHelper.Call(form, "LoadConfig", configFile);

                Assert.Equal("ListOrders", TestHelper.Get<TextBox>(form, "txtAction").Text);
                Assert.Equal("Order list", TestHelper.Get<TextBox>(form, "txtTitle").Text);
                // Only Order and OrderDetail come back, so the blank and Empty entries are not
                // restored.
                Assert.Equal(new[] { "Order", "OrderDetail" }, form.ListDetailModel.Select(m => m.ClassName));
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));
            }
            File.Delete(configFile);
        }
    }
}
