using System;

namespace OPC_Milestone
{
    /// <summary>
    /// Defines OPC connection settings.
    /// </summary>
    class OPC_Settings
    {
        public int intReconnectionFrequency;
        public int intStatusUpdate_ms;
        public short intNumberGatewayMaxConfigured;
        public short intNumberGatewayEntityMaxConfigured;

        /// <summary>
        /// Defaults: 10000 reconnection frequency, 5000 ms status update, 1 gateway and 30 entities
        /// per gateway.
        /// </summary>
        public OPC_Settings()
        {
            intReconnectionFrequency = Convert.ToInt32(Config._XML_DEFAULT_SETTINGS_NUMBER_RECONNECTION_ATTEMPTS);
            intStatusUpdate_ms = Convert.ToInt32(Config._XML_DEFAULT_SETTINGS_SYSTEM_STATUS_UPDATE_MILLISECOND);
            intNumberGatewayMaxConfigured = Convert.ToInt16(Config._XML_DEFAULT_OPC_PROTOCOL_MaxNumberGateway);
            intNumberGatewayEntityMaxConfigured = Convert.ToInt16(Config._XML_DEFAULT_OPC_PROTOCOL_MaxNumberEntity);
        }

        /// <summary>
        /// Convert throws FormatException on non-numeric text and OverflowException outside the
        /// field's range (Int32 for the two intervals, up to 100000 ms; Int16 for the counts). A null
        /// string becomes 0.
        /// </summary>
        public OPC_Settings(string _strReconnectionFrequency, string _strStatusUpdate_ms, string _strNumberGatewayMaxConfigured, string _strNumberGatewayEntityMaxConfigured)
        {
            intReconnectionFrequency = Convert.ToInt32(_strReconnectionFrequency);
            intStatusUpdate_ms = Convert.ToInt32(_strStatusUpdate_ms);
            intNumberGatewayMaxConfigured = Convert.ToInt16(_strNumberGatewayMaxConfigured);
            intNumberGatewayEntityMaxConfigured = Convert.ToInt16(_strNumberGatewayEntityMaxConfigured);
        }


    }
}
