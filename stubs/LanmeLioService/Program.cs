// Stands in for the LanmeLio web service: an HttpListener on http://127.0.0.1:<port>/ (port from
// the first argument, default 5080) that serves every endpoint the add-in's REST_API calls and
// prints each request it serves.
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LanmeLioService
{
    /// <summary>One incoming request, already read.</summary>
    internal class Request
    {
        public string Method;
        public string Path;
        public string[] Segments;
        public NameValueCollection Query;
        public string Bearer;
        public byte[] Body;

        public string Text
        {
            get { return Encoding.UTF8.GetString(Body); }
        }

        public JObject Json
        {
            get { return Body.Length == 0 ? new JObject() : JObject.Parse(Text); }
        }

        public NameValueCollection Form
        {
            get { return HttpUtility.ParseQueryString(Text); }
        }
    }

    /// <summary>The answer to one request.</summary>
    internal class Reply
    {
        public int Status = 200;
        public string ContentType = "application/json; charset=utf-8";
        public byte[] Body = new byte[0];
        public string FileName;

        public static Reply Json(int status, object value)
        {
            return new Reply { Status = status, Body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(value)) };
        }

        public static Reply Message(int status, string message)
        {
            return Json(status, new { Message = message });
        }

        public static Reply Page(int status, string title, string html)
        {
            string page = "<!DOCTYPE html><html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(title) +
                "</title></head><body><h1>" + HttpUtility.HtmlEncode(title) + "</h1>" + html + "</body></html>";
            return new Reply { Status = status, ContentType = "text/html; charset=utf-8", Body = Encoding.UTF8.GetBytes(page) };
        }

        public static Reply File(string name, byte[] data)
        {
            return new Reply { ContentType = "application/octet-stream", Body = data, FileName = name };
        }
    }

    internal static class Program
    {
        private static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 5080;
            Service service = new Service("http://127.0.0.1:" + port);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(service.BaseUrl + "/");
            listener.Start();
            Console.WriteLine("LanmeLio service stand-in listening on " + service.BaseUrl + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                ThreadPool.QueueUserWorkItem(_ => Serve(service, context));
            }
        }

        private static void Serve(Service service, HttpListenerContext context)
        {
            HttpListenerRequest http = context.Request;
            Reply reply;
            try
            {
                MemoryStream body = new MemoryStream();
                http.InputStream.CopyTo(body);
                string path = http.RawUrl.Split('?')[0];
                string auth = http.Headers["Authorization"] ?? "";
                Request request = new Request
                {
                    Method = http.HttpMethod.ToUpperInvariant(),
                    Path = path.TrimEnd('/').ToLowerInvariant(),
                    Segments = Array.ConvertAll(path.Trim('/').Split('/'), Uri.UnescapeDataString),
                    Query = http.QueryString,
                    Bearer = auth.StartsWith("Bearer ", StringComparison.OrdinalIgnoreCase) ? auth.Substring(7).Trim() : null,
                    Body = body.ToArray()
                };
                reply = service.Handle(request);
            }
            catch (Exception ex)
            {
                reply = Reply.Message(400, "The request could not be processed: " + ex.Message);
            }
            Console.WriteLine("{0:HH:mm:ss} {1} {2} -> {3}", DateTime.Now, http.HttpMethod, http.RawUrl, reply.Status);
            try
            {
                HttpListenerResponse response = context.Response;
                response.StatusCode = reply.Status;
                response.ContentType = reply.ContentType;
                if (reply.FileName != null)
                {
                    response.AddHeader("Content-Disposition", "attachment; filename=\"" + reply.FileName.Replace("\"", "") + "\"");
                }
                response.ContentLength64 = reply.Body.Length;
                response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
                response.Close();
            }
            catch (Exception ex)
            {
                Console.WriteLine("  reply failed: " + ex.Message);
            }
        }
    }
}
