/*
 * Serves test HTTP traffic from one background thread. The constructor claims a port and starts
 * the listener and the loop. Tests fill Files before requests arrive and take posted bodies from
 * Posts. Dispose closes the listener, which makes the waiting GetContext throw and ends the loop.
 */
namespace IxleLix.Tests.Services
{
  using System;
  using System.Collections.Concurrent;
  using System.IO;
  using System.Net;
  using System.Net.Sockets;
  using System.Threading;

  /// <summary>
  /// HTTP server on 127.0.0.1 and a free port: answers GETs from Files (by path and query), 404
  /// otherwise, and keeps the bodies of POSTs.
  /// </summary>
  internal sealed class LocalHttpServer : IDisposable
  {
    private readonly HttpListener mListener = new HttpListener();

    public LocalHttpServer()
    {
      // Port 0 lets the system pick a free port; it is read back and released so the HttpListener
      // can bind the same number.
      var lPortFinder = new TcpListener(IPAddress.Loopback, 0);
      lPortFinder.Start();
      BaseUri = new Uri("http://127.0.0.1:" + ((IPEndPoint)lPortFinder.LocalEndpoint).Port + "/");
      lPortFinder.Stop();
      mListener.Prefixes.Add(BaseUri.ToString());
      mListener.Start();
      new Thread(Serve) { IsBackground = true }.Start();
    }

    public Uri BaseUri { get; private set; }

    public ConcurrentDictionary<string, byte[]> Files { get; } = new ConcurrentDictionary<string, byte[]>();

    public BlockingCollection<string> Posts { get; } = new BlockingCollection<string>();

    private void Serve()
    {
      while (true)
      {
        HttpListenerContext lContext;
        try
        {
          lContext = mListener.GetContext();
        }
        catch (Exception)
        {
          return;
        }
        byte[] lBody;
        // POST bodies go to Posts. Any other method is looked up by path plus query, such as
        // /downloads?deviceId=100&fileType=software, and gets a 404 when no entry exists.
        if (lContext.Request.HttpMethod == "POST")
        {
          using (var lReader = new StreamReader(lContext.Request.InputStream))
          {
            Posts.Add(lReader.ReadToEnd());
          }
        }
        else if (Files.TryGetValue(lContext.Request.Url.PathAndQuery, out lBody))
        {
          lContext.Response.ContentLength64 = lBody.Length;
          lContext.Response.OutputStream.Write(lBody, 0, lBody.Length);
        }
        else
        {
          lContext.Response.StatusCode = 404;
        }
        lContext.Response.Close();
      }
    }

    public void Dispose()
    {
      mListener.Close();
    }
  }
}
