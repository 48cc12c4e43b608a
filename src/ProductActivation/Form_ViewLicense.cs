/*
 * Shows a read-only grid of license states for two keys, one per edition, plus a combined row, by
 * asking S4SGenCodeInfo_DLL for camera and gateway counts per key. The constructor stores the keys
 * and calls updateLicenseValue. The Load handler calls it again, and so does the activation button
 * once its modal dialog closes, so the grid is rebuilt at each of those points. The public getters
 * re-query the library and cache the counts in the same fields. An exception from the library
 * shows an error and ends the process through Environment.Exit.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using S4SGenCodeInfoLibrary;

namespace ProductActivation
{
    public partial class Form_ViewLicense : Form
    {
        /// <summary>
        /// Keys handed to S4SGenCodeInfo_DLL to get each edition's counts. The grid labels the
        /// first Corporate and the second Enterprise.
        /// </summary>
        private string OPC_GUID1 = "";
        private string OPC_GUID2 = "";
        private string productName = "";
        private string StringEMVproduct = "";
        /// <summary>
        /// Row texts: a count above zero picks the licensed text, otherwise the demo text is shown.
        /// </summary>
        private string licenseDemoOPC = "This product is currently in DEMO version.";
        /// <summary>
        /// Formatted with the edition name as {0} and the camera count as {1}. Only {1} appears in
        /// the text, so a count of 8 yields "up to 8 camera(s)".
        /// </summary>
        private string licenseS4SOPC = "Licensed Product by Northwind Labs, it manages up to {1} camera(s)";
        private string licenseDemoEMV = "This product is currently running in DEMO version (30 seconds).";
        private string licenseS4SEMV = "Licensed Product by Northwind Labs.";
        private string StringExceptionLicenseDll = "Exception Licence Dll"; 
        private string StringOPCServer = "OPC Server";
        private string StringOPCServerCorporate = "Corporate";
        private string StringOPCServerEnterprise = "Enterprise";
        private string StringEMV = "EMV";
        /// <summary>
        /// Cached counts from the last query: suffix 1 belongs to OPC_GUID1 and suffix 2 to
        /// OPC_GUID2. They are reset to 0 when a query in updateLicenseValue fails.
        /// </summary>
        private int licenseMaxCamere1 = 0;
        private int licenseMaxGateway1 = 0;
        private int licenseMaxCamere2 = 0;
        private int licenseMaxGateway2 = 0;

        private Hashtable LangHash = new Hashtable();

        /// <summary>
        /// Holds the last activation dialog created by the button. The closing handler closes and
        /// disposes it when it is not null.
        /// </summary>
        public Form_ProductActivation m_Form_ProductActivation;

        /// <summary>
        /// Product License view
        /// </summary>
        /// <param name="OPC_GUID1">Type: Corporate</param>
        /// <param name="OPC_GUID2">Type: Enterprise</param>
        /// <param name="productName">Product Name OPC-Milestone / IEC-NOTIFY</param>
        public Form_ViewLicense(String OPC_GUID1, String OPC_GUID2, string productName)
        {
            try
            {
                InitializeComponent();
                this.OPC_GUID1 = OPC_GUID1;
                this.OPC_GUID2 = OPC_GUID2;
                this.productName = productName;
                this.label_Title.Text = productName;
                // Label for the combined row, which covers both editions: "Corporate /
                // Enterprise".
                StringEMVproduct = StringOPCServerCorporate + " / " + StringOPCServerEnterprise; 

                // These three placeholder rows with empty license text are replaced right away,
                // because updateLicenseValue clears the grid and adds its own rows.
                this.dataGridView_License.Rows.Clear();
                this.dataGridView_License.Rows.Add(StringOPCServer, StringOPCServerCorporate, "");
                this.dataGridView_License.Rows.Add(StringOPCServer, StringOPCServerEnterprise, "");
                this.dataGridView_License.Rows.Add(StringEMV, StringEMVproduct, "");

                this.updateLicenseValue();
            }
            catch (Exception err)
            {
                // Any failure while building the form shows the full exception text and ends the
                // process with exit code 0, so no partly built form is shown.
                MessageBox.Show(err.ToString(),"Error",MessageBoxButtons.OK,MessageBoxIcon.Error,MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }
        }
    

        private void button_ProductActivation_Click(object sender, EventArgs e)
        {
            // A new dialog is created on each click with the same keys and product name.
            // ShowDialog blocks until the user closes it.
            this.m_Form_ProductActivation = new Form_ProductActivation(OPC_GUID1, OPC_GUID2, productName);
            this.m_Form_ProductActivation.ShowDialog();
            this.m_Form_ProductActivation.Dispose();
            // Re-queries the library so an activation done in the dialog appears in the grid
            // without reopening this form.
            this.updateLicenseValue();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void button_Update_Click(object sender, EventArgs e)
        {
            this.updateLicenseValue();
        }

        /// <summary>
        /// Rebuilds the grid from scratch in a fixed order: the combined row, then Corporate, then
        /// Enterprise. A row is green with white text when its count is above zero, and white with
        /// black text otherwise. Selection colours match the row colours so that a selected row
        /// looks the same.
        /// </summary>
        private void updateLicenseValue()
        {
            try
            {
                this.dataGridView_License.Rows.Clear();
                this.dataGridView_License.RowTemplate.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                // Four library calls, two per key. If any of them throws, the catch below discards
                // all the counts.
                this.licenseMaxCamere1 = S4SGenCodeInfo_DLL.GetNumberCamera(OPC_GUID1);
                this.licenseMaxGateway1 = S4SGenCodeInfo_DLL.GetNumberGateway(OPC_GUID1);
                this.licenseMaxCamere2 = S4SGenCodeInfo_DLL.GetNumberCamera(OPC_GUID2);
                this.licenseMaxGateway2 = S4SGenCodeInfo_DLL.GetNumberGateway(OPC_GUID2);

                // The combined row counts as licensed when either key reports at least one
                // gateway. For example, gateway counts of 0 and 3 give the licensed text.
                if (licenseMaxGateway1 > 0 || licenseMaxGateway2 > 0)
                {
                    this.dataGridView_License.Rows.Add(StringEMV, StringEMVproduct, this.licenseS4SEMV);
                    // Rows.Count - 1 addresses the row just added, since AllowUserToAddRows is
                    // false and no new-row placeholder sits at the end.
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Green;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.Green;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.White;

                }
                else
                {
                    this.dataGridView_License.Rows.Add(StringEMV, StringEMVproduct, this.licenseDemoEMV);
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.White;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Black;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.White;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.Black;

                }

                String _strMsgLicense = "";

                if (licenseMaxCamere1 > 0)
                {
                    _strMsgLicense = String.Format(this.licenseS4SOPC, StringOPCServerCorporate, licenseMaxCamere1);
                    this.dataGridView_License.Rows.Add(this.StringOPCServer, StringOPCServerCorporate, _strMsgLicense);
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Green;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.Green;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.White;

                    
                }
                else
                {
                    // The demo text has no placeholders, so Format returns it unchanged whatever
                    // the arguments.
                    _strMsgLicense = String.Format(this.licenseDemoOPC, StringOPCServerCorporate, licenseMaxCamere1);
                    this.dataGridView_License.Rows.Add(this.StringOPCServer, StringOPCServerCorporate, _strMsgLicense);
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.White;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Black;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.White;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.Black;

                }
         
            
                // The same test is applied to the Enterprise key, independent of the Corporate
                // result, so both editions can show as licensed at once.
                if (licenseMaxCamere2 > 0)
                {
                    _strMsgLicense = String.Format(this.licenseS4SOPC, StringOPCServerEnterprise, licenseMaxCamere2);
                    this.dataGridView_License.Rows.Add(this.StringOPCServer, StringOPCServerEnterprise, _strMsgLicense);
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.Green;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.White;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.Green;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.White;
                }
                else
                {
                    _strMsgLicense = String.Format(this.licenseDemoOPC, StringOPCServerEnterprise, licenseMaxCamere2);
                    this.dataGridView_License.Rows.Add(this.StringOPCServer, StringOPCServerEnterprise, _strMsgLicense);
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.BackColor = Color.White;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Black;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionBackColor = Color.White;
                    this.dataGridView_License.Rows[this.dataGridView_License.Rows.Count - 1].DefaultCellStyle.SelectionForeColor = Color.Black;

                }
                

                 }
            catch (Exception err)
            {
                // Counts are zeroed before exiting. The process ends as soon as the message box is
                // dismissed.
                this.licenseMaxCamere1 = 0;
                this.licenseMaxGateway1 = 0;
                this.licenseMaxCamere2 = 0;
                this.licenseMaxGateway2 = 0;
                MessageBox.Show(err.ToString(), "Error", MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
                Environment.Exit(0);
            }
        }

        /// <summary>
        /// Gets the number of cameras of the Enterprise license
        /// </summary>
        /// <returns></returns>
        public int getLicenseMaxCamere()
        {
            try
            {
                // Refreshes both cached camera counts but returns only the one for OPC_GUID2.
                this.licenseMaxCamere1 = S4SGenCodeInfo_DLL.GetNumberCamera(OPC_GUID1);
                this.licenseMaxCamere2 = S4SGenCodeInfo_DLL.GetNumberCamera(OPC_GUID2);
                return this.licenseMaxCamere2;
            }
            catch (Exception)
            {
                // Shows a fixed short message rather than the exception text, then exits.
                // Environment.Exit does not return, so the return statement only satisfies the
                // compiler.
                MessageBox.Show( this.StringExceptionLicenseDll);
                Environment.Exit(0);
                return 0;
            }
        }




        /// <summary>
        /// Gets the maximum number of gateways (EMV)
        /// </summary>
        /// <returns></returns>
        public int getLicenseMaxGateway()
        {
            try
            {
                this.licenseMaxGateway1 = S4SGenCodeInfo_DLL.GetNumberGateway(OPC_GUID1);
                this.licenseMaxGateway2 = S4SGenCodeInfo_DLL.GetNumberGateway(OPC_GUID2);

                // The first key wins when it reports any gateways. Counts of 2 and 4 give 2,
                // counts of 0 and 4 give 4, and 0 and 0 give 0.
                int _licenseMaxGateway = 0;
                if (licenseMaxGateway1 > 0)
                    _licenseMaxGateway = licenseMaxGateway1;
                else
                    _licenseMaxGateway = licenseMaxGateway2;
         
                return _licenseMaxGateway;
            }
            catch (Exception)
            {
                MessageBox.Show(this.StringExceptionLicenseDll);
                Environment.Exit(0);
                return 0;
            }
        }

        private void Form_ViewLicense_Load(object sender, EventArgs e)
        {
            // Runs after the constructor has already filled the grid, so the library is queried
            // again when the form first appears.
            this.updateLicenseValue();
        }

        private void Form_ViewLicense_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only the activation button sets this field. If the button was never used, there is
            // nothing to close.
            if (this.m_Form_ProductActivation != null)
            {
                this.m_Form_ProductActivation.Close();
                this.m_Form_ProductActivation.Dispose();
            }
        }

        
    }
}
