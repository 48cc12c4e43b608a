/*
 * Defines compile-time constants for the OPC server that reports video management gateways and
 * their entities. They cover window titles, log paths and sizes, the limits and defaults for
 * settings read from the XML configuration, XML element names, OPC tag names with the values tags
 * hold before real data arrives, and log, dialog and TCP command texts. XML_OPC_Property starts
 * its three protocol settings from the defaults defined here, in the same way OPC_Gateway's
 * parameterless constructor starts a gateway from the gateway defaults. Every member is const, so
 * its value is copied into referencing code when that code is compiled, and a change here takes
 * effect only in code rebuilt against it.
 */
using System;
using VideoOS.Platform;

namespace OPC_Milestone
{
    /// <summary>
    /// Holds only public constants and an empty constructor, so members are read through the type
    /// name, as in Config._XML_DEFAULT_OPC_PROTOCOL_Delimiter, and no instance is required. Several
    /// groups below repeat the same text under separate names, and each copy has to be edited on
    /// its own.
    /// </summary>
    class Config
    {

        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        public const int _TIMER_DEMO_VERSION_INTERVAL = 7200000;

        public const string _TitleForm = "OPC-SERVER Milestone - Enterprise";

        public const string _TitleFormDEMO = "DEMO version";

        /// ************************************************************************************
        /// <summary>
        /// LABELS AssemblyInfo
        /// </summary>
        public const string _Title = "OPC-Milestone-Enterprise";

        /// <summary>
        /// _Description, _DESCR_OPC, _VENDOR_INFO and _XML_DEFAULT_OPC_PROTOCOL_OPC_description
        /// hold identical text as independent literals, so none of them follows a change made to
        /// another.
        /// </summary>
        public const string _Description = "BRADATO OPC Server - Milestone Enterprise";

        public const string _Configuration = "";

        public const string _Company = "BRADATO - Solutions and Innovative Systems";

        public const string _Product = "OPC Server Milestone -- XProtect Enterprise";

        public const string _Copyright = "Copyright ©  2012";

        public const string _Trademark = "";

        public const string _Culture = "";
        
        public const string _Version = "1.0.0.8";

        public const string _VersionSDK = "Milestone System - MIP SDK version 3.6a";

        // Below is the guid of BRADATO OPC MILESTONE server
        public const string _GUID_BRADATO_OPC_MILESTONE = "45414541-4143-4230-2D39-4539382D3438";

        // License Milestone Corporate.
        public const string _GUID_EMV_LICENSE_CORPORATE = "39433436-4443-4230-2D41-3333332D3435";

        // License Milestone Enterprise.
        public const string _GUID_EMV_LICENSE_ENTERPRISE = "45414541-4143-4230-2D39-4539382D3438";

        public const string _DESCR_OPC = "BRADATO OPC Server - Milestone Enterprise";

        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        public const string _NAME_LOG = "OPC-Milestone-Enterprise.txt";

        /// <summary>
        /// _NAME_OPC and _XML_DEFAULT_OPC_PROTOCOL_OPC_name carry the same text but are separate
        /// literals; _PATH_LOG_OPC is the only constant here built from this one.
        /// </summary>
        public const string _NAME_OPC = "BRADATO.OPC-Milestone-Enterprise";

        public const string _NAME_OPC_EXE = "OPC-Milestone-Enterprise.exe";

        public const string _NAME_SERVER = "OPC-Milestone-Enterprise";
        
        /// <summary>
        /// Joined at compile time from the drive root, _NAME_OPC and a .txt extension, which is
        /// allowed because every part is const; the verbatim @ prefix keeps the backslash literal,
        /// and unlike _NAME_LOG_DIRECTORY_OPC_LOG this path sits directly in the drive root.
        /// </summary>
        public const string _PATH_LOG_OPC = @"c:\" + _NAME_OPC + ".txt";
        
        public const string _VENDOR_INFO = "BRADATO OPC Server - Milestone Enterprise";

        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        public const int _GUID_NO_FOUND_IN_LISTENTITY = -1;

        /// <summary>
        /// Both lookup sentinels are negative and differ from each other, so neither can be
        /// mistaken for a list index (0 or more) or for the other.
        /// OPC_Gateway.getIndexListEntityByGuid returns -1 when no entity has the GUID.
        /// getFirstEmptyPosition returns -2 only when no entity has Guid.Empty and every entity
        /// reports isConfigured. Callers must test for these values before indexing listEntity.
        /// </summary>
        public const int _GUID_NO_FREE_POSITION = -2;
        
        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        public const int _NUM_TAGs_SETTINGS = 5;

