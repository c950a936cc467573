/*
 * Lists the running scene's instances as buttons, asks for confirmation when one is picked, and
 * sends a scene-change request for it. Each button's GameObject name holds its zero-based index,
 * which OnSelectMirror parses back and keeps in m_nInstSelect until the OK callback uses it.
 */
using Shark;
using Games.GlobeDefine;
using ILRuntime.CLR.Method;
using UnityEngine;


public class UISelectSceneMirror : ComponentBase
{
    GameObject m_ItemSceneMirror = null;
    UIGrid m_Grid = null;
    GameObject m_ChanelPanel;
    GameObject m_ChanelArrow;
    UIPanel m_ScrollView;
    UISprite m_BGSprite = null;
    GameObject m_Mask = null;
    int m_nInstSelect = -1;
    
    public override void Awake()
    {
        AttributeList attrList = GetAttrList();
        m_ItemSceneMirror = attrList.m_lstGameObj[0];
        m_Grid = attrList.m_lstGameObj[1].GetComponent<UIGrid>();
        m_ChanelPanel = attrList.m_lstGameObj[2];
        m_ChanelArrow = attrList.m_lstGameObj[3];
        m_Mask = attrList.m_lstGameObj[4];
        m_ScrollView = attrList.m_lstGameObj[5].GetComponent<UIPanel>();
        m_BGSprite = attrList.m_lstGameObj[6].GetComponent<UISprite>();
        UIEventListener.Get(m_Mask).onClick = CloseSelectPanel;
        Start();
    }

    void Start()
    {
        ShowSceneMirrorLst();
    }

    /// <summary>
    /// Does nothing when the server reports no instances or the running scene has no table row.
    /// </summary>
    void ShowSceneMirrorLst()
    {
        int iCount = GameManager.Instance.ServerCfg.GetCurSceneMirrorCount();
        if(iCount <= 0)
        {
            return;
        }
        var tbScene = DataInstance<Tab_SceneClass>.Instance.GetDataById(GameManager.Instance.m_RunningScene);
        if(tbScene == null)
        {
            return;
        }

        GameObject itemSceneMirrorIns = null;
        for(int i=0;i<iCount;i++)
        {
            itemSceneMirrorIns = NGUITools.AddChild(m_Grid.gameObject, m_ItemSceneMirror, false);
            itemSceneMirrorIns.GetComponent<UISprite>().height = 50;
            // Labels number instances from 1, while the object name and the id sent stay
            // zero-based.
            itemSceneMirrorIns.GetComponentInChildren<UILabel>().text = tbScene.Name + (i+1) + StrDictionary.GetClientDictionaryString(1667115);
            itemSceneMirrorIns.name = i.ToString();
            UIEventListener.Get(itemSceneMirrorIns).onClick = OnSelectMirror;
        }

        int cx = 0;
        int cy = 0;
        int cw = (int)200;//这里要写一个固定值
        int ch = (int)185;
        int gridPosY = 0;

        // Three or more instances use a 185-high background and clip region with the list moved
        // up; fewer use 135. The clip width is fixed at 200.
        if (iCount >= 3)
        {
            m_BGSprite.height = 185;
            ch = 185;
            m_ScrollView.transform.localPosition = new Vector3(0, 20, 0);
            gridPosY = 62;
        }
        else
        {
            m_BGSprite.height = 135;
            ch = 135;
            m_ScrollView.transform.localPosition = new Vector3(0, -6, 0);
            gridPosY = 42;
        }

        m_ScrollView.baseClipRegion = new Vector4(cx, cy, cw, ch);
        m_Grid.transform.localPosition = new Vector3(0, gridPosY, 0);
        m_Grid.Reposition();
    }
    void OnSelectMirror(GameObject vGo)
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        int index;
        // Ignores a name that is not a number, or an index beyond the current instance count.
        if(!int.TryParse(vGo.name,out index))
        {
            return;
        }

        if(index < 0 || index >= GameManager.Instance.ServerCfg.GetCurSceneMirrorCount())
        {
            return;
        }

        m_nInstSelect = index;

        // The confirm box calls OnClickOk; the selection list is closed either way.
        MessageBoxLogic.OpenOKCancelBox(StrDictionary.GetClientDictionaryString(30624,index+1), "", OnClickOk,null);
        CloseSelectPanel(m_Mask);

    }

    public void OnClickOk()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        // Picking the instance the player is already in only shows a tip.
        if(m_nInstSelect == GameManager.Instance.PlayerDataPool.CurSceneInstId)
        {
            MessageTipManager.ShowTips(30623);
            return;
        }

        // Movement and flight are stopped before the change request is sent.
        Singleton<ObjManager>.Instance.MainPlayer.StopMove(false);
        Singleton<ObjManager>.Instance.MainPlayer.StopFly();
        var param = new CG_ChangeSceneMirror();
        param.SceneInstId = m_nInstSelect;
        Singleton<ObjManager>.Instance.MainPlayer.ChangeScene(param);
        UIManager.CloseUI(UIInfo.SelectSceneMirror);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.SelectSceneMirror);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
    }

    /// <summary>
    /// Also the mask's click handler: hides the list if it is open and resets the arrow's rotation.
    /// </summary>
    public void CloseSelectPanel(GameObject go)
    {
        if (m_ChanelPanel.activeSelf)
        {
            m_ChanelPanel.SetActive(false);
            m_ChanelArrow.transform.localRotation = Quaternion.Euler(0, 0, 0);
        }
    }
}
