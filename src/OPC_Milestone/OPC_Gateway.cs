using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using VideoOS.Platform;
using DateTime = System.DateTime;

namespace OPC_Milestone
{
    /// <summary>
    /// One gateway: its login details from the XML or the defaults, its SDK items and the list of
    /// its entities.
    /// </summary>
    class OPC_Gateway
    {
        public bool boolIsConfiguredFromXML;

        public bool boolIsLogged; // When TRUE, it defines a LOGGED Gateway .

        public short intID;

        public string strDescription;

        public string strIP;

        public string strUserName;

        public string strPassword;

        public VideoOS.Platform.SDK.Proxy.Central.Central objCentral;

        public List<Guid> listSubscribeTheseEventIds;

        public Item itemServer;

        public Item itemRecorder;

        public DateTime dateLastUpdate;

        public List<OPC_Entity> listEntity;

        public enumGatewayValueConnection intConnectionState;


       // DEFAULT CONSTRUCTOR.
        public OPC_Gateway()
        {
            boolIsConfiguredFromXML = false;

            boolIsLogged = false;

            intID = Convert.ToInt16(Config._XML_DEFAULT_GATEWAY_ID);

            strDescription = Config._XML_DEFAULT_GATEWAY_Description;

            strIP = Config._XML_DEFAULT_GATEWAY_IP;

            strUserName = Config._XML_DEFAULT_GATEWAY_User;

            strPassword = Config._XML_DEFAULT_GATEWAY_Password;

            listEntity = new List<OPC_Entity>(); // Gateway's Entity list Empty.

            intConnectionState = enumGatewayValueConnection.Disconnected; // Gateway disconnected.

            objCentral = null;

            listSubscribeTheseEventIds = new List<Guid>(); // Gateway's Event Id list Empty.

            itemServer = null;

            itemRecorder = null;
        }

    
        // CONSTRUCTOR.
        public OPC_Gateway(Boolean _boolIsConfiguredFromXML, String _strID, 
                                string _strDescription, String _strIP, String _strUserName, 
                                    String _strPassword)
        {
            boolIsConfiguredFromXML = _boolIsConfiguredFromXML;

            boolIsLogged = false;

            // Convert.ToInt16 throws FormatException on non-numeric text and OverflowException
            // outside -32768 to 32767.
            intID = Convert.ToInt16(_strID);

            strDescription = _strDescription;

            strIP = _strIP;

            strUserName = _strUserName;

            strPassword = _strPassword;

            listEntity = new List<OPC_Entity>(); // Gateway's Entity list Empty.

            intConnectionState = enumGatewayValueConnection.Disconnected; // Gateway disconnected.

            objCentral = null;

            listSubscribeTheseEventIds = new List<Guid>(); // Gateway's Event Id list Empty.

            itemServer = null;

            itemRecorder = null;
        }


        // INITIALIZATION.
        public void UpdateInit(Boolean _boolIsConfiguredFromXML, String _strID,
                                string _strDescription, String _strIP, String _strUserName,
                                    String _strPassword)
        {
            // Unlike the constructors, this leaves objCentral as it was. The entity and event-ID
            // lists are replaced by new empty ones, so any reference kept to the old lists still
            // sees the old contents.
            boolIsConfiguredFromXML = _boolIsConfiguredFromXML;

            boolIsLogged = false;

            // A non-numeric or out-of-range ID throws here after the two flags above were already
            // changed, and the remaining fields keep their old values.
            intID = Convert.ToInt16(_strID);

            strDescription = _strDescription;

            strIP = _strIP;

            strUserName = _strUserName;

            strPassword = _strPassword;

            listEntity = new List<OPC_Entity>(); // Gateway's Entity list Empty.

            intConnectionState = enumGatewayValueConnection.Disconnected; // Gateway disconnected.

            listSubscribeTheseEventIds = new List<Guid>(); // Gateway's Event Id list Empty.

            itemServer = null;

            itemRecorder = null;
        }

       
         // IP conversion.
        public System.Uri getUri()
        {
            string urlHelper = strIP;

            if (!strIP.StartsWith("http://"))
                urlHelper = "http://" + strIP;

            // Throws UriFormatException when the text cannot form an absolute URI.
            return new Uri(urlHelper);
        }


        // GUID parameter.
        public OPC_Entity getEntityByGuid(Guid GUID)
        {
            // Returns the first entity with this GUID and throws when none matches.
            // getIndexListEntityByGuid gives -1 instead of throwing.
            int i, j = listEntity.Count;

            for(i = 0; i < j; i++)

                if (GUID.CompareTo(listEntity[i].GUID) == 0)
                {
                    return listEntity[i];
                }

            throw new Exception("GUID not found!");
        }


        // Return the first ID Entity return the first not inserted to this type
        public int getFirstIDFromTypeEntityNoInserted(enumEntityValueType Type)
        {
            // Counts entities of this Type in list order, so returnValue is the 1-based position
            // among them. It returns that position at the first entity whose ID is 0 or larger
            // than the position. Example: IDs 1, 2, 4 give 3 at the third entity; IDs 1, 2, 3 run
            // through and give 0. A gap is found only when entities of a type sit in ascending ID
            // order.
            int returnValue = 0, j = listEntity.Count;


            for (int i = 0; i < j; i++)
            {

                if (listEntity[i].intType == Type)
                {
                    returnValue++;

                    if (listEntity[i].intID == 0)
                        return returnValue;

                    if (listEntity[i].intID > returnValue)
                        return returnValue;

                }
               
            }

            // 0 means no gap and no ID-0 entity was met, and is also the result when no entity has
            // this Type.
            return 0;

        }


        // Return the first empty position.
       public int getFirstEmptyPosition()
        {
            // Check the list length.
            int j = listEntity.Count;

            // Find free place in the list.
            for (int i = 0; i < j; i++)

                if (listEntity[i].GUID == Guid.Empty)
                    return i;

            // Not find free space in the list.
            // Find GUID no valid.
            for (int i = 0; i < j; i++)

                if (!listEntity[i].isConfigured)
                  return i;

                // -2 differs from the -1 of getIndexListEntityByGuid, so callers can tell a full
                // list from a missing GUID. Slots with Guid.Empty are taken before slots that are
                // merely not configured.
                return Config._GUID_NO_FREE_POSITION;
        }


        /// <summary>
        /// Index of the first entity with this GUID, or -1 when absent, including on an empty list.
        /// </summary>
        public int getIndexListEntityByGuid(Guid GUID)
        {
            // Get list length.
            int j = listEntity.Count;

            // Check GUID in the list.
            for (int i = 0; i < j; i++)
                
                // If Guid is equal. Returns the index in the list.
                if (GUID.CompareTo(listEntity[i].GUID) == 0)
                    return i;

            return Config._GUID_NO_FOUND_IN_LISTENTITY;
        }

        /// <summary>
        ///  REMOVE SERVER FROM MILESTONE ENVIRONMENT.
        /// </summary>
        public void RemoveServer()
        {
            // Check server item is not null.
            if (itemServer!=null)
            {
                // A null itemServer makes this a no-op. Any SDK failure is replaced by an
                // exception that only names the server, and the SDK's own exception is not
                // attached.
                try
                {
                        // Remove Gateway from Milestone environment.
                        VideoOS.Platform.SDK.Environment.RemoveServer(itemServer.FQID.ServerId.Id);
                }
                catch (Exception)
                {
                    throw new Exception("ERROR: Remove Server "+itemServer.Name);                    
                }
            }

        } 
	}

}
