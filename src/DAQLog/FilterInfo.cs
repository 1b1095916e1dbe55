/*
 * Declares handler signatures that report a location path becoming enabled or disabled.
 */
namespace DAQLog
{
    internal delegate void LocationEnabledHandler(object sender, string locPath);
    internal delegate void LocationDisabledHandler(object sender, string locPath);
}
