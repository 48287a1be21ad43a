/*
 * Brand classes, each with a static IsValidCode property that returns "1".
 */
namespace AppConfig.Brands
{
    public class Norviria
    {
        public static string IsValidCode
        {
            get { return "1"; }
        }
    }

    public class Norviria2
    {
        public static string IsValidCode
        {
            get { return "1"; }
        }
    }
}