        /// <summary>
        /// These tag counts are fixed literals and are not computed from the _TAG_ name constants
        /// below, so adding or removing a tag name leaves them unchanged.
        /// </summary>
        public const int _NUM_TAGs_GATEWAY = 7;

        public const int _NUM_TAGs_ENTITY = 6;

        public const int _NUM_MAX_ROWs_LOG = 100;

        public const int _NUM_MAX_TCP_DETECTOR_ID = 9999999;

        /// <summary>
        /// Detector ID bounds run from 0 to 9,999,999, a seven-digit ceiling; the default
        /// _XML_DEFAULT_TCP_DETECTOR_ID of "0" sits exactly on the lower bound.
        /// </summary>
        public const int _NUM_MIN_TCP_DETECTOR_ID = 0;

        public const int _NUM_MAX_TCP_DETECTOR_PORT = 49151;

        /// <summary>
        /// 1024 and 49151 are the edges of the registered-port band, which leaves out the
        /// well-known ports below 1024 and the dynamic range from 49152 up.
        /// </summary>
        public const int _NUM_MIN_TCP_DETECTOR_PORT = 1024;

        public const int _NUM_MAX_GATEWAY_NUM_RECONNECTION_ATTEMPTS = 100000;

        /// <summary>
        /// Bounds for the value stored under the ReconnectionFrequency_ms element, whose constants
        /// are _TAG_XML_SETTINGS_NUM_RECONNECTION_ATTEMPTS and
        /// _TAG_SETTINGS_NUM_RECONNECTION_ATTEMPTS.
        /// </summary>
        public const int _NUM_MIN_GATEWAY_NUM_RECONNECTION_ATTEMPTS = 5000;

        public const int _NUM_MAX_GATEWAY_SYSTEM_STATUS_UPDATE = 100000;

        /// <summary>
        /// Bounds for the value under System_status_update_ms, from 500 to 100000.
        /// </summary>
        public const int _NUM_MIN_GATEWAY_SYSTEM_STATUS_UPDATE = 500;

        public const int _NUM_MAX_GATEWAY_GUI_REFRESH_MS = 100000;

        /// <summary>
        /// GUI refresh bounds run from 1 to 100000; unlike the two settings above, this file
        /// defines no XML default and no element name for this value.
        /// </summary>
        public const int _NUM_MIN_GATEWAY_GUI_REFRESH_MS = 1;

        public const int _NUM_MAX_GATEWAY_CONFIG = 50;

        /// <summary>
        /// Gateway count bounds are 1 to 50; the default _XML_DEFAULT_OPC_PROTOCOL_MaxNumberGateway
        /// of "1" sits on the lower bound.
        /// </summary>
        public const int _NUM_MIN_GATEWAY_CONFIG = 1;

        public const int _NUM_MAX_ENTITY_GATEWAY_CONFIG = 2000;

        /// <summary>
        /// Entity-per-gateway bounds are 1 to 2000, so with both maxima a configuration can
        /// describe 50 × 2000 = 100,000 entities.
        /// </summary>
        public const int _NUM_MIN_ENTITY_GATEWAY_CONFIG = 1;

        /// <summary>
        /// 2,048,000 bytes is 2000 × 1024, that is 2000 KiB or about 1.95 MiB.
        /// </summary>
        public const int _MAX_BYTE_LOG_FILE = 2048000;

        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        public const string _NAME_LOG_FILE = @"C://OPC-Milestone//LOG//OPC_Milestone_Enterprise_LOG_";

        /// <summary>
        /// _NAME_LOG_FILE points inside this directory and ends with an underscore, so it is a
        /// file-name prefix that needs a suffix before it names a file; both paths use doubled
        /// forward slashes instead of backslashes.
        /// </summary>
        public const string _NAME_LOG_DIRECTORY_OPC_LOG = @"C://OPC-Milestone//LOG";

        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        public const string _LOG_LOW = "LOW";

        public const string _LOG_MEDIUM= "MEDIUM";
        
        /// <summary>
        /// Each of the three detail levels LOW, MEDIUM and HIGH has a matching notice text,
        /// _MSG_INFO_LOG_LOW through _MSG_INFO_LOG_HIGH.
        /// </summary>
        public const string _LOG_HIGH= "HIGH";
      
        public const string _SOURCE_OPC_SERVER = "OPC Server";

        public const string _SOURCE_MILESTONE = "Milestone";

        public const string _SOURCE_WTOPCSvr = "WTOPCSvr";

        public const string _STATISTICS_NUMBER_TAGS = "Number of Tags";

        public const string _STATISTICS_START_TIME = "Start Time";

        public const string _STATISTICS_EXECUTION_DURATION = "Execution Duration";

       

        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        public const string _MSG_INFO_SERVICE_STARTED = "Service started.";

