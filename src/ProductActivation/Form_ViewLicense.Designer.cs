namespace ProductActivation
{
    partial class Form_ViewLicense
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_ViewLicense));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.dataGridView_License = new System.Windows.Forms.DataGridView();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.XProtect = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.License = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel_Title = new System.Windows.Forms.Panel();
            this.label_Title = new System.Windows.Forms.Label();
            this.button_ProductActivation = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_License)).BeginInit();
            this.panel_Title.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_License
            // 
            this.dataGridView_License.AllowUserToAddRows = false;
            this.dataGridView_License.AllowUserToDeleteRows = false;
            this.dataGridView_License.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView_License.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView_License.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            this.dataGridView_License.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.Disable;
            this.dataGridView_License.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_License.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView_License.ColumnHeadersHeight = 40;
            this.dataGridView_License.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView_License.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type,
            this.XProtect,
            this.License});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.Transparent;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView_License.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView_License.GridColor = System.Drawing.SystemColors.Control;
            this.dataGridView_License.Location = new System.Drawing.Point(10, 65);
            this.dataGridView_License.MultiSelect = false;
            this.dataGridView_License.Name = "dataGridView_License";
            this.dataGridView_License.ReadOnly = true;
            this.dataGridView_License.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            this.dataGridView_License.RowHeadersVisible = false;
            this.dataGridView_License.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            this.dataGridView_License.RowTemplate.Height = 40;
            this.dataGridView_License.RowTemplate.ReadOnly = true;
            this.dataGridView_License.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_License.Size = new System.Drawing.Size(521, 176);
            this.dataGridView_License.TabIndex = 8;
            // 
            // Type
            // 
            this.Type.HeaderText = "Type";
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            // 
            // XProtect
            // 
            this.XProtect.HeaderText = "XProtect®";
            this.XProtect.Name = "XProtect";
            this.XProtect.ReadOnly = true;
            // 
            // License
            // 
            this.License.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.License.HeaderText = "License";
            this.License.Name = "License";
            this.License.ReadOnly = true;
            // 
            // panel_Title
            // 
            this.panel_Title.BackColor = System.Drawing.Color.White;
            this.panel_Title.Controls.Add(this.label_Title);
            this.panel_Title.Location = new System.Drawing.Point(-2, 6);
            this.panel_Title.Name = "panel_Title";
            this.panel_Title.Size = new System.Drawing.Size(553, 42);
            this.panel_Title.TabIndex = 7;
            // 
            // label_Title
            // 
            this.label_Title.AutoSize = true;
            this.label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Bold);
            this.label_Title.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label_Title.Location = new System.Drawing.Point(9, 9);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(99, 13);
            this.label_Title.TabIndex = 13;
            this.label_Title.Text = "Product License";
            // 
            // button_ProductActivation
            // 
            this.button_ProductActivation.Image = ((System.Drawing.Image)(resources.GetObject("button_ProductActivation.Image")));
            this.button_ProductActivation.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_ProductActivation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_ProductActivation.Location = new System.Drawing.Point(10, 247);
            this.button_ProductActivation.Name = "button_ProductActivation";
            this.button_ProductActivation.Size = new System.Drawing.Size(156, 23);
            this.button_ProductActivation.TabIndex = 6;
            this.button_ProductActivation.Text = "Product Activation";
            this.button_ProductActivation.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.button_ProductActivation, "Open Product Activation Section");
            this.button_ProductActivation.UseVisualStyleBackColor = true;
            this.button_ProductActivation.Click += new System.EventHandler(this.button_ProductActivation_Click);
            // 
            // button_Close
            // 
            this.button_Close.Image = ((System.Drawing.Image)(resources.GetObject("button_Close.Image")));
            this.button_Close.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Close.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button_Close.Location = new System.Drawing.Point(458, 247);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(73, 23);
            this.button_Close.TabIndex = 5;
            this.button_Close.Text = "Close";
            this.button_Close.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.button_Close, "Close");
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // Form_ViewLicense
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(548, 276);
            this.Controls.Add(this.dataGridView_License);
            this.Controls.Add(this.panel_Title);
            this.Controls.Add(this.button_ProductActivation);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ViewLicense";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product License";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_ViewLicense_FormClosing);
            this.Load += new System.EventHandler(this.Form_ViewLicense_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_License)).EndInit();
            this.panel_Title.ResumeLayout(false);
            this.panel_Title.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.DataGridView dataGridView_License;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn XProtect;
        private System.Windows.Forms.DataGridViewTextBoxColumn License;
        private System.Windows.Forms.Panel panel_Title;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Button button_ProductActivation;
        private System.Windows.Forms.Button button_Close;


    }
}
