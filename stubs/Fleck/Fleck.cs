// Stand-in for the Fleck WebSocket server package, which is not served here: the members that
// OrderWebSocketHost calls, handing the protocol work on to WebSocketSharp.
using System;
using System.Threading.Tasks;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace Fleck
{
    public enum LogLevel { Debug, Info, Warn, Error }

    public static class FleckLog
    {
        public static LogLevel Level { get; set; }
    }

    public interface IWebSocketConnection
    {
        Action OnOpen { get; set; }
        Action OnClose { get; set; }
        Action<string> OnMessage { get; set; }
        Task Send(string message);
        bool IsAvailable { get; }
    }

    public class WebSocketServer : IDisposable
    {
        private readonly WebSocketSharp.Server.WebSocketServer _server;

        /// <summary>location is ws://host:port, as Fleck takes it.</summary>
        public WebSocketServer(string location)
        {
            _server = new WebSocketSharp.Server.WebSocketServer(location);
        }

        /// <summary>Each new connection is handed to config, which sets its handlers.</summary>
        public void Start(Action<IWebSocketConnection> config)
        {
            _server.AddWebSocketService<Connection>("/", () => new Connection(config));
            _server.Start();
        }

        public void Dispose()
        {
            _server.Stop();
        }

        private class Connection : WebSocketBehavior, IWebSocketConnection
        {
            public Connection(Action<IWebSocketConnection> config)
            {
                config(this);
            }

            private Action _open, _close;
            private Action<string> _message;
            Action IWebSocketConnection.OnOpen { get { return _open; } set { _open = value; } }
            Action IWebSocketConnection.OnClose { get { return _close; } set { _close = value; } }
            Action<string> IWebSocketConnection.OnMessage { get { return _message; } set { _message = value; } }
            public bool IsAvailable { get { return State == WebSocketState.Open; } }

            Task IWebSocketConnection.Send(string message)
            {
                Send(message);
                return Task.FromResult(0);
            }

            protected override void OnOpen() { if (_open != null) _open(); }
            protected override void OnClose(CloseEventArgs e) { if (_close != null) _close(); }
            protected override void OnMessage(MessageEventArgs e) { if (_message != null) _message(e.Data); }
        }
    }
}
