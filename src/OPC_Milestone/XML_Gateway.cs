/*
 * Holds one gateway's identifier, description, IP address and login credentials as strings. The
 * parameterless constructor fills every field from Config defaults. The other constructor copies
 * its five arguments unchanged, with no parsing or validation.
 */
using ProductActivation;

namespace OPC_Milestone
{
    class XML_Gateway
    {
        public string strID;
        public string strDescription;
        public string strIP;
        public string strUserName;
        public string strPassword;

        public XML_Gateway()
        {
            this.strID = Config._XML_DEFAULT_GATEWAY_ID;
            this.strDescription = Config._XML_DEFAULT_GATEWAY_Description;
            this.strIP = Config._XML_DEFAULT_GATEWAY_IP;
            this.strUserName = Config._XML_DEFAULT_GATEWAY_User;
            this.strPassword = Config._XML_DEFAULT_GATEWAY_Password;
        }

        /// <summary>
        /// Arguments are stored exactly as given, so null or empty values pass through to the
        /// fields.
        /// </summary>
        public XML_Gateway(string _strID, string _strDescription, string _strIP, string _strUserName, string _strPassword)
        {
            this.strID = _strID;
            this.strDescription = _strDescription;
            this.strIP = _strIP;
            this.strUserName = _strUserName;
            this.strPassword = _strPassword;
        }
    }
}
