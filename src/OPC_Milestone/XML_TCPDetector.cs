/*
 * Holds a TCP detector's enable flag, identifier and port as raw strings, filled either from
 * Config defaults or from the three constructor arguments. getEnable turns the text flag into a
 * boolean.
 */
using ProductActivation;

namespace OPC_Milestone
{
    class XML_TCPDetector
    {
        public string strEnable;
        public string strID;
        public string strPort;


        public XML_TCPDetector()
        {
            this.strEnable = Config._XML_DEFAULT_TCP_DETECTOR_ENABLE;
            this.strID = Config._XML_DEFAULT_TCP_DETECTOR_ID;
            this.strPort = Config._XML_DEFAULT_TCP_DETECTOR_PORT;
        }


        public XML_TCPDetector(string _strEnable, string _strID, string _strPort)
        {
            this.strEnable = _strEnable;
            this.strID = _strID;
            this.strPort = _strPort;
        }


        /// <summary>
        /// Only the exact spellings listed count as enabled. For example "On" or "1" gives true,
        /// while "oN", "yes", "ON " with a trailing space, or null gives false.
        /// </summary>
        public bool getEnable()
        {
            if ((this.strEnable == "ON") || (this.strEnable == "On") || (this.strEnable == "on") || (this.strEnable == "TRUE") || (this.strEnable == "True") || (this.strEnable == "true") || (this.strEnable == "1"))
                return true;
            else
                return false;
        }
    }
}
