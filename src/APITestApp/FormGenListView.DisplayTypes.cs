/*
 * Produces the lines of a Razor view fragment that shows one detail collection with Knockout
 * bindings and paging controls. The method first filters the detail properties, then picks an
 * image field and up to two text captions. It branches on the theme typed into the form and, for
 * two of the themes, also on the detail class's DisplayType, appending one output line per list
 * entry. Resource keys are built from the project name and the form's controller and action boxes,
 * which are read fresh on each call. Table layouts hand each cell to CommonService, which writes
 * into the same list. A theme or layout that matches no case returns an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using APITestApp.Business;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace APITestApp
{
    public partial class FormGenListView : Form
    {
            
        
        /// <summary>
        /// detailmodel names the bound array, the template and element ids, and every resource key.
        /// mastermodel only contributes one excluded column name, mastermodel + "ID". listProperty
        /// must hold at least one primary-key property, or the call throws before any output. order
        /// is appended to the template and wrapper ids. detailClass is only read under the two
        /// themes that switch on DisplayType, so under the first theme it may be null. genInf
        /// supplies ProjectName for every resource expression. Each call builds and returns a new
        /// list and stores nothing on the form.
        /// </summary>
        private List<string> GenMasterDetailViewDetailHtmlTable(string mastermodel, string detailmodel, List<PropertyGenInfo> listProperty, GenCodeInfo genInf,string order 
            , ClassGenInfo detailClass )
        {

           // The theme is read from the form's text box when the method runs, not passed in. The
           // switch below lowercases it, so "Homer" and "HOMER" select the same branch. The value
           // passed to CommonService.ConvertToTableViewHtmlControl is this text in its original
           // casing, so any theme test inside that helper sees exactly what the user typed,
           // surrounding spaces included. Spaces are never trimmed, so " homer" matches no case
           // and yields an empty list.
           var theme=this.txtTheme.Text;

            // Collects the generated output in emission order, one line of the view per entry. The
            // same list is passed by reference to the table cell helper, so anything that helper
            // adds lands between the row opening and closing lines written around its loop.
            // Nothing is ever removed or reordered afterwards; the order of the Add calls is
            // exactly the order of the generated markup.
            List<string> lines = new List<string>();

            // First, not FirstOrDefault, is used here. If no property is flagged IsPrimaryKey,
            // this throws InvalidOperationException and nothing is generated. If several
            // properties are flagged, only the earliest in list order is taken, and only its name
            // joins the exclusion list below, so any other flagged key still appears as a column
            // in every layout.
            var PK = listProperty.First(p => p.IsPrimaryKey);

            // Lists the names dropped from the output: the five audit columns, the detail key, and
            // mastermodel + "ID". For example, mastermodel "Order" and a key named "OrderLineID"
            // exclude "OrderLineID" and "OrderID". Matching is exact and case-sensitive, because
            // Contains on a string array uses default string equality. A property named
            // "createdBy" or "OrderId" would therefore still be shown.
            string[] exceptString = { "CreatedBy", "CreatedDate", "Active", "ModifiedBy", "ModifiedDate", PK.PropertyName, mastermodel + "ID" };

            // Keeps the properties that are not excluded and are marked IsGen, in their original
            // list order, which becomes the column order of the tables. The query is deferred, so
            // every foreach, Count() and FirstOrDefault below re-runs it over listProperty. Header
            // cells, body cells and the colspan agree only because the list is not changed while
            // this method runs. An empty result still produces a table, with no columns and
            // colspan "0".
            var fillterProperty = listProperty.Where(p => !exceptString.Contains(p.PropertyName) && p.IsGen == true);

            // Picks the image field by name: the first match in list order, not by OrderNo. The
            // test is case-sensitive and matches anywhere in the name, so "ProductImage" and
            // "ImageUrl" qualify but "Photo" and "image" do not. The type is not checked. When
            // this is null, each card layout either shows a fixed placeholder picture or leaves
            // the image element out, depending on the branch.
            var imageDetailProperty = fillterProperty.FirstOrDefault(u => u.PropertyName.Contains("Image"));

            // Selects the first caption: the lowest-OrderNo string property whose name does not
            // contain "Image", so an image path stored as a string is never used as a heading.
            // OrderBy is a stable sort, so two properties with equal OrderNo keep their list
            // order. SystemType is compared after lowercasing, so "String" and "string" both
            // count, while "int" or "DateTime" never qualify.
            var firstText = fillterProperty.OrderBy(u => u.OrderNo).FirstOrDefault(u => !u.PropertyName.Contains("Image") && u.SystemType.ToLower() == "string");

            // Stays null whenever no first caption was found, so the card layouts fall back to
            // filler text for both captions, or omit both, in that case.
            PropertyGenInfo second = null;
            // Selects the second caption: the next string property by OrderNo with a different
            // name. Trace with Name (OrderNo 1, string), Title (2, string), PhotoImage (0, string)
            // and Price (3, decimal): PhotoImage is the image, Name the first caption and Title
            // the second. If Name were the only string field, this query would find nothing and
            // the second caption would fall back. The test compares names, so a duplicate
            // PropertyName cannot fill both slots.
            if (firstText != null) second= fillterProperty.OrderBy(u => u.OrderNo).FirstOrDefault(u => !u.PropertyName.Contains("Image") && u.SystemType.ToLower() == "string" && u.PropertyName!= firstText.PropertyName);

            var thirdText = fillterProperty.OrderBy(u => u.OrderNo).FirstOrDefault(u => u.SystemType.ToLower() == "int" || u.SystemType.ToLower() == "double"
          || u.SystemType.ToLower() == "decimal" || u.SystemType.ToLower() == "float");


            // The outer branch is on the lowercased theme, and only three values match. Any other
            // text, including an empty box, falls through without adding anything, and the method
            // returns an empty list rather than throwing. Nothing is added before this switch, so
            // every line of output comes from exactly one case.
            switch (theme.ToLower())
            {
                // Emits a single bordered table layout and never reads detailClass.DisplayType, so
                // every detail class gets the same grid under this theme. Unlike the table layouts
                // of the other two themes, the table sits inside a div that carries an id, the
                // header cells are td elements with a k-header class, and the pagination is nested
                // inside the table footer with the status text as its first list item.
                case "homer":
                    // This is the only Add whose format string has a real placeholder. detailmodel
                    // "OrderLine" with order "2" gives the id "gridOrderLine2". Because order is
                    // part of the id, the id stays distinct when the same detail model is
                    // generated again with another order value on one page.
                    lines.Add(string.Format("<div id=\"grid{0}\" class='contenttable'>", detailmodel + order));
                    // string.Format with "{0}" returns the argument unchanged, so each Add
                    // contributes exactly one line. Braces inside the argument, such as the
                    // Knockout object literals further down, are not parsed as placeholders.
                    // Moving such text into the format string itself would make string.Format
                    // throw FormatException unless the braces were doubled.
                    lines.Add(string.Format("{0}", "    <table width=\"100%\" class=\"table table-bordered table-hover\">"));
                    lines.Add(string.Format("{0}", "        <thead>"));
                    lines.Add(string.Format("{0}", "            <tr>"));
                    // Writes one header cell per filtered property, in the same order the body
                    // cells are written later. The label is a Razor expression rather than literal
                    // text, so the heading is looked up when the generated view renders, not when
                    // this generator runs.
                    foreach (var item in fillterProperty)
                    {
                        // The resource key is built from the project, the literal Resource, the
                        // trimmed controller and action box values, then the model, "_Label_" and
                        // the property. Project "Shop", controller " Sales ", action "Index",
                        // model "OrderLine" and property "Qty" give
                        // @Shop.Resource.Sales.Index.OrderLine_Label_Qty; Trim drops the spaces
                        // around "Sales". The generated view resolves this member by name, so the
                        // resource entries must follow the same pattern.
                        lines.Add(string.Format("{0}", "                <td class=\"k-header\"  style=\"text-align:center;\" >@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Label_" + item.PropertyName + "  "));
                        lines.Add(string.Format("{0}", "                </td>"));
                    }
                    lines.Add(string.Format("{0}", "            </tr>"));
                    lines.Add(string.Format("{0}", "        </thead>"));
                    // The body is filled by a named template, repeated over the array named "Arr"
                    // plus the model. Model "OrderLine" with order "2" binds template
                    // "OrderLine2Item" to ArrOrderLine. The template name is built from the same
                    // two values as the script id written after the table, and both must stay
                    // identical or the binding cannot find its template.
                    lines.Add(string.Format("{0}", "        <tbody data-bind=\"template:{name:'" + detailmodel + order + "Item',foreach:Arr" + detailmodel + "}\">"));
                    // The tbody is written empty. Its rows exist only after the template binding
                    // runs in the browser, so before binding the view shows just the headers and
                    // the footer.
                    lines.Add(string.Format("{0}", "        </tbody>"));
                    lines.Add(string.Format("{0}", "        <tfoot>"));
                    lines.Add(string.Format("{0}", "            <tr>"));
                    // The footer cell spans every column; five filtered properties give
                    // colspan="5". Count() re-runs the deferred query and yields the same number
                    // of properties the header loop wrote cells for.
                    lines.Add(string.Format("{0}", "                <td colspan=\"" + fillterProperty.Count().ToString() + "\">"));
                    lines.Add(string.Format("{0}", "                    <div class=\"row\">"));
                    // The left part of the footer row is an empty col-md-4 block. The pagination
                    // sits in the remaining col-md-8 and is floated to the right edge.
                    lines.Add(string.Format("{0}", "                        <div class=\"control-group col-md-4\">"));
                    lines.Add(string.Format("{0}", "                        </div>"));
                    lines.Add(string.Format("{0}", "                        <div class=\" col-md-8\">"));
                    // with:Paging makes the Paging object the binding context, so TotalItems,
                    // PageIndex, TotalPages and Pages inside resolve on it. $parent then reaches
                    // the view model that holds Paging, which is where the navigation handlers are
                    // looked up.
                    lines.Add(string.Format("{0}", "                            <div class=\"pull-right\" data-bind=\"with:Paging\">"));
                    lines.Add(string.Format("{0}", "                                <ul class=\"pagination\">"));
                    // The status line is assembled in the browser. The single-quoted parts hold
                    // three rendered resource texts, and TotalItems(), PageIndex() and
                    // TotalPages() are concatenated between them. With 42 items, page index 1 and
                    // 5 pages, it shows the Total text, a bold 42, the Item text, some spacing,
                    // then the Page text and a bold 1/5. Under this theme the status line is the
                    // first entry of the pagination list itself.
                    lines.Add(string.Format("{0}", "                                   <li > <a data-bind=\"html:'@"+ genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></a></li>"));
                    // The previous arrow is marked disabled while PageIndex() is 0. Its click
                    // handler lives on the view model outside Paging, which is why it is reached
                    // through $parent.
                    lines.Add(string.Format("{0}", "                                   <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                    // This is a containerless foreach: the comment pair repeats the list item
                    // between them once for each entry of Pages, without adding a wrapper element.
                    lines.Add(string.Format("{0}", "                                   <!-- ko foreach:Pages -->"));
                    // Inside the loop, $data is the page entry, $parent is Paging and $parents[1]
                    // is the outer view model. That is why the handler is reached through
                    // $parents[1] here but through $parent on the neighbouring arrows. Knockout
                    // passes $data to a click handler as its first argument, so gotoPage receives
                    // the page entry, and the active class marks the entry equal to PageIndex().
                    lines.Add(string.Format("{0}", "                                   <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                    lines.Add(string.Format("{0}", "                                   <!-- /ko -->"));
                    // The next arrow is marked disabled once PageIndex() reaches or passes
                    // TotalPages(), for example PageIndex 5 with TotalPages 5. The disabled class
                    // only changes styling; the click binding stays attached either way.
                    lines.Add(string.Format("{0}", "                                   <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                    lines.Add(string.Format("{0}", "                                </ul>"));
                    lines.Add(string.Format("{0}", "                            </div>"));
                    lines.Add(string.Format("{0}", "                        </div>"));
                    lines.Add(string.Format("{0}", "                     </div>"));
                    lines.Add(string.Format("{0}", "                    </td>"));
                    lines.Add(string.Format("{0}", "               </tr>"));
                    lines.Add(string.Format("{0}", "         </tfoot>"));
                    lines.Add(string.Format("{0}", "    </table>"));
                    lines.Add(string.Format("{0}", "</div>"));
                    // This is the row template referenced by the tbody binding above. The
                    // text/html type keeps the browser from executing or displaying it, and
                    // Knockout copies its markup once for each element of the array.
                    lines.Add(string.Format("{0}", "<script id=\"" + detailmodel + order + "Item\" type=\"text/html\">"));
                    // A row stays in the array but is hidden while its EditMode() returns
                    // 'Delete'. Striping follows the item index, which still counts hidden rows:
                    // rows 0 and 2 get normalrow, rows 1 and 3 get alternativerow.
                    lines.Add(string.Format("{0}", "<tr data-bind=\"visible:EditMode()!='Delete', css:{normalrow:(($index()%2)==0),alternativerow:($index()%2!=0)}\">"));
                    // Body cells come from CommonService.ConvertToTableViewHtmlControl, called
                    // once per filtered property in the same order as the header loop. As long as
                    // it writes one cell per property, headings and cells line up column by
                    // column.
                    foreach (var item in fillterProperty)
                    {
                        CommonService.ConvertToTableViewHtmlControl(lines, item, theme);
                    }
                    // Closes the row and the template script. The row is the template's only
                    // top-level element, so each array element renders as one table row.
                    lines.Add(string.Format("{0}", "</tr>"));
                    lines.Add(string.Format("{0}", "</script>"));
                    // C# does not let control fall into the next case, so this break ends the
                    // first theme's output.
                    break;
               
                // For the second theme the layout comes from detailClass.DisplayType, compared
                // exactly and case-sensitively, so "tableview" matches nothing. detailClass must
                // not be null here, or reading DisplayType throws NullReferenceException. An
                // unknown layout name, including the two extra layouts of the third theme, adds no
                // lines and yields an empty list.
                case "material":
                    switch (detailClass.DisplayType)
                    {
                        // Uses the same table, footer and template structure as the first theme,
                        // with four differences. Header cells are th elements, there is no
                        // wrapping grid div, the status text is a span beside the pagination
                        // instead of inside it, and rows carry no striping classes.
                        case "TableView":
                            lines.Add(string.Format("{0}", "    <table class=\"table table-bordered table-hover\">"));
                            lines.Add(string.Format("{0}", "        <thead>"));
                            lines.Add(string.Format("{0}", "            <tr>"));
                            foreach (var item in fillterProperty)
                            {
                                lines.Add(string.Format("{0}", "                <th   style=\"text-align:center;\" >@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Label_" + item.PropertyName + "  "));
                                lines.Add(string.Format("{0}", "                </th>"));
                            }
                            lines.Add(string.Format("{0}", "            </tr>"));
                            lines.Add(string.Format("{0}", "        </thead>"));
                            // The template name and array binding follow the same detailmodel +
                            // order rule as before, so this tbody and the script written after the
                            // table must be edited together.
                            lines.Add(string.Format("{0}", "        <tbody data-bind=\"template:{name:'" + detailmodel + order + "Item',foreach:Arr" + detailmodel + "}\">"));
                            lines.Add(string.Format("{0}", "        </tbody>"));
                            lines.Add(string.Format("{0}", "        <tfoot>"));
                            lines.Add(string.Format("{0}", "            <tr>"));
                            lines.Add(string.Format("{0}", "                <td colspan=\"" + fillterProperty.Count().ToString() + "\">"));
                            lines.Add(string.Format("{0}", "                   <div class=\"row\">"));
                            // In this footer, a full-width column holds the status span, with the
                            // page links floated to the right beside it. The binding context works
                            // as in the first theme's footer: Paging inside, the outer view model
                            // through $parent.
                            lines.Add(string.Format("{0}", "                         <div class=\" col-md-12\" data-bind=\"with:Paging\">"));
                            lines.Add(string.Format("{0}", "                             <span data-bind=\"html:'@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></span>"));
                            lines.Add(string.Format("{0}", "                             <div class=\"pull-right\">"));
                            lines.Add(string.Format("{0}", "                                 <ul class=\"pagination\">"));
                            lines.Add(string.Format("{0}", "                                    <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                                    <!-- ko foreach:Pages -->"));
                            lines.Add(string.Format("{0}", "                                    <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                            lines.Add(string.Format("{0}", "                                    <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                                    <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                                 </ul>"));
                            lines.Add(string.Format("{0}", "                             </div>"));
                            lines.Add(string.Format("{0}", "                         </div>"));
                            lines.Add(string.Format("{0}", "                      </div>"));
                            lines.Add(string.Format("{0}", "                </td>"));
                            lines.Add(string.Format("{0}", "            </tr>"));
                            lines.Add(string.Format("{0}", "        </tfoot>"));
                            lines.Add(string.Format("{0}", "    </table>"));
                            // Row template for this layout; its id pairs with the tbody template
                            // name above and must change with it.
                            lines.Add(string.Format("{0}", "<script id=\"" + detailmodel + order + "Item\" type=\"text/html\">"));
                            // Rows only hide items whose EditMode() is 'Delete'. No alternating
                            // row classes are applied under this theme.
                            lines.Add(string.Format("{0}", "<tr data-bind=\"visible:EditMode()!='Delete'\">"));
                            // Cells again come from the shared helper, in header order. The theme
                            // text passed along is the original-case box value.
                            foreach (var item in fillterProperty)
                            {
                                CommonService.ConvertToTableViewHtmlControl(lines, item, theme);
                            }
                            lines.Add(string.Format("{0}", "</tr>"));
                            lines.Add(string.Format("{0}", "</script>"));
                            break;
                        // Card grid: the ko comment pair repeats one thumbnail card per element of
                        // the Arr array. Each row of the grid has twelve columns, so col-sm-6
                        // col-md-3 gives two cards per row at small widths and four at medium
                        // widths and up. Paging follows as a separate row after the cards.
                        case "ItemView":
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "        <div class=\" col-md-12\">"));
                            lines.Add(string.Format("{0}", "            <div class=\"clearfix row\">"));
                            lines.Add(string.Format("{0}", "                <!-- ko foreach: Arr"+detailmodel+" -->"));
                            lines.Add(string.Format("{0}", "                <div class=\"col-sm-6 col-md-3\">"));
                            lines.Add(string.Format("{0}", "                    <div class=\"thumbnail\">"));
                            // With an image field, the picture's src is bound to that property's
                            // value on each element. Without one, every card shows the same fixed
                            // placeholder file.
                            if (imageDetailProperty != null)
                            {
                                lines.Add(string.Format("{0}", "                        <img  alt=\"\" data-bind=\"attr:{src:"+ imageDetailProperty.PropertyName+"}\"/>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                        <img src=\"img/300x200.gif\" alt=\"\"/>"));
                            }
                            lines.Add(string.Format("{0}", "                        <div class=\"caption\">"));
                            // The heading shows the first caption through a text binding, which
                            // writes plain text rather than markup. With no such field, a fixed
                            // label is written for every card.
                            if (firstText != null)
                            {
                                lines.Add(string.Format("{0}", "                            <h4 data-bind=\"text:"+ firstText.PropertyName+"\"></h4>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                            <h4>Thumbnail label</h4>"));
                            }

                            // The paragraph shows the second caption. When there is none, every
                            // card gets the same filler paragraph.
                            if (second != null)
                            {
                                lines.Add(string.Format("{0}", "                            <p data-bind=\"text:"+second.PropertyName+"\"></p>"));
                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                            <p>Cras justo odio, dapibus ac facilisis in, egestas eget quam. Donec id elit non mi porta gravida at eget metus. Nullam id dolor id nibh ultricies vehicula ut id elit.</p>"));

                            }

                            // This whitespace-only line affects only the layout of the generated
                            // file, not the rendered page.
                            lines.Add(string.Format("{0}", "                            "));
                            lines.Add(string.Format("{0}", "                            <div class=\"m-b-5\">"));
                            // The card button is static markup with no binding, so clicking it
                            // does not touch the element or the view model.
                            lines.Add(string.Format("{0}", "                                <a href=\"#\" class=\"btn btn-sm btn-primary waves-effect\" role=\"button\">Button</a>"));
                            lines.Add(string.Format("{0}", "                            </div>"));
                            lines.Add(string.Format("{0}", "                        </div>"));
                            lines.Add(string.Format("{0}", "                    </div>"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            // Closes the containerless loop; everything between the opening
                            // comment and this one is repeated per element.
                            lines.Add(string.Format("{0}", "                <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "             </div>"));
                            lines.Add(string.Format("{0}", "         </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            // Paging footer below the cards. It is a separate row because this
                            // layout has no table footer to hold it.
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "       <div class=\" col-md-12\" data-bind=\"with:Paging\">"));
                            lines.Add(string.Format("{0}", "           <span data-bind=\"html:'@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></span>"));
                            lines.Add(string.Format("{0}", "           <div class=\"pull-right\">"));
                            lines.Add(string.Format("{0}", "               <ul class=\"pagination\">"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- ko foreach:Pages -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                            lines.Add(string.Format("{0}", "               </ul>"));
                            lines.Add(string.Format("{0}", "           </div>"));
                            lines.Add(string.Format("{0}", "       </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            break;
                        // Contact tiles on the twelve-column grid: col-md-2 col-sm-4 col-xs-6
                        // gives six tiles per row at medium widths, three at small and two at
                        // extra small.
                        case "ListContact":
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "        <div class=\" col-md-12\">"));
                            lines.Add(string.Format("{0}", "            <div class=\"contacts clearfix row\">"));
                            lines.Add(string.Format("{0}", "                <!-- ko foreach: Arr"+detailmodel+" -->"));
                            lines.Add(string.Format("{0}", "                <div class=\"col-md-2 col-sm-4 col-xs-6\">"));
                            lines.Add(string.Format("{0}", "                   <div class=\"c-item\">"));
                            // With an image field, the avatar keeps a fixed initial src, and the
                            // attr binding replaces it with the element's value once Knockout
                            // applies bindings. The fixed picture is what shows before binding or
                            // if the value is empty.
                            if (imageDetailProperty != null)
                            {
                                lines.Add(string.Format("{0}", "                       <a href=\"\" class=\"ci-avatar\">"));
                                lines.Add(string.Format("{0}", "                           <img src=\"img/contacts/1.jpg\" alt=\"\" data-pin-nopin=\"true\" data-bind=\"attr:{src:"+imageDetailProperty.PropertyName+"}\"/>"));
                                lines.Add(string.Format("{0}", "                       </a>"));

                            }
                            else
                            {
                                // Without an image field, every tile shows the same fixed avatar
                                // picture.
                                lines.Add(string.Format("{0}", "                       <a href=\"\" class=\"ci-avatar\">"));
                                lines.Add(string.Format("{0}", "                           <img src=\"img/contacts/1.jpg\" alt=\"\" data-pin-nopin=\"true\">"));
                                lines.Add(string.Format("{0}", "                       </a>"));
                            }
                            
                            lines.Add(string.Format("{0}", "                       <div class=\"c-info\">"));
                            // The bold name line binds the first caption. When there is none, each
                            // tile shows the same fixed sample name.
                            if (firstText != null)
                            {
                                lines.Add(string.Format("{0}", "                           <strong data-bind=\"text:"+firstText.PropertyName+"\"></strong>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                           <strong>Cathy Shelton</strong>"));
                            }
                            // The small line binds the second caption. The fallback is a fixed
                            // sample address, identical on every tile.
                            if (second != null)
                            {
                                lines.Add(string.Format("{0}", "                           <small data-bind=\"text:"+second.PropertyName+"\"></small>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                           <small >cathy.shelton31@example.com</small>"));
                            }
                            lines.Add(string.Format("{0}", "                       </div>"));
                            lines.Add(string.Format("{0}", "                       <div class=\"c-footer\">"));
                            // The footer button is static markup without a click binding.
                            lines.Add(string.Format("{0}", "                           <button class=\"waves-effect\"><i class=\"zmdi zmdi-person-add\"></i> Add</button>"));
                            lines.Add(string.Format("{0}", "                       </div>"));
                            lines.Add(string.Format("{0}", "                   </div>"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "                <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "             </div>"));
                            lines.Add(string.Format("{0}", "         </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            // Same paging footer as the card layout, bound to the view model's
                            // Paging object.
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "       <div class=\" col-md-12\" data-bind=\"with:Paging\">"));
                            lines.Add(string.Format("{0}", "           <span data-bind=\"html:'@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></span>"));
                            lines.Add(string.Format("{0}", "           <div class=\"pull-right\">"));
                            lines.Add(string.Format("{0}", "               <ul class=\"pagination\">"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- ko foreach:Pages -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                            lines.Add(string.Format("{0}", "               </ul>"));
                            lines.Add(string.Format("{0}", "           </div>"));
                            lines.Add(string.Format("{0}", "       </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            break;
                        // List layout: a static header strip (label, hidden search box, sort and
                        // overflow menus) followed by a body that repeats one media item per
                        // element. None of the header controls carry data bindings, so they
                        // neither filter nor sort the array. The whole header is written once, not
                        // per element.
                        case "ListView":
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "        <div class=\" col-md-12\">"));
                            lines.Add(string.Format("{0}", "            <div class=\"listview lv-bordered lv-lg\">"));
                            lines.Add(string.Format("{0}", "                <div class=\"lv-header-alt clearfix\">"));
                            lines.Add(string.Format("{0}", "                    <h2 class=\"lvh-label hidden-xs\">Some text here</h2>"));
                            // The search box starts hidden through an inline style; none of the
                            // generated markup shows it.
                            lines.Add(string.Format("{0}", "                    <div class=\"lvh-search\" style=\"display: none;\">"));
                            lines.Add(string.Format("{0}", "                        <input type=\"text\" placeholder=\"Start typing...\" class=\"lvhs-input\">"));
                            lines.Add(string.Format("{0}", "                        <i class=\"lvh-search-close\">×</i>"));
                            lines.Add(string.Format("{0}", "                    </div>"));
                            lines.Add(string.Format("{0}", "                    <ul class=\"lv-actions actions\">"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" class=\"lvh-search-trigger\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-search\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-time\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li class=\"dropdown\">"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" data-toggle=\"dropdown\" aria-expanded=\"true\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-sort\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                            <ul class=\"dropdown-menu dropdown-menu-right\">"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Last Modified</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Last Edited</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Name</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Date</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                            </ul>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-info\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li class=\"dropdown\">"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" data-toggle=\"dropdown\" aria-expanded=\"true\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-more-vert\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                            <ul class=\"dropdown-menu dropdown-menu-right\">"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Refresh</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Listview Settings</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                            </ul>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                    </ul>"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "                <div class=\"lv-body\">"));
                            // Repetition starts only here: the ko comment pair wraps one lv-item
                            // per element of the Arr array.
                            lines.Add(string.Format("{0}", "                <!-- ko foreach: Arr" + detailmodel + " -->"));
                            lines.Add(string.Format("{0}", "                    <div class=\"lv-item media\">"));
                            // The row checkbox has no binding, so its checked state is not tied to
                            // the element.
                            lines.Add(string.Format("{0}", "                        <div class=\"checkbox pull-left\">"));
                            lines.Add(string.Format("{0}", "                            <label>"));
                            lines.Add(string.Format("{0}", "                                <input type=\"checkbox\" value=\"\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"input-helper\"></i>"));
                            lines.Add(string.Format("{0}", "                            </label>"));
                            lines.Add(string.Format("{0}", "                        </div>"));
                            // Image handling as in the contact layout: a fixed profile picture
                            // until the attr binding sets src from the image field.
                            if (imageDetailProperty != null)
                            {
                                lines.Add(string.Format("{0}", "                        <div class=\"pull-left\">"));
                                lines.Add(string.Format("{0}", "                            <img class=\"lv-img-sm\" src=\"img/profile-pics/1.jpg\" alt=\"\" data-bind=\"attr:{src:" + imageDetailProperty.PropertyName + "}\"/>"));
                                lines.Add(string.Format("{0}", "                        </div>"));

                            }
                            else
                            {
                                // Fallback: the same fixed profile picture on every row.
                                lines.Add(string.Format("{0}", "                        <div class=\"pull-left\">"));
                                lines.Add(string.Format("{0}", "                            <img class=\"lv-img-sm\" src=\"img/profile-pics/1.jpg\" alt=\"\" />"));
                                lines.Add(string.Format("{0}", "                        </div>"));
                            }
                            
                            lines.Add(string.Format("{0}", "                        <div class=\"media-body\">"));
                            // The title line is bound to the first caption, otherwise a fixed
                            // filler line is written.
                            if (firstText != null)
                            {
                                lines.Add(string.Format("{0}", "                            <div class=\"lv-title\" data-bind=\"text:" + firstText.PropertyName + "\"></div>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                            <div class=\"lv-title\">Per an error perpetua, fierent fastidii recteque ad pro. Mei id brute intellegam</div>"));
                            }
                            // The subtitle is bound to the second caption, otherwise fixed filler
                            // text is written.
                            if (second != null)
                            {
                                lines.Add(string.Format("{0}", "                            <small class=\"lv-small\" data-bind=\"text:" + second.PropertyName + "\"></small>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                            <small class=\"lv-small\">Phasellus a ante et est ornare accumsan at vel magnauis blandit turpis at augue ultricies</small>"));
                            }
                           
                            lines.Add(string.Format("{0}", "                            "));
                            // Per-row action menu. The Edit and Delete links have empty hrefs and
                            // no bindings, so they do not change EditMode or the array.
                            lines.Add(string.Format("{0}", "                            <div class=\"lv-actions actions dropdown\">"));
                            lines.Add(string.Format("{0}", "                                <a href=\"\" data-toggle=\"dropdown\" aria-expanded=\"true\">"));
                            lines.Add(string.Format("{0}", "                                    <i class=\"zmdi zmdi-more-vert\"></i>"));
                            lines.Add(string.Format("{0}", "                                </a>"));
                            lines.Add(string.Format("{0}", "                    "));
                            lines.Add(string.Format("{0}", "                                <ul class=\"dropdown-menu dropdown-menu-right\">"));
                            lines.Add(string.Format("{0}", "                                    <li>"));
                            lines.Add(string.Format("{0}", "                                        <a href=\"\">Edit</a>"));
                            lines.Add(string.Format("{0}", "                                    </li>"));
                            lines.Add(string.Format("{0}", "                                    <li>"));
                            lines.Add(string.Format("{0}", "                                        <a href=\"\">Delete</a>"));
                            lines.Add(string.Format("{0}", "                                    </li>"));
                            lines.Add(string.Format("{0}", "                                </ul>"));
                            lines.Add(string.Format("{0}", "                            </div>"));
                            lines.Add(string.Format("{0}", "                        </div>"));
                            lines.Add(string.Format("{0}", "                    </div>"));
                            // Closes the per-element loop inside the list body.
                            lines.Add(string.Format("{0}", "                <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "            </div>"));
                            lines.Add(string.Format("{0}", "        </div>"));
                            lines.Add(string.Format("{0}", "     </div>"));
                            // Paging footer after the list, the same shape as in the other card
                            // layouts.
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "       <div class=\" col-md-12\" data-bind=\"with:Paging\">"));
                            lines.Add(string.Format("{0}", "           <span data-bind=\"html:'@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></span>"));
                            lines.Add(string.Format("{0}", "           <div class=\"pull-right\">"));
                            lines.Add(string.Format("{0}", "               <ul class=\"pagination\">"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- ko foreach:Pages -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                            lines.Add(string.Format("{0}", "               </ul>"));
                            lines.Add(string.Format("{0}", "           </div>"));
                            lines.Add(string.Format("{0}", "       </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            break;
                        // Carousel: the element id is "carousel-" plus the lowercased model name,
                        // so "OrderLine" becomes "carousel-orderline". The indicators and both
                        // arrow controls repeat that id and must change with it. order is not part
                        // of this id. No paging footer is written for this layout, so every
                        // element of the array becomes a slide.
                        case "ListCarousel":
                            lines.Add(string.Format("{0}", "    <div id=\"carousel-" + detailmodel.ToLower() + "\" class=\"carousel slide\" data-ride=\"carousel\">"));
                            lines.Add(string.Format("{0}", "        <ol class=\"carousel-indicators\">"));
                            // The indicators loop over the same array as the slides, so there is
                            // one indicator per slide.
                            lines.Add(string.Format("{0}", "           <!-- ko foreach: Arr" + detailmodel + " -->"));
                            // The literal data-slide-to="0" is replaced by the attr binding with
                            // $index(), so the third element's indicator targets slide 2. Only
                            // index 0 gets the active class, matching the first slide.
                            lines.Add(string.Format("{0}", "          <li data-target=\"#carousel-" + detailmodel.ToLower() + "\" data-slide-to=\"0\" class=\"\" data-bind=\"attr:{'data-slide-to':$index()},css:{active:$index()==0}\"></li>"));
                            lines.Add(string.Format("{0}", "           <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "        </ol>"));
                            lines.Add(string.Format("{0}", "      "));
                            // The listbox role on the slide container appears in this theme's
                            // carousel only.
                            lines.Add(string.Format("{0}", "        <div class=\"carousel-inner\" role=\"listbox\">"));
                            // Slides: one item per element. Only the item at index 0 is active,
                            // which is the one the carousel shows first.
                            lines.Add(string.Format("{0}", "           <!-- ko foreach: Arr" + detailmodel + " -->"));
                            lines.Add(string.Format("{0}", "            <div class=\"item\" data-bind=\"css:{active:$index()==0}\">"));
                            // The image is written only when an image field exists. This layout
                            // has no placeholder picture, so without one the slides show only
                            // their captions.
                            if (imageDetailProperty != null)
                            {
                                lines.Add(string.Format("{0}", "                <img alt=\"\" data-bind=\"attr:{src:" + imageDetailProperty.PropertyName + "}\">"));

                            }
                            lines.Add(string.Format("{0}", "                <div class=\"carousel-caption\">"));
                            // The heading's sample text stays in the markup, but the text binding
                            // replaces it with the first caption's value. With no caption field,
                            // the heading is left out.
                            if (firstText != null)
                            {
                                lines.Add(string.Format("{0}", "                    <h3 data-bind=\"text:"+firstText.PropertyName+"\">First Slide Label</h3>"));

                            }
                            // The paragraph works the same way with the second caption, and is
                            // left out without one.
                            if (second != null)
                            {
                                lines.Add(string.Format("{0}", "                    <p data-bind=\"text:"+second.PropertyName+"\">Some sample text goes here...</p>"));
                            }
                            
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "            </div>"));
                            lines.Add(string.Format("{0}", "            <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "        </div>"));
                            lines.Add(string.Format("{0}", "      "));
                            // The arrow controls point at the carousel id through href and step
                            // with data-slide prev and next.
                            lines.Add(string.Format("{0}", "        <a class=\"left carousel-control\" href=\"#carousel-" + detailmodel.ToLower() + "\" role=\"button\" data-slide=\"prev\">"));
                            lines.Add(string.Format("{0}", "            <span class=\"zmdi zmdi-chevron-left\" aria-hidden=\"true\"></span>"));
                            lines.Add(string.Format("{0}", "            <span class=\"sr-only\">Previous</span>"));
                            lines.Add(string.Format("{0}", "        </a>"));
                            lines.Add(string.Format("{0}", "        <a class=\"right carousel-control\" href=\"#carousel-" + detailmodel.ToLower() + "\" role=\"button\" data-slide=\"next\">"));
                            lines.Add(string.Format("{0}", "            <span class=\"zmdi zmdi-chevron-right\" aria-hidden=\"true\"></span>"));
                            lines.Add(string.Format("{0}", "            <span class=\"sr-only\">Next</span>"));
                            lines.Add(string.Format("{0}", "        </a>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            break;
                        // Photo grid: reuses the static header strip of the list layout, then a
                        // padded lightbox container that repeats one tile per element, with paging
                        // below.
                        case "PhotoGallery":
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "        <div class=\" col-md-12\">"));
                            lines.Add(string.Format("{0}", "            <div class=\"listview lv-bordered lv-lg\">"));
                            lines.Add(string.Format("{0}", "                <div class=\"lv-header-alt clearfix\">"));
                            lines.Add(string.Format("{0}", "                    <h2 class=\"lvh-label hidden-xs\">Some text here</h2>"));
                            lines.Add(string.Format("{0}", "                    <div class=\"lvh-search\" style=\"display: none;\">"));
                            lines.Add(string.Format("{0}", "                        <input type=\"text\" placeholder=\"Start typing...\" class=\"lvhs-input\">"));
                            lines.Add(string.Format("{0}", "                        <i class=\"lvh-search-close\">×</i>"));
                            lines.Add(string.Format("{0}", "                    </div>"));
                            lines.Add(string.Format("{0}", "                    <ul class=\"lv-actions actions\">"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" class=\"lvh-search-trigger\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-search\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-time\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li class=\"dropdown\">"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" data-toggle=\"dropdown\" aria-expanded=\"true\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-sort\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                            <ul class=\"dropdown-menu dropdown-menu-right\">"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Last Modified</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Last Edited</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Name</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Date</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                            </ul>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-info\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li class=\"dropdown\">"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" data-toggle=\"dropdown\" aria-expanded=\"true\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-more-vert\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                            <ul class=\"dropdown-menu dropdown-menu-right\">"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Refresh</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Listview Settings</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                            </ul>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                    </ul>"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "                <div class=\"lv-body card-padding\">"));
                            // The lightbox container holds all tiles and is written once, outside
                            // the loop.
                            lines.Add(string.Format("{0}", "                <div class=\"lightbox photos\">"));
                            // Repetition starts here; each element becomes one tile.
                            lines.Add(string.Format("{0}", "                <!-- ko foreach: Arr" + detailmodel + " -->"));
                            if (imageDetailProperty != null)
                            {
                                // The tile's data-src and the thumbnail's src are both bound to
                                // the same image value, so "/img/a.jpg" serves as both the full
                                // picture and the thumbnail. The empty data-src is overwritten
                                // when bindings are applied.
                                lines.Add(string.Format("{0}", "                <div data-src=\"\" class=\"col-md-2 col-sm-4 col-xs-6\" data-bind=\"attr:{'data-src':" + imageDetailProperty.PropertyName + "}\">"));
                                lines.Add(string.Format("{0}", "                    <div class=\"lightbox-item p-item\">"));
                                lines.Add(string.Format("{0}", "                        <img  alt=\"\" data-pin-nopin=\"true\" data-bind=\"attr:{src:" + imageDetailProperty.PropertyName + "}\">"));
                                lines.Add(string.Format("{0}", "                    </div>"));
                                lines.Add(string.Format("{0}", "                </div>"));
                            }
                            else
                            {
                                // Fallback: fixed gallery paths, so every tile is identical.
                                lines.Add(string.Format("{0}", "                <div data-src=\"media/gallery/1.jpg\" class=\"col-md-2 col-sm-4 col-xs-6\">"));
                                lines.Add(string.Format("{0}", "                    <div class=\"lightbox-item p-item\">"));
                                lines.Add(string.Format("{0}", "                        <img src=\"media/gallery/thumbs/1.jpg\" alt=\"\" data-pin-nopin=\"true\">"));
                                lines.Add(string.Format("{0}", "                    </div>"));
                                lines.Add(string.Format("{0}", "                </div>"));
                            }
                           
                            lines.Add(string.Format("{0}", "                <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "            </div>"));
                            lines.Add(string.Format("{0}", "        </div>"));
                            lines.Add(string.Format("{0}", "     </div>"));
                            // Paging footer after the gallery.
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "       <div class=\" col-md-12\" data-bind=\"with:Paging\">"));
                            lines.Add(string.Format("{0}", "           <span data-bind=\"html:'@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></span>"));
                            lines.Add(string.Format("{0}", "           <div class=\"pull-right\">"));
                            lines.Add(string.Format("{0}", "               <ul class=\"pagination\">"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- ko foreach:Pages -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                            lines.Add(string.Format("{0}", "               </ul>"));
                            lines.Add(string.Format("{0}", "           </div>"));
                            lines.Add(string.Format("{0}", "       </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            break;

                    }
                    // Ends the second theme; C# requires this break to leave the outer case.
                    break;
                // Third theme: supports the six layouts of the second theme plus ProductGrid and
                // ListSlickMultiCarousel. detailClass must again be non-null. The shared layouts
                // write the same lines as in the second theme, except ListCarousel, whose inner
                // container, image and arrows differ. A change to a shared layout has to be made
                // in both branches to keep the themes alike.
                case "inspinia":
                    switch (detailClass.DisplayType)
                    {
                        // Table layout, line for line the same as the second theme's: th headings,
                        // a full-width paging footer with a status span, and a row template that
                        // hides deleted rows.
                        case "TableView":
                            lines.Add(string.Format("{0}", "    <table class=\"table table-bordered table-hover\">"));
                            lines.Add(string.Format("{0}", "        <thead>"));
                            lines.Add(string.Format("{0}", "            <tr>"));
                            foreach (var item in fillterProperty)
                            {
                                lines.Add(string.Format("{0}", "                <th   style=\"text-align:center;\" >@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Label_" + item.PropertyName + "  "));
                                lines.Add(string.Format("{0}", "                </th>"));
                            }
                            lines.Add(string.Format("{0}", "            </tr>"));
                            lines.Add(string.Format("{0}", "        </thead>"));
                            // The template and array names come from detailmodel + order and "Arr"
                            // + detailmodel, as in the other table layouts.
                            lines.Add(string.Format("{0}", "        <tbody data-bind=\"template:{name:'" + detailmodel + order + "Item',foreach:Arr" + detailmodel + "}\">"));
                            lines.Add(string.Format("{0}", "        </tbody>"));
                            lines.Add(string.Format("{0}", "        <tfoot>"));
                            lines.Add(string.Format("{0}", "            <tr>"));
                            lines.Add(string.Format("{0}", "                <td colspan=\"" + fillterProperty.Count().ToString() + "\">"));
                            lines.Add(string.Format("{0}", "                   <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "                         <div class=\" col-md-12\" data-bind=\"with:Paging\">"));
                            lines.Add(string.Format("{0}", "                             <span data-bind=\"html:'@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></span>"));
                            lines.Add(string.Format("{0}", "                             <div class=\"pull-right\">"));
                            lines.Add(string.Format("{0}", "                                 <ul class=\"pagination\">"));
                            lines.Add(string.Format("{0}", "                                    <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                                    <!-- ko foreach:Pages -->"));
                            lines.Add(string.Format("{0}", "                                    <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                            lines.Add(string.Format("{0}", "                                    <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                                    <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                                 </ul>"));
                            lines.Add(string.Format("{0}", "                             </div>"));
                            lines.Add(string.Format("{0}", "                         </div>"));
                            lines.Add(string.Format("{0}", "                      </div>"));
                            lines.Add(string.Format("{0}", "                </td>"));
                            lines.Add(string.Format("{0}", "            </tr>"));
                            lines.Add(string.Format("{0}", "        </tfoot>"));
                            lines.Add(string.Format("{0}", "    </table>"));
                            // The row template id must equal the tbody's template name.
                            lines.Add(string.Format("{0}", "<script id=\"" + detailmodel + order + "Item\" type=\"text/html\">"));
                            lines.Add(string.Format("{0}", "<tr data-bind=\"visible:EditMode()!='Delete'\">"));
                            // Cells come from the shared helper, one call per property in header
                            // order.
                            foreach (var item in fillterProperty)
                            {
                                CommonService.ConvertToTableViewHtmlControl(lines, item, theme);
                            }
                            lines.Add(string.Format("{0}", "</tr>"));
                            lines.Add(string.Format("{0}", "</script>"));
                            break;
                        // Card grid identical to the second theme's: four cards per row at medium
                        // width, an image or placeholder, two captions or filler, and a static
                        // button.
                        case "ItemView":
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "        <div class=\" col-md-12\">"));
                            lines.Add(string.Format("{0}", "            <div class=\"clearfix row\">"));
                            lines.Add(string.Format("{0}", "                <!-- ko foreach: Arr" + detailmodel + " -->"));
                            lines.Add(string.Format("{0}", "                <div class=\"col-sm-6 col-md-3\">"));
                            lines.Add(string.Format("{0}", "                    <div class=\"thumbnail\">"));
                            if (imageDetailProperty != null)
                            {
                                lines.Add(string.Format("{0}", "                        <img  alt=\"\" data-bind=\"attr:{src:" + imageDetailProperty.PropertyName + "}\"/>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                        <img src=\"img/300x200.gif\" alt=\"\"/>"));
                            }
                            lines.Add(string.Format("{0}", "                        <div class=\"caption\">"));
                            if (firstText != null)
                            {
                                lines.Add(string.Format("{0}", "                            <h4 data-bind=\"text:" + firstText.PropertyName + "\"></h4>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                            <h4>Thumbnail label</h4>"));
                            }

                            if (second != null)
                            {
                                lines.Add(string.Format("{0}", "                            <p data-bind=\"text:" + second.PropertyName + "\"></p>"));
                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                            <p>Cras justo odio, dapibus ac facilisis in, egestas eget quam. Donec id elit non mi porta gravida at eget metus. Nullam id dolor id nibh ultricies vehicula ut id elit.</p>"));

                            }

                            lines.Add(string.Format("{0}", "                            "));
                            lines.Add(string.Format("{0}", "                            <div class=\"m-b-5\">"));
                            lines.Add(string.Format("{0}", "                                <a href=\"#\" class=\"btn btn-sm btn-primary waves-effect\" role=\"button\">Button</a>"));
                            lines.Add(string.Format("{0}", "                            </div>"));
                            lines.Add(string.Format("{0}", "                        </div>"));
                            lines.Add(string.Format("{0}", "                    </div>"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "                <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "             </div>"));
                            lines.Add(string.Format("{0}", "         </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            // Paging row below the cards.
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "       <div class=\" col-md-12\" data-bind=\"with:Paging\">"));
                            lines.Add(string.Format("{0}", "           <span data-bind=\"html:'@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></span>"));
                            lines.Add(string.Format("{0}", "           <div class=\"pull-right\">"));
                            lines.Add(string.Format("{0}", "               <ul class=\"pagination\">"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- ko foreach:Pages -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                            lines.Add(string.Format("{0}", "               </ul>"));
                            lines.Add(string.Format("{0}", "           </div>"));
                            lines.Add(string.Format("{0}", "       </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            break;
                        // Contact tiles identical to the second theme's, with the same fixed
                        // fallbacks.
                        case "ListContact":
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "        <div class=\" col-md-12\">"));
                            lines.Add(string.Format("{0}", "            <div class=\"contacts clearfix row\">"));
                            lines.Add(string.Format("{0}", "                <!-- ko foreach: Arr" + detailmodel + " -->"));
                            lines.Add(string.Format("{0}", "                <div class=\"col-md-2 col-sm-4 col-xs-6\">"));
                            lines.Add(string.Format("{0}", "                   <div class=\"c-item\">"));
                            if (imageDetailProperty != null)
                            {
                                lines.Add(string.Format("{0}", "                       <a href=\"\" class=\"ci-avatar\">"));
                                lines.Add(string.Format("{0}", "                           <img src=\"img/contacts/1.jpg\" alt=\"\" data-pin-nopin=\"true\" data-bind=\"attr:{src:" + imageDetailProperty.PropertyName + "}\"/>"));
                                lines.Add(string.Format("{0}", "                       </a>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                       <a href=\"\" class=\"ci-avatar\">"));
                                lines.Add(string.Format("{0}", "                           <img src=\"img/contacts/1.jpg\" alt=\"\" data-pin-nopin=\"true\">"));
                                lines.Add(string.Format("{0}", "                       </a>"));
                            }

                            lines.Add(string.Format("{0}", "                       <div class=\"c-info\">"));
                            if (firstText != null)
                            {
                                lines.Add(string.Format("{0}", "                           <strong data-bind=\"text:" + firstText.PropertyName + "\"></strong>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                           <strong>Cathy Shelton</strong>"));
                            }
                            if (second != null)
                            {
                                lines.Add(string.Format("{0}", "                           <small data-bind=\"text:" + second.PropertyName + "\"></small>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                           <small >cathy.shelton31@example.com</small>"));
                            }
                            lines.Add(string.Format("{0}", "                       </div>"));
                            lines.Add(string.Format("{0}", "                       <div class=\"c-footer\">"));
                            lines.Add(string.Format("{0}", "                           <button class=\"waves-effect\"><i class=\"zmdi zmdi-person-add\"></i> Add</button>"));
                            lines.Add(string.Format("{0}", "                       </div>"));
                            lines.Add(string.Format("{0}", "                   </div>"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "                <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "             </div>"));
                            lines.Add(string.Format("{0}", "         </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "       <div class=\" col-md-12\" data-bind=\"with:Paging\">"));
                            lines.Add(string.Format("{0}", "           <span data-bind=\"html:'@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></span>"));
                            lines.Add(string.Format("{0}", "           <div class=\"pull-right\">"));
                            lines.Add(string.Format("{0}", "               <ul class=\"pagination\">"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- ko foreach:Pages -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                            lines.Add(string.Format("{0}", "               </ul>"));
                            lines.Add(string.Format("{0}", "           </div>"));
                            lines.Add(string.Format("{0}", "       </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            break;
                        // List layout identical to the second theme's: a static header strip, then
                        // repeated media items with an unbound checkbox and action menu.
                        case "ListView":
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "        <div class=\" col-md-12\">"));
                            lines.Add(string.Format("{0}", "            <div class=\"listview lv-bordered lv-lg\">"));
                            lines.Add(string.Format("{0}", "                <div class=\"lv-header-alt clearfix\">"));
                            lines.Add(string.Format("{0}", "                    <h2 class=\"lvh-label hidden-xs\">Some text here</h2>"));
                            lines.Add(string.Format("{0}", "                    <div class=\"lvh-search\" style=\"display: none;\">"));
                            lines.Add(string.Format("{0}", "                        <input type=\"text\" placeholder=\"Start typing...\" class=\"lvhs-input\">"));
                            lines.Add(string.Format("{0}", "                        <i class=\"lvh-search-close\">×</i>"));
                            lines.Add(string.Format("{0}", "                    </div>"));
                            lines.Add(string.Format("{0}", "                    <ul class=\"lv-actions actions\">"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" class=\"lvh-search-trigger\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-search\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-time\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li class=\"dropdown\">"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" data-toggle=\"dropdown\" aria-expanded=\"true\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-sort\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                            <ul class=\"dropdown-menu dropdown-menu-right\">"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Last Modified</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Last Edited</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Name</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Date</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                            </ul>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-info\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li class=\"dropdown\">"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" data-toggle=\"dropdown\" aria-expanded=\"true\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-more-vert\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                            <ul class=\"dropdown-menu dropdown-menu-right\">"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Refresh</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Listview Settings</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                            </ul>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                    </ul>"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "                <div class=\"lv-body\">"));
                            lines.Add(string.Format("{0}", "                <!-- ko foreach: Arr" + detailmodel + " -->"));
                            lines.Add(string.Format("{0}", "                    <div class=\"lv-item media\">"));
                            lines.Add(string.Format("{0}", "                        <div class=\"checkbox pull-left\">"));
                            lines.Add(string.Format("{0}", "                            <label>"));
                            lines.Add(string.Format("{0}", "                                <input type=\"checkbox\" value=\"\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"input-helper\"></i>"));
                            lines.Add(string.Format("{0}", "                            </label>"));
                            lines.Add(string.Format("{0}", "                        </div>"));
                            if (imageDetailProperty != null)
                            {
                                lines.Add(string.Format("{0}", "                        <div class=\"pull-left\">"));
                                lines.Add(string.Format("{0}", "                            <img class=\"lv-img-sm\" src=\"img/profile-pics/1.jpg\" alt=\"\" data-bind=\"attr:{src:" + imageDetailProperty.PropertyName + "}\"/>"));
                                lines.Add(string.Format("{0}", "                        </div>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                        <div class=\"pull-left\">"));
                                lines.Add(string.Format("{0}", "                            <img class=\"lv-img-sm\" src=\"img/profile-pics/1.jpg\" alt=\"\" />"));
                                lines.Add(string.Format("{0}", "                        </div>"));
                            }

                            lines.Add(string.Format("{0}", "                        <div class=\"media-body\">"));
                            if (firstText != null)
                            {
                                lines.Add(string.Format("{0}", "                            <div class=\"lv-title\" data-bind=\"text:" + firstText.PropertyName + "\"></div>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                            <div class=\"lv-title\">Per an error perpetua, fierent fastidii recteque ad pro. Mei id brute intellegam</div>"));
                            }
                            if (second != null)
                            {
                                lines.Add(string.Format("{0}", "                            <small class=\"lv-small\" data-bind=\"text:" + second.PropertyName + "\"></small>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                            <small class=\"lv-small\">Phasellus a ante et est ornare accumsan at vel magnauis blandit turpis at augue ultricies</small>"));
                            }

                            lines.Add(string.Format("{0}", "                            "));
                            lines.Add(string.Format("{0}", "                            <div class=\"lv-actions actions dropdown\">"));
                            lines.Add(string.Format("{0}", "                                <a href=\"\" data-toggle=\"dropdown\" aria-expanded=\"true\">"));
                            lines.Add(string.Format("{0}", "                                    <i class=\"zmdi zmdi-more-vert\"></i>"));
                            lines.Add(string.Format("{0}", "                                </a>"));
                            lines.Add(string.Format("{0}", "                    "));
                            lines.Add(string.Format("{0}", "                                <ul class=\"dropdown-menu dropdown-menu-right\">"));
                            lines.Add(string.Format("{0}", "                                    <li>"));
                            lines.Add(string.Format("{0}", "                                        <a href=\"\">Edit</a>"));
                            lines.Add(string.Format("{0}", "                                    </li>"));
                            lines.Add(string.Format("{0}", "                                    <li>"));
                            lines.Add(string.Format("{0}", "                                        <a href=\"\">Delete</a>"));
                            lines.Add(string.Format("{0}", "                                    </li>"));
                            lines.Add(string.Format("{0}", "                                </ul>"));
                            lines.Add(string.Format("{0}", "                            </div>"));
                            lines.Add(string.Format("{0}", "                        </div>"));
                            lines.Add(string.Format("{0}", "                    </div>"));
                            lines.Add(string.Format("{0}", "                <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "            </div>"));
                            lines.Add(string.Format("{0}", "        </div>"));
                            lines.Add(string.Format("{0}", "     </div>"));
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "       <div class=\" col-md-12\" data-bind=\"with:Paging\">"));
                            lines.Add(string.Format("{0}", "           <span data-bind=\"html:'@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></span>"));
                            lines.Add(string.Format("{0}", "           <div class=\"pull-right\">"));
                            lines.Add(string.Format("{0}", "               <ul class=\"pagination\">"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- ko foreach:Pages -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                            lines.Add(string.Format("{0}", "               </ul>"));
                            lines.Add(string.Format("{0}", "           </div>"));
                            lines.Add(string.Format("{0}", "       </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            break;
                        // Carousel for this theme: same id rule and indicator and slide loops as
                        // in the second theme. The inner container has no role attribute, the
                        // image gets img-responsive, and the arrows use plain prev and next icon
                        // spans without hidden screen-reader labels.
                        case "ListCarousel":
                            lines.Add(string.Format("{0}", "    <div id=\"carousel-" + detailmodel.ToLower() + "\" class=\"carousel slide\" data-ride=\"carousel\">"));
                            lines.Add(string.Format("{0}", "        <ol class=\"carousel-indicators\">"));
                            lines.Add(string.Format("{0}", "           <!-- ko foreach: Arr" + detailmodel + " -->"));
                            lines.Add(string.Format("{0}", "          <li data-target=\"#carousel-" + detailmodel.ToLower() + "\" data-slide-to=\"0\" class=\"\" data-bind=\"attr:{'data-slide-to':$index()},css:{active:$index()==0}\"></li>"));
                            lines.Add(string.Format("{0}", "           <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "        </ol>"));
                            lines.Add(string.Format("{0}", "      "));
                            // The slide container carries no role attribute here.
                            lines.Add(string.Format("{0}", "        <div class=\"carousel-inner\" >"));
                            lines.Add(string.Format("{0}", "           <!-- ko foreach: Arr" + detailmodel + " -->"));
                            lines.Add(string.Format("{0}", "            <div class=\"item\" data-bind=\"css:{active:$index()==0}\">"));
                            if (imageDetailProperty != null)
                            {
                                // img-responsive scales the picture to its container's width.
                                // There is still no placeholder when no image field exists.
                                lines.Add(string.Format("{0}", "                <img alt=\"\" data-bind=\"attr:{src:" + imageDetailProperty.PropertyName + "}\" class=\"img-responsive\"/>"));

                            }
                            lines.Add(string.Format("{0}", "                <div class=\"carousel-caption\">"));
                            if (firstText != null)
                            {
                                lines.Add(string.Format("{0}", "                    <h3 data-bind=\"text:" + firstText.PropertyName + "\">First Slide Label</h3>"));

                            }
                            if (second != null)
                            {
                                lines.Add(string.Format("{0}", "                    <p data-bind=\"text:" + second.PropertyName + "\">Some sample text goes here...</p>"));
                            }

                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "            </div>"));
                            lines.Add(string.Format("{0}", "            <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "        </div>"));
                            lines.Add(string.Format("{0}", "      "));
                            // The arrow controls still target the lowercased model id and step
                            // with data-slide.
                            lines.Add(string.Format("{0}", "        <a class=\"left carousel-control\" href=\"#carousel-" + detailmodel.ToLower() + "\"  data-slide=\"prev\">"));
                            lines.Add(string.Format("{0}", "             <span class=\"icon-prev\"></span>"));
                            lines.Add(string.Format("{0}", "        </a>"));
                            lines.Add(string.Format("{0}", "        <a class=\"right carousel-control\" href=\"#carousel-" + detailmodel.ToLower() + "\" data-slide=\"next\">"));
                            lines.Add(string.Format("{0}", "          <span class=\"icon-next\"></span>"));
                            lines.Add(string.Format("{0}", "        </a>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            break;
                        // Photo grid identical to the second theme's.
                        case "PhotoGallery":
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "        <div class=\" col-md-12\">"));
                            lines.Add(string.Format("{0}", "            <div class=\"listview lv-bordered lv-lg\">"));
                            lines.Add(string.Format("{0}", "                <div class=\"lv-header-alt clearfix\">"));
                            lines.Add(string.Format("{0}", "                    <h2 class=\"lvh-label hidden-xs\">Some text here</h2>"));
                            lines.Add(string.Format("{0}", "                    <div class=\"lvh-search\" style=\"display: none;\">"));
                            lines.Add(string.Format("{0}", "                        <input type=\"text\" placeholder=\"Start typing...\" class=\"lvhs-input\">"));
                            lines.Add(string.Format("{0}", "                        <i class=\"lvh-search-close\">×</i>"));
                            lines.Add(string.Format("{0}", "                    </div>"));
                            lines.Add(string.Format("{0}", "                    <ul class=\"lv-actions actions\">"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" class=\"lvh-search-trigger\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-search\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-time\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li class=\"dropdown\">"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" data-toggle=\"dropdown\" aria-expanded=\"true\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-sort\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                            <ul class=\"dropdown-menu dropdown-menu-right\">"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Last Modified</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Last Edited</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Name</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Date</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                            </ul>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li>"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-info\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                        <li class=\"dropdown\">"));
                            lines.Add(string.Format("{0}", "                            <a href=\"\" data-toggle=\"dropdown\" aria-expanded=\"true\">"));
                            lines.Add(string.Format("{0}", "                                <i class=\"zmdi zmdi-more-vert\"></i>"));
                            lines.Add(string.Format("{0}", "                            </a>"));
                            lines.Add(string.Format("{0}", "                            <ul class=\"dropdown-menu dropdown-menu-right\">"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Refresh</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                                <li>"));
                            lines.Add(string.Format("{0}", "                                    <a href=\"\">Listview Settings</a>"));
                            lines.Add(string.Format("{0}", "                                </li>"));
                            lines.Add(string.Format("{0}", "                            </ul>"));
                            lines.Add(string.Format("{0}", "                        </li>"));
                            lines.Add(string.Format("{0}", "                    </ul>"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "                <div class=\"lv-body card-padding\">"));
                            lines.Add(string.Format("{0}", "                <div class=\"lightbox photos\">"));
                            lines.Add(string.Format("{0}", "                <!-- ko foreach: Arr" + detailmodel + " -->"));
                            if (imageDetailProperty != null)
                            {
                                lines.Add(string.Format("{0}", "                <div data-src=\"\" class=\"col-md-2 col-sm-4 col-xs-6\" data-bind=\"attr:{'data-src':" + imageDetailProperty.PropertyName + "}\">"));
                                lines.Add(string.Format("{0}", "                    <div class=\"lightbox-item p-item\">"));
                                lines.Add(string.Format("{0}", "                        <img  alt=\"\" data-pin-nopin=\"true\" data-bind=\"attr:{src:" + imageDetailProperty.PropertyName + "}\">"));
                                lines.Add(string.Format("{0}", "                    </div>"));
                                lines.Add(string.Format("{0}", "                </div>"));
                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                <div data-src=\"media/gallery/1.jpg\" class=\"col-md-2 col-sm-4 col-xs-6\">"));
                                lines.Add(string.Format("{0}", "                    <div class=\"lightbox-item p-item\">"));
                                lines.Add(string.Format("{0}", "                        <img src=\"media/gallery/thumbs/1.jpg\" alt=\"\" data-pin-nopin=\"true\">"));
                                lines.Add(string.Format("{0}", "                    </div>"));
                                lines.Add(string.Format("{0}", "                </div>"));
                            }

                            lines.Add(string.Format("{0}", "                <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "            </div>"));
                            lines.Add(string.Format("{0}", "        </div>"));
                            lines.Add(string.Format("{0}", "     </div>"));
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "       <div class=\" col-md-12\" data-bind=\"with:Paging\">"));
                            lines.Add(string.Format("{0}", "           <span data-bind=\"html:'@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></span>"));
                            lines.Add(string.Format("{0}", "           <div class=\"pull-right\">"));
                            lines.Add(string.Format("{0}", "               <ul class=\"pagination\">"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- ko foreach:Pages -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                            lines.Add(string.Format("{0}", "               </ul>"));
                            lines.Add(string.Format("{0}", "           </div>"));
                            lines.Add(string.Format("{0}", "       </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            break;
                        // Product grid, available only under this theme: col-md-3 gives four
                        // product boxes per row at medium width. Only the image, the product name
                        // and the description are bound. The price, category and Info button are
                        // fixed text, identical for every element.
                        case "ProductGrid":
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "        <div class=\" col-md-12\">"));
                            lines.Add(string.Format("{0}", "            <div class=\"clearfix row\">"));
                            lines.Add(string.Format("{0}", "                <!-- ko foreach: Arr" + detailmodel + " -->"));
                            lines.Add(string.Format("{0}", "                <div class=\"col-md-3\">"));
                            lines.Add(string.Format("{0}", "                    <div class=\"ibox\">"));
                            lines.Add(string.Format("{0}", "                        <div class=\"ibox-content product-box\">"));
                            lines.Add(string.Format("{0}", "                            <div class=\"product-imitation\">"));
                            // The picture or placeholder sits inside the product-imitation block,
                            // ahead of its literal "[ INFO ]" text.
                            if (imageDetailProperty != null)
                            {
                                lines.Add(string.Format("{0}", "                        <img  alt=\"\" data-bind=\"attr:{src:" + imageDetailProperty.PropertyName + "}\"/>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                        <img src=\"img/300x200.gif\" alt=\"\"/>"));
                            }
                            // Literal text written for every product, not bound to any field.
                            lines.Add(string.Format("{0}", "                                [ INFO ]"));
                            lines.Add(string.Format("{0}", "                            </div>"));
                            lines.Add(string.Format("{0}", "                            <div class=\"product-desc\">"));
                            // Fixed price and category texts, identical for every element.
                            lines.Add(string.Format("{0}", "                                <span class=\"product-price\">"));
                            lines.Add(string.Format("{0}", "                                    $10"));
                            lines.Add(string.Format("{0}", "                                </span>"));
                            lines.Add(string.Format("{0}", "                                <small class=\"text-muted\">Category</small>"));
                            // The product-name link shows the first caption, and the text binding
                            // replaces its literal " Product" text. Without a caption the literal
                            // text stays.
                            if (firstText != null)
                            {
                                lines.Add(string.Format("{0}", "                                <a href=\"#\" class=\"product-name\" data-bind=\"text:" + firstText.PropertyName + "\"> Product</a>"));

                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                                <a href=\"#\" class=\"product-name\"> Product</a>"));
                            }
                           
                            lines.Add(string.Format("{0}", "                                <div class=\"small m-t-xs\">"));
                            // The description is bound to the second caption, otherwise the filler
                            // paragraph is written.
                            if (second != null)
                            {
                                lines.Add(string.Format("{0}", "                            <p data-bind=\"text:" + second.PropertyName + "\"></p>"));
                            }
                            else
                            {
                                lines.Add(string.Format("{0}", "                            <p>Cras justo odio, dapibus ac facilisis in, egestas eget quam. Donec id elit non mi porta gravida at eget metus. Nullam id dolor id nibh ultricies vehicula ut id elit.</p>"));

                            }
                           
                            lines.Add(string.Format("{0}", "                                </div>"));
                            lines.Add(string.Format("{0}", "                                <div class=\"m-t text-right\">"));
                            // The Info link has href "#" and no binding.
                            lines.Add(string.Format("{0}", "                                    <a href=\"#\" class=\"btn btn-xs btn-outline btn-primary\">Info <i class=\"fa fa-long-arrow-right\"></i> </a>"));
                            lines.Add(string.Format("{0}", "                                </div>"));
                            lines.Add(string.Format("{0}", "                            </div>"));
                            lines.Add(string.Format("{0}", "                        </div>"));
                            lines.Add(string.Format("{0}", "                    </div>"));
                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "                <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "             </div>"));
                            lines.Add(string.Format("{0}", "         </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            // Paging footer after the product grid.
                            lines.Add(string.Format("{0}", "    <div class=\"row\">"));
                            lines.Add(string.Format("{0}", "       <div class=\" col-md-12\" data-bind=\"with:Paging\">"));
                            lines.Add(string.Format("{0}", "           <span data-bind=\"html:'@" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Total <b>' + TotalItems() + '</b> @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Item &nbsp;&nbsp; &nbsp; &nbsp; &nbsp; @" + genInf.ProjectName + ".Resource." + this.txtController.Text.Trim() + "." + this.txtAction.Text.Trim() + "." + detailmodel + "_Text_Page <b>'+ PageIndex() + '/' + TotalPages() +'</b>'\"></span>"));
                            lines.Add(string.Format("{0}", "           <div class=\"pull-right\">"));
                            lines.Add(string.Format("{0}", "               <ul class=\"pagination\">"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()==0}\"><a data-bind=\"click:$parent.gotoPrevPage\">&laquo;</a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- ko foreach:Pages -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{active:$parent.PageIndex()==$data}\"><a data-bind=\"html:$data ,click:$parents[1].gotoPage\" ></a></li>"));
                            lines.Add(string.Format("{0}", "                  <!-- /ko -->"));
                            lines.Add(string.Format("{0}", "                  <li data-bind=\"css:{disabled:PageIndex()>=TotalPages()}\"><a data-bind=\"click:$parent.gotoNextPage\">&raquo;</a></li>"));
                            lines.Add(string.Format("{0}", "               </ul>"));
                            lines.Add(string.Format("{0}", "           </div>"));
                            lines.Add(string.Format("{0}", "       </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            break;
                        // Multi-item carousel, only under this theme. The outer div carries the
                        // foreach binding itself instead of a ko comment, so it is the container
                        // and each element produces one child div. Its id is "slick_" plus the
                        // lowercased model name, for example "slick_orderline", and any script
                        // that targets the element must build the same id. No paging footer is
                        // written.
                        case "ListSlickMultiCarousel":
                            lines.Add(string.Format("{0}", "    <div id=\"slick_" + detailmodel.ToLower() + "\" data-bind=\"foreach:Arr" + detailmodel + "\">"));
                            lines.Add(string.Format("{0}", "    <div>"));
                            lines.Add(string.Format("{0}", "        <div class=\"ibox-content\">"));
                            // The image is written only when an image field exists; there is no
                            // placeholder here.
                            if (imageDetailProperty != null)
                            {
                                lines.Add(string.Format("{0}", "                <img alt=\"\" data-bind=\"attr:{src:" + imageDetailProperty.PropertyName + "}\"/>"));

                            }
                            // The caption heading is an h2 here. Its sample text is replaced by
                            // the first caption, and it is omitted when there is none.
                            lines.Add(string.Format("{0}", "                <div class=\"carousel-caption\">"));
                            if (firstText != null)
                            {
                                lines.Add(string.Format("{0}", "                    <h2 data-bind=\"text:" + firstText.PropertyName + "\">First Slide Label</h2>"));

                            }
                            // Paragraph for the second caption, omitted when there is none.
                            if (second != null)
                            {
                                lines.Add(string.Format("{0}", "                    <p data-bind=\"text:" + second.PropertyName + "\">Some sample text goes here...</p>"));
                            }

                            lines.Add(string.Format("{0}", "                </div>"));
                            lines.Add(string.Format("{0}", "        </div>"));
                            lines.Add(string.Format("{0}", "    </div>"));
                            // Closes the outer container that carries the slick id and the foreach
                            // binding. The indentation of the written lines does not mirror their
                            // nesting.
                            lines.Add(string.Format("{0}", "</div>"));
                            break;
                    }
                    // Ends the third theme. As in the second, a DisplayType not listed above
                    // leaves the list empty.
                    break;
            }
            // Returns the collected lines. An empty list means no theme or layout case matched; no
            // exception is raised for that.
            return lines;
        
        }

    }
}
