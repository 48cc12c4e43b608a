/*
 * A modal dialog that reports its outcome through DialogResult. Cancel closes it with Cancel. Save
 * asks a Yes/No question and closes with OK only on Yes. The Enable and Disable buttons swap each
 * other's visibility, turn the port and ID fields on or off, and record the choice in
 * isActiveServerDetection for the caller to read after closing.
 */
using System;
using System.Windows.Forms;

namespace OPC_Milestone
{
    public partial class SystemConfiguration : Form
    {
        public SystemConfiguration()
        {
            InitializeComponent();
        }

        private void GUI_Button_Close_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Answering No leaves the dialog open and DialogResult unchanged.
            if (MessageBox.Show("Are you sure you want Save new System Configuration?", "Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        private void GUI_button_EnableServerDetector_Click(object sender, EventArgs e)
        {
            setEnableServerDetector();
        }
        private void GUI_button_DisableServerDetector_Click(object sender, EventArgs e)
        {
            setDisableServerDetector();
        }
        /// <summary>
        /// Until one of these two methods runs, both buttons are visible and
        /// isActiveServerDetection is false.
        /// </summary>
        public void setEnableServerDetector()
        {
            GUI_button_DisableServerDetector.Visible = true;
            GUI_button_EnableServerDetector.Visible = false;
            OPC_GUI_numericUpDown_Port.Enabled = true;
            OPC_GUI_numericUpDownID_DETECTOR.Enabled = true;
            isActiveServerDetection = true;
        }
        public void setDisableServerDetector()
        {
            GUI_button_DisableServerDetector.Visible = false;
            GUI_button_EnableServerDetector.Visible = true;
            OPC_GUI_numericUpDown_Port.Enabled = false;
            OPC_GUI_numericUpDownID_DETECTOR.Enabled = false;
            isActiveServerDetection = false;
        }
    }
}
