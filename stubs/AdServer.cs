// Stand-in for the ad-mediation server: an HTTP listener on loopback that answers each GET with the
// text of a settings file (four comma-separated fields: AdMobIn, ChartBoostIn, UnityVideo,
// ChartBoostVideo) and prints one line for each request it answers.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class AdServer : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    readonly string settingsFile;

    /// <summary>Where it listens, on this machine.</summary>
    public string url { get; }

    public AdServer(string settingsFile)
    {
        this.settingsFile = settingsFile;
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        url = $"http://localhost:{((IPEndPoint)probe.LocalEndpoint).Port}";
        probe.Stop();
        listener.Prefixes.Add(url + "/");
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    void Serve()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = listener.GetContext();
            }
            catch (Exception stopped) when (stopped is HttpListenerException || stopped is ObjectDisposedException)
            {
                return;
            }
            var settings = File.ReadAllText(settingsFile).Trim();
            Console.WriteLine($"ad server: {context.Request.HttpMethod} {context.Request.Url.PathAndQuery} answered {settings}");
            context.Response.OutputStream.Write(Encoding.UTF8.GetBytes(settings));
            context.Response.Close();
        }
    }

    public void Dispose() => listener.Close();
}
