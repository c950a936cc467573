/*
 * Holds a server entry's display name, address string and index, and writes the name into the
 * label bound in Awake. ServerName must not be set before Awake has bound m_nameLabel.
 */
using UnityEngine;
using Shark;

public class SelectedServerInfo : ComponentBase
{

    public UILabel m_nameLabel = null;
    public UISprite m_stateIcon = null;
    private string m_serverName = null;
    private string m_serverIpAddress = "127.0.0.1:9080";
    private int m_index;
    private bool m_Selected = false;
    public Tab_fwqlist m_ServerList = null;

    public string ServerName
    {
        get { return m_serverName; }
        set 
        {
            m_serverName = value;
            m_nameLabel.text = value;
        }
    }
    public string ServerIP
    {
        get { return m_serverIpAddress; }
        set { m_serverIpAddress = value; }
    }
    
    public int IndexNumber
    {
        get { return m_index; }
        set { m_index = value; }
    }



    public override void Awake()
    {
        SetAttributes();
    }

    /// <summary>
    /// Takes the first label and first sprite of the attribute list as the name label and the state
    /// icon.
    /// </summary>
    void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_nameLabel = attrList.m_lstLabel[0];
        m_stateIcon = attrList.m_lstSprite[0];
    }

}