        public const string _MSG_INFO_LOADING_CONFIGURATION = "Loading XML Configuration";

        public const string _MSG_INFO_REGISTRATION = "Registration: ";

        public const string _MSG_INFO_REGISTRATION_DELETE = "Delete registration: ";

        public const string _MSG_INFO_LOAD_SETTINGS = "Loaded and initialized: SETTINGS, successfully.";

        /// <summary>
        /// Takes composite-format placeholders, {0} for the gateway and {1} for its entity maximum,
        /// so 3 and 30 give "...GATEWAY[3] with max. 30 ENTITY(s), successfully." Passing fewer
        /// arguments than the highest placeholder needs makes string.Format throw FormatException.
        /// </summary>
        public const string _MSG_INFO_LOAD_GATEWAY = "Loaded and initialized: GATEWAY[{0}] with max. {1} ENTITY(s), successfully.";

        /// <summary>
        /// The single placeholder {0} receives the number of configured gateways.
        /// </summary>
        public const string _MSG_INFO_LOAD_XML = "Save XML Configuration into OPC Memory successfully - Configured: {0} GATEWAY(s).";
        
        public const string _MSG_INFO_INITIALIZATION = "OPC Server Session Initialization";

        /// <summary>
        /// The configured count goes in {0} and the maximum in {1}, so 1 and 50 give "Number
        /// Gateway Configured = 1, Max. Number Gateway = 50."
        /// </summary>
        public const string _MSG_INFO_NUMGATEWAY_VS_MAXNUMGATEWAY = "Number Gateway Configured = {0}, Max. Number Gateway = {1}.";

        public const string _MSG_INFO_INITIALIZATION_WTOPSVR = "Initiating OPC comunication.";

        public const string _MSG_INFO_STARTING_UPDATE = "Starting Update System Status";

        public const string _MSG_INFO_DISCONNECT_CLIENT = "Server Application to request that all Clients gracefully disconnect.";

        public const string _MSG_INFO_DELETE_TAGS = "Deleted {0} OPC TAG(s) successfully.";
        
        /// <summary>
        /// The creation and deletion texts each take one count in {0}, while the failure text
        /// _MSG_ERROR_DELETE_TAGS takes none.
        /// </summary>
        public const string _MSG_INFO_CREATE_TAGS = "Created {0} OPC TAG(s) successfully.";

        public const string _MSG_INFO_CLOSE_APPLICATION = "Close Application.";

        public const string _MSG_INFO_OPC_START = "Started... OPC server starts to update the status of MILESTONE GATEWAY and OPC TAGs";

        public const string _MSG_INFO_OPC_STOP = "Stopped... OPC server stops to update the status of MILESTONE GATEWAY and OPC TAGs";

        /// <summary>
        /// {0} receives the gateway; _MSG_ATTENTION_GATEWAY_CONNECTION_FAILED uses the same single
        /// slot for the failed case.
        /// </summary>
        public const string _MSG_INFO_CONNECTION_GATEWAY = "GATEWAY [{0}] connected successfully.";
       
        public const string _MSG_INFO_LOG_LOW = "Changed the level of detail of the Log: LOW detail.";

        public const string _MSG_INFO_LOG_MEDIUM = "Changed the level of detail of the Log: MEDIUM detail.";
        
        public const string _MSG_INFO_LOG_HIGH = "Changed the level of detail of the Log: HIGH detail.";
        
        // Message to check if camera is licensed (Camera Name) <cameraLicenseString>
        public const string _MSG_INFO_CAMERA_LICENSED = "The camera {0} <{1}> is licensed by BRADATO.";
        
        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>       
        public const string _MSG_ERROR_SERVICE_STARTED = "Service no started.";

        public const string _MSG_ERROR_WRITE_TO_LOG = "Write log to file.";

        public const string _MSG_ERROR_DIRECTORY_LOG_CREATION = "Creation directory log.";

        public const string _MSG_ERROR_REGISTRATION = "Registration OPC.";

        public const string _MSG_ERROR_UN_REGISTRATION = "Un-Registration OPC.";
        
        public const string _MSG_ERROR_DISCONNECT_CLIENT = "Server Application to request that all Clients gracefully disconnect, no completed.";

        public const string _MSG_ERROR_DELETE_TAGS = "Deleted all OPC TAG(s) no completed.";

        public const string _MSG_ERROR_UN_INITIALIZATION_WTOPSVR = "Un-Initiating OPC comunication.";

        public const string _MSG_ERROR_COMMAND_NO_VALID = "COMMAND: no valid";

