/*
 * Two modes: development is 0, and so the default, and Production is 1.
 */
namespace ZalnoFen.Enumerations
{
    public enum WebkitConfig
    {
        Production = 1, development = 0
    }
}
