namespace galsaren
{
    /// <summary>Kinds of location in the locations list; the native location keeps the number.</summary>
    public enum eLocationType
    {
        CardReader = 1,
        ConfigStore = 2,
        DataStore = 4,
        LoggerDevice = 8
    }

    /// <summary>Kinds of item inside a location: settings files (.set) and data logs (.dat).</summary>
    public enum eLocationItemType
    {
        Configs = 1,
        DataFile = 2
    }

    /// <summary>Locations found by serial number (an attached logger) rather than by path.</summary>
    public enum DeviceLocationType
    {
        kSerial = 8
    }
}
