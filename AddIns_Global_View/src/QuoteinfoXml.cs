/*
 * Holds one process-wide static flag, isVelocimetry, starting true.
 */
namespace AddIns_Global_View
{
    public class QuoteinfoXml
    {
        public QuoteinfoXml()
        {

        }

        public static bool isVelocimetry = true; 
    }
}