        /// <summary>
        /// A variant of _MSG_ERROR_COMMAND_NO_VALID that adds the licence reason; it has no
        /// placeholder, so the text does not name the camera.
        /// </summary>
        public const string _MSG_ERROR_COMMAND_NO_VALID_NO_LICENSED = "COMMAND: no valid - Camera is not licensed by BRADATO.";
            
        public const string _MSG_ERROR_MEMORY_ALLOCATION = "Memory Allocation Error";

        public const string _MSG_ERROR_PATH_INCORECT = "Incorect absolute Path";

        /// <summary>
        /// Two literals joined with + into one constant at compile time; the space after the final
        /// period stays part of the value.
        /// </summary>
        public const string _MSG_ERROR_DLL_LOADING = "Error dll loading. Check file presence: WTOPCSvr.dll, BRADATO_OPC_Library.dll, " +
                                                                      "into the folder where the application runs. ";

        public const string _MSG_ERROR_XML_LOADING = "Error XML loading.";

        /// <summary>
        /// Same text as _DISCONNECTED but a separate constant, so editing one leaves the other
        /// unchanged.
        /// </summary>
        public const string _MSG_ERROR_DISCONNECTED = "Disconnected";
        
        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>        

        public const string _MSG_ATTENTION_GATEWAY_DELETE_WITHOUT_RANGE = "Delete GATEWAY {0}, is possible to manage only {1} GATEWAY(s).";

        /// <summary>
        /// {0} is the number of gateways still managed; it complements
        /// _MSG_ATTENTION_GATEWAY_DELETE_WITHOUT_RANGE, whose {0} and {1} take the removed gateway
        /// and the allowed count.
        /// </summary>
        public const string _MSG_ATTENTION_GATEWAY_MANAGED_AFTER_DELETION = "Managed {0} GATEWAY(s).";

        public const string _MSG_ATTENTION_LOAD_CONFIG_XML_NO_FOUND = "Load XML configuration: Not Found XML File - Load Deafualt Configuration file into memory.";

        public const string _MSG_ATTENTION_GATEWAY_CONNECTION_FAILED = "Connection Gateway [{0}]... FAILED.";

        /// <summary>
        /// Two placeholders, {0} for the gateway and {1} for the entity.
        /// </summary>
        public const string _MSG_ATTENTION_ENTITY_PROXY_IS_NOT_RUNNING = "GATEWAY [{0}] ENTITY [{1}] is not running.";        

        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        public const string _ERROR = "Error";

        public const string _EXIT = "Are you sure you want to close the application?";

        /// <summary>
        /// Three literals joined at compile time; each of the first two pieces ends with a space,
        /// so the sentences do not run together in the joined text.
        /// </summary>
        public const string _RESTART_SERVER = "ATTENTION! The new configuration includes the change of parameters needed to create the static number of opc tags. " +
                                              "If you load the new configuration, the system will stop the server and " +
                                              "recreate the tags, then re-enable the functionality. Are you sure you want to change the configuration?";

        public const string _CLEAR_LOG = "Are you sure you want to clear all application's Log?";

        public const string _QUESTION = "Question";

        public const string _UPDATE_ALL_STATUS = "Are you sure you want reload xml file?";

        public const string _UPDATE_SYSTEM_CONFIGURATION = "Are you sure you want Save new System Configuration?";

        public const string _CONNECT_IN_PROGRESS = "Connection in progress ";

        public const string _CONNECTED = "Connected";

        public const string _DISCONNECTED = "Disconnected";

        public const string _NO_SERVER_CONFIGURED = "No server configured";

        public const string _MSG_DEMO_SESSION_START_1 = "Some required OPC-Milestone-Enterprise licenses are not installed.";

        /// <summary>
        /// The "2 hours" here is literal text and is not built from _TIMER_DEMO_VERSION_INTERVAL.
        /// Read as milliseconds, that interval is 7,200,000 / 1,000 / 3,600 = 2 hours, so changing
        /// either value means changing the other by hand.
        /// </summary>
        public const string _MSG_DEMO_SESSION_START_2 = "OPC-Server will run in DEMO version for 2 hours.";

        public const string _MSG_DEMO_SESSION_ELAPSED_1 = "DEMO version timeout has expired.";

        public const string _MSG_DEMO_SESSION_ELAPSED_2 = "OPC-Server is shutting down.";

        public const string _MSG_LICENSED_SESSION_1 = "Product Licenses are installed correctly.";

        public const string _MSG_LICENSED_SESSION_2 = "Product Licensed by BRADATO.";
          
        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>        
        public const string _NAME_XML = "Configurator.xml";

        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        public const int _ICON_SELECTION = 0;
             
        public const int _ICON_TAG = 1;
   
        public const int _ICON_WRITE = 2; 
 
        public const int _ICON_SETTINGS = 3;

        public const int _ICON_RED = 4;

