/*
 * Tests single bits of an integer status flag, ignoring all other bits.
 */
namespace Dorvodor.Iqws
{
    /// <summary>
    /// Checks for binary device status flags.
    /// </summary>
    public static class DeviceStatus
    {
        public static bool IsShipped(int flag)
        {
            return (flag & 1) == 1;
        }

        public static bool IsRegistered(int flag)
        {
            return (flag & 2) == 2;
        }

        public static bool IsLocked(int flag)
        {
            // Example: flag 5 (1+4) passes IsShipped and IsLocked but not IsRegistered.
            return (flag & 4) == 4;
        }
    }
}
