/*
 * API result codes, with SUCCESS at 0, and the two kinds of forced event.
 */
namespace ZalnoFen.Enumerations
{
    public enum APIResponseStatus
    {
        SUCCESS = 0, ERROR = 1, INTERNAL_ERROR = 2,

    }

    public enum ForcedEventTypes
    {
        EXPIRED_TOCKEN_EVENT = 0, APP_UPDATE_EVENT = 1

    }
}
