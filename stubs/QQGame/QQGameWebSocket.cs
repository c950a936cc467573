// Stand-in for the QQ game hall link (a websocket to the QQ game client that hands over the
// account, takes payment requests and is told when the game exits). There is no QQ hall here:
// Start finds no hall, so IsInit stays false; a payment request is answered as unpaid.
using UnityEngine;

public class QQGameWebSocket
{
    private static QQGameWebSocket m_Instance = null;
    public static QQGameWebSocket Instance
    {
        get
        {
            if (m_Instance == null)
            {
                m_Instance = new QQGameWebSocket();
            }
            return m_Instance;
        }
    }

    // True once the hall has answered the handshake.
    public bool IsInit { get; private set; }

    public void Start()
    {
        IsInit = false;
        Debug.Log("QQGameWebSocket.Start: no QQ game hall");
    }

    public void Req_pay(string goodsParam)
    {
        Debug.Log("QQGameWebSocket.Req_pay: unpaid (" + goodsParam + ")");
    }

    public void ExitGame()
    {
        Debug.Log("QQGameWebSocket.ExitGame");
        IsInit = false;
    }
}
