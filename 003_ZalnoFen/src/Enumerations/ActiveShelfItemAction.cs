namespace ZalnoFen.Enumerations
{
    /// <summary>
    /// Click actions of a result list; ACTION_ASSIGNMENT_RESULT opens the result of an attempt
    /// (the clicked object is the attempt number).
    /// </summary>
    public enum ActiveShelfItemAction
    {
        ACTION_ASSIGNMENT_RESULT = 12
    }
}
