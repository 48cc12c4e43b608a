namespace OPC_Milestone
{
    /// <summary>
    /// Licence state of the running server; none (the zero value) until the first licence check.
    /// </summary>
    public enum LicenseState { none, Nolicensed, Start, DEMOversionStarting, DEMOversionRunning, DEMOversionExpired, Licensed, Suspended }

    public enum enumLOGdetail { LOG_V0_disable, Low, Medium, High }

    /// <summary>
    /// Each member indexes GUI_imageList_LOG.
    /// </summary>
    public enum enumImageLOG { Info, Error, Attention, Event, Activity, Debug, Load, Save }

    public enum enumIconTrayState { normal, play, stop, closing, waitDisconnectionClient }

    /// <summary>
    /// Rows of the statistics grid, in the order Form1_Load adds them.
    /// </summary>
    public enum enumGuiStatistics { numberTag_Configured = 0, startTIME = 1 }

    public enum TypeTAG { NoCommandTag, CommandSettingsReconnection, CommandSettingsSystemStatus, CommandResetMotionDetector, CommandEntity }

    // Values published as OPC tag values.
    public enum enumGatewayValueConnection { Disconnected, Connected }

    public enum enumGatewayValueConnectionType { NotConfigured }

    public enum enumEntityValueType { Unknown = -1, Camera, Input, Microphone, Output, Screen, Server, Speaker }

    public enum enumEntityValueConnection { Unknown = -1, Disconnected = 0, Connected = 1 }

    public enum enumEntityValueMotion { Unknown = -1, Started = 1, Stopped = 2 }

    public enum enumEntityValueState { Unknown = -1, Disconnected, Connected, StartMotionDetector, StopMotionDetector }

    public enum enumEntityValueCommand { Unknown = -1, ResetMotion = 0 }

    public enum enumEntityValuePTZ { Unknown = -1 }

    public enum enumEntityValueRecording { Unknown = -1 }

    public enum enumEntityValueStateSignal { Unknown = -1, Start, Stop, NotResponding, RunOutDiskSpace, OK, MotionDetected, ExternalEvent, ArchiveFailure, ArchiveMoveFailure, NotificationDefineEngine, NotificationCameraAdded, NotificationPIRAdded, Other }

    public enum enumEntityValueStateRecording { Unknown = -1, Disabled, RecordingIsOff, RecordingIsOnBySystem, RecordingIsOnByUser, RecordingIsOnAboutToStop }
}
