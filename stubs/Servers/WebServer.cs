// Stand-in for the sign-in web service and the resource server, on one HttpListener at
// 127.0.0.1. Sign-in: /login_wd/?<client command line> answers the login JSON that NetWebManager
// reads (numeric username: the digits of a "user=<digits>" in the command line, else 10000001);
// /stat/ and /client_error/ GETs are printed and accepted. Resources, under the configurl
// /config/1/ and the bundle root /reswd/: data.tbl packed by DataPacker from the data folder, the
// data folder's files (config_wd.json, ...) by path or by name, and blank bundle files.
using System;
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
    readonly int gamePort;
    readonly string dataDir;

    public int Port { get; private set; }

    public WebServer(int port, int gamePort, string dataDir)
    {
        this.gamePort = gamePort;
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
        Match user = Regex.Match(commandLine, @"user=(\d+)");
        NetworkParam param = new NetworkParam();
        param.banshu = 0;
        param.channel = 1;
        param.configurl = string.Format("http://127.0.0.1:{0}/config/1/", Port);
        param.version = "1.0.102";
        param.ip = "127.0.0.1";
        param.port = gamePort;
        param.platformParams = new UserInfoPlat();
        param.platformParams.username = user.Success ? user.Groups[1].Value : "10000001";
        param.platformParams.time = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
        param.platformParams.site = string.Empty;
        param.platformParams.flag = string.Empty;
        param.platformParams.serverid = "1";
        param.platformParams.account = param.platformParams.username;
        return JsonMapper.ToJson(param);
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
