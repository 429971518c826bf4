// The stand-in servers as one program (the game's servers are not part of this project): HTTP (HttpStandIn) and the
// game and chat TCP sockets (TcpStandIn), all on 127.0.0.1. Runs until Ctrl+C or SIGTERM.
//   dotnet run --project stubs/Servers -- [--root DIR] [--http PORT] [--tcp PORT] [--chat PORT]
// Defaults: the www folder beside the program, ports 18080 (HTTP), 18081 (game), 18082 (chat); port 0 picks a free one.
using System;
using System.IO;
using System.Threading;

namespace Servers
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string root = Path.Combine(AppContext.BaseDirectory, "www");
            int http = 18080, tcp = 18081, chat = 18082;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--root": root = args[i + 1]; break;
                    case "--http": http = int.Parse(args[i + 1]); break;
                    case "--tcp": tcp = int.Parse(args[i + 1]); break;
                    case "--chat": chat = int.Parse(args[i + 1]); break;
                    default:
                        Console.Error.WriteLine("unknown option " + args[i]);
                        return 2;
                }
            }
            HttpStandIn httpServer = new HttpStandIn(root, http);
            httpServer.onPost = p => Console.WriteLine("POST " + p.path + " " + p.body);
            TcpStandIn gameServer = new TcpStandIn(tcp);
            TcpStandIn chatServer = new TcpStandIn(chat);
            httpServer.Start();
            gameServer.Start();
            chatServer.Start();
            Console.WriteLine("http 127.0.0.1:" + httpServer.Port + " (" + root + "), game 127.0.0.1:" + gameServer.Port + ", chat 127.0.0.1:" + chatServer.Port);

            ManualResetEvent quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            AppDomain.CurrentDomain.ProcessExit += (s, e) => quit.Set();
            quit.WaitOne();

            httpServer.Stop();
            gameServer.Stop();
            chatServer.Stop();
            return 0;
        }
    }
}
