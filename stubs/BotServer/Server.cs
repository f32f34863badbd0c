// Stand-in for the bot server, for running and testing the client here: not the real server.
// It serves only the requests that src/Sinusbot/Bot.cs sends, from the accounts, instances and
// lists in settings.json.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BotServer
{
    public class Settings
    {
        /// <summary>User name to password.</summary>
        public Dictionary<string, string> accounts { get; set; }
        /// <summary>Instance id to nick.</summary>
        public Dictionary<string, string> instances { get; set; }
        public string defaultInstance { get; set; }
        public string[] codecs { get; set; }
        public string[] formats { get; set; }
    }

    public class Server
    {
        public readonly Settings Settings;
        private readonly HttpListener _listener = new HttpListener();
        private readonly Dictionary<string, string> _tokenInstances = new Dictionary<string, string>();
        private readonly Dictionary<string, List<object>> _logs;

        public Server(string settingsFile, int port)
        {
            Settings = JsonConvert.DeserializeObject<Settings>(File.ReadAllText(settingsFile));
            _logs = Settings.instances.Keys.ToDictionary(id => id, id => new List<object>());
            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8087;
            new Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "settings.json"), port).Start();
            Console.WriteLine("Listening on http://127.0.0.1:" + port + "/");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = _listener.GetContext(); }
                catch (Exception) { return; } // the listener was stopped
                using (var response = context.Response)
                {
                    object reply;
                    try { reply = Answer(context.Request, response); }
                    catch (Exception) { response.StatusCode = 400; continue; }
                    if (reply == null)
                        continue;
                    var body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(reply));
                    response.ContentType = "application/json";
                    response.OutputStream.Write(body, 0, body.Length);
                }
            }
        }

        /// <summary>
        /// Returns the reply to serialize, or null with the error status set on response.
        /// </summary>
        private object Answer(HttpListenerRequest request, HttpListenerResponse response)
        {
            string path = request.Url.AbsolutePath, method = request.HttpMethod;
            if (method == "GET" && path == "/api/v1/botId")
                return new { defaultBotId = Settings.defaultInstance };

            if (method == "POST" && path == "/api/v1/bot/login")
            {
                JObject login;
                using (var reader = new StreamReader(request.InputStream))
                    login = JObject.Parse(reader.ReadToEnd());
                string username = (string)login["username"] ?? "", botId = (string)login["botId"] ?? "", password;
                bool accepted = Settings.accounts.TryGetValue(username, out password)
                    && password == (string)login["password"] && _logs.ContainsKey(botId);
                if (_logs.ContainsKey(botId))
                    _logs[botId].Add(new
                    {
                        message = "login of " + username + (accepted ? " accepted" : " refused"),
                        severity = accepted ? 6 : 4,
                        time = DateTimeOffset.UtcNow.ToUnixTimeSeconds()
                    });
                if (!accepted)
                    return Refuse(response, HttpStatusCode.Unauthorized);
                var token = Guid.NewGuid().ToString("N");
                _tokenInstances[token] = botId;
                return new { token, botId };
            }

            string auth = request.Headers["Authorization"] ?? "", instanceId;
            if (!auth.StartsWith("bearer ", StringComparison.OrdinalIgnoreCase)
                || !_tokenInstances.TryGetValue(auth.Substring("bearer ".Length), out instanceId))
                return Refuse(response, HttpStatusCode.Unauthorized);

            if (method == "GET" && path == "/api/v1/bot/info")
                return new
                {
                    bot = new { id = instanceId, nick = Settings.instances[instanceId] },
                    system = new { Settings.codecs, Settings.formats },
                    usageMemory = Process.GetCurrentProcess().WorkingSet64 / 1048576f
                };

            var logPath = Regex.Match(path, "^/api/v1/bot/i/([^/]+)/log$");
            if (method == "GET" && logPath.Success && _logs.ContainsKey(logPath.Groups[1].Value))
                return _logs[logPath.Groups[1].Value];
            return Refuse(response, HttpStatusCode.NotFound);
        }

        private static object Refuse(HttpListenerResponse response, HttpStatusCode status)
        {
            response.StatusCode = (int)status;
            return null;
        }
    }
}
