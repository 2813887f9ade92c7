// The shared part of the HTTP stand-ins (stubs/AirComixServer, stubs/CloudServers): a listener on 127.0.0.1 that hands
// each connection to the server's Handle. Port 0 picks a free port; Port tells the one in use after Start.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;

namespace Stubs
{
    public abstract class LoopbackServer : IDisposable
    {
        readonly TcpListener listener;

        protected LoopbackServer(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public void Start()
        {
            listener.Start();
            Task.Run(AcceptLoop);
        }

        public void Stop() => listener.Stop();

        public void Dispose() => Stop();

        async Task AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { return; }
                _ = Task.Run(() => Handle(client));
            }
        }

        protected abstract Task Handle(TcpClient client);
    }
}
