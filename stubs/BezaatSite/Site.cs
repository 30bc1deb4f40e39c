/*
 * Stand-in for the classifieds site, which cannot be reached here: a small HTTP server on
 * 127.0.0.1 that serves login, ad list pages, ad pages and seller profiles, all computed from a
 * JSON data file. Start: mono BezaatSite.exe PORT DATAFILE.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace BezaatSite
{
    public class Site
    {
        private const int PageSize = 5;
        private readonly HttpListener listener = new HttpListener();
        private readonly JObject data;
        private readonly HashSet<string> sessions = new HashSet<string>();

        public Site(int port, string dataFile)
        {
            data = JObject.Parse(File.ReadAllText(dataFile));
            listener.Prefixes.Add($"http://127.0.0.1:{port}/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                    Serve(listener.GetContext());
            }) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            new Site(int.Parse(args[0]), args[1]);
            Console.WriteLine($"Site stand-in on http://127.0.0.1:{args[0]}/");
            Thread.Sleep(Timeout.Infinite);
        }

        private void Serve(HttpListenerContext ctx)
        {
            var request = ctx.Request;
            string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
            var query = Fields(request.Url.Query.TrimStart('?'));
            int status = 200;
            string type = "text/html", body = "";
            if (request.HttpMethod == "POST" && path[0] == "login")
            {
                var form = Fields(new StreamReader(request.InputStream).ReadToEnd());
                if (form.TryGetValue("username", out var user) && user == (string)data["username"]
                    && form.TryGetValue("password", out var password) && password == (string)data["password"])
                {
                    string sid = Guid.NewGuid().ToString("N");
                    lock (sessions)
                        sessions.Add(sid);
                    ctx.Response.AppendHeader("Set-Cookie", $"sid={sid}; Path=/");
                }
                else
                    status = 401;
            }
            else if (path[0] == "ads")
            {
                query.TryGetValue("q", out var keyword);
                query.TryGetValue("category", out var category);
                int page = query.TryGetValue("page", out var p) ? int.Parse(p) : 1;
                var ads = data["ads"].Where(ad => ((string)ad["title"]).IndexOf(keyword ?? "", StringComparison.OrdinalIgnoreCase) >= 0
                    && (string.IsNullOrEmpty(category) || (string)ad["category"] == category));
                body = string.Concat(ads.Skip((page - 1) * PageSize).Take(PageSize)
                    .Select(ad => $"<a class=\"ad\" href=\"/ad/{ad["id"]}\">{WebUtility.HtmlEncode((string)ad["title"])}</a>\n"));
            }
            else if (path[0] == "ad" && Find("ads", path) is JToken ad)
            {
                var seller = Find("users", new[] { "", (string)ad["user"] });
                body = $"<h1>{WebUtility.HtmlEncode((string)ad["title"])}</h1>\n"
                    + $"<a class=\"seller\" data-id=\"{ad["user"]}\">{WebUtility.HtmlEncode((string)seller["name"])}</a>\n";
            }
            else if (path[0] == "api" && path.Length == 3 && path[1] == "users" && Find("users", path.Skip(1).ToArray()) is JToken user)
            {
                string phone = (string)user["phone"];
                bool loggedIn;
                lock (sessions)
                    loggedIn = request.Cookies["sid"] != null && sessions.Contains(request.Cookies["sid"].Value);
                type = "application/json";
                body = new JObject
                {
                    ["data"] = new JObject
                    {
                        ["id"] = user["id"],
                        ["name"] = user["name"],
                        ["has_phone"] = !string.IsNullOrEmpty(phone),
                        ["is_phone_visible"] = loggedIn && !string.IsNullOrEmpty(phone),
                        ["phone"] = loggedIn ? phone : null
                    }
                }.ToString();
            }
            else
                status = 404;
            if (type == "text/html")
                body = $"<!DOCTYPE html>\n<html><body>\n{body}</body></html>\n";
            byte[] bytes = Encoding.UTF8.GetBytes(body);
            ctx.Response.StatusCode = status;
            ctx.Response.ContentType = type + "; charset=utf-8";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }

        /// <summary>The item of the list whose id is the path's second part, or null.</summary>
        private JToken Find(string list, string[] path)
        {
            return path.Length == 2 ? data[list].FirstOrDefault(item => (string)item["id"] == path[1]) : null;
        }

        /// <summary>The fields of a query string or a URL-encoded form.</summary>
        private static Dictionary<string, string> Fields(string text)
        {
            return text.Split(new[] { '&' }, StringSplitOptions.RemoveEmptyEntries).Select(pair => pair.Split(new[] { '=' }, 2))
                .ToDictionary(pair => pair[0], pair => pair.Length < 2 ? "" : Uri.UnescapeDataString(pair[1].Replace('+', ' ')));
        }
    }
}
