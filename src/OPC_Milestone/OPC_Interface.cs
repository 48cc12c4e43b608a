/*
 * Holds shared configuration state. OPC_Property carries a server name, a description and a
 * delimiter. OPC_Interface bundles that with settings, a TCP detector, lists of tags and gateways,
 * the XML file path and upload time, and host name and addresses.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net;

namespace OPC_Milestone
{
    class OPC_Property
    {
        public string strDelimiter;
        public string strOPC_name;
        public string strOPC_description;

        /// <summary>
        /// Sets the default values; the three-argument constructor replaces all three.
        /// </summary>
        public OPC_Property()
         {
            this.strDelimiter = ".";
            this.strOPC_name = "BRADATO.OPC-Milestone-Enterprise";
            this.strOPC_description = "BRADATO OPC Server - Milestone Enterprise";
         }
        public OPC_Property(string _strDelimiter, string _strOPC_name, string _strOPC_description)
         {
            this.strDelimiter = _strDelimiter;
            this.strOPC_name = _strOPC_name;
            this.strOPC_description = _strOPC_description;
         }
    }

    class OPC_Interface
    {
        public List<TagsProperty> listTags;

        public OPC_Settings objSettings;
        public OPC_Property objOPC_Property;
        public OPC_TCPDetector objTCPDetector;

        public List<OPC_Gateway> listGateway;

        public DateTime dateXMLUploaded;
        public String strPathXMLFile;
        public String HostName;
        public String HostIPaddress;
        public IPAddress[] HostIP;

        /// <summary>
        /// Only the two lists are created here. Settings, property, detector, HostIP and the
        /// strings stay null until assigned, so read them only after setting them.
        /// </summary>
        public OPC_Interface()
        {
            listTags = new List<TagsProperty>();
            listGateway = new List<OPC_Gateway>();
        }

    }
}
