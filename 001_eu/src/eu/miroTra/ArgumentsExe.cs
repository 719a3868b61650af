/*
 * Two command-line switch strings, kept as constants.
 */
namespace eu.miroTra
{
    public class ArgumentsExe
    {
        public const string WEW = "-wew";
        public const string filesOnly = "-filesOnly";
    }
}