        public const int _ICON_GREEN = 5;

        public const int _ICON_CAMERA = 6;

        public const int _ICON_MICROPHONE = 7;

        public const int _ICON_INPUT = 8;

        public const int _ICON_OUTPUT = 9;

        public const int _ICON_SPEAKER = 10;

        /// <summary>
        /// Icon indices run in sequence from _ICON_SELECTION at 0 to _ICON_NO_DEVICE at 11, twelve
        /// distinct values, so a new icon keeps them unique by taking 12.
        /// </summary>
        public const int _ICON_NO_DEVICE = 11;

        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        public const int _numberXMLElement = 11; // XML Tag Number.
        
        /// <summary>
        /// Every _XML_DEFAULT_ value is text, including the boolean, numeric and port defaults, so
        /// code that needs a number or flag must convert it.
        /// </summary>
        public const string _XML_DEFAULT_TCP_DETECTOR_ENABLE = "false";

        public const string _XML_DEFAULT_TCP_DETECTOR_ID = "0";

        /// <summary>
        /// Default port 11800 lies inside the 1024 to 49151 range set by _NUM_MIN_TCP_DETECTOR_PORT
        /// and _NUM_MAX_TCP_DETECTOR_PORT.
        /// </summary>
        public const string _XML_DEFAULT_TCP_DETECTOR_PORT = "11800";

        /// <summary>
        /// 10000 lies inside the 5000 to 100000 reconnection bounds, and the status default 5000 on
        /// the next setting lies inside 500 to 100000.
        /// </summary>
        public const string _XML_DEFAULT_SETTINGS_NUMBER_RECONNECTION_ATTEMPTS ="10000";

        public const string _XML_DEFAULT_SETTINGS_SYSTEM_STATUS_UPDATE_MILLISECOND ="5000";

        /// <summary>
        /// Starting value for XML_OPC_Property.strDelimiter, which its constructor copies in.
        /// </summary>
        public const string _XML_DEFAULT_OPC_PROTOCOL_Delimiter = ".";

        public const string _XML_DEFAULT_OPC_PROTOCOL_OPC_name = "BRADATO.OPC-Milestone-Enterprise";

        public const string _XML_DEFAULT_OPC_PROTOCOL_OPC_description = "BRADATO OPC Server - Milestone Enterprise";

        public const string _XML_DEFAULT_OPC_PROTOCOL_MaxNumberGateway = "1"; // Default number of Gateway.

        /// <summary>
        /// 30 lies inside the 1 to 2000 bounds of _NUM_MIN_ENTITY_GATEWAY_CONFIG and
        /// _NUM_MAX_ENTITY_GATEWAY_CONFIG.
        /// </summary>
        public const string _XML_DEFAULT_OPC_PROTOCOL_MaxNumberEntity = "30"; // Default number of Entity for Gateway.

        /// <summary>
        /// Must stay decimal text within the short range, because OPC_Gateway's parameterless
        /// constructor passes it to Convert.ToInt16. "1" becomes 1, text such as "40000" would
        /// throw OverflowException, and non-numeric text would throw FormatException.
        /// </summary>
        public const string _XML_DEFAULT_GATEWAY_ID = "1";

        public const string _XML_DEFAULT_GATEWAY_Description = "EXAMPLE";

        public const string _XML_DEFAULT_GATEWAY_IP = "http://127.0.0.1/"; // Using Protocol Milestone therefore The Gateway is the Management Server.

        public const string _XML_DEFAULT_GATEWAY_User = "username";

        public const string _XML_DEFAULT_GATEWAY_Password = "password";

        public const string _XML_DEFAULT_GATEWAY_ConnectionType = "1"; // Connection type is LAN=1.

 
        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        // TAG XML Configuration.
        public const string _TAG_XML_TCP_DETECTOR = "TCP_DETECTOR";
       
        public const string _TAG_XML_TCP_DETECTOR_ENABLE = "Enable";
        
        public const string _TAG_XML_TCP_DETECTOR_ID = "ID";
        
        public const string _TAG_XML_TCP_DETECTOR_PORT = "Port";

        public const string _TAG_XML_SETTINGS = "SETTINGS";

        public const string _TAG_XML_SETTINGS_NUM_RECONNECTION_ATTEMPTS = "ReconnectionFrequency_ms";

        public const string _TAG_XML_SETTINGS_SYSTEM_STATUS_UPDATE = "System_status_update_ms";
        
        public const string _TAG_XML_SETTINGS_MAX_NUM_GATEWAY = "Maximum_number_Gateway";

        public const string _TAG_XML_SETTINGS_MAX_NUM_GATEWAY_ENTITY = "Maximum_number_Entity_to_Gateway";

