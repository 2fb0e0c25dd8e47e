using UnityEngine;
using UnityEngine.Networking;

public class WebSocketManager : MonoBehaviour
{
    private WebSocket gameWebSocket;
    private WebSocket battleWebSocket;

    public WebSocket GameWebSocket { get { return gameWebSocket; } }
    public WebSocket BattleWebSocket { get { return battleWebSocket; } }

    void Start()
    {

    }

    //给战斗服赋值
    public void connectBattleSocket(string ip, int port)
    {
        // Connecting again replaces the field with a new socket.
        battleWebSocket = new WebSocket(new System.Uri("ws://" + ip + ":" + port + "/ws"));
        battleWebSocket.serverEnum = ServerEnum.battle;
        StartCoroutine(battleWebSocket.Connect());
    }

    //给游戏服赋值
    public void connectGameSocket(string ip, int port)
    {
        gameWebSocket = new WebSocket(new System.Uri("ws://" + ip + ":" + port + "/ws"));
        gameWebSocket.serverEnum = ServerEnum.game;
        StartCoroutine(gameWebSocket.Connect());
    }


    /// <summary>
    /// The field is set to null after closing, so isConnected then returns false and send does
    /// nothing.
    /// </summary>
    public void Close(ServerEnum serverEnum)
    {
        switch (serverEnum)
        {
            case ServerEnum.game:
                {
                    if (gameWebSocket != null)
                    {
                        gameWebSocket.Close();
                    }
                    gameWebSocket = null;
                    break;
                }
            case ServerEnum.battle:
                {
                    if (battleWebSocket != null)
                    {
                        battleWebSocket.Close();
                    }
                    battleWebSocket = null;
                    break;
                }
        }
    }

    public bool isConnected(ServerEnum serverEnum)
    {
        switch (serverEnum)
        {
            case ServerEnum.game:
                {
                    // A socket that was never created or has been closed counts as disconnected.
                    return gameWebSocket == null ? false : gameWebSocket.isConnected();
                }
            case ServerEnum.battle:
                {
                    return battleWebSocket == null ? false : battleWebSocket.isConnected();
                }
            default:
                {
                    return false;
                }
        }
    }

    public void send(ServerEnum serverEnum, byte[] buffer, uint crcCode = 0)
    {
        switch (serverEnum)
        {
            case ServerEnum.game:
                {
                    // Only the game socket receives crcCode; the battle socket is sent the buffer
                    // alone.
                    if (gameWebSocket != null)
                        gameWebSocket.Send(buffer, crcCode);
                    break;
                }
            case ServerEnum.battle:
                {
                    if (battleWebSocket != null)
                        battleWebSocket.Send(buffer);
                    break;
                }
        }
    }

    /// <summary>
    /// Drains every queued message from each connected socket; Recv returns null when the queue is
    /// empty. The game socket is drained before the battle socket, and both go to the same
    /// NetManager handler.
    /// </summary>
    public void mUpdate()
    {
        if (gameWebSocket != null && gameWebSocket.isConnected())
        {
            byte[] msg = gameWebSocket.Recv();
            while (msg != null)
            {
                NetManager.Instance.seekReceiveWS(msg);
                msg = gameWebSocket.Recv();
            }
        }

        if (battleWebSocket != null && battleWebSocket.isConnected())
        {
            byte[] msg = battleWebSocket.Recv();
            while (msg != null)
            {
                NetManager.Instance.seekReceiveWS(msg);
                msg = battleWebSocket.Recv();
            }
        }
    }



}
