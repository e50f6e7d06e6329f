namespace APITestApp
{
    partial class FormGenDetail
    {
        private System.ComponentModel.IContainer components = null;

        public FormGenDetail(GenApp _genApp)
        {
            genApp = _genApp;
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtController = new System.Windows.Forms.TextBox();
            this.txtAction = new System.Windows.Forms.TextBox();
            this.txtMainModel = new System.Windows.Forms.TextBox();
            this.txtTitle = new System.Windows.Forms.TextBox();
            this.txtMVCFolder = new System.Windows.Forms.TextBox();
            this.txtTheme = new System.Windows.Forms.TextBox();
            this.txtLayout = new System.Windows.Forms.TextBox();
            this.cmbViewType = new System.Windows.Forms.ComboBox();
            this.cmbControlBar = new System.Windows.Forms.ComboBox();
            this.cmbMaster = new System.Windows.Forms.ComboBox();
            this.chkExportPDF = new System.Windows.Forms.CheckBox();
            this.chkLoadPro = new System.Windows.Forms.CheckBox();
            this.btnGen = new System.Windows.Forms.Button();
            this.btnSaveConfig = new System.Windows.Forms.Button();
            this.btnLoadConfig = new System.Windows.Forms.Button();
            this.gvProperty = new System.Windows.Forms.DataGridView();
            this.colIsGen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colLabelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPropertyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colControlType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colValidateType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSystemType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClassMap = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gvDetail = new System.Windows.Forms.DataGridView();
            this.colDetailModel = new System.Windows.Forms.DataGridViewComboBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvProperty)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Controller";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Action";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(16, 75);
            this.label3.Name = "label3";
            this.label3.Text = "Main Model";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 105);
            this.label4.Name = "label4";
            this.label4.Text = "Title";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(300, 15);
            this.label5.Name = "label5";
            this.label5.Text = "MVC";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(300, 45);
            this.label6.Name = "label6";
            this.label6.Text = "Theme";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(300, 75);
            this.label7.Name = "label7";
            this.label7.Text = "Layout";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(300, 105);
            this.label8.Name = "label8";
            this.label8.Text = "View Type";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(580, 15);
            this.label9.Name = "label9";
            this.label9.Text = "Control Bar";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(580, 45);
            this.label10.Name = "label10";
            this.label10.Text = "Master";
            // 
            // txtController
            // 
            this.txtController.Location = new System.Drawing.Point(100, 12);
            this.txtController.Name = "txtController";
            this.txtController.Size = new System.Drawing.Size(180, 20);
            this.txtController.TabIndex = 0;
            // 
            // txtAction
            // 
            this.txtAction.Location = new System.Drawing.Point(100, 42);
            this.txtAction.Name = "txtAction";
            this.txtAction.Size = new System.Drawing.Size(180, 20);
            this.txtAction.TabIndex = 1;
            // 
            // txtMainModel
            // 
            this.txtMainModel.Location = new System.Drawing.Point(100, 72);
            this.txtMainModel.Name = "txtMainModel";
            this.txtMainModel.Size = new System.Drawing.Size(180, 20);
            this.txtMainModel.TabIndex = 2;
            // 
            // txtTitle
            // 
            this.txtTitle.Location = new System.Drawing.Point(100, 102);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(180, 20);
            this.txtTitle.TabIndex = 3;
            // 
            // txtMVCFolder
            // 
            this.txtMVCFolder.Location = new System.Drawing.Point(384, 12);
            this.txtMVCFolder.Name = "txtMVCFolder";
            this.txtMVCFolder.Size = new System.Drawing.Size(180, 20);
            this.txtMVCFolder.TabIndex = 4;
            // 
            // txtTheme
            // 
            this.txtTheme.Location = new System.Drawing.Point(384, 42);
            this.txtTheme.Name = "txtTheme";
            this.txtTheme.Size = new System.Drawing.Size(180, 20);
            this.txtTheme.TabIndex = 5;
            // 
            // txtLayout
            // 
            this.txtLayout.Location = new System.Drawing.Point(384, 72);
            this.txtLayout.Name = "txtLayout";
            this.txtLayout.Size = new System.Drawing.Size(180, 20);
            this.txtLayout.TabIndex = 6;
            // 
            // cmbViewType
            // 
            this.cmbViewType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbViewType.Items.AddRange(new object[] {
            "MasterDetailsView",
            "MasterDetailsEdit"});
            this.cmbViewType.Location = new System.Drawing.Point(384, 102);
            this.cmbViewType.Name = "cmbViewType";
            this.cmbViewType.Size = new System.Drawing.Size(180, 21);
            this.cmbViewType.TabIndex = 7;
            // 
            // cmbControlBar
            // 
            this.cmbControlBar.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbControlBar.Items.AddRange(new object[] {
            "None",
            "EditBar",
            "EditBarTitle",
            "ViewBar",
            "ViewBarTitle"});
            this.cmbControlBar.Location = new System.Drawing.Point(664, 12);
            this.cmbControlBar.Name = "cmbControlBar";
            this.cmbControlBar.Size = new System.Drawing.Size(180, 21);
            this.cmbControlBar.TabIndex = 8;
            // 
            // cmbMaster
            // 
            this.cmbMaster.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaster.Location = new System.Drawing.Point(664, 42);
            this.cmbMaster.Name = "cmbMaster";
            this.cmbMaster.Size = new System.Drawing.Size(180, 21);
            this.cmbMaster.TabIndex = 9;
            this.cmbMaster.SelectedIndexChanged += new System.EventHandler(this.cmbMaster_SelectedIndexChanged);
            // 
            // chkExportPDF
            // 
            this.chkExportPDF.AutoSize = true;
            this.chkExportPDF.Location = new System.Drawing.Point(664, 74);
            this.chkExportPDF.Name = "chkExportPDF";
            this.chkExportPDF.Text = "Export PDF";
            this.chkExportPDF.TabIndex = 10;
            // 
            // chkLoadPro
            // 
            this.chkLoadPro.AutoSize = true;
            this.chkLoadPro.Location = new System.Drawing.Point(664, 104);
            this.chkLoadPro.Name = "chkLoadPro";
            this.chkLoadPro.Text = "Validate Master";
            this.chkLoadPro.TabIndex = 11;
            // 
            // btnGen
            // 
            this.btnGen.Location = new System.Drawing.Point(870, 10);
            this.btnGen.Name = "btnGen";
            this.btnGen.Size = new System.Drawing.Size(100, 25);
            this.btnGen.TabIndex = 12;
            this.btnGen.Text = "Gen";
            this.btnGen.UseVisualStyleBackColor = true;
            this.btnGen.Click += new System.EventHandler(this.btnGen_Click);
            // 
            // btnSaveConfig
            // 
            this.btnSaveConfig.Location = new System.Drawing.Point(870, 40);
            this.btnSaveConfig.Name = "btnSaveConfig";
            this.btnSaveConfig.Size = new System.Drawing.Size(100, 25);
            this.btnSaveConfig.TabIndex = 13;
            this.btnSaveConfig.Text = "Save Config";
            this.btnSaveConfig.UseVisualStyleBackColor = true;
            this.btnSaveConfig.Click += new System.EventHandler(this.btnSaveConfig_Click);
            // 
            // btnLoadConfig
            // 
            this.btnLoadConfig.Location = new System.Drawing.Point(870, 70);
            this.btnLoadConfig.Name = "btnLoadConfig";
            this.btnLoadConfig.Size = new System.Drawing.Size(100, 25);
            this.btnLoadConfig.TabIndex = 14;
            this.btnLoadConfig.Text = "Load Config";
            this.btnLoadConfig.UseVisualStyleBackColor = true;
            this.btnLoadConfig.Click += new System.EventHandler(this.btnLoadConfig_Click);
            // 
            // gvProperty
            // 
            this.gvProperty.AllowUserToAddRows = false;
            this.gvProperty.AutoGenerateColumns = false;
            this.gvProperty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvProperty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsGen,
            this.colLabelName,
            this.colPropertyName,
            this.colControlType,
            this.colValidateType,
            this.colSystemType,
            this.colClassMap,
            this.colOrderNo,
            this.colGroup});
            this.gvProperty.Location = new System.Drawing.Point(16, 135);
            this.gvProperty.Name = "gvProperty";
            this.gvProperty.RowHeadersWidth = 15;
            this.gvProperty.Size = new System.Drawing.Size(960, 250);
            this.gvProperty.TabIndex = 15;
            // 
            // colIsGen
            // 
            this.colIsGen.DataPropertyName = "IsGen";
            this.colIsGen.HeaderText = "IsGen";
            this.colIsGen.Name = "colIsGen";
            // 
            // colLabelName
            // 
            this.colLabelName.DataPropertyName = "PropertyLabel";
            this.colLabelName.HeaderText = "Label";
            this.colLabelName.Name = "colLabelName";
            // 
            // colPropertyName
            // 
            this.colPropertyName.DataPropertyName = "PropertyName";
            this.colPropertyName.HeaderText = "Property Name";
            this.colPropertyName.Name = "colPropertyName";
            // 
            // colControlType
            // 
            this.colControlType.DataPropertyName = "ControlType";
            this.colControlType.HeaderText = "Control Type";
            this.colControlType.Name = "colControlType";
            this.colControlType.Items.AddRange(new object[] {
            "TextBox",
            "NumberFormatBox",
            "CheckBox",
            "DropDownList",
            "TextArea",
            "CheckBoxList",
            "DetailTable",
            "DetailList",
            "TextOnly",
            "NumberFormatText",
            "ViewImage",
            "UploadImage",
            "DateTimePicker",
            "PopupSelect"});
            // 
            // colValidateType
            // 
            this.colValidateType.DataPropertyName = "ValidateType";
            this.colValidateType.HeaderText = "Validate Type";
            this.colValidateType.Name = "colValidateType";
            this.colValidateType.Items.AddRange(new object[] {
            "None",
            "Required",
            "NumberRequired",
            "NumberNull"});
            // 
            // colSystemType
            // 
            this.colSystemType.DataPropertyName = "SystemType";
            this.colSystemType.HeaderText = "Data Type";
            this.colSystemType.Name = "colSystemType";
            // 
            // colClassMap
            // 
            this.colClassMap.DataPropertyName = "ClassMap";
            this.colClassMap.HeaderText = "ClassMap";
            this.colClassMap.Name = "colClassMap";
            // 
            // colOrderNo
            // 
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.HeaderText = "Order No";
            this.colOrderNo.Name = "colOrderNo";
            // 
            // colGroup
            // 
            this.colGroup.DataPropertyName = "Group";
            this.colGroup.HeaderText = "Group";
            this.colGroup.Name = "colGroup";
            this.gvDetail.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.gvDetail_CellContentClick);
            // 
            // gvDetail
            // 
            this.gvDetail.AutoGenerateColumns = false;
            this.gvDetail.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDetail.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colDetailModel});
            this.gvDetail.Location = new System.Drawing.Point(16, 395);
            this.gvDetail.Name = "gvDetail";
            this.gvDetail.RowHeadersWidth = 15;
            this.gvDetail.Size = new System.Drawing.Size(960, 180);
            this.gvDetail.TabIndex = 16;
            // 
            // colDetailModel
            // 
            this.colDetailModel.DataPropertyName = "ClassName";
            this.colDetailModel.HeaderText = "Detail Models";
            this.colDetailModel.Name = "colDetailModel";
            // 
            // FormGenDetail
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(992, 590);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtController);
            this.Controls.Add(this.txtAction);
            this.Controls.Add(this.txtMainModel);
            this.Controls.Add(this.txtTitle);
            this.Controls.Add(this.txtMVCFolder);
            this.Controls.Add(this.txtTheme);
            this.Controls.Add(this.txtLayout);
            this.Controls.Add(this.cmbViewType);
            this.Controls.Add(this.cmbControlBar);
            this.Controls.Add(this.cmbMaster);
            this.Controls.Add(this.chkExportPDF);
            this.Controls.Add(this.chkLoadPro);
            this.Controls.Add(this.btnGen);
            this.Controls.Add(this.btnSaveConfig);
            this.Controls.Add(this.btnLoadConfig);
            this.Controls.Add(this.gvProperty);
            this.Controls.Add(this.gvDetail);
            this.Name = "FormGenDetail";
            this.Text = "Form Gen Detail";
            this.Load += new System.EventHandler(this.FormGenDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvProperty)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvDetail)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtController;
        private System.Windows.Forms.TextBox txtAction;
        private System.Windows.Forms.TextBox txtMainModel;
        private System.Windows.Forms.TextBox txtTitle;
        private System.Windows.Forms.TextBox txtMVCFolder;
        private System.Windows.Forms.ComboBox cmbViewType;
        private System.Windows.Forms.ComboBox cmbControlBar;
        private System.Windows.Forms.ComboBox cmbMaster;
        private System.Windows.Forms.CheckBox chkExportPDF;
        private System.Windows.Forms.CheckBox chkLoadPro;
        private System.Windows.Forms.Button btnGen;
        private System.Windows.Forms.Button btnSaveConfig;
        private System.Windows.Forms.Button btnLoadConfig;
        private System.Windows.Forms.DataGridView gvProperty;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsGen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLabelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPropertyName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colControlType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colValidateType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSystemType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colClassMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroup;
        private System.Windows.Forms.DataGridView gvDetail;
        private System.Windows.Forms.DataGridViewComboBoxColumn colDetailModel;
    }
}
