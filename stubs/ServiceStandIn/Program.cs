// Stand-in for the web services the program calls and that can't be reached here (the carriers'
// label services and the ALKAR supplier order service). One small HttpListener server on
// 127.0.0.1: each service answers under its own path prefix, from the request it gets, and keeps
// what it created in a local JSON file.
//
//   mono ServiceStandIn.exe [port] [dataFolder]     (defaults: 8085, ./standin-data)
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace ServiceStandIn
{
    /// <summary>One service of the stand-in: answers the requests under its prefix.</summary>
    public interface IService
    {
        /// <summary>Path prefix, e.g. "/alkar/".</summary>
        string Prefix { get; }
        void Handle(HttpListenerContext context, Store store);
    }

    public static class Program
    {
        /// <summary>Every service of the stand-in; each adds its line here.</summary>
        static readonly List<IService> Services = new List<IService>
        {
            new AlkarService(),
            new ColissimoService(),
            new GeodisService(),
            new FranceExpressService(),
        };

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8085;
            string dataFolder = args.Length > 1 ? args[1] : "standin-data";
            Store store = new Store(dataFolder);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Console.WriteLine("Service stand-in listening on http://127.0.0.1:" + port + "/");
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                try
                {
                    IService service = Services.Find(s => context.Request.Url.AbsolutePath.StartsWith(s.Prefix, StringComparison.OrdinalIgnoreCase));
                    if (service == null)
                        Http.Text(context, 404, "text/plain", "Unknown service: " + context.Request.Url.AbsolutePath);
                    else
                        lock (store)
                            service.Handle(context, store);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                    try { Http.Text(context, 500, "text/plain", ex.Message); } catch (Exception) { }
                }
            }
        }
    }

    /// <summary>Small helpers to read a request and write a reply.</summary>
    public static class Http
    {
        public static string Body(HttpListenerContext context)
        {
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                return reader.ReadToEnd();
        }

        public static void Bytes(HttpListenerContext context, int status, string contentType, byte[] body)
        {
            context.Response.StatusCode = status;
            context.Response.ContentType = contentType;
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.OutputStream.Close();
        }

        public static void Text(HttpListenerContext context, int status, string contentType, string body)
        {
            Bytes(context, status, contentType + "; charset=utf-8", Encoding.UTF8.GetBytes(body));
        }
    }

    /// <summary>The data folder where each service keeps its JSON file(s).</summary>
    public class Store
    {
        public readonly string Folder;

        public Store(string folder)
        {
            Folder = folder;
            Directory.CreateDirectory(folder);
        }

        public string PathOf(string fileName)
        {
            return Path.Combine(Folder, fileName);
        }
    }
}
