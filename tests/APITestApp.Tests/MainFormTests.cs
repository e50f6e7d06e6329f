/*
 * Tests the main form against a small test model assembly, loaded by typing its path into the form
 * and calling the private LoadAssembly. The property grid, the search filter and the tick-all
 * boxes are checked directly on the grid and its combo columns. The Flutter generators are checked
 * by counting matching lines in the .dart files they write under a temp folder. OpenWithModels and
 * OpenFormWithModels are also used by the list-view tests to reach child forms. The repository
 * tests run the generator twice into one folder, to show that a rerun adds a newly ticked property
 * without duplicating lines that already exist.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using APITestApp.Business;
using Xunit;

namespace APITestApp.Tests
{
    public class MainFormTests
    {
        /// <summary>
        /// The form is shown before the assembly path is set and LoadAssembly is called.
        /// </summary>
        public static MainForm OpenWithModels()
        {
            var form = new MainForm();
            form.Show();
            TestHelper.Get<TextBox>(form, "txtAssembly").Text = TestHelper.ModelAssembly;
            TestHelper.Call(form, "LoadAssembly");
            return form;
        }

        /// <summary>
        /// The child form is opened by calling the main form's click handler by name.
        /// Application.OpenForms lists forms in the order they opened, so Last picks the one this
        /// click just opened even if an older T is still open.
        /// </summary>
        public static T OpenFormWithModels<T>(string folder, string openHandler) where T : Form
        {
            var main = OpenWithModels();
            TestHelper.Get<TextBox>(main, "txtProjectFolder").Text = folder;
            TestHelper.Click(main, openHandler);
            return Application.OpenForms.OfType<T>().Last();
        }

        [Fact]
        public void StartsWithTitleAndSizeFromSettingsWhenNoAssemblyIsSet()
        {
            using (var form = new MainForm())
            {
                form.Show();

                Assert.Equal(MySettings.MainWin_Title, form.Text);
                Assert.Equal(MySettings.MainWin_MinWidth, form.Width);
                Assert.Empty(TestHelper.Get<GenApp>(form, "genApp").ListProperty);
                // With no assembly loaded, both generators must report failure instead of writing
                // anything.
                Assert.False((bool)TestHelper.Call(form, "ExecuteGenCode"));
                Assert.False((bool)TestHelper.Call(form, "ExecuteGenUI"));
            }
        }

        [Fact]
        public void LoadFromListsEveryPropertyOfEveryClassWithGridValues()
        {
            using (var form = OpenWithModels())
            {
                var grid = TestHelper.Get<DataGridView>(form, "dataGridTest");
                var listProperty = (List<PropertyGenInfo>)grid.DataSource;
                var controlTypes = TestHelper.Get<DataGridViewComboBoxColumn>(form, "ctrlType").Items.Cast<string>();
                var validateTypes = TestHelper.Get<DataGridViewComboBoxColumn>(form, "colValidateType").Items.Cast<string>();

                // Fifteen rows covers every property of all four test classes.
                Assert.Equal(15, grid.Rows.Count);
                // Each generated control type and validate type has to be one of the grid's combo
                // column items. Otherwise the DataGridViewComboBoxColumn cell could not display
                // it.
                Assert.All(listProperty, p => Assert.Contains(p.ControlType, controlTypes));
                Assert.All(listProperty, p => Assert.Contains(p.ValidateType, validateTypes));
                var classes = ((List<ClassGenInfo>)TestHelper.Get<DataGridViewComboBoxColumn>(form, "colClassMap").DataSource).Select(c => c.ClassName);
                // Empty is listed first even though it has no properties. It is also the only
                // class without a primary key among the three asserted below.
                Assert.Equal(new[] { "Empty", "Order", "OrderDetail", "Customer" }, classes);

                var shipper = listProperty.Single(p => p.PropertyName == "ShipperID");
                Assert.Equal("int?", shipper.SystemType);
                Assert.True(shipper.IsNullable);
                Assert.Equal("TextBox", shipper.ControlType);
                Assert.Equal("NumberNull", shipper.ValidateType);
                var keys = listProperty.Where(p => p.IsPrimaryKey).Select(p => p.PropertyName);
                Assert.Equal(new[] { "Id", "OrderDetailID", "CustomerID" }, keys);
            }
        }

        [Fact]
        public void SelectAllTicksEveryRowAndAllFiltersBySearchedClass()
        {
            using (var form = OpenWithModels())
            {
                var grid = TestHelper.Get<DataGridView>(form, "dataGridTest");
                var chkAll = TestHelper.Get<CheckBox>(form, "chkAll");
                chkAll.Checked = true;
                TestHelper.Get<TextBox>(form, "txtSearch").Text = "Order";
                TestHelper.Click(form, "btnSearch_Click");

                // Unchecking chkAll applies the search text. Only the 7 properties whose class is
                // exactly Order remain, so OrderDetail does not match by prefix.
                chkAll.Checked = false;
                Assert.Equal(7, grid.Rows.Count);
                Assert.All((List<PropertyGenInfo>)grid.DataSource, p => Assert.Equal("Order", p.ClassName));

                // checkedAll sets IsGen on every row currently in the grid's data source, one way
                // or the other.
                TestHelper.Get<CheckBox>(form, "checkedAll").Checked = true;
                Assert.All((List<PropertyGenInfo>)grid.DataSource, p => Assert.True(p.IsGen));
                TestHelper.Get<CheckBox>(form, "checkedAll").Checked = false;
                Assert.All((List<PropertyGenInfo>)grid.DataSource, p => Assert.False(p.IsGen));

                // Re-checking chkAll drops the filter and brings back all 15 rows.
                chkAll.Checked = true;
                Assert.Equal(15, grid.Rows.Count);
            }
        }

        [Fact]
        public void GenUIWritesTheSixFlutterFilesOfTheSearchedClass()
        {
            string folder = TestHelper.NewFolder();
            using (var form = OpenWithModels())
            {
                TestHelper.Get<TextBox>(form, "txtProjectFolder").Text = folder;
                TestHelper.Get<TextBox>(form, "txtSearch").Text = "OrderDetail";
                TestHelper.Get<TextBox>(form, "txtModuleName").Text = "Sales";
                TestHelper.Click(form, "btnSearch_Click");

                Assert.True((bool)TestHelper.Call(form, "ExecuteGenUI"));

                var files = Directory.GetFiles(folder, "*.dart", SearchOption.AllDirectories);
                Assert.Equal(6, files.Length);
                // The module name Sales becomes the lowercase folder sales. The class OrderDetail
                // becomes order_detail for folder and file names.
                string presentation = Path.Combine(folder, "sales", "lib", "presentation", "order_detail");
                var exports = File.ReadAllLines(Path.Combine(presentation, "order_detail.dart")).Where(l => l.StartsWith("export"));
                foreach (var export in exports)
                {
                    // Splitting an export line on single quotes gives the quoted path as element
                    // 1, for example "export 'views/order_detail_page.dart';" gives
                    // views/order_detail_page.dart. That path must resolve to a file next to the
                    // barrel file. The export line itself is the failure message.
                    Assert.True(File.Exists(Path.Combine(presentation, export.Split('\'')[1])), export);
                }
                // Generated class names are prefixed with the module name.
                Assert.Contains("class SalesOrderDetailPage", File.ReadAllText(Path.Combine(presentation, "views", "order_detail_page.dart")));
                Assert.Contains("class SalesOrderDetailController", File.ReadAllText(Path.Combine(presentation, "controllers", "order_detail_controller.dart")));
                Assert.Contains("class SalesOrderDetailBinding", File.ReadAllText(Path.Combine(presentation, "bindings", "order_detail_binding.dart")));
            }
        }
    
        /// <summary>
        /// Only the named properties are left ticked; every other property in genApp's list is
        /// unticked. The OrderDetails property is mapped to the OrderDetail class, so it is
        /// generated as a list of that type.
        /// </summary>
        private static MainForm SearchOrder(string folder, params string[] ticked)
        {
            var form = OpenWithModels();
            TestHelper.Get<TextBox>(form, "txtProjectFolder").Text = folder;
            TestHelper.Get<TextBox>(form, "txtSearch").Text = "Order";
            TestHelper.Get<TextBox>(form, "txtModuleName").Text = "Sales";
            TestHelper.Click(form, "btnSearch_Click");
            foreach (var p in TestHelper.Get<GenApp>(form, "genApp").ListProperty)
            {
                p.IsGen = ticked.Contains(p.PropertyName);
                if (p.PropertyName == "OrderDetails") p.ClassMap = "OrderDetail";
            }
            return form;
        }

        /// <summary>
        /// Counts matching lines, not occurrences. An expected count of 1 therefore catches both a
        /// missing line and a duplicate one.
        /// </summary>
        private static int Count(string file, string text)
        {
            return File.ReadAllLines(file).Count(l => l.Contains(text));
        }

        [Fact]
        public void GenRepositoryWritesDomainDataAndViewModelFilesWithTickedProperties()
        {
            string folder = TestHelper.NewFolder();
            using (var form = SearchOrder(folder, "Id", "CustomerName"))
            {
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));

                Assert.Equal(9, Directory.GetFiles(folder, "*.dart", SearchOption.AllDirectories).Length);
                string request = Path.Combine(folder, "domain", "lib", "domain", "request", "sales_order_request.dart");
                Assert.Equal(1, Count(request, "part 'sales_order_request.freezed.dart';"));
                string resource = Path.Combine(folder, "data", "lib", "data", "model", "sales", "sales_resource.dart");
                Assert.Equal(1, Count(resource, "String? customerName;"));
                // Zero lines in the resource file may contain "total".
                Assert.Equal(0, Count(resource, "total"));
                Assert.Equal(1, Count(resource, "part 'sales_resource.g.dart';"));
                Assert.Equal(1, Count(resource, "abstract class _SalesResource with Store {"));
                string viewModel = Path.Combine(folder, MySettings.MobileProjectName, "lib", "view_model", "order");
                Assert.Equal(1, Count(Path.Combine(viewModel, "order_store.dart"), "case 'customerName':"));
                Assert.Equal(1, Count(Path.Combine(viewModel, "order.dart"), "part 'order.g.dart';"));
                string pageViewModel = Path.Combine(viewModel, "order_spageviewmodel.dart");
                Assert.Equal(1, Count(pageViewModel, "'customerName': model.customerName,"));
                Assert.Equal(1, Count(pageViewModel, "if(page != paging.pageIndex && page <= paging.totalPage) {"));
                Assert.Equal(1, Count(pageViewModel, "if(sortField.containsKey('sortField')) {"));
            }
        }

        [Fact]
        public void GenRepositoryAgainAddsANewlyTickedPropertyToExistingViewModelFiles()
        {
            string folder = TestHelper.NewFolder();
            // The first run ticks four properties. The second run adds OrderDate and writes into
            // the same folder, over the files from the first run.
            using (var form = SearchOrder(folder, "Id", "CustomerName", "IsPaid", "OrderDetails"))
            {
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));
            }
            using (var form = SearchOrder(folder, "Id", "CustomerName", "IsPaid", "OrderDetails", "OrderDate"))
            {
                Assert.True((bool)TestHelper.Call(form, "ExecuteGenCode"));
            }

            string viewModel = Path.Combine(folder, MySettings.MobileProjectName, "lib", "view_model", "order");
            string store = Path.Combine(viewModel, "order_store.dart");
            // After two runs each case must still appear exactly once. The new one has to land
            // inside the generated field block, before its end marker line.
            Assert.Equal(1, Count(store, "case 'customerName':"));
            Assert.Equal(1, Count(store, "case 'orderDate':"));
            Assert.True(File.ReadAllLines(store).ToList().FindIndex(l => l.Contains("case 'orderDate':")) < File.ReadAllLines(store).ToList().FindIndex(l => l.Contains("//end table database field")));
            string model = Path.Combine(viewModel, "order.dart");
            Assert.Equal(1, Count(model, "String? customerName;"));
            Assert.Equal(1, Count(model, "bool? isPaid;"));
            Assert.Equal(1, Count(model, "DateTime? orderDate;"));
            Assert.Equal(1, Count(model, "List<OrderDetail>? orderDetails;"));
            // The model file must have exactly two "@JsonKey(defaultValue: false)" lines after the
            // rerun.
            Assert.Equal(2, Count(model, "@JsonKey(defaultValue: false)"));
            string pageViewModel = Path.Combine(viewModel, "order_spageviewmodel.dart");
            Assert.Equal(1, Count(pageViewModel, "'customerName': model.customerName,"));
            Assert.Equal(1, Count(pageViewModel, "'orderDate': model.orderDate"));
        }
    }
}
