/*
 * A plain record of one gateway entity's values, all public fields with no logic of their own;
 * each enum field starts at its Unknown member, -1.
 */
using System;

namespace OPC_Milestone
{
    /// <summary>
    /// One entity slot of a gateway. A new slot is empty: ID 0, Guid.Empty, unknown states.
    /// </summary>
    class OPC_Entity
    {
        public int intID = 0;
        public enumEntityValueType intType = enumEntityValueType.Unknown;
        /// <summary>
        /// Starts as a Config constant, not null.
        /// </summary>
        public string strName = Config._TAG_VALUE_GATEWAY_ENTITY_NAME_UNKNOWN;
        public enumEntityValueConnection intConnected = enumEntityValueConnection.Unknown;
        public enumEntityValueMotion intMotionStarted = enumEntityValueMotion.Unknown;
        public enumEntityValueState intState = enumEntityValueState.Unknown;
        public enumEntityValueCommand intCommand = enumEntityValueCommand.Unknown;
        public enumEntityValuePTZ intPTZManualSessionStarted = enumEntityValuePTZ.Unknown;
        public enumEntityValueRecording intRecordingStarted = enumEntityValueRecording.Unknown;
        /// <summary>
        /// Both flags start false, so a fresh slot is neither configured nor licensed.
        /// </summary>
        public bool isConfigured = false;
        public bool isLicensed = false;
        public Guid GUID = Guid.Empty;
    }
}
