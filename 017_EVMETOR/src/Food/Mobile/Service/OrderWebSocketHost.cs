/*
 * Runs a WebSocket server that lets the diners at one table share their dish selections. Each
 * message names a table session and a user. A first-link message gets back the table's current
 * selections, and other messages update, clear or announce an order before the whole table's
 * selections are pushed to the other connected users. Open connections are tracked in one list,
 * sockets per table and user in a second map, and each user's latest message per dish in a third.
 * ClearTableCache empties a table's selections from outside and pushes the empty state to that
 * table's sockets.
 */
using Fleck;
using EVMETOR.ESHOP5.Common;
using EVMETOR.Food.Mobile.Middleware;
using EVMETOR.Food.Mobile.Middleware.Models;
using System;
using System.Collections.Generic;
using System.Configuration;

namespace EVMETOR.Food.Mobile.Service
{
    public static class OrderWebSocketHost
    {
        /// <summary>
        /// Sockets between OnOpen and OnClose, checked before any broadcast so that closed sockets
        /// are skipped.
        /// </summary>
        private static List<IWebSocketConnection> _allSockets = new List<IWebSocketConnection>();
        /// <summary>
        /// Table session id to user identity to that user's last known socket.
        /// </summary>
        private static LockDictionary<LockDictionary<IWebSocketConnection>> _tbDict = new LockDictionary<LockDictionary<IWebSocketConnection>>();
        /// <summary>
        /// Table session id to user identity to dish number to the raw JSON message last received
        /// for that dish.
        /// </summary>
        private static LockDictionary<LockDictionary<LockDictionary<string>>> _tlistDict = new LockDictionary<LockDictionary<LockDictionary<string>>>();

        /// <summary>
        /// Reads the list under the same lock used by the open and close handlers.
        /// </summary>
        private static bool IsConnected(IWebSocketConnection socket)
        {
            lock (_allSockets)
            {
                return _allSockets.Contains(socket);
            }
        }

