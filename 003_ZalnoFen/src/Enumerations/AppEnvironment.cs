/*
 * Deployment environments, numbered DEV 0, QA 1, BETA 2 and PRODUCTION 3.
 */
namespace ZalnoFen.Enumerations
{
    public enum AppEnvironment
    {
        DEV = 0, QA = 1, BETA = 2, PRODUCTION = 3
    }
}
