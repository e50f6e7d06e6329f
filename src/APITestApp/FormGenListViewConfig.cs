/*
 * Shows the ListGenInfo list of the GenCodeListViewToDo passed to the constructor in a
 * DataGridView that fills the window; the grid is bound in the Load handler.
 */
using APITestApp.Business;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace APITestApp
{
    public partial class FormGenListViewConfig : Form
    {
        GenCodeListViewToDo genConfig;
        public FormGenListViewConfig(GenCodeListViewToDo _genConfig)
        {
            InitializeComponent();
            genConfig = _genConfig;
        }

        private void FormGenListViewConfig_Load(object sender, EventArgs e)
        {
            // Since no columns are defined, the grid builds its columns from the properties of the
            // list items.
            gridGenConfig.DataSource = genConfig.ListGenInfo;
        }

        private System.Windows.Forms.DataGridView gridGenConfig;
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gridGenConfig = new System.Windows.Forms.DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.gridGenConfig)).BeginInit();
            this.SuspendLayout();
            // 
            // gridGenConfig
            // 
            this.gridGenConfig.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gridGenConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridGenConfig.Location = new System.Drawing.Point(0, 0);
            this.gridGenConfig.Name = "gridGenConfig";
            this.gridGenConfig.Size = new System.Drawing.Size(855, 255);
            this.gridGenConfig.TabIndex = 0;
            // 
            // FormGenListViewConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(855, 255);
            this.Controls.Add(this.gridGenConfig);
            this.Name = "FormGenListViewConfig";
            this.Text = "Form Gen Config";
            this.Load += new System.EventHandler(this.FormGenListViewConfig_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridGenConfig)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
