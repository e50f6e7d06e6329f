namespace APITestApp
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.btnGenUI = new System.Windows.Forms.Button();
            this.chkAll = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAssembly = new System.Windows.Forms.TextBox();
            this.btnReload = new System.Windows.Forms.Button();
            this.btnSearch = new System.Windows.Forms.Button();
            this.txtSearch = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.checkedAll = new System.Windows.Forms.CheckBox();
            this.txtProjectFolder = new System.Windows.Forms.TextBox();
            this.btnSelectProjectFolder = new System.Windows.Forms.Button();
            this.dataGridTest = new System.Windows.Forms.DataGridView();
            this.colIsGen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.ColIsShow = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colClassName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPropertyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colDataTypeName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSystemType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsNullable = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colValidateType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ctrlType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colClassMap = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOrderNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colIsPrimaryKey = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnLoadRun = new System.Windows.Forms.Button();
            this.txtMobileName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtModuleName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnGenRepository = new System.Windows.Forms.Button();
            this.btnGenListView = new System.Windows.Forms.Button();
            this.btnGenDetail = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridTest)).BeginInit();
            this.SuspendLayout();
            // 
            // btnGenUI
            // 
            this.btnGenUI.Location = new System.Drawing.Point(573, 54);
            this.btnGenUI.Margin = new System.Windows.Forms.Padding(4);
            this.btnGenUI.Name = "btnGenUI";
            this.btnGenUI.Size = new System.Drawing.Size(128, 28);
            this.btnGenUI.TabIndex = 1;
            this.btnGenUI.Text = "&Gen UI";
            this.btnGenUI.UseVisualStyleBackColor = true;
            this.btnGenUI.Click += new System.EventHandler(this.btnGenUI_Click);
            // 
            // chkAll
            // 
            this.chkAll.AutoSize = true;
            this.chkAll.Location = new System.Drawing.Point(491, 58);
            this.chkAll.Margin = new System.Windows.Forms.Padding(4);
            this.chkAll.Name = "chkAll";
            this.chkAll.Size = new System.Drawing.Size(44, 20);
            this.chkAll.TabIndex = 4;
            this.chkAll.Text = "All";
            this.chkAll.UseVisualStyleBackColor = true;
            this.chkAll.CheckedChanged += new System.EventHandler(this.chkAll_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 18);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "Assembly";
            // 
            // txtAssembly
            // 
            this.txtAssembly.Location = new System.Drawing.Point(108, 18);
            this.txtAssembly.Margin = new System.Windows.Forms.Padding(4);
            this.txtAssembly.Name = "txtAssembly";
            this.txtAssembly.Size = new System.Drawing.Size(127, 22);
            this.txtAssembly.TabIndex = 2;
            // 
            // btnReload
            // 
            this.btnReload.Location = new System.Drawing.Point(241, 14);
            this.btnReload.Margin = new System.Windows.Forms.Padding(4);
            this.btnReload.Name = "btnReload";
            this.btnReload.Size = new System.Drawing.Size(101, 28);
            this.btnReload.TabIndex = 3;
            this.btnReload.Text = "&Load From";
            this.btnReload.UseVisualStyleBackColor = true;
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(383, 52);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(4);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(100, 28);
            this.btnSearch.TabIndex = 7;
            this.btnSearch.Text = "Search";
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // txtSearch
            // 
            this.txtSearch.Location = new System.Drawing.Point(241, 54);
            this.txtSearch.Margin = new System.Windows.Forms.Padding(4);
            this.txtSearch.Name = "txtSearch";
            this.txtSearch.Size = new System.Drawing.Size(132, 22);
            this.txtSearch.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(152, 58);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(81, 16);
            this.label2.TabIndex = 5;
            this.label2.Text = "Class Name";
            // 
            // checkedAll
            // 
            this.checkedAll.AutoSize = true;
            this.checkedAll.Location = new System.Drawing.Point(51, 58);
            this.checkedAll.Margin = new System.Windows.Forms.Padding(4);
            this.checkedAll.Name = "checkedAll";
            this.checkedAll.Size = new System.Drawing.Size(85, 20);
            this.checkedAll.TabIndex = 8;
            this.checkedAll.Text = "Select All";
            this.checkedAll.UseVisualStyleBackColor = true;
            this.checkedAll.CheckedChanged += new System.EventHandler(this.checkedAll_CheckedChanged);
            // 
            // txtProjectFolder
            // 
            this.txtProjectFolder.Location = new System.Drawing.Point(573, 18);
            this.txtProjectFolder.Margin = new System.Windows.Forms.Padding(4);
            this.txtProjectFolder.Name = "txtProjectFolder";
            this.txtProjectFolder.Size = new System.Drawing.Size(263, 22);
            this.txtProjectFolder.TabIndex = 11;
            // 
            // btnSelectProjectFolder
            // 
            this.btnSelectProjectFolder.Location = new System.Drawing.Point(845, 16);
            this.btnSelectProjectFolder.Margin = new System.Windows.Forms.Padding(4);
            this.btnSelectProjectFolder.Name = "btnSelectProjectFolder";
            this.btnSelectProjectFolder.Size = new System.Drawing.Size(133, 28);
            this.btnSelectProjectFolder.TabIndex = 12;
            this.btnSelectProjectFolder.Text = "&Project Folder";
            this.btnSelectProjectFolder.UseVisualStyleBackColor = true;
            this.btnSelectProjectFolder.Click += new System.EventHandler(this.btnSelectProjectFolder_Click);
            // 
            // dataGridTest
            // 
            this.dataGridTest.AllowUserToAddRows = false;
            this.dataGridTest.AllowUserToDeleteRows = false;
            this.dataGridTest.AllowUserToOrderColumns = true;
            this.dataGridTest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridTest.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridTest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsGen,
            this.ColIsShow,
            this.colClassName,
            this.colPropertyName,
            this.colDataTypeName,
            this.colSystemType,
            this.colIsNullable,
            this.colValidateType,
            this.ctrlType,
            this.colClassMap,
            this.colOrderNo,
            this.colGroup,
            this.colIsPrimaryKey});
            this.dataGridTest.Location = new System.Drawing.Point(12, 112);
            this.dataGridTest.Margin = new System.Windows.Forms.Padding(4);
            this.dataGridTest.MultiSelect = false;
            this.dataGridTest.Name = "dataGridTest";
            this.dataGridTest.RowHeadersWidth = 15;
            this.dataGridTest.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridTest.Size = new System.Drawing.Size(1472, 644);
            this.dataGridTest.TabIndex = 37;
            this.dataGridTest.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridTest_CellContentClick);
            // 
            // colIsGen
            // 
            this.colIsGen.DataPropertyName = "IsGen";
            this.colIsGen.HeaderText = "IsGen";
            this.colIsGen.MinimumWidth = 6;
            this.colIsGen.Name = "colIsGen";
            this.colIsGen.Width = 50;
            // 
            // ColIsShow
            // 
            this.ColIsShow.DataPropertyName = "IsShow";
            this.ColIsShow.HeaderText = "Is Show";
            this.ColIsShow.MinimumWidth = 6;
            this.ColIsShow.Name = "ColIsShow";
            this.ColIsShow.Width = 50;
            // 
            // colClassName
            // 
            this.colClassName.DataPropertyName = "ClassName";
            this.colClassName.HeaderText = "Class Name";
            this.colClassName.MinimumWidth = 6;
            this.colClassName.Name = "colClassName";
            this.colClassName.ReadOnly = true;
            this.colClassName.Width = 120;
            // 
            // colPropertyName
            // 
            this.colPropertyName.DataPropertyName = "PropertyName";
            this.colPropertyName.HeaderText = "Property Name";
            this.colPropertyName.MinimumWidth = 6;
            this.colPropertyName.Name = "colPropertyName";
            this.colPropertyName.ReadOnly = true;
            this.colPropertyName.Width = 150;
            // 
            // colDataTypeName
            // 
            this.colDataTypeName.DataPropertyName = "DataTypeName";
            this.colDataTypeName.HeaderText = "DataType";
            this.colDataTypeName.MinimumWidth = 6;
            this.colDataTypeName.Name = "colDataTypeName";
            this.colDataTypeName.ReadOnly = true;
            this.colDataTypeName.Width = 125;
            // 
            // colSystemType
            // 
            this.colSystemType.DataPropertyName = "SystemType";
            this.colSystemType.HeaderText = "SystemType";
            this.colSystemType.MinimumWidth = 6;
            this.colSystemType.Name = "colSystemType";
            this.colSystemType.Width = 125;
            // 
            // colIsNullable
            // 
            this.colIsNullable.DataPropertyName = "IsNullable";
            this.colIsNullable.FillWeight = 50F;
            this.colIsNullable.HeaderText = "IsNullable";
            this.colIsNullable.MinimumWidth = 6;
            this.colIsNullable.Name = "colIsNullable";
            this.colIsNullable.Width = 50;
            // 
            // colValidateType
            // 
            this.colValidateType.DataPropertyName = "ValidateType";
            this.colValidateType.HeaderText = "Validate Type";
            this.colValidateType.Items.AddRange(new object[] {
            "None",
            "Required",
            "NumberRequired",
            "NumberNull"});
            this.colValidateType.MinimumWidth = 6;
            this.colValidateType.Name = "colValidateType";
            this.colValidateType.Width = 125;
            // 
            // ctrlType
            // 
            this.ctrlType.DataPropertyName = "ControlType";
            this.ctrlType.HeaderText = "Control Type";
            this.ctrlType.Items.AddRange(new object[] {
            "TextBox",
            "CheckBox",
            "DropDownList",
            "TextArea",
            "HTMLEditor",
            "DateTimePicker",
            "PopupSelect",
            "UploadImage",
            "UploadFile"});
            this.ctrlType.MinimumWidth = 6;
            this.ctrlType.Name = "ctrlType";
            this.ctrlType.Width = 125;
            // 
            // colClassMap
            // 
            this.colClassMap.DataPropertyName = "ClassMap";
            this.colClassMap.HeaderText = "Classmap";
            this.colClassMap.MinimumWidth = 6;
            this.colClassMap.Name = "colClassMap";
            this.colClassMap.Width = 125;
            // 
            // colOrderNo
            // 
            this.colOrderNo.DataPropertyName = "OrderNo";
            this.colOrderNo.FillWeight = 50F;
            this.colOrderNo.HeaderText = "Order No";
            this.colOrderNo.MinimumWidth = 6;
            this.colOrderNo.Name = "colOrderNo";
            this.colOrderNo.Width = 50;
            // 
            // colGroup
            // 
            this.colGroup.DataPropertyName = "Group";
            this.colGroup.FillWeight = 50F;
            this.colGroup.HeaderText = "Group";
            this.colGroup.MinimumWidth = 6;
            this.colGroup.Name = "colGroup";
            this.colGroup.Width = 50;
            // 
            // colIsPrimaryKey
            // 
            this.colIsPrimaryKey.DataPropertyName = "IsPrimaryKey";
            this.colIsPrimaryKey.FillWeight = 50F;
            this.colIsPrimaryKey.HeaderText = "IsKey";
            this.colIsPrimaryKey.MinimumWidth = 6;
            this.colIsPrimaryKey.Name = "colIsPrimaryKey";
            this.colIsPrimaryKey.Width = 50;
            // 
            // btnLoadRun
            // 
            this.btnLoadRun.Location = new System.Drawing.Point(349, 15);
            this.btnLoadRun.Margin = new System.Windows.Forms.Padding(4);
            this.btnLoadRun.Name = "btnLoadRun";
            this.btnLoadRun.Size = new System.Drawing.Size(215, 28);
            this.btnLoadRun.TabIndex = 43;
            this.btnLoadRun.Text = "&Load  Run List From File";
            this.btnLoadRun.UseVisualStyleBackColor = true;
            this.btnLoadRun.Click += new System.EventHandler(this.BtnLoadRun_Click);
            // 
            // txtMobileName
            // 
            this.txtMobileName.Location = new System.Drawing.Point(1079, 17);
            this.txtMobileName.Margin = new System.Windows.Forms.Padding(4);
            this.txtMobileName.Name = "txtMobileName";
            this.txtMobileName.Size = new System.Drawing.Size(154, 22);
            this.txtMobileName.TabIndex = 44;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(1023, 22);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 16);
            this.label3.TabIndex = 45;
            this.label3.Text = "Mobile";
            // 
            // txtModuleName
            // 
            this.txtModuleName.Location = new System.Drawing.Point(1079, 54);
            this.txtModuleName.Margin = new System.Windows.Forms.Padding(4);
            this.txtModuleName.Name = "txtModuleName";
            this.txtModuleName.Size = new System.Drawing.Size(154, 22);
            this.txtModuleName.TabIndex = 46;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(1023, 57);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(52, 16);
            this.label4.TabIndex = 47;
            this.label4.Text = "Module";
            // 
            // btnGenRepository
            // 
            this.btnGenRepository.Location = new System.Drawing.Point(709, 53);
            this.btnGenRepository.Margin = new System.Windows.Forms.Padding(4);
            this.btnGenRepository.Name = "btnGenRepository";
            this.btnGenRepository.Size = new System.Drawing.Size(128, 28);
            this.btnGenRepository.TabIndex = 48;
            this.btnGenRepository.Text = "Gen Repository";
            this.btnGenRepository.UseVisualStyleBackColor = true;
            this.btnGenRepository.Click += new System.EventHandler(this.btnGenRepository_Click);
            // 
            // btnGenListView
            // 
            this.btnGenListView.Location = new System.Drawing.Point(1245, 14);
            this.btnGenListView.Margin = new System.Windows.Forms.Padding(4);
            this.btnGenListView.Name = "btnGenListView";
            this.btnGenListView.Size = new System.Drawing.Size(128, 28);
            this.btnGenListView.TabIndex = 49;
            this.btnGenListView.Text = "Gen List View";
            this.btnGenListView.UseVisualStyleBackColor = true;
            this.btnGenListView.Click += new System.EventHandler(this.btnGenListView_Click);
            // 
            // btnGenDetail
            // 
            this.btnGenDetail.Location = new System.Drawing.Point(1245, 52);
            this.btnGenDetail.Margin = new System.Windows.Forms.Padding(4);
            this.btnGenDetail.Name = "btnGenDetail";
            this.btnGenDetail.Size = new System.Drawing.Size(128, 28);
            this.btnGenDetail.TabIndex = 50;
            this.btnGenDetail.Text = "Gen Detail";
            this.btnGenDetail.UseVisualStyleBackColor = true;
            this.btnGenDetail.Click += new System.EventHandler(this.btnGenDetail_Click);
            // 
            // MainForm
            // 
            this.AcceptButton = this.btnSearch;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1497, 769);
            this.Controls.Add(this.btnGenDetail);
            this.Controls.Add(this.btnGenListView);
            this.Controls.Add(this.btnGenRepository);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtModuleName);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtMobileName);
            this.Controls.Add(this.btnLoadRun);
            this.Controls.Add(this.dataGridTest);
            this.Controls.Add(this.txtProjectFolder);
            this.Controls.Add(this.btnSelectProjectFolder);
            this.Controls.Add(this.checkedAll);
            this.Controls.Add(this.txtSearch);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.txtAssembly);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chkAll);
            this.Controls.Add(this.btnReload);
            this.Controls.Add(this.btnGenUI);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Form1";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.MainForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridTest)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnGenUI;
        private System.Windows.Forms.CheckBox chkAll;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAssembly;
        private System.Windows.Forms.Button btnReload;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.TextBox txtSearch;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox checkedAll;
        private System.Windows.Forms.TextBox txtProjectFolder;
        private System.Windows.Forms.Button btnSelectProjectFolder;
        private System.Windows.Forms.DataGridView dataGridTest;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsGen;
        private System.Windows.Forms.DataGridViewCheckBoxColumn ColIsShow;
        private System.Windows.Forms.DataGridViewTextBoxColumn colClassName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPropertyName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colDataTypeName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSystemType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colIsNullable;
        private System.Windows.Forms.DataGridViewComboBoxColumn colValidateType;
        private System.Windows.Forms.DataGridViewComboBoxColumn ctrlType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colClassMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrderNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroup;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsPrimaryKey;
        private System.Windows.Forms.Button btnLoadRun;
        private System.Windows.Forms.TextBox txtMobileName;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtModuleName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnGenRepository;
        private System.Windows.Forms.Button btnGenListView;
        private System.Windows.Forms.Button btnGenDetail;
    }
}
