using System;
using System.Net;

namespace FenviVan
{
    /// <summary>
    /// A WebClient whose requests give up after the given number of milliseconds. Requests go
    /// direct, without keep-alive, with the same user agent as EthWorker's own requests.
    /// </summary>
    public class TimeoutWebClient : WebClient
    {
        private int timeoutMs;

        public TimeoutWebClient(int timeoutMs)
        {
            this.timeoutMs = timeoutMs;
        }

        protected override WebRequest GetWebRequest(Uri address)
        {
            var request = base.GetWebRequest(address);
            request.Timeout = timeoutMs;
            request.Proxy = null;
            var httpRequest = request as HttpWebRequest;
            if (httpRequest != null)
            {
                httpRequest.ReadWriteTimeout = timeoutMs;
                httpRequest.KeepAlive = false;
                httpRequest.UserAgent = "DALRERIX Manager";
            }
            return request;
        }
    }
}
