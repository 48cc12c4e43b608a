using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.IO;

using VideoOS.Platform;


namespace OPC_Milestone
{
    #region XML EXTERNAL CLASS
    
    /// <summary>
    /// Class for setting application.
    /// </summary>
    class XML_Settings
    {       
        /// <summary>
        /// Frequency (in ms) that OPC Server repeats the connection with Milestone System.
        /// </summary>
        public string strReconnectionFrequency;

        /// <summary>
        /// Frequency (in ms) that OPC Server updates a communication status.
        /// </summary>
        public string strStatusUpdate_ms;

        /// <summary>
        /// Number max of gateway configured.
        /// </summary>
        public string strNumberGatewayMaxConfigured;

        /// <summary>
        /// Number max of entity configured per gateway.
        /// </summary>
        public string strNumberGatewayEntityMaxConfigured;

        /// <summary>
        /// Detail LEVELof LOG.
        /// </summary>
        public enumLOGdetail enumLoGDetail;


        /// <summary>
        /// Constructor.
        /// </summary>
        public XML_Settings()
        {
            this.strReconnectionFrequency           = Config._XML_DEFAULT_SETTINGS_NUMBER_RECONNECTION_ATTEMPTS;
            this.strStatusUpdate_ms                 = Config._XML_DEFAULT_SETTINGS_SYSTEM_STATUS_UPDATE_MILLISECOND;
            this.strNumberGatewayMaxConfigured      = Config._XML_DEFAULT_OPC_PROTOCOL_MaxNumberGateway;
            this.strNumberGatewayEntityMaxConfigured = Config._XML_DEFAULT_OPC_PROTOCOL_MaxNumberEntity;
            this.enumLoGDetail                      = enumLOGdetail.Low;
        }


        /// <summary>
        /// Method that returns the detail level of LOG.
        /// </summary>
        /// <returns>
        /// Returns the detail level of LOG.
        /// </returns>
        public string getLOGDetail()
        {
            switch (this.enumLoGDetail)
            {
                case enumLOGdetail.Low:
                    return "LOW";
                case enumLOGdetail.Medium:
                    return "MEDIUM";
                case enumLOGdetail.High:
                    return "HIGH";
            }
            return "LOW";
        }
    }


    /// <summary>
    /// Class for property TCP Detector of OPC standard.
    /// </summary>
    class OPC_TCPDetector
    {
        /// <summary>
        /// Enable detection of OPC Communication.
        /// </summary>
        public bool isEnable;

        /// <summary>
        /// Series of Gateway, e.g. 1001-2000.
        /// </summary>
        public int intID;

        /// <summary>
        /// Communication port of OPC Server.
        /// </summary>
        public int intPort;

        /// <summary>
        /// Constructor.
        /// </summary>
        public OPC_TCPDetector()
        {
            this.isEnable = Convert.ToBoolean(Config._XML_DEFAULT_TCP_DETECTOR_ENABLE);
            this.intID    = Convert.ToInt32(Config._XML_DEFAULT_TCP_DETECTOR_ID);
            this.intPort  = Convert.ToInt32(Config._XML_DEFAULT_TCP_DETECTOR_PORT);
        }

        /// <summary>
        /// Constructor. Instance the class with parameter.
        /// </summary>
        /// <param name="_isEnable">
        /// Enable detection of OPC Communication-
        /// </param>
        /// <param name="_intID">
        /// Series of Gateway (e.g. 1001-2000)
        /// </param>
        /// <param name="_intPort">
        /// Communication port of OPC Server.
        /// </param>
        public OPC_TCPDetector(bool _isEnable, string _intID, string _intPort)
        {
            this.isEnable = _isEnable;
            this.intID = Convert.ToInt32(_intID);
            this.intPort = Convert.ToInt32(_intPort);
        }
    }

    #endregion Interface external classes for the OPC protocol.


    class XML_Interface
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public XML_Interface()
        {
        }

        /// <summary>
        /// List groups of Gateway configured.
        /// </summary>
        public List<XML_Gateway> listGateway = new List<XML_Gateway>();

        /// <summary>
        /// GUI Setings
        /// </summary>
        public XML_Settings objSettings = new XML_Settings();

        /// <summary>
        /// OPC Servier Property.
        /// </summary>
        public XML_OPC_Property objOPC_Property = new XML_OPC_Property();

