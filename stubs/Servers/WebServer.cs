// Stand-in for the sign-in web service, the playtime service and the resource server, on one
// HttpListener at 127.0.0.1. Sign-in: /login_wd/?<client command line> answers the login JSON that
// NetWebManager reads (numeric username: the digits of a "user=<digits>" in the command line, else
// 10000001; banshu from "banshu=<digits>", else 0; cm from "cm=<digits>", else 2) and tells the game
// server whether the account is regulated (banshu 1); /stat/ and /client_error/ GETs are printed and
// accepted. Playtime: /online/heartbeat answers ScreenTimeDetailProxy (heartbeat). Resources, under
// the configurl /config/1/ and the bundle root /reswd/: data.tbl packed by DataPacker from the data
// folder, the data folder's files (config_wd.json, ...) by path or by name, and blank bundle files.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using LitJson;

public class WebServer
{
    readonly HttpListener listener = new HttpListener();
    readonly GameServer game;
    readonly string dataDir;
    /// <summary>The playtime service's token handed to each account (uid to token).</summary>
    readonly Dictionary<string, string> tokens = new Dictionary<string, string>();

    public int Port { get; private set; }
    /// <summary>The playtime service out of reach (tests): a heartbeat gets no answer (404).</summary>
    public static volatile bool heartbeatDown;

    public WebServer(int port, GameServer game, string dataDir)
    {
        this.game = game;
        this.dataDir = dataDir;
        Port = port != 0 ? port : freePort();
        listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", Port));
        listener.Start();
        new Thread(run) { IsBackground = true, Name = "WebServer" }.Start();
    }

    public void Stop()
    {
        listener.Close();
    }

    static int freePort()
    {
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    void run()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception)
            {
                return;
            }
            ThreadPool.QueueUserWorkItem(_ => handle(context));
        }
    }

    void handle(HttpListenerContext context)
    {
        string path = context.Request.Url.AbsolutePath;
        string query = Uri.UnescapeDataString(context.Request.Url.Query);
        byte[] body = null;
        try
        {
            if (path.StartsWith("/login_wd/"))
            {
                body = Encoding.UTF8.GetBytes(login(query));
            }
            else if (path.StartsWith("/stat/") || path.StartsWith("/client_error/"))
            {
                Console.WriteLine("web: {0}{1}", path, query);
                body = Encoding.UTF8.GetBytes("ok");
            }
            else if (path == "/online/heartbeat")
            {
                Console.WriteLine("web: {0}{1}", path, query);
                body = heartbeatDown ? null : Encoding.UTF8.GetBytes(heartbeat(context.Request.QueryString));
            }
            else
            {
                body = resource(path);
            }
        }
        catch (Exception e)
        {
            Console.WriteLine("web: {0}: {1}", path, e.Message);
        }
        context.Response.StatusCode = body != null ? 200 : 404;
        if (body != null)
        {
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
        }
        context.Response.Close();
    }

    string login(string commandLine)
    {
        NetworkParam param = new NetworkParam();
        param.banshu = int.Parse(option(commandLine, "banshu", "0"));
        param.channel = 1;
        param.configurl = string.Format("http://127.0.0.1:{0}/config/1/", Port);
        param.version = "1.0.102";
        param.ip = "127.0.0.1";
        param.port = game.Port;
        param.platformParams = new UserInfoPlat();
        param.platformParams.username = option(commandLine, "user", "10000001");
        param.platformParams.cm = int.Parse(option(commandLine, "cm", "2"));
        param.platformParams.time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        param.platformParams.site = string.Empty;
        param.platformParams.flag = string.Empty;
        param.platformParams.serverid = "1";
        param.platformParams.account = param.platformParams.username;
        game.signIn(param.platformParams.username, param.banshu == 1);
        return JsonMapper.ToJson(param);
    }

    /// <summary>The digits of a "name=<digits>" in the client's command line, else the default.</summary>
    static string option(string commandLine, string name, string otherwise)
    {
        Match found = Regex.Match(commandLine, @"\b" + name + @"=(\d+)");
        return found.Success ? found.Groups[1].Value : otherwise;
    }

    /// <summary>
    /// The playtime service's heartbeat, answered to its callback as the client strips it (callback_1234({...})):
    /// code "100" for an account not held to the day's limit (not regulated at the sign-in, is_adult 1, or an adult
    /// registered through FCMSet); "402" for a token it did not hand out; else Playtime.json's result with the
    /// token, the account's playtime of the day and the seconds left of the limit, its first notice (pop_config)
    /// with a new token only; once no time is left, code "202" and the offline notice to pop at once.
    /// </summary>
    string heartbeat(NameValueCollection query)
    {
        string uid = query["uid"], token = query["token"];
        GamePlayer player = game.find(uid);
        JsonData answer = new JsonData();
        answer["code"] = "100";
        if (player != null && player.regulated && !player.adult && query["is_adult"] != "1")
        {
            bool handed = token == string.Empty;
            lock (tokens)
            {
                if (handed)
                {
                    tokens[uid] = token = Guid.NewGuid().ToString("N");
                }
                answer["code"] = token == tokens.GetValueOrDefault(uid) ? "200" : "402";
            }
            if ((string)answer["code"] == "200")
            {
                JsonData result = answer["result"] = JsonMapper.ToObject(GameServer.playtime["result"].ToJson());
                int played = player.online();
                int left = Math.Max(0, (int)GameServer.playtime["limit"] - played);
                result["token"] = token;
                result["playtime"] = played;
                result["time_remaining"] = left;
                result["idcard_status"] = 0;
                if (left == 0)
                {
                    answer["code"] = "202";
                    result["pop_config"] = new JsonData();
                    result["pop_config"].Add(result["offline"]);
                }
                else if (!handed)
                {
                    ((IDictionary)result).Remove("pop_config");
                }
            }
        }
        return query["callback"] + "(" + answer.ToJson() + ")";
    }

    byte[] resource(string path)
    {
        string rel = null;
        foreach (string root in new string[] { "/config/1/", "/reswd/" })
        {
            if (path.StartsWith(root))
            {
                rel = path.Substring(root.Length);
            }
        }
        if (rel == null)
        {
            return null;
        }
        string name = Path.GetFileName(rel);
        if (name == "data.tbl")
        {
            return DataPacker.Pack(dataDir);
        }
        foreach (string file in new string[] { Path.Combine(dataDir, rel), Path.Combine(dataDir, name) })
        {
            if (File.Exists(file))
            {
                return File.ReadAllBytes(file);
            }
        }
        // A bundle: the engine stand-in gives placeholders, so the file is blank.
        return path.StartsWith("/reswd/") ? new byte[0] : null;
    }
}
