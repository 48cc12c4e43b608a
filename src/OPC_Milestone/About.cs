/*
 * A fixed dialog with read-only name and description boxes, one button showing the licence form
 * given to the constructor and one closing it.
 */
using System;
using System.Windows.Forms;
using ProductActivation;

namespace OPC_Milestone
{
    public partial class About : Form
    {
        private Form_ViewLicense m_FormViewLicense;

        public About(Form_ViewLicense m_FormViewLicense)
        {
            InitializeComponent();
            this.m_FormViewLicense = m_FormViewLicense;
        }

        private void GUI_button_ViewLicense_Click(object sender, EventArgs e)
        {
            // Blocks until that form closes.
            m_FormViewLicense.ShowDialog();
        }

        private void GUI_Button_Close_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
