/*
 * Groups string constants into eight classes, each class a set of names for one kind of choice:
 * views, controls, bars, data types, validation, column layouts and mobile views and layouts. The
 * classes hold only const fields and no methods or state, so no order of calls applies. Each value
 * is a compile-time literal, so the compiler copies the text into any code that reads it, and
 * changing a value here only reaches that code once it is recompiled.
 */
using System;
using System.Collections.Generic;

namespace APITestApp
{
    /// <summary>
    /// Readers that compare incoming text with these values using == or string.Equals get an
    /// ordinal, case-sensitive match, so "singleview" matches none of them.
    /// </summary>
    public class ViewType
    {
        public const string SingleView = "SingleView";
        public const string SingleEdit = "SingleEdit";
        public const string MasterDetailsView = "MasterDetailsView";
        public const string MasterDetailsEdit = "MasterDetailsEdit";
        public const string ListViews = "ListViews";
        public const string ListEdits = "ListEdits";
        public const string PayrollDashboard = "PayrollDashboard";
        public const string ViewReport = "ViewReport";
    }
    /// <summary>
    /// This is the largest set here. Its values are the same text as their field names, so
    /// nameof(ControlType.TextBox) and ControlType.TextBox give the same string.
    /// </summary>
    public class ControlType
    {
        public const string TextBox = "TextBox";
        public const string NumberFormatBox = "NumberFormatBox";
        public const string CheckBox = "CheckBox";
        public const string DropDownList = "DropDownList";
        public const string TextArea = "TextArea";
        public const string CheckBoxList = "CheckBoxList";
        public const string RadioList = "RadioList";
        public const string DetailTable = "DetailTable";
        public const string DetailList = "DetailList";
        public const string TextOnly = "TextOnly";
        public const string NumberFormatText = "NumberFormatText";
        public const string ViewImage = "ViewImage";
        public const string UploadImage = "UploadImage";
        public const string DateTimePicker = "DateTimePicker";
        public const string PopupSelect = "PopupSelect";
        public const string PopupMultiSelect = "PopupMultiSelect";
        public const string UploadFile = "UploadFile";
        public const string BoxIconNumber = "BoxIconNumber";
        public const string HtmlContent = "HtmlContent";
        public const string LineChartJS = "LineChartJS";
        public const string BarChartJS = "BarChartJS";
        public const string PolarChartJS = "PolarChartJS";
        public const string DoughnutChartJS = "DoughnutChartJS";
        public const string RadarChartJS = "RadarChartJS";
        public const string FlotLineChart = "FlotLineChart";
        public const string FlotBarChart = "FlotBarChart";
        public const string FlotPieChart = "FlotPieChart";
        public const string LinkList = "LinkList";
        public const string BigTitle = "BigTitle";
        public const string Calendar = "Calendar";
        public const string NormalPriceLeft = "NormalPriceLeft";
        public const string NormalPriceRight = "NormalPriceRight";
        public const string BigPrice = "BigPrice";
        public const string PhoneSlide = "PhoneSlide";
        public const string TextImageSlide = "TextImageSlide";
        public const string TimelineActivity = "TimelineActivity";
        public const string CircleComplete = "CircleComplete";
        public const string ImageTextHover = "ImageTextHover";
        public const string JustifyTabs = "JustifyTabs";
        public const string LeftTabs = "LeftTabs";
        public const string RightTabs = "RightTabs";
        public const string NoneBorderTab = "NoneBorderTab";
        public const string Breadcrumb = "Breadcrumb";
        /// <summary>
        /// The value keeps the field's spelling, so any text stored or sent elsewhere must read
        /// "HorizonalWizard" exactly to match.
        /// </summary>
        public const string HorizonalWizard = "HorizonalWizard";
        public const string VerticalWizard = "VerticalWizard";
        public const string ValidationWizard = "ValidationWizard";
        public const string ChatBoxWidget = "ChatBoxWidget";
        public const string ChatTimelineWidget = "ChatTimelineWidget";
        public const string InboxWidget = "InboxWidget";
        public const string ListRecentNewsPic = "ListRecentNewsPic";
        public const string ListMailBox = "ListMailBox";
        public const string ImageDescriptionItem = "ImageDescriptionItem";
        public const string EmbedFrameLinkYoutube = "EmbedFrameLinkYoutube";
        public const string Html5Video = "Html5Video";
        public const string PhotoGallery = "PhotoGallery";
        public const string InboxImage = "InboxImage";
        public const string SlideImageOnly = "SlideImageOnly";
        public const string SearchBox = "SearchBox";
        public const string SearchBoxWithCategory = "SearchBoxWithCategory";
        public const string SaleProgram01 = "SaleProgram01";
        public const string BasisWizard = "BasisWizard";
        public const string ActionButton = "ActionButton";
        public const string Carousel = "Carousel";
    }
    /// <summary>
    /// ControlBar.None and ValidateType.None are equal strings, so a bare "None" cannot show which
    /// of the two sets it came from.
    /// </summary>
    public class ControlBar
    {
        public const string None = "None";
        public const string EditBar = "EditBar";
        public const string EditBarTitle = "EditBarTitle";
        public const string ViewBar = "ViewBar";
        public const string ViewBarTile = "ViewBarTile";
    }
    /// <summary>
    /// These values are labels and not runtime type names. For example, Int is "Int", not
    /// "System.Int32", so a reader must map each label to a type itself.
    /// </summary>
    public class DataType
    {
        public const string String = "String";
        public const string Int = "Int";
        /// <summary>
        /// This is the only field in these classes whose value differs from its name. Boolean holds
        /// "Bool", so nameof(DataType.Boolean) gives "Boolean", which does not equal
        /// DataType.Boolean.
        /// </summary>
        public const string Boolean = "Bool";
        public const string Double = "Double";
        public const string Decimal = "Decimal";
        public const string ObjectId = "ObjectId";
        public const string Long = "Long";
        public const string GUID = "GUID";

