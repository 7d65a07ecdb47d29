using System;
using System.IO;
using System.Net;
using System.Text;

namespace AudioConsole.BusinessLogic
{
    /// <summary>
    /// Posts the WEBAPI results back to the address the calling web page handed over
    /// (MainForm.HandleWEBAPIClose). Errors are left to the caller, which logs a WebException
    /// with its response and falls back to the print preview.
    /// </summary>
    public class WebManager
    {
        public string HttpPostRequest(string url, string body)
        {
            return HttpPostRequest(url, body, null, null);
        }

        /// <summary>
        /// Sends body as a form-encoded POST to url, with the header headerName: headerValue
        /// when a header name is given, and returns the server's answer.
        /// </summary>
        public string HttpPostRequest(string url, string body, string headerName, string headerValue)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            if (!string.IsNullOrEmpty(headerName))
                request.Headers.Add(headerName, headerValue);

            byte[] data = Encoding.UTF8.GetBytes(body ?? string.Empty);
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }

            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
