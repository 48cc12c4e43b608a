using System;
using System.Windows.Forms;

namespace ProductActivation
{
    /// <summary>
    /// Shows the product and the two licence GUIDs (Corporate, Enterprise) an activation is asked
    /// for. It activates nothing.
    /// </summary>
    public partial class Form_ProductActivation : Form
    {
        public Form_ProductActivation(string OPC_GUID1, string OPC_GUID2, string productName)
        {
            InitializeComponent();
            this.label_Title.Text = productName;
            this.textBox_GUID1.Text = OPC_GUID1;
            this.textBox_GUID2.Text = OPC_GUID2;
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
