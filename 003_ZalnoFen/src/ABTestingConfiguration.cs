/*
 * Holds one shared A/B test value, the logout button colour, which starts empty.
 */
namespace ZalnoFen
{
    public class ABTestingConfiguration
    {
        public ABTestingConfiguration()
        {
        }


        public static string LogoutButtonColor = "";
    }
}
