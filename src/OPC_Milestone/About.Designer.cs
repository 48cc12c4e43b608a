namespace OPC_Milestone
{
    partial class About
    {
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.TextBox OPC_GUI_textBox_NAME;
        public System.Windows.Forms.TextBox OPC_GUI_textBox_DESCRIPTION;
        private System.Windows.Forms.Label OPC_GUI_label_NAME;
        private System.Windows.Forms.Label OPC_GUI_label_OPC_Description;
        private System.Windows.Forms.Button GUI_button_ViewLicense;
        private System.Windows.Forms.Button GUI_Button_Close;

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
            this.OPC_GUI_label_NAME = new System.Windows.Forms.Label();
            this.OPC_GUI_textBox_NAME = new System.Windows.Forms.TextBox();
            this.OPC_GUI_label_OPC_Description = new System.Windows.Forms.Label();
            this.OPC_GUI_textBox_DESCRIPTION = new System.Windows.Forms.TextBox();
            this.GUI_button_ViewLicense = new System.Windows.Forms.Button();
            this.GUI_Button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // OPC_GUI_label_NAME
            // 
            this.OPC_GUI_label_NAME.Location = new System.Drawing.Point(12, 15);
            this.OPC_GUI_label_NAME.Name = "OPC_GUI_label_NAME";
            this.OPC_GUI_label_NAME.Size = new System.Drawing.Size(80, 20);
            this.OPC_GUI_label_NAME.Text = "Name";
            // 
            // OPC_GUI_textBox_NAME
            // 
            this.OPC_GUI_textBox_NAME.Location = new System.Drawing.Point(98, 12);
            this.OPC_GUI_textBox_NAME.Name = "OPC_GUI_textBox_NAME";
            this.OPC_GUI_textBox_NAME.ReadOnly = true;
            this.OPC_GUI_textBox_NAME.Size = new System.Drawing.Size(300, 20);
            // 
            // OPC_GUI_label_OPC_Description
            // 
            this.OPC_GUI_label_OPC_Description.Location = new System.Drawing.Point(12, 41);
            this.OPC_GUI_label_OPC_Description.Name = "OPC_GUI_label_OPC_Description";
            this.OPC_GUI_label_OPC_Description.Size = new System.Drawing.Size(80, 20);
            this.OPC_GUI_label_OPC_Description.Text = "Description";
            // 
            // OPC_GUI_textBox_DESCRIPTION
            // 
            this.OPC_GUI_textBox_DESCRIPTION.Location = new System.Drawing.Point(98, 38);
            this.OPC_GUI_textBox_DESCRIPTION.Name = "OPC_GUI_textBox_DESCRIPTION";
            this.OPC_GUI_textBox_DESCRIPTION.ReadOnly = true;
            this.OPC_GUI_textBox_DESCRIPTION.Size = new System.Drawing.Size(300, 20);
            // 
            // GUI_button_ViewLicense
            // 
            this.GUI_button_ViewLicense.Location = new System.Drawing.Point(217, 72);
            this.GUI_button_ViewLicense.Name = "GUI_button_ViewLicense";
            this.GUI_button_ViewLicense.Size = new System.Drawing.Size(100, 23);
            this.GUI_button_ViewLicense.Text = "View License";
            this.GUI_button_ViewLicense.Click += new System.EventHandler(this.GUI_button_ViewLicense_Click);
            // 
            // GUI_Button_Close
            // 
            this.GUI_Button_Close.Location = new System.Drawing.Point(323, 72);
            this.GUI_Button_Close.Name = "GUI_Button_Close";
            this.GUI_Button_Close.Size = new System.Drawing.Size(75, 23);
            this.GUI_Button_Close.Text = "Close";
            this.GUI_Button_Close.Click += new System.EventHandler(this.GUI_Button_Close_Click);
            // 
            // About
            // 
            this.ClientSize = new System.Drawing.Size(410, 107);
            this.Controls.Add(this.OPC_GUI_label_NAME);
            this.Controls.Add(this.OPC_GUI_textBox_NAME);
            this.Controls.Add(this.OPC_GUI_label_OPC_Description);
            this.Controls.Add(this.OPC_GUI_textBox_DESCRIPTION);
            this.Controls.Add(this.GUI_button_ViewLicense);
            this.Controls.Add(this.GUI_Button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "OPC-Milestone -- About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