        public const string DateTime = "DateTime";

        /// <summary>
        /// Unlike the scalar labels above, these four name collection or view-model shapes rather
        /// than single values.
        /// </summary>
        public const string ListObject = "ListObject";
        public const string ListPageViewModel = "ListPageViewModel";
        public const string ListViewModel = "ListViewModel";
        public const string ObjectViewModel = "ObjectViewModel";
    }

    /// <summary>
    /// "None" here is the same string as ControlBar.None, so the two can be told apart only by the
    /// field a reader compares against.
    /// </summary>
    public class ValidateType
    {
        public const string None = "None";
        public const string Required = "Required";
        public const string NumberRequired = "NumberRequired";
        public const string NumberNull = "NumberNull";
    }

    /// <summary>
    /// The five values are distinct, so one stored string selects exactly one layout. A string
    /// outside the set matches none of them.
    /// </summary>
    public class ColumnLayout
    {
        public const string OneColumn = "OneColumn";
        public const string LeftBigRightSmall = "LeftBigRightSmall";
        public const string LeftSmallRightBig = "LeftSmallRightBig";
        public const string ThreeColumn = "ThreeColumn";
        public const string ThreeRow = "ThreeRow";
    }
    /// <summary>
    /// The three values differ from every LayoutMobile value, so a string can belong to at most one
    /// of these two mobile sets.
    /// </summary>
    public class MobileViewType
    {
        public const string ViewDetail = "ViewDetail";
        public const string Edit = "Edit";
        public const string List = "List";
    }
    /// <summary>
    /// The blank lines split the values into list layouts, form layouts and a single detail layout.
    /// The split is only visual, and all six remain plain string constants of the same class.
    /// </summary>
    public class LayoutMobile
    {
        public const string ListGridView = "ListGridView";
        public const string OnlyListView = "OnlyListView";
        public const string ListCardView = "ListCardView";

        public const string FormOnlyInput = "FormOnlyInput";
        public const string FormInputLabelInline = "FormInputLabelInline";

        public const string InfoDetail = "InfoDetail";
    }
}
