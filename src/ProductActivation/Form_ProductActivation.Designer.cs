namespace ProductActivation
{
    partial class Form_ProductActivation
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label_Title;
        private System.Windows.Forms.Label label_GUID1;
        private System.Windows.Forms.Label label_GUID2;
        private System.Windows.Forms.TextBox textBox_GUID1;
        private System.Windows.Forms.TextBox textBox_GUID2;
        private System.Windows.Forms.Button button_Close;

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
            this.label_Title = new System.Windows.Forms.Label();
            this.label_GUID1 = new System.Windows.Forms.Label();
            this.label_GUID2 = new System.Windows.Forms.Label();
            this.textBox_GUID1 = new System.Windows.Forms.TextBox();
            this.textBox_GUID2 = new System.Windows.Forms.TextBox();
            this.button_Close = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label_Title
            // 
            this.label_Title.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold);
            this.label_Title.Location = new System.Drawing.Point(12, 9);
            this.label_Title.Name = "label_Title";
            this.label_Title.Size = new System.Drawing.Size(380, 24);
            // 
            // label_GUID1, textBox_GUID1
            // 
            this.label_GUID1.Location = new System.Drawing.Point(12, 45);
            this.label_GUID1.Name = "label_GUID1";
            this.label_GUID1.Size = new System.Drawing.Size(80, 20);
            this.label_GUID1.Text = "Corporate";
            this.textBox_GUID1.Location = new System.Drawing.Point(98, 42);
            this.textBox_GUID1.Name = "textBox_GUID1";
            this.textBox_GUID1.ReadOnly = true;
            this.textBox_GUID1.Size = new System.Drawing.Size(294, 20);
            // 
            // label_GUID2, textBox_GUID2
            // 
            this.label_GUID2.Location = new System.Drawing.Point(12, 71);
            this.label_GUID2.Name = "label_GUID2";
            this.label_GUID2.Size = new System.Drawing.Size(80, 20);
            this.label_GUID2.Text = "Enterprise";
            this.textBox_GUID2.Location = new System.Drawing.Point(98, 68);
            this.textBox_GUID2.Name = "textBox_GUID2";
            this.textBox_GUID2.ReadOnly = true;
            this.textBox_GUID2.Size = new System.Drawing.Size(294, 20);
            // 
            // button_Close
            // 
            this.button_Close.Location = new System.Drawing.Point(317, 100);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 23);
            this.button_Close.Text = "Close";
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // Form_ProductActivation
            // 
            this.ClientSize = new System.Drawing.Size(404, 135);
            this.Controls.Add(this.label_Title);
            this.Controls.Add(this.label_GUID1);
            this.Controls.Add(this.textBox_GUID1);
            this.Controls.Add(this.label_GUID2);
            this.Controls.Add(this.textBox_GUID2);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ProductActivation";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Product Activation";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
