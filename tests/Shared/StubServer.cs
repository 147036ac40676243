/*
 * Starts the Python server in its own process and waits until its port accepts connections, after
 * pointing this process's proxy settings and PATH at it, so code under test reaches it unchanged.
 * The values passed in the server's environment are the same public constants the tests use. Tests
 * find what was stored under DataDir and what the command stub ran in CmdLog.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

/// <summary>
/// xunit fixture: runs stubs/server/server.py on a free port with an empty data folder and sends this
/// process's web requests through it (http_proxy, and WebRequest.DefaultWebProxy because Mono reads
/// the environment once); puts the stand-in cmd.exe first on PATH with its log (CmdLog) in a temp
/// file. Dispose stops the server.
/// </summary>
public class StubServer : IDisposable
{
    public const string AK = "test-ak", SK = "test-sk", User = "test-user", Password = "test-pwd";
    public const int Quota = 1024 * 1024;
    public readonly string Root, DataDir, CmdLog, Proxy;
    private readonly Process server;

    public StubServer()
    {
        Root = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the test binary's folder until one holds ServerPanel.sln, the root that
        // the stubs folder sits under.
        while (!File.Exists(Path.Combine(Root, "ServerPanel.sln")))
        {
            Root = Path.GetDirectoryName(Root.TrimEnd('/', '\\'));
        }
        // Binding to port 0 lets the OS pick a free port, which is read and then released for the
        // server to take.
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        DataDir = Path.Combine(Path.GetTempPath(), "stubserver-" + Guid.NewGuid().ToString("N"));
        CmdLog = DataDir + "-cmd.log";
        Proxy = "http://127.0.0.1:" + port;

        ProcessStartInfo psi = new ProcessStartInfo("python3", "\"" + Path.Combine(Root, "stubs", "server", "server.py") + "\" " + port);
        psi.UseShellExecute = false;
        psi.RedirectStandardOutput = psi.RedirectStandardError = true;
        psi.EnvironmentVariables["STUB_DATA"] = DataDir;
        psi.EnvironmentVariables["STUB_AK"] = AK;
        psi.EnvironmentVariables["STUB_SK"] = SK;
        psi.EnvironmentVariables["STUB_USER"] = User;
        psi.EnvironmentVariables["STUB_PASSWORD"] = Password;
        psi.EnvironmentVariables["STUB_QUOTA"] = Quota.ToString();
        server = Process.Start(psi);
        // Both redirected streams are read and discarded, so the server never blocks on a full
        // pipe.
        server.OutputDataReceived += (s, e) => { };
        server.ErrorDataReceived += (s, e) => { };
        server.BeginOutputReadLine();
        server.BeginErrorReadLine();

        Environment.SetEnvironmentVariable("http_proxy", Proxy);
        Environment.SetEnvironmentVariable("HTTP_PROXY", Proxy);
        WebRequest.DefaultWebProxy = new WebProxy(Proxy);
        Environment.SetEnvironmentVariable("PATH", Path.Combine(Root, "stubs", "cmd") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        Environment.SetEnvironmentVariable("CMD_STUB_LOG", CmdLog);

        // Tries up to 101 connections 100 ms apart, about ten seconds, and gives up early if the
        // server process has exited.
        for (int i = 0; ; i++)
        {
            try
            {
                using (new TcpClient("127.0.0.1", port)) break;
            }
            catch (SocketException)
            {
                if (i == 100 || server.HasExited) throw new InvalidOperationException("stub server did not start");
                Thread.Sleep(100);
            }
        }
    }

    public void Dispose()
    {
        // Only a live process is killed; WaitForExit lets the data folder be deleted afterwards,
        // and an IOException there is ignored.
        if (!server.HasExited)
        {
            server.Kill();
        }
        server.WaitForExit();
        try
        {
            Directory.Delete(DataDir, true);
            File.Delete(CmdLog);
        }
        catch (IOException)
        {
        }
    }
}
