using APITestApp.Business;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace APITestApp
{
    public partial class FormGenListView : Form
    {
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.txtController = new System.Windows.Forms.TextBox();
            this.txtAction = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMainModel = new System.Windows.Forms.TextBox();
            this.btnGen = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtProjectFolder = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtMVCFolder = new System.Windows.Forms.TextBox();
            this.rtxFileContent = new System.Windows.Forms.RichTextBox();
            this.btnGenConfig = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbViewType = new System.Windows.Forms.ComboBox();
            this.cmbControlBar = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.gvDetail = new System.Windows.Forms.DataGridView();
            this.colDetailModel = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colConfig = new System.Windows.Forms.DataGridViewButtonColumn();
            this.Title = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDisplayType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colRowColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtTheme = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbLayoutColumn = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtLayout = new System.Windows.Forms.TextBox();
            this.btnLoadConfig = new System.Windows.Forms.Button();
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.chkSaveConfig = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(65, 47);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(69, 17);
            this.label1.TabIndex = 0;
            this.label1.Text = "Controller";
            // 
            // txtController
            // 
            this.txtController.Location = new System.Drawing.Point(135, 43);
            this.txtController.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtController.Name = "txtController";
            this.txtController.Size = new System.Drawing.Size(179, 22);
            this.txtController.TabIndex = 0;
            // 
            // txtAction
            // 
            this.txtAction.Location = new System.Drawing.Point(413, 44);
            this.txtAction.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtAction.Name = "txtAction";
            this.txtAction.Size = new System.Drawing.Size(140, 22);
            this.txtAction.TabIndex = 1;
            this.txtAction.TextChanged += new System.EventHandler(this.txtAction_TextChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(360, 49);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 17);
            this.label2.TabIndex = 2;
            this.label2.Text = "Action";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(51, 101);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 17);
            this.label3.TabIndex = 5;
            this.label3.Text = "Main Model";
            // 
            // txtMainModel
            // 
            this.txtMainModel.Location = new System.Drawing.Point(135, 97);
            this.txtMainModel.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtMainModel.Name = "txtMainModel";
            this.txtMainModel.Size = new System.Drawing.Size(179, 22);
            this.txtMainModel.TabIndex = 2;
            // 
            // btnGen
            // 
            this.btnGen.Location = new System.Drawing.Point(584, 15);
            this.btnGen.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnGen.Name = "btnGen";
            this.btnGen.Size = new System.Drawing.Size(105, 65);
            this.btnGen.TabIndex = 8;
            this.btnGen.Text = "Gen";
            this.btnGen.UseVisualStyleBackColor = true;
            this.btnGen.Click += new System.EventHandler(this.btnGen_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 18);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 17);
            this.label5.TabIndex = 0;
            this.label5.Text = "Project Folder";
            // 
            // txtProjectFolder
            // 
            this.txtProjectFolder.Location = new System.Drawing.Point(136, 15);
            this.txtProjectFolder.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtProjectFolder.Name = "txtProjectFolder";
            this.txtProjectFolder.Size = new System.Drawing.Size(177, 22);
            this.txtProjectFolder.TabIndex = 10;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(369, 18);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 17);
            this.label6.TabIndex = 2;
            this.label6.Text = "MVC";
            // 
            // txtMVCFolder
            // 
            this.txtMVCFolder.Location = new System.Drawing.Point(412, 15);
            this.txtMVCFolder.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtMVCFolder.Name = "txtMVCFolder";
            this.txtMVCFolder.Size = new System.Drawing.Size(141, 22);
            this.txtMVCFolder.TabIndex = 11;
            // 
            // rtxFileContent
            // 
            this.rtxFileContent.Location = new System.Drawing.Point(16, 447);
            this.rtxFileContent.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.rtxFileContent.Name = "rtxFileContent";
            this.rtxFileContent.Size = new System.Drawing.Size(1279, 222);
            this.rtxFileContent.TabIndex = 9;
            this.rtxFileContent.Text = "";
            // 
            // btnGenConfig
            // 
            this.btnGenConfig.Location = new System.Drawing.Point(697, 16);
            this.btnGenConfig.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnGenConfig.Name = "btnGenConfig";
            this.btnGenConfig.Size = new System.Drawing.Size(109, 64);
            this.btnGenConfig.TabIndex = 8;
            this.btnGenConfig.Text = "Gen Config";
            this.btnGenConfig.UseVisualStyleBackColor = true;
            this.btnGenConfig.Click += new System.EventHandler(this.btnGenConfig_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(59, 167);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(73, 17);
            this.label7.TabIndex = 12;
            this.label7.Text = "View Type";
            // 
            // cmbViewType
            // 
            this.cmbViewType.FormattingEnabled = true;
            this.cmbViewType.Items.AddRange(new object[] {
            "ListViews",
            "ListEdits"});
            this.cmbViewType.Location = new System.Drawing.Point(136, 162);
            this.cmbViewType.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbViewType.Name = "cmbViewType";
            this.cmbViewType.Size = new System.Drawing.Size(179, 24);
            this.cmbViewType.TabIndex = 5;
            this.cmbViewType.SelectedIndexChanged += new System.EventHandler(this.cmbViewType_SelectedIndexChanged);
            // 
            // cmbControlBar
            // 
            this.cmbControlBar.FormattingEnabled = true;
            this.cmbControlBar.Items.AddRange(new object[] {
            "None",
            "EditBar",
            "EditBarTitle",
            "ViewBar",
            "ViewBarTile"});
            this.cmbControlBar.Location = new System.Drawing.Point(136, 129);
            this.cmbControlBar.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbControlBar.Name = "cmbControlBar";
            this.cmbControlBar.Size = new System.Drawing.Size(177, 24);
            this.cmbControlBar.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(55, 134);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(79, 17);
            this.label8.TabIndex = 14;
            this.label8.Text = "Control Bar";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(373, 102);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 17);
            this.label11.TabIndex = 20;
            this.label11.Text = "Title";
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(413, 97);
            this.txtTitle.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(392, 22);
            this.txtTitle.TabIndex = 3;
            // 
            // gvDetail
            // 
            this.gvDetail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDetailModel,
            this.colConfig,
            this.Title,
            this.colDisplayType,
            this.colOrder,
            this.colGroup,
            this.colRowColumn});
            this.gvDetail.Location = new System.Drawing.Point(16, 192);
            this.gvDetail.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.Size = new System.Drawing.Size(1280, 250);
            this.gvDetail.TabIndex = 7;
            this.gvDetail.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvDetail_CellClick);
            this.gvDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvDetail_CellContentClick);
            // 
            // colDetailModel
            // 
            this.colDetailModel.DataPropertyName = "ClassName";
            this.colDetailModel.HeaderText = "Detail Models";
            this.colDetailModel.Name = "colDetailModel";
            this.colDetailModel.Width = 250;
            // 
            // colConfig
            // 
            this.colConfig.HeaderText = "Config";
            this.colConfig.Name = "colConfig";
            this.colConfig.Text = "Config";
            this.colConfig.UseColumnTextForButtonValue = true;
            // 
            // Title
            // 
            this.Title.DataPropertyName = "Title";
            this.Title.HeaderText = "Title";
            this.Title.Name = "Title";
            // 
            // colDisplayType
            // 
            this.colDisplayType.DataPropertyName = "DisplayType";
            this.colDisplayType.HeaderText = "Display Type";
            this.colDisplayType.Items.AddRange(new object[] {
            "TableView",
            "ListView",
            "ItemView",
            "ListContact",
            "ListCarousel",
            "PhotoGallery",
            "ListSlickMultiCarousel",
            "ProductGrid"});
            this.colDisplayType.Name = "colDisplayType";
            // 
            // colOrder
            // 
            this.colOrder.DataPropertyName = "OrderNo";
            this.colOrder.HeaderText = "Order";
            this.colOrder.Name = "colOrder";
            // 
            // colGroup
            // 
            this.colGroup.DataPropertyName = "Group";
            this.colGroup.HeaderText = "Group";
            this.colGroup.Name = "colGroup";
            // 
            // colRowColumn
            // 
            this.colRowColumn.DataPropertyName = "Column";
            this.colRowColumn.HeaderText = "Row/Column";
            this.colRowColumn.Name = "colRowColumn";
            // 
            // txtTheme
            // 
            this.txtTheme.Location = new System.Drawing.Point(876, 20);
            this.txtTheme.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtTheme.Name = "txtTheme";
            this.txtTheme.Size = new System.Drawing.Size(152, 22);
            this.txtTheme.TabIndex = 24;
            this.txtTheme.Text = "homer";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(815, 23);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 17);
            this.label4.TabIndex = 25;
            this.label4.Text = "Theme";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(424, 150);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(102, 17);
            this.label12.TabIndex = 32;
            this.label12.Text = "Layout Column";
            // 
            // cmbLayoutColumn
            // 
            this.cmbLayoutColumn.FormattingEnabled = true;
            this.cmbLayoutColumn.Items.AddRange(new object[] {
            "OneColumn",
            "LeftBigRightSmall",
            "LeftSmallRightBig",
            "ThreeColumn",
            "ThreeRow"});
            this.cmbLayoutColumn.Location = new System.Drawing.Point(529, 146);
            this.cmbLayoutColumn.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.cmbLayoutColumn.Name = "cmbLayoutColumn";
            this.cmbLayoutColumn.Size = new System.Drawing.Size(179, 24);
            this.cmbLayoutColumn.TabIndex = 31;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(815, 59);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(51, 17);
            this.label9.TabIndex = 34;
            this.label9.Text = "Layout";
            // 
            // txtLayout
            // 
            this.txtLayout.Location = new System.Drawing.Point(876, 55);
            this.txtLayout.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtLayout.Name = "txtLayout";
            this.txtLayout.Size = new System.Drawing.Size(152, 22);
            this.txtLayout.TabIndex = 33;
            this.txtLayout.Text = "Admin";
            this.txtLayout.TextChanged += new System.EventHandler(this.txtLayout_TextChanged);
            // 
            // btnLoadConfig
            // 
            this.btnLoadConfig.Location = new System.Drawing.Point(1057, 77);
            this.btnLoadConfig.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoadConfig.Name = "btnLoadConfig";
            this.btnLoadConfig.Size = new System.Drawing.Size(106, 28);
            this.btnLoadConfig.TabIndex = 46;
            this.btnLoadConfig.Text = "Load Config";
            this.btnLoadConfig.UseVisualStyleBackColor = true;
            this.btnLoadConfig.Click += new System.EventHandler(this.btnLoadConfig_Click);
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Location = new System.Drawing.Point(1057, 46);
            this.btnSaveConfig.Margin = new System.Windows.Forms.Padding(4);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(106, 28);
            this.btnSaveConfig.TabIndex = 45;
            this.btnSaveConfig.Text = "Save Config";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // chkSaveConfig
            // 
            this.chkSaveConfig.AutoSize = true;
            this.chkSaveConfig.Location = new System.Drawing.Point(1057, 18);
            this.chkSaveConfig.Margin = new System.Windows.Forms.Padding(4);
            this.chkSaveConfig.Name = "chkSaveConfig";
            this.chkSaveConfig.Size = new System.Drawing.Size(106, 21);
            this.chkSaveConfig.TabIndex = 44;
            this.chkSaveConfig.Text = "Save Config";
            this.chkSaveConfig.UseVisualStyleBackColor = true;
            // 
            // FormGenListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1312, 684);
            this.Controls.Add(this.btnLoadConfig);
            this.Controls.Add(this.btnSaveConfig);
            this.Controls.Add(this.chkSaveConfig);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtLayout);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.cmbLayoutColumn);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtTheme);
            this.Controls.Add(this.gvDetail);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cmbControlBar);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.cmbViewType);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.rtxFileContent);
            this.Controls.Add(this.btnGenConfig);
            this.Controls.Add(this.btnGen);
            this.Controls.Add(this.txtMainModel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMVCFolder);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtAction);
            this.Controls.Add(this.txtProjectFolder);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtController);
            this.Controls.Add(this.label1);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FormGenListView";
            this.Text = "Form Gen List View";
            this.Load += new System.EventHandler(this.FormGenListView_Load);
            this.Shown += new System.EventHandler(this.FormGenListView_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
