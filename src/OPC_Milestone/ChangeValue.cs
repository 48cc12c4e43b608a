/*
 * Edits two properties in a grid whose columns are property, minimum, maximum, old value and new
 * value. OK validates every row, then copies rows 0 and 1 into the public fields and returns
 * DialogResult.OK; Cancel returns DialogResult.Cancel without touching them.
 */
using System;
using System.Windows.Forms;

namespace OPC_Milestone
{
    public partial class ChangeValue : Form
    {
        public string m_New_ReconnectionAttempts;
        public string m_New_SystemUpdate;
        public string m_Old_ReconnectionAttempts;
        public string m_Old_SystemUpdate;

        public ChangeValue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each new value must be a whole number within its row's minimum and maximum; otherwise
        /// the dialog stays open. The values it opened with become the old values.
        /// </summary>
        private void GUI_Button_OK_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited so its text is what gets checked.
            GUI_dataGridView_Property.EndEdit();
            foreach (DataGridViewRow row in GUI_dataGridView_Property.Rows)
            {
                int value;
                // With minimum 1 and maximum 10, "5" passes, while "0", "11", "abc" or an empty
                // cell fail.
                if (!int.TryParse(Convert.ToString(row.Cells[4].Value), out value) || value < Convert.ToInt32(row.Cells[1].Value) || value > Convert.ToInt32(row.Cells[2].Value))
                {
                    MessageBox.Show(row.Cells[0].Value + ": the value must be a whole number from " + row.Cells[1].Value + " to " + row.Cells[2].Value + ".", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            m_Old_ReconnectionAttempts = m_New_ReconnectionAttempts;
            m_Old_SystemUpdate = m_New_SystemUpdate;
            // Row 0 feeds reconnection attempts and row 1 system update; the grid must keep that
            // order.
            m_New_ReconnectionAttempts = Convert.ToString(GUI_dataGridView_Property.Rows[0].Cells[4].Value);
            m_New_SystemUpdate = Convert.ToString(GUI_dataGridView_Property.Rows[1].Cells[4].Value);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void GUI_Button_Cancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
    }
}
