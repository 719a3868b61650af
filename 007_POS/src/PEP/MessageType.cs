/*
 * Holds the two header prefixes that FrameBase writes and recognizes.
 */
namespace POS.PEP
{
    public class MessageType
    {
        public static string UP0 = "UP0";
        public static string UP1 = "UP1";
    }
}
