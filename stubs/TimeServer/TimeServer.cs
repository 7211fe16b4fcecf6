// Small replacement for the time server that GameMaster.gettime asks for today's date. It is bound
// to 127.0.0.1 and answers GET .../gettime.php with the machine's date as yyyyMMdd, an integer that
// grows by day. The game reaches it as an HTTP proxy (http_proxy=http://127.0.0.1:PORT), so the
// request keeps the address that GameMaster names.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

public sealed class TimeServer : IDisposable
{
    readonly TcpListener listener;

    public TimeServer(int port = 0)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Task.Run(Serve);
    }

    public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

    public static string Today() => DateTime.Now.ToString("yyyyMMdd");

    async Task Serve()
    {
        while (true)
        {
            TcpClient client;
            try { client = await listener.AcceptTcpClientAsync(); }
            catch (Exception) { return; }
            _ = Task.Run(() => Answer(client));
        }
    }

    static void Answer(TcpClient client)
    {
        using (client)
        using (NetworkStream stream = client.GetStream())
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            string[] request = (reader.ReadLine() ?? "").Split(' ');
            while (!string.IsNullOrEmpty(reader.ReadLine())) { }
            bool found = request.Length > 1 && request[0] == "GET" && request[1].Split('?')[0].EndsWith("/gettime.php");
            string body = found ? Today() : "not found";
            string head = (found ? "HTTP/1.1 200 OK" : "HTTP/1.1 404 Not Found") +
                "\r\nContent-Type: text/plain\r\nContent-Length: " + body.Length + "\r\nConnection: close\r\n\r\n";
            byte[] answer = Encoding.ASCII.GetBytes(head + body);
            stream.Write(answer, 0, answer.Length);
        }
    }

    public void Dispose() => listener.Stop();

    public static void Main(string[] args)
    {
        using TimeServer server = new TimeServer(args.Length > 0 ? int.Parse(args[0]) : 8089);
        Console.WriteLine("time server on http://127.0.0.1:" + server.Port + " (start the game with http_proxy=http://127.0.0.1:" + server.Port + ")");
        Task.Delay(-1).Wait();
    }
}
