// Stand-in for GeneratorLib, the licensing library that checks licences out of the licence server.
// No licence server is rebuilt: every checkout is refused as "none available".
namespace GeneratorLib
{
    public static class Licensing
    {
        /// <summary>The server's answer when it has no licence of the product to give.</summary>
        public const int NoneAvailable = 101;

        /// <summary>Asks the server for a licence of the product; returns 0 or the error code.</summary>
        public static int CheckOut(string server, int product, string userName, string hostName)
        {
            return NoneAvailable;
        }
    }
}
