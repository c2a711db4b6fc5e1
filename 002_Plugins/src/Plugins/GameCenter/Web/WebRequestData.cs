/*
 * Describes one queued web request: its URL, optional POST body, timeout in seconds and completion
 * handler, all set only by the constructors. WebRequestManager queues these, and WwwRequest reads
 * them when it starts the download.
 */
namespace Plugins.GameCenter.Web
{
    public class WebRequestData
    {
        public WebRequestData(string url, int timeoutSeconds, EndWwwRequestHandler endWebRequestHandler)
        {
            Url = url;
            TimeoutSeconds = timeoutSeconds;
            EndWebRequestHandler = endWebRequestHandler;
        }

        /// <summary>
        /// With the other constructor PostData stays null, and WwwRequest then sends a GET.
        /// </summary>
        public WebRequestData(string url, string postData, int timeoutSeconds, EndWwwRequestHandler endWebRequestHandler)
            : this(url, timeoutSeconds, endWebRequestHandler)
        {
            PostData = postData;
        }

        public EndWwwRequestHandler EndWebRequestHandler { get; private set; }

        public string PostData { get; private set; }

        public int TimeoutSeconds { get; private set; }

        public string Url { get; private set; }
    }
}
