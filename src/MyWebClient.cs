using System;
using System.Net;

namespace integritydl
{
    /// <summary>
    /// A WebClient with a timeout for each request and the address that answered last.
    /// </summary>
    public class MyWebClient : WebClient
    {
        public int TimeOut { get; set; } = 100000;

        public Uri ResponseUri { get; private set; }

        protected override WebRequest GetWebRequest(Uri address)
        {
            WebRequest request = base.GetWebRequest(address);
            request.Timeout = TimeOut;
            return request;
        }

        protected override WebResponse GetWebResponse(WebRequest request)
        {
            WebResponse response = base.GetWebResponse(request);
            ResponseUri = response.ResponseUri;
            return response;
        }
    }
}