        /// <summary>
        /// This element has no counterpart among the _TAG_SETTINGS_ runtime names, and in the other
        /// direction _TAG_SETTINGS_DATE_XML_UPLOADED has no XML element here.
        /// </summary>
        public const string _TAG_XML_SETTINGS_LEVEL_LOG_DETAIL = "Level_Log_Detail";

        public const string _TAG_XML_OPC_PROPERTY = "OPC_PROTOCOL";

        public const string _TAG_XML_OPC_PROPERTY_DELIMITER = "Delimiter";

        public const string _TAG_XML_OPC_PROPERTY_NAME = "OPC_name";

        public const string _TAG_XML_OPC_PROPERTY_DESCRIPTION = "OPC_description";

        public const string _TAG_XML_GATEWAY = "GATEWAY";

        /// <summary>
        /// Same "ID" text as _TAG_XML_TCP_DETECTOR_ID, kept as its own constant.
        /// </summary>
        public const string _TAG_XML_GATEWAY_ID = "ID";

        public const string _TAG_XML_GATEWAY_DESCRIPTION = "Description";
        
        public const string _TAG_XML_GATEWAY_IP = "IP";

        public const string _TAG_XML_GATEWAY_CONNECTION_TYPE = "Connection_Type";

        public const string _TAG_XML_GATEWAY_USER = "User";

        /// <summary>
        /// The runtime _TAG_GATEWAY_ names include ID, Description, IP and User but have no
        /// password name.
        /// </summary>
        public const string _TAG_XML_GATEWAY_PASSWORD = "Password";


        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
        // TAG LOAD after load XML.
        public const string _TAG_TCP_DETECTOR = "TCP_DETECTOR";
        
        /// <summary>
        /// The runtime tag names repeat the XML element texts as separate constants, for example
        /// both _TAG_XML_SETTINGS and _TAG_SETTINGS hold "SETTINGS", so renaming an XML element
        /// does not rename the tag, and the reverse is also true.
        /// </summary>
        public const string _TAG_TCP_DETECTOR_ENABLE = "Enable";

        public const string _TAG_TCP_DETECTOR_ID = "ID";

        public const string _TAG_TCP_DETECTOR_PORT = "Port"; 
        
        public const string _TAG_SETTINGS = "SETTINGS";

        public const string _TAG_SETTINGS_NUM_RECONNECTION_ATTEMPTS = "ReconnectionFrequency_ms";

        public const string _TAG_SETTINGS_SYSTEM_STATUS_UPDATE = "System_status_update_ms";

        public const string _TAG_SETTINGS_MAX_NUM_GATEWAY = "Maximum_number_Gateway";

        public const string _TAG_SETTINGS_MAX_NUM_GATEWAY_ENTITY = "Maximum_number_Entity_to_Gateway";

        /// <summary>
        /// This is the only name in the settings block without a matching _TAG_XML_SETTINGS_
        /// element.
        /// </summary>
        public const string _TAG_SETTINGS_DATE_XML_UPLOADED = "Date_XML_Upload";

      
        public const string _TAG_OPC_PROPERTY = "OPC_PROTOCOL";

         
        public const string _TAG_GATEWAY = "GATEWAY";

        public const string _TAG_GATEWAY_CONFIGURED = "Configured";

        public const string _TAG_GATEWAY_ID = "ID";

        public const string _TAG_GATEWAY_DESCRIPTION = "Description";

        public const string _TAG_GATEWAY_IP = "IP";

        public const string _TAG_GATEWAY_USER = "User";


        /// <summary>
        /// From Connection down to VirtualMemoryUsed, the gateway names have no XML element
        /// counterpart; each has a same-named _TAG_VALUE_GATEWAY_ constant further down.
        /// </summary>
        public const string _TAG_GATEWAY_CONNECTION = "Connection";

        public const string _TAG_GATEWAY_LAST_UPDATE = "LastUpdate";

        /// <summary>
        /// The percent sign is part of the tag name text itself, as in CpuUsage% below.
        /// </summary>
        public const string _TAG_GATEWAY_CPU_PEEK = "CpuPeek%";

        public const string _TAG_GATEWAY_CPU_USAGE = "CpuUsage%";

        public const string _TAG_GATEWAY_DISK_FREE = "DiskFree";

        public const string _TAG_GATEWAY_MEMORY_FREE = "MemoryFree";

        public const string _TAG_GATEWAY_MEMORY_USED = "MemoryUsed";

        public const string _TAG_GATEWAY_VIRTUAL_MEMORY_FREE = "VirtualMemoryFree";

        public const string _TAG_GATEWAY_VIRTUAL_MEMORY_USED = "VirtualMemoryUsed"; 

      
        public const string _TAG_GATEWAY_ENTITY = "ENTITY";