        /// <summary>
        /// Listens on the port one above addressPort, so 8080 gives 8081, and a missing or
        /// non-numeric setting gives 18091.
        /// </summary>
        public static void Open()
        {
            FleckLog.Level = LogLevel.Debug;
            var port = 18090;
            if (!int.TryParse(ConfigurationManager.AppSettings["addressPort"], out port))
            {
                // TryParse sets port to 0 on failure, so the default has to be restored before
                // adding one.
                port = 18090;
            }
            port = port + 1;
            // Binds to every network interface.
            var server = new WebSocketServer("ws://0.0.0.0:" + port);
            server.Start(socket =>
            {
                socket.OnOpen = () =>
                {
                    lock (_allSockets)
                    {
                        _allSockets.Add(socket);
                    }
                };
                socket.OnClose = () =>
                {
                    lock (_allSockets)
                    {
                        _allSockets.Remove(socket);
                    }
                };
                socket.OnMessage = message =>
                {
                    if (!string.IsNullOrEmpty(message))
                    {
                        WebSocketMessage wsMessage = null;
                        try
                        {
                            // A message that is not valid JSON is logged and ignored, as is one
                            // without a TableSessionId.
                            wsMessage = Utility.ConvertToObject<WebSocketMessage>(message);
                        }
                        catch (Exception)
                        {
                            Logger.Error("SocketMessageError:data=" + message);
                        }
                        if (wsMessage != null && !string.IsNullOrEmpty(wsMessage.TableSessionId))
                        {
                            if (!_tbDict.ContainsKey(wsMessage.TableSessionId))
                            {
                                _tbDict.Change(wsMessage.TableSessionId, new LockDictionary<IWebSocketConnection>());
                            }
                            if (_tbDict.ContainsKey(wsMessage.TableSessionId))
                            {
                                // Records this socket under the sender's UserIdentity so
                                // broadcasts for the table can reach it.
                                _tbDict[wsMessage.TableSessionId].Change(wsMessage.UserIdentity, socket);

                                // A first-link message only receives the current selections and
                                // changes nothing.
                                if (!wsMessage.FirstLink)
                                {
                                    if (!_tlistDict.ContainsKey(wsMessage.TableSessionId))
                                    {
                                        _tlistDict.Change(wsMessage.TableSessionId, new LockDictionary<LockDictionary<string>>());
                                    }
                                    if (!_tlistDict[wsMessage.TableSessionId].ContainsKey(wsMessage.UserIdentity))
                                    {
                                        // Only the sender's selection map is created here, so a
                                        // message naming OtherUi needs that user's map to exist
                                        // already.
                                        _tlistDict[wsMessage.TableSessionId].Change(wsMessage.UserIdentity, new LockDictionary<string>());
                                    }
                                    // A clear empties every user's selections for the table, and
                                    // the empty state is then broadcast below.
                                    if (wsMessage.Clear)
                                    {
                                        var dicts = _tlistDict[wsMessage.TableSessionId];
                                        foreach (var kvp in dicts)
                                        {
                                            var other = dicts[kvp.Key];
                                            other.Clear();
                                        }
                                    }
                                    else
                                    {
                                        // An order submission tells the table's other connected
                                        // users that it was submitted and returns without
                                        // broadcasting the selections.
                                        if (wsMessage.SubmitOrder)
                                        {
                                            foreach (var kvp in _tbDict[wsMessage.TableSessionId])
                                            {
                                                if (kvp.Key != wsMessage.UserIdentity && IsConnected(kvp.Value) && kvp.Value.IsAvailable)
                                                {
                                                    kvp.Value.Send("AlreadySubmitOrder");
                                                }
                                            }
                                            return;
                                        }
                                        else
                                        {
                                            if (wsMessage.OtherUi != null)
                                            {
                                                // Stores the message under the named other user's
                                                // map instead of the sender's, keeping only the
                                                // latest message for each dish number.
                                                if (!_tlistDict[wsMessage.TableSessionId][wsMessage.OtherUi].ContainsKey(wsMessage.DishNo))
                                                {
                                                    _tlistDict[wsMessage.TableSessionId][wsMessage.OtherUi].Change(wsMessage.DishNo, message);
                                                }
                                                else
                                                {
                                                    _tlistDict[wsMessage.TableSessionId][wsMessage.OtherUi][wsMessage.DishNo] = message;
                                                }
                                            }
                                            else
                                            {
                                                if (!_tlistDict[wsMessage.TableSessionId][wsMessage.UserIdentity].ContainsKey(wsMessage.DishNo))
                                                {
                                                    _tlistDict[wsMessage.TableSessionId][wsMessage.UserIdentity].Change(wsMessage.DishNo, message);
                                                }
                                                else
                                                {
                                                    _tlistDict[wsMessage.TableSessionId][wsMessage.UserIdentity][wsMessage.DishNo] = message;
                                                }
                                            }
                                        }
                                    }

                                    // The sender is skipped, and every other user whose socket is
                                    // open and available receives the full selection map of the
                                    // table as JSON.
                                    foreach (var kvp in _tbDict[wsMessage.TableSessionId])
                                    {
                                        if (kvp.Key != wsMessage.UserIdentity && IsConnected(kvp.Value) && kvp.Value.IsAvailable)
                                        {
                                            kvp.Value.Send(Utility.ToJson(_tlistDict[wsMessage.TableSessionId]));
                                        }
                                    }
                                }
                                else
                                {
                                    if (_tlistDict.ContainsKey(wsMessage.TableSessionId))
                                    {
                                        socket.Send(Utility.ToJson(_tlistDict[wsMessage.TableSessionId]));
                                    }
                                }
                            }
                        }
                    }
                };
            });
            Logger.Info("Socket监听启动 ws://0.0.0.0:" + port);
        }

        /// <summary>
        /// A table with selections always has a socket map, because OnMessage creates the socket
        /// map before the selection map, so the lookup of the table's sockets finds it. The empty
        /// state is sent to every recorded socket, without checking whether it is still connected.
        /// </summary>
        public static void ClearTableCache(string tableSessionId)
        {
            if (_tlistDict.ContainsKey(tableSessionId))
            {
                _tlistDict[tableSessionId].Clear();

                foreach (var kvp in _tbDict[tableSessionId])
                {
                    kvp.Value.Send(Utility.ToJson(_tlistDict[tableSessionId]));
                }
            }
        }
    }
}
