/*
 * Holds only two string code constants, "1" and "2".
 */
namespace CommonClass
{
    public class obrotixService
    {
        public const string SERVICE_YINGYEER = "1";
        public const string SERVICE_JIFEN = "2";

        public obrotixService()
        { }
    }
}
