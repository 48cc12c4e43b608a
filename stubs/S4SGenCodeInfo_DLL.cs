// Stand-in for the product licence library (S4SGenCodeInfo_DLL). A licence server stand-in always
// refuses: no product GUID has any camera or gateway licensed.
namespace S4SGenCodeInfoLibrary
{
    public class S4SGenCodeInfo_DLL
    {
        public static int GetNumberCamera(string productGuid)
        {
            return 0;
        }

        public static int GetNumberGateway(string productGuid)
        {
            return 0;
        }
    }
}