        /// <summary>
        /// CAMERA through SERVER are entity category names; the icon set above covers camera,
        /// microphone, input, output and speaker but has no icon for SCREEN or SERVER.
        /// </summary>
        public const string _TAG_GATEWAY_CAMERA = "CAMERA";

        public const string _TAG_GATEWAY_MICROPHONE = "MICROPHONE";

        public const string _TAG_GATEWAY_INPUT = "INPUT";

        public const string _TAG_GATEWAY_OUTPUT = "OUTPUT";

        public const string _TAG_GATEWAY_SPEAKER = "SPEAKER";

        public const string _TAG_GATEWAY_SCREEN = "SCREEN";

        public const string _TAG_GATEWAY_SERVER = "SERVER";
    

        public const string _TAG_GATEWAY_ENTITY_NAME  = "Name";

        public const string _TAG_GATEWAY_ENTITY_DESCRIPTION = "Description";

        public const string _TAG_GATEWAY_ENTITY_TYPE = "Type";

        public const string _TAG_GATEWAY_ENTITY_SIGNAL_STATE = "SignalState";
        
        /// <summary>
        /// Same "Connection" text as the gateway-level _TAG_GATEWAY_CONNECTION, kept as its own
        /// constant.
        /// </summary>
        public const string _TAG_GATEWAY_ENTITY_CONNECTED = "Connection";

        public const string _TAG_GATEWAY_ENTITY_ENABLE = "Enable";

        /// <summary>
        /// Despite the _STARTED suffix in the name, the tag text is RecordingState; the matching
        /// value constants are the _RECORDING_STATE_ ones below.
        /// </summary>
        public const string _TAG_GATEWAY_ENTITY_RECORDING_STARTED = "RecordingState";

        public const string _TAG_GATEWAY_ENTITY_MOTION_STARTED = "MotionState";

        public const string _TAG_GATEWAY_ENTITY_PTZ_MANUAL_SESSION_STARTED = "PTZManualSessionState";

        public const string _TAG_GATEWAY_ENTITY_STATE = "State";

        public const string _TAG_GATEWAY_ENTITY_COMMAND = "Command";

 
        // VALUE LOAD.
        public const int _TAG_VALUE_GATEWAY_CONNECTED = (int)enumGatewayValueConnection.Connected;

        /// <summary>
        /// These values are enum members cast to int. A cast of a constant stays a compile-time
        /// constant, so renumbering the enum changes these values at the next build without any
        /// edit here.
        /// </summary>
        public const int _TAG_VALUE_GATEWAY_DISCONNECTED = (int)enumGatewayValueConnection.Disconnected;

        /// <summary>
        /// -1 fits OPC_Gateway.intID's short type and differs from the default gateway ID of 1.
        /// </summary>
        public const int _TAG_VALUE_GATEWAY_ID_UNKNOWN = -1;

        public const string _TAG_VALUE_GATEWAY_DESCRIPTION_UNKNOWN = "Unknown";

        public const string _TAG_VALUE_GATEWAY_IP_UNKNOWN = "Unknown";

        public const string _TAG_VALUE_GATEWAY_USER_UNKNOWN = "Unknown";

        public const int _TAG_VALUE_GATEWAY_CONNECTION_NOT_CONFIGURED = (int)enumGatewayValueConnectionType.NotConfigured;

        public const string _TAG_VALUE_GATEWAY_LAST_UPDATE= "Unknown";

        /// <summary>
        /// Every numeric gateway metric from CPU peak through virtual memory used starts at -1, the
        /// same placeholder as _TAG_VALUE_GATEWAY_ID_UNKNOWN, while the string fields use
        /// "Unknown".
        /// </summary>
        public const int _TAG_VALUE_GATEWAY_CPU_PEEK = -1;
    
        public const int _TAG_VALUE_GATEWAY_CPU_USAGE = -1;
   
        public const int _TAG_VALUE_GATEWAY_DISK_FREE = -1;
    
        public const int _TAG_VALUE_GATEWAY_MEMORY_FREE = -1;
   
        public const int _TAG_VALUE_GATEWAY_MEMORY_USED = -1;
        
        public const int _TAG_VALUE_GATEWAY_VIRTUAL_MEMORY_FREE = -1;
        
        public const int _TAG_VALUE_GATEWAY_VIRTUAL_MEMORY_USED = -1;

     
        public const string _TAG_VALUE_GATEWAY_ENTITY_NAME_UNKNOWN = "Unknown";

