namespace APITestApp
{
    partial class FormGenDetailModelConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtClassName = new System.Windows.Forms.TextBox();
            this.gvProperty = new System.Windows.Forms.DataGridView();
            this.colIsGen = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colLabelName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPropertyName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colControlType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colValidateType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colSystemType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colClassMap = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.colOrder = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colGroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.gvProperty)).BeginInit();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(28, 37);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 13);
            this.label4.TabIndex = 7;
            this.label4.Text = "Properties";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(28, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(63, 13);
            this.label5.TabIndex = 0;
            this.label5.Text = "Class Name";
            // 
            // txtClassName
            // 
            this.txtClassName.Location = new System.Drawing.Point(102, 12);
            this.txtClassName.Name = "txtClassName";
            this.txtClassName.Size = new System.Drawing.Size(383, 20);
            this.txtClassName.TabIndex = 1;
            // 
            // gvProperty
            // 
            this.gvProperty.AllowUserToOrderColumns = true;
            this.gvProperty.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gvProperty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvProperty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colIsGen,
            this.colLabelName,
            this.colPropertyName,
            this.colControlType,
            this.colValidateType,
            this.colSystemType,
            this.colClassMap,
            this.colOrder,
            this.colGroup});
            this.gvProperty.Location = new System.Drawing.Point(31, 53);
            this.gvProperty.MultiSelect = false;
            this.gvProperty.Name = "gvProperty";
            this.gvProperty.RowHeadersWidth = 15;
            this.gvProperty.RowTemplate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gvProperty.Size = new System.Drawing.Size(817, 401);
            this.gvProperty.TabIndex = 11;
            // 
            // colIsGen
            // 
            this.colIsGen.DataPropertyName = "IsGen";
            this.colIsGen.HeaderText = "IsGen";
            this.colIsGen.Name = "colIsGen";
            this.colIsGen.Width = 50;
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
            this.colPropertyName.HeaderText = "ProperytName";
            this.colPropertyName.Name = "colPropertyName";
            this.colPropertyName.Width = 150;
            // 
            // colControlType
            // 
            this.colControlType.DataPropertyName = "ControlType";
            this.colControlType.HeaderText = "Control Type";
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
            this.colControlType.Name = "colControlType";
            // 
            // colValidateType
            // 
            this.colValidateType.DataPropertyName = "ValidateType";
            this.colValidateType.HeaderText = "Validate Type";
            this.colValidateType.Items.AddRange(new object[] {
            "None",
            "Required",
            "Unique",
            "R_Uniqe"});
            this.colValidateType.Name = "colValidateType";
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
            // colOrder
            // 
            this.colOrder.DataPropertyName = "OrderNo";
            this.colOrder.HeaderText = "Order No";
            this.colOrder.Name = "colOrder";
            // 
            // colGroup
            // 
            this.colGroup.DataPropertyName = "Group";
            this.colGroup.HeaderText = "Group";
            this.colGroup.Name = "colGroup";
            // 
            // FormGenDetailModelConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 476);
            this.Controls.Add(this.gvProperty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtClassName);
            this.Controls.Add(this.label5);
            this.Name = "FormGenDetailModelConfig";
            this.Text = "Form Gen Detail";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormGenDetailModelConfig_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormGenDetailModelConfig_FormClosed);
            this.Load += new System.EventHandler(this.FormGenDetailModelConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gvProperty)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtClassName;
        private System.Windows.Forms.DataGridView gvProperty;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colIsGen;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLabelName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPropertyName;
        private System.Windows.Forms.DataGridViewComboBoxColumn colControlType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colValidateType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSystemType;
        private System.Windows.Forms.DataGridViewComboBoxColumn colClassMap;
        private System.Windows.Forms.DataGridViewTextBoxColumn colOrder;
        private System.Windows.Forms.DataGridViewTextBoxColumn colGroup;
    }
}
