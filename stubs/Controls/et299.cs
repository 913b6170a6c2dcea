// Stands in for the et299 USB dongle driver that RockeyMonitor asks for the licence dongle. No such
// dongle exists here: check_key always answers that none is present and leaves the record as it is.
namespace BrasaTro
{
    public static class et299
    {
        /// <summary>Reads the dongle into dog; false when no dongle is present (always, here).</summary>
        public static bool check_key(ref usbdogclass dog)
        {
            return false;
        }
    }
}