        /// <summary>
        /// The signal-state values are declared short, so each enum member's value must fit in
        /// -32768 to 32767; an overflowing constant conversion is rejected at compile time instead
        /// of wrapping.
        /// </summary>
        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_UNKNOWN = (short)enumEntityValueStateSignal.Unknown;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_START = (short)enumEntityValueStateSignal.Start;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_STOP = (short)enumEntityValueStateSignal.Stop;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_NO_RESPONDING = (short)enumEntityValueStateSignal.NotResponding;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_RUN_OUT_DISK_SPACE = (short)enumEntityValueStateSignal.RunOutDiskSpace;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_OK = (short)enumEntityValueStateSignal.OK;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_MOTION_DETECTED = (short)enumEntityValueStateSignal.MotionDetected;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_EXTERNAL_EVENT = (short)enumEntityValueStateSignal.ExternalEvent;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_ARCHIVE_FAILURE = (short)enumEntityValueStateSignal.ArchiveFailure;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_ARCHIVE_MOVE_FAILURE = (short)enumEntityValueStateSignal.ArchiveMoveFailure;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_NOTIFICATION_DEFINE_ENGINE = (short)enumEntityValueStateSignal.NotificationDefineEngine;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_NOTIFICATION_CAMERA_ADDED = (short)enumEntityValueStateSignal.NotificationCameraAdded;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_NOTIFICATION_PIR_ADDED = (short)enumEntityValueStateSignal.NotificationPIRAdded;

        public const short _TAG_VALUE_GATEWAY_ENTITY_SIGNAL_STATE_OTHER = (short)enumEntityValueStateSignal.Other;

        /// <summary>
        /// The recording-state values are int, unlike the short signal states above, so the two
        /// groups have different types even though both come from enums.
        /// </summary>
        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_UNKNOWN = (int)enumEntityValueStateRecording.Unknown;

        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_DISABLED = (int)enumEntityValueStateRecording.Disabled;

        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_OFF = (int)enumEntityValueStateRecording.RecordingIsOff;

        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_ON_BY_SYSTEM = (int)enumEntityValueStateRecording.RecordingIsOnBySystem;

        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_ON_BY_USER = (int)enumEntityValueStateRecording.RecordingIsOnByUser;

        public const int _TAG_VALUE_GATEWAY_ENTITY_RECORDING_STATE_ON_ABOUT_TO_STOP = (int)enumEntityValueStateRecording.RecordingIsOnAboutToStop;

        public const string _TAG_VALUE_GATEWAY_ENTITY_GUID_UNKNOWN = "";


       
        /// <summary>
        /// LABELS SECTION ///////////////////////////////////////////////////////////////////////
        /// </summary>
       // [VARIABLE TAG]
        public const string _TYPE = "1";
        public const string _NAME = "1";
        public const string _TCP_ID = "1;1"; /// To find tag!!!

        /// TCP Command.
        public const string _TCP_COMMAND_ACK = "ACK";
        public const string _TCP_COMMAND_NACK = "NACK";

        public const string _TCP_COMMAND_ID = "ID";

        public const string _TCP_COMMAND_HELP = "HELP";

        public const string _TCP_COMMAND_GET_PATH = "GET_PATH";

        public const string _TCP_COMMAND_GET_IP = "GET_IP";

        public const string _TCP_COMMAND_GET_HOST_NAME = "GET_HOST_NAME";

        public const string _TCP_COMMAND_START_TIMER_DETECTORE = "START_TIMER_DETECTORE";
        
        public const string _TCP_COMMAND_STOP_TIMER_DETECTORE = "STOP_TIMER_DETECTORE";
        
        public const string _TCP_COMMAND_UPDATE_XML = "UPDATE_XML";

        public const string _TCP_COMMAND_SET_PATH = "SET_PATH";

        public Config() { } // Constructor.

    }

    /// <summary>
    /// Holds the three OPC_PROTOCOL values, delimiter, server name and description, whose XML
    /// element names are _TAG_XML_OPC_PROPERTY_DELIMITER, _NAME and _DESCRIPTION. The fields are
    /// public and writable, so any code holding the instance can replace them.
    /// </summary>
    class XML_OPC_Property
    {
        public string strDelimiter;
        
        public string strOPC_name;

        public string strOPC_description;



        /// <summary>
        /// Copies the three defaults, so a new instance has every field set before any XML value is
        /// applied, in the same way OPC_Gateway's parameterless constructor sets its gateway
        /// defaults.
        /// </summary>
        public XML_OPC_Property()
        {
            strDelimiter = Config._XML_DEFAULT_OPC_PROTOCOL_Delimiter;

            strOPC_name = Config._XML_DEFAULT_OPC_PROTOCOL_OPC_name;

            strOPC_description = Config._XML_DEFAULT_OPC_PROTOCOL_OPC_description;
        }
    }

}
