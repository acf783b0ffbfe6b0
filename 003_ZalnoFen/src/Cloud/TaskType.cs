namespace ZalnoFen.Cloud
{
    /// <summary>
    /// The HTTP verb that HTTPTask sends.
    /// </summary>
    public enum TaskType
    {
        GET, PUT, POST, DELETE
    }
}
