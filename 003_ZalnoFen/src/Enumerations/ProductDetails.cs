/*
 * Product action states, numbered out of declaration order, so READ is 2 and WAITING is 3.
 */
namespace ZalnoFen.Enumerations
{
    public enum ProductDetails
    {
        DOWNLOAD = 1, WAITING = 3, READ = 2, REVIEW = 4
    }
}
