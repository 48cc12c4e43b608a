/*
 * Shows a borderless, always-on-top notice about the demo licence state. A caller builds it with
 * an auto-close flag and a licence form, then picks one of two layouts; each sets the text, the
 * icon from imageListIcon and which buttons show. When the flag is set, a one-shot 15-second timer
 * closes the form; otherwise it closes through the Close button. The View License button opens the
 * licence form modally. If getLicenseMaxCamere then returns nonzero, the notice switches to a
 * success message with the information icon.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ProductActivation;


namespace OPC_Milestone
{
    public class Message : System.Windows.Forms.Form
    {
        /// <summary>
        /// Auto-close delay in milliseconds (15 s); it replaces the 900000 ms set in
        /// InitializeComponent, but only when auto-close is enabled.
        /// </summary>
        public const int _INTERVAL_TIMER_EXPIRED_TO_CLOSE_MS = 15000;

        private Form_ViewLicense m_FormViewLicense;
        private bool isTimerCloseEnabled;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label label_Text1;
        public System.Windows.Forms.Label label_Text2;
        public System.Windows.Forms.PictureBox pictureBoxIcon;
        private System.Windows.Forms.Timer timer_Expired;

        public System.Windows.Forms.Button button_OK;
        private System.Windows.Forms.Button GUI_button_ViewLicense;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.Label label1;
        public System.Windows.Forms.ImageList imageListIcon;
        private System.Windows.Forms.PictureBox pictureBox1;


        public Message(bool isTimerCloseEnabled, Form_ViewLicense m_FormViewLicense)
        {
            InitializeComponent();

            this.isTimerCloseEnabled = isTimerCloseEnabled;
            this.m_FormViewLicense = m_FormViewLicense;

            if (isTimerCloseEnabled)
            {
                timer_Expired.Interval = _INTERVAL_TIMER_EXPIRED_TO_CLOSE_MS;
                timer_Expired.Start();
            }
        }


        public void setLayout_DEMOversionExpired()
        {
            label_Text1.Text = "DEMO version timeout has expired.";
            label_Text2.Text = "OPC-Server is shutting down.";
            button_OK.Visible = true;
            GUI_button_ViewLicense.Visible = true;
            // Raised so the licence dialog opened from this TopMost form is not hidden behind it.
            m_FormViewLicense.TopMost = true;
           
            
            pictureBoxIcon.Image = this.imageListIcon.Images[2];

           
        }



        public void setLayout_DEMOversionStart()
        {
            label_Text1.Text = "Some required OPC-Milestone-Enterprise licenses are not installed.";
            label_Text2.Text = "OPC-Server will run in DEMO version for 2 hours.";
            // With both buttons hidden and no control box, this class closes the form only from
            // the timer tick, so this layout relies on auto-close being enabled.
            button_OK.Visible = false;
            GUI_button_ViewLicense.Visible = false;

            pictureBoxIcon.Image = this.imageListIcon.Images[1];

        }

        private void button_OK_Click(object sender, System.EventArgs e)
        {
            Close();
        }

        private void timer_Expired_Tick(object sender, EventArgs e)
        {
            if (isTimerCloseEnabled)
            {
                // One-shot: the timer is stopped before the form closes.
                timer_Expired.Stop();
                Close();
            }
        }

        private void GUI_button_ViewLicense_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the licence form closes, so the check below sees the licence
            // state it left.
            m_FormViewLicense.ShowDialog();
            if (m_FormViewLicense.getLicenseMaxCamere() != 0)
            {
                label_Text1.Text = "Product Licenses are installed correctly.";
                label_Text2.Text = "Product Licensed by Northwind Systems.";
                pictureBoxIcon.Image = this.imageListIcon.Images[0];
            }
        }


        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the timer and the image list, so both are released here.
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Message));
            this.label_Text1 = new System.Windows.Forms.Label();
            this.label_Text2 = new System.Windows.Forms.Label();
            this.pictureBoxIcon = new System.Windows.Forms.PictureBox();
            this.button_OK = new System.Windows.Forms.Button();
            this.timer_Expired = new System.Windows.Forms.Timer(this.components);
            this.GUI_button_ViewLicense = new System.Windows.Forms.Button();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.imageListIcon = new System.Windows.Forms.ImageList(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Text1
            // 
            this.label_Text1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Text1.Location = new System.Drawing.Point(144, 210);
            this.label_Text1.Name = "label_Text1";
            this.label_Text1.Size = new System.Drawing.Size(408, 48);
            this.label_Text1.TabIndex = 27;
            this.label_Text1.Text = "text 1";
            // 
            // label_Text2
            // 
            this.label_Text2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_Text2.Location = new System.Drawing.Point(144, 271);
            this.label_Text2.Name = "label_Text2";
            this.label_Text2.Size = new System.Drawing.Size(408, 39);
            this.label_Text2.TabIndex = 28;
            this.label_Text2.Text = "text 2";
            // 
            // pictureBoxIcon
            // 
            this.pictureBoxIcon.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxIcon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxIcon.Location = new System.Drawing.Point(504, 142);
            this.pictureBoxIcon.Name = "pictureBoxIcon";
            this.pictureBoxIcon.Size = new System.Drawing.Size(48, 48);
            this.pictureBoxIcon.TabIndex = 29;
            this.pictureBoxIcon.TabStop = false;
            // 
            // button_OK
            // 
            this.button_OK.Image = ((System.Drawing.Image)(resources.GetObject("button_OK.Image")));
            this.button_OK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_OK.Location = new System.Drawing.Point(477, 328);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(75, 23);
            this.button_OK.TabIndex = 30;
            this.button_OK.Text = "Close";
            this.button_OK.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.button_OK.UseVisualStyleBackColor = true;
            this.button_OK.Click += new System.EventHandler(this.button_OK_Click);
            // 
            // timer_Expired
            // 
            this.timer_Expired.Interval = 900000;
            this.timer_Expired.Tick += new System.EventHandler(this.timer_Expired_Tick);
            // 
            // GUI_button_ViewLicense
            // 
            this.GUI_button_ViewLicense.Image = ((System.Drawing.Image)(resources.GetObject("GUI_button_ViewLicense.Image")));
            this.GUI_button_ViewLicense.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.GUI_button_ViewLicense.Location = new System.Drawing.Point(375, 328);
            this.GUI_button_ViewLicense.Name = "GUI_button_ViewLicense";
            this.GUI_button_ViewLicense.Size = new System.Drawing.Size(96, 23);
            this.GUI_button_ViewLicense.TabIndex = 31;
            this.GUI_button_ViewLicense.Text = "View License";
            this.GUI_button_ViewLicense.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.GUI_button_ViewLicense.UseVisualStyleBackColor = true;
            this.GUI_button_ViewLicense.Click += new System.EventHandler(this.GUI_button_ViewLicense_Click);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
            this.pictureBox2.Location = new System.Drawing.Point(12, 193);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(114, 131);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox2.TabIndex = 30;
            this.pictureBox2.TabStop = false;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(8, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(490, 37);
            this.label1.TabIndex = 33;
            this.label1.Text = "OPC SERVER for Milestone XProtect® - Enterprise";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageListIcon
            // 
            this.imageListIcon.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListIcon.ImageStream")));
            this.imageListIcon.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListIcon.Images.SetKeyName(0, "Information48x48.png");
            this.imageListIcon.Images.SetKeyName(1, "warning-icon.png");
            this.imageListIcon.Images.SetKeyName(2, "Alarm-Error-icon.png");
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(565, 136);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 34;
            this.pictureBox1.TabStop = false;
            // 
            // Message
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(564, 363);
            this.ControlBox = false;
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureBox2);
            this.Controls.Add(this.pictureBoxIcon);
            this.Controls.Add(this.GUI_button_ViewLicense);
            this.Controls.Add(this.button_OK);
            this.Controls.Add(this.label_Text2);
            this.Controls.Add(this.label_Text1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Message";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "OPC-Milestone -- Attention";
            this.TopMost = true;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
