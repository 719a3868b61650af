/*
 * Base class for portal requests. The constructor picks host and scheme once, and CreateSlink
 * turns a numeric link code into a full request URL that subclasses extend with query parameters.
 */
namespace eu.miroTra
{
    public class SLinkObject
    {
        public const string SLINK_VERSION_TOOLS = "00220";
        public const string SLINK_VERSION_MIROTRA = "00221";
        public const string SLINK_OVPN_CONFIGGET = "00851"; 

        public const string SLINK_SYSVERFIX1 = "00861";
        public const string SLINK_SYSVERFIX2 = "00862";

        public const string SLINK_LICENCE_UPLOAD = "00901";
        public const string SLINK_LICENCE_DOWNLOAD = "00902";

        private const string HOST_NAME = @"portal.example";
        private const string HOST_NAME_TEST = @"portal-test.example";


        public bool UseLocalRepository { get; protected set; }
        public string HostName { get; protected set; }
        public string BaseUrl { get; protected set; }
        protected string URL_BASE_SLINK = "/slink.aspx?linkID=";
        
        /// <summary>
        /// true selects the test host over plain http; false selects the production host over
        /// https.
        /// </summary>
        public SLinkObject(bool useLocalRepository)
        {
            this.UseLocalRepository = useLocalRepository;
            if (UseLocalRepository)
            {
                HostName = HOST_NAME_TEST;
                BaseUrl = "http://" + HOST_NAME_TEST;
            }
            else
            {
                HostName = HOST_NAME;
                BaseUrl = "https://" + HOST_NAME;
            }
        }

        /// <summary>
        /// Plain concatenation, so code 00902 yields BaseUrl + "/slink.aspx?linkID=00902", and
        /// callers can append "&amp;name=value" pairs directly.
        /// </summary>
        protected virtual string CreateSlink(string slink)
        {
           
            return BaseUrl + URL_BASE_SLINK + slink;
        }
    }
}
