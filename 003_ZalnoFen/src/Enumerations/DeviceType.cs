/*
 * Device platforms with lower-case names, android 0 and ios 1, which ToString returns as written.
 */
namespace ZalnoFen.Enumerations
{
    public enum DeviceType
    {
        android = 0, ios = 1
    }
}