        /// <summary>
        /// External OPC property.
        /// </summary>
        public XML_TCPDetector objTCPDetector = new XML_TCPDetector();

        /// <summary>
        /// Date of last XML loading from the file.
        /// </summary>
        public DateTime dateXMLUploaded = DateTime.Now;

        /// <summary>
        /// Path absolute of XML file. Path format: 'drive':\'dir1'\'dir2'\'...'\ex.xml
        /// </summary>
        public string strPathXMLFile = System.Windows.Forms.Application.StartupPath + @"\Configure.xml";
        

        /// <summary>
        /// Method for creating a new configuration XML file.
        /// </summary>
        public void saveXML()
        {
            try
            {
                XmlTextWriter xmlWriter;
                // Encoding UTF-16
                UnicodeEncoding setEncoding = new UnicodeEncoding();
                xmlWriter = new XmlTextWriter(strPathXMLFile, setEncoding);
                xmlWriter.WriteStartDocument();
                xmlWriter.WriteWhitespace("\n");
                // Comment
                xmlWriter.WriteComment("OPC Server Configurator. Version 1.0.0.8, DateTime " + DateTime.Now);
                xmlWriter.WriteWhitespace("\n");
                xmlWriter.WriteComment("Configurator Settings. IMPORTANT: This is an internal file that has been generated by OPC-Milestone-Enterprise program. Any direct editing or changes made to this file may result in unpredictable behavior or data corruption.  It is strongly advised that users do not edit the contents of this file.");
                xmlWriter.WriteWhitespace("\n");
                xmlWriter.WriteStartElement("Configurator");
                xmlWriter.WriteWhitespace("\n\t");
                // OPC Property
                xmlWriter.WriteComment("OPC Property Configuration.");
                xmlWriter.WriteWhitespace("\n\t");
                xmlWriter.WriteStartElement("OPC_PROTOCOL");
                xmlWriter.WriteAttributeString("Delimiter", this.objOPC_Property.strDelimiter);
                xmlWriter.WriteAttributeString("OPC_name", this.objOPC_Property.strOPC_name);
                xmlWriter.WriteAttributeString("OPC_description", this.objOPC_Property.strOPC_description);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteWhitespace("\n\t");
                xmlWriter.WriteWhitespace("\n\t");
                // TCP Detector
                xmlWriter.WriteComment("TCP Detector.");
                xmlWriter.WriteWhitespace("\n\t");
                xmlWriter.WriteStartElement("TCP_DETECTOR");
                xmlWriter.WriteAttributeString("Enable", this.objTCPDetector.strEnable);
                xmlWriter.WriteAttributeString("ID", this.objTCPDetector.strID);
                xmlWriter.WriteAttributeString("Port", this.objTCPDetector.strPort);
                xmlWriter.WriteEndElement();
                xmlWriter.WriteWhitespace("\n\t");
                xmlWriter.WriteWhitespace("\n\t");
                // System Configuration
                xmlWriter.WriteComment("System Configuration.");
                xmlWriter.WriteWhitespace("\n\t");
                xmlWriter.WriteComment("Level LOG Detail: (1) LOW, (2) MEDIUM, (3) HIGH");
                xmlWriter.WriteWhitespace("\n\t\t\t");
                xmlWriter.WriteComment("(1) LOW    - [Default value] - Log write only on OPC GUI.");
                xmlWriter.WriteWhitespace("\n\t\t\t");
                xmlWriter.WriteComment("(2) MEDIUM - Log write on OPC GUI and on File.txt (C:\\OPC-Milestone\\LOG\\).");
                xmlWriter.WriteWhitespace("\n\t\t\t");
                xmlWriter.WriteComment("(3) HIGH   - Log write on OPC GUI and on File.txt (C:\\OPC-Milestone\\LOG\\). The detail level is verbose and can slow down the program. Used only for Debug.");
                xmlWriter.WriteWhitespace("\n\t");
                xmlWriter.WriteStartElement("SETTINGS");
                xmlWriter.WriteAttributeString("ReconnectionFrequency_ms", this.objSettings.strReconnectionFrequency);
                xmlWriter.WriteAttributeString("System_status_update_ms", this.objSettings.strStatusUpdate_ms);
                xmlWriter.WriteAttributeString("Maximum_number_Gateway", this.objSettings.strNumberGatewayMaxConfigured);
                xmlWriter.WriteAttributeString("Maximum_number_Entity_to_Gateway", this.objSettings.strNumberGatewayEntityMaxConfigured);
                xmlWriter.WriteAttributeString("Level_Log_Detail", this.objSettings.getLOGDetail());
                xmlWriter.WriteEndElement();
                xmlWriter.WriteWhitespace("\n\t");
                xmlWriter.WriteWhitespace("\n\t");
                // Gateway
                xmlWriter.WriteComment("Milestone System(s) Configuration.");
                xmlWriter.WriteWhitespace("\n\t");
                xmlWriter.WriteComment("  Description: Description gateway configured. The first OPC activation, OPC creates a example configuration with only one gateway. The gateway description is setted with -EXAMPLE-, OPC doesn't  consider the gateway, with description -EXAMPLE-, as configured, you must rename the gateway if you want configure it.");
                if (this.listGateway.Count == 0)
                {
                    XML_Gateway objExample = new XML_Gateway();
                    this.listGateway.Add(objExample);
                }

                for (int i = 0; i < this.listGateway.Count; i++)
                {
                    xmlWriter.WriteWhitespace("\n\t");
                    xmlWriter.WriteStartElement("GATEWAY");
                    xmlWriter.WriteAttributeString("ID", this.listGateway[i].strID);
                    xmlWriter.WriteAttributeString("Description", this.listGateway[i].strDescription);
                    xmlWriter.WriteAttributeString("IP", this.listGateway[i].strIP);
                    xmlWriter.WriteAttributeString("User", this.listGateway[i].strUserName);
                    xmlWriter.WriteAttributeString("Password", this.listGateway[i].strPassword);
                    xmlWriter.WriteEndElement();
                }

                xmlWriter.WriteWhitespace("\n");
                xmlWriter.WriteEndElement();
                xmlWriter.Close();
            }
            catch (Exception)
            {
                System.Windows.Forms.MessageBox.Show("Error XML loading.", "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                System.Environment.Exit(0);
            }  // Catch
        }




        /// <summary>
        /// Method that upload systems properties from XML file creates.
        /// </summary>
        public void loadXML()
        {
            this.listGateway.Clear(); // Reset groups list.
            bool enableUpLoadXMLfile = false;

            XmlReader xmlReader;
            try
            {
                xmlReader = new XmlTextReader(strPathXMLFile) { DtdProcessing = DtdProcessing.Prohibit };
            }
            catch (Exception)
            {
                this.saveXML();
                this.loadXML();
                return;
            }

            int confRead = 0;
            string element = "";

            try
            {
                #region Read of XML PARSER cycle.

                while (xmlReader.Read())
                {
                    XmlNodeType nType = xmlReader.NodeType;

                    if (nType == XmlNodeType.Element)
                    {
                        element = xmlReader.Name; // Set conform panel.

                        switch (element)
                        {
                            #region OPC GENERAL SETTINGS

                            case "TCP_DETECTOR":
                                {  // TCP_DETECTOR
                                    if (xmlReader.AttributeCount > 0)
                                    {
                                        while (xmlReader.MoveToNextAttribute())
                                        {
                                            switch (xmlReader.Name)
                                            {
                                                case "Enable":
                                                    {
                                                        try
                                                        {
                                                            objTCPDetector.strEnable = xmlReader.Value;
                                                        }
                                                        catch (Exception)
                                                        {
                                                            objTCPDetector.strEnable = Config._XML_DEFAULT_TCP_DETECTOR_ENABLE;
                                                        }
                                                    }
                                                    confRead++;
                                                    break;
                                                case "ID":
                                                    {
                                                        try {
                                                            if (Convert.ToInt32(xmlReader.Value) >= Config._NUM_MIN_TCP_DETECTOR_ID && Convert.ToInt32(xmlReader.Value) <= Config._NUM_MAX_TCP_DETECTOR_ID)
                                                            {
                                                                objTCPDetector.strID = xmlReader.Value;
                                                            }
                                                            else
                                                            {
                                                                objTCPDetector.strID = Config._XML_DEFAULT_TCP_DETECTOR_ID;
                                                            }
                                                        }
                                                        catch (Exception)
                                                        {
                                                            objTCPDetector.strID = Config._XML_DEFAULT_TCP_DETECTOR_ID; 
                                                        }
                                                    }
                                                    confRead++;
                                                    break;
                                                case "Port":
                                                    {
                                                        try
                                                        {
                                                            if (Convert.ToInt32(xmlReader.Value) >= Config._NUM_MIN_TCP_DETECTOR_PORT && Convert.ToInt32(xmlReader.Value) <= Config._NUM_MAX_TCP_DETECTOR_PORT)
                                                            {
                                                                objTCPDetector.strPort = xmlReader.Value;
                                                            }
                                                            else
                                                            {
                                                                objTCPDetector.strPort = Config._XML_DEFAULT_TCP_DETECTOR_PORT;
                                                            }
                                                        }
                                                        catch(Exception)
                                                        {
                                                            objTCPDetector.strPort = Config._XML_DEFAULT_TCP_DETECTOR_PORT;
                                                        }
                                                    }
                                                    confRead++;
                                                    break;
                                            } // Switch
                                        }  // While
                                    } // if
                                }
                                break;
                            case "OPC_PROTOCOL":
                                {  // OPC_PROTOCOL  
                                    if (xmlReader.AttributeCount > 0)
                                    {
                                        while (xmlReader.MoveToNextAttribute())
                                        {
                                            switch (xmlReader.Name)
                                            {
                                                case "Delimiter": 
                                                    this.objOPC_Property.strDelimiter = xmlReader.Value;
                                                    confRead++;
                                                    break;
                                                case "OPC_name":
                                                    this.objOPC_Property.strOPC_name = xmlReader.Value;
                                                    confRead++;
                                                    break;
                                                case "OPC_description":
                                                    this.objOPC_Property.strOPC_description = xmlReader.Value;
                                                    confRead++;
                                                    break;
                                            } // Switch
                                        }  // While
                                    } // if
                                }
                                break;
                            case "SETTINGS":
                                {  // SETTINGS                            
                                    if (xmlReader.AttributeCount > 0)
                                    {
                                        while (xmlReader.MoveToNextAttribute())
                                        {
                                            switch (xmlReader.Name)
                                            {
                                                case "ReconnectionFrequency_ms":
                                                    {
                                                        try
                                                        {
                                                            if (Convert.ToInt32(xmlReader.Value) >= Config._NUM_MIN_GATEWAY_NUM_RECONNECTION_ATTEMPTS && Convert.ToInt32(xmlReader.Value) <= Config._NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS)
                                                            {
                                                                objSettings.strReconnectionFrequency = xmlReader.Value;
                                                            }
                                                            else
                                                            {
                                                                objSettings.strReconnectionFrequency = Config._NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS.ToString();
                                                            }
                                                        }
                                                        catch (Exception)
                                                        {
                                                            objSettings.strReconnectionFrequency = Config._NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS.ToString();
                                                        }
                                                    }
                                                    confRead++;
                                                    break;
                                                case "System_status_update_ms":
                                                    {
                                                        try
                                                        {
                                                            if (Convert.ToInt32(xmlReader.Value) >= Config._NUM_MIN_GATEWAY_SYSTEM_STATUS_UPDATE && Convert.ToInt32(xmlReader.Value) <= Config._NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE)
                                                            {
                                                                objSettings.strStatusUpdate_ms = xmlReader.Value;
                                                            }
                                                            else
                                                            {
                                                                objSettings.strStatusUpdate_ms = Config._NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE.ToString();
                                                            }
                                                        }
                                                        catch (Exception)
                                                        {
                                                            objSettings.strStatusUpdate_ms = Config._NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE.ToString();
                                                        }
                                                    }
                                                    confRead++;
                                                    break;
                                                case "Maximum_number_Gateway":
                                                    {
                                                        try
                                                        {
                                                            if (Convert.ToInt16(xmlReader.Value) >= Config._NUM_MIN_GATEWAY_CONFIG && Convert.ToInt16(xmlReader.Value) <= Config._NUM_MAX_GATEWAY_CONFIG)
                                                            {
                                                                objSettings.strNumberGatewayMaxConfigured = xmlReader.Value;
                                                            }
                                                            else
                                                            {
                                                                objSettings.strNumberGatewayMaxConfigured = Config._NUM_MAX_GATEWAY_CONFIG.ToString();
                                                            }
                                                        }
                                                        catch (Exception)
                                                        {
                                                            objSettings.strNumberGatewayMaxConfigured = Config._NUM_MAX_GATEWAY_CONFIG.ToString();  
                                                        }
                                                    }
                                                    confRead++;
                                                    break;
                                                case "Maximum_number_Entity_to_Gateway":
                                                    {
                                                        try
                                                        {
                                                            if (Convert.ToInt16(xmlReader.Value) >= Config._NUM_MIN_ENTITY_GATEWAY_CONFIG && Convert.ToInt16(xmlReader.Value) <= Config._NUM_MAX_ENTITY_GATEWAY_CONFIG)
                                                            {
                                                                objSettings.strNumberGatewayEntityMaxConfigured = xmlReader.Value;
                                                            }
                                                            else
                                                            {
                                                                objSettings.strNumberGatewayEntityMaxConfigured = Config._NUM_MAX_ENTITY_GATEWAY_CONFIG.ToString();
                                                            }
                                                        }
                                                        catch (Exception)
                                                        {
                                                            objSettings.strNumberGatewayEntityMaxConfigured = Config._NUM_MAX_ENTITY_GATEWAY_CONFIG.ToString();                                                    
                                                        }
                                                    }
                                                    confRead++;
                                                    break;
                                                case "Level_Log_Detail":
                                                    {
                                                        try
                                                        {
                                                            switch (xmlReader.Value)
                                                            {
                                                                case "LOW":
                                                                    objSettings.enumLoGDetail = enumLOGdetail.Low;
                                                                    break;
                                                                case "MEDIUM":
                                                                    objSettings.enumLoGDetail = enumLOGdetail.Medium;
                                                                    break;
                                                                case "HIGH":
                                                                    objSettings.enumLoGDetail = enumLOGdetail.High;
                                                                    break;
                                                            }
                                                        }
                                                        catch (Exception)
                                                        {
                                                            objSettings.enumLoGDetail = enumLOGdetail.Low;
                                                        }
                                                    }
                                                    confRead++;
                                                    break;
                                            } // Switch
                                        }  // While
                                    } // if
                                }
                                break;
                            #endregion

                            #region GATEWAYS SETTINGS

                            case "GATEWAY":
                                {  // GATEWAY               
                                    if (xmlReader.AttributeCount > 0)
                                    {
                                        string _strID = Config._XML_DEFAULT_GATEWAY_ID; string _strDescription = Config._XML_DEFAULT_GATEWAY_Description; string _strIP = Config._XML_DEFAULT_GATEWAY_IP; string _strUser = Config._XML_DEFAULT_GATEWAY_User; string _strPass = Config._XML_DEFAULT_GATEWAY_Password;
                                        while (xmlReader.MoveToNextAttribute())
                                        {
                                            switch (xmlReader.Name)
                                            {
                                                case "ID":
                                                    try
                                                    {
                                                        if ((Convert.ToInt16(xmlReader.Value)) > 0)
                                                        {
                                                            _strID = xmlReader.Value;
                                                        }
                                                        else
                                                        {
                                                            _strID = (listGateway.Count + 1).ToString();
                                                        }
                                                    }
                                                    catch(Exception)
                                                    {
                                                        _strID = (listGateway.Count + 1).ToString();                                                    
                                                    }
                                                    break;
                                                case "Description":
                                                    _strDescription = xmlReader.Value;
                                                    break;
                                                case "IP":
                                                    _strIP = xmlReader.Value;
                                                    break;
                                                case "User":
                                                    _strUser = xmlReader.Value;
                                                    break;
                                                case "Password":
                                                    _strPass = xmlReader.Value; 
                                                    break;
                                            } // Switch
                                        }  // While

                                        if (listGateway.Count < Convert.ToInt16(objSettings.strNumberGatewayMaxConfigured))
                                        {
                                            
                                            XML_Gateway gateway = new XML_Gateway(_strID, _strDescription, _strIP, _strUser, _strPass);
                                            listGateway.Add(gateway);
                                        }
                                    }  // if
                                }
                                break;
                            #endregion
                        }  // Switch                            
                    }  // If                   
                }
                #endregion
            } // Try
            catch (Exception e)
            {
                xmlReader.Close();
                // A file that does not parse is left as it is, with what was read before the
                // error; only a file that cannot be read is written again.
                if (e is XmlException)
                {
                    return;
                }
                this.saveXML();
                this.loadXML();
                return;
            }
            if (confRead < Config._numberXMLElement)
            {
                enableUpLoadXMLfile = true;
            }

            xmlReader.Close();
            if (enableUpLoadXMLfile)
            {
                saveXML();
                enableUpLoadXMLfile = false;
            }
            dateXMLUploaded = DateTime.Now;
        }

    }  // Class
}  // Namespace
