/*
 * Shows the boss at the front of the shared ShowAttentionList queue as a head icon plus name and
 * level, and lets the player dismiss it or travel there. An event triggers Init, which reads the
 * front id without removing it. Closing removes that entry and shows the next one, or fires the
 * close event when the queue is empty. Going requests travel to the front boss, then empties the
 * queue and closes.
 */
using System.Text;
using UnityEngine;

class WorldBossAttentionUILogic : ComponentBase
{
    private UITexture HeadIcon = null;
    private UILabel NameLabel = null;

    private WorldBossData BossData
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.WorldBossData;
        }
    }

    public override void Awake()
    {
        // Widgets are bound before handlers are registered, so Init never runs against null
        // widgets.
        InitAttr();
        OnEnable();
    }

    private void InitAttr()
    {
        AttributeList attrList = GetAttrList();
        // Widgets are bound by position: texture 0, label 0, game object 0 and buttons 0 and 1.
        HeadIcon = attrList.m_lstTexture[0];
        NameLabel = attrList.m_lstLabel[0];
        m_Button = attrList.m_lstGameObj[0];
        //前往
        UIButton closeBtn = attrList.m_lstUIButton[0];
        // Button 0, named closeBtn, is wired to the go action; button 1 closes.
        closeBtn.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnGotoBtnClick));
        //关闭界面
        UIButton closeBtn2 = attrList.m_lstUIButton[1];
        closeBtn2.GetComponent<UIButton>().onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_InitBossAttention, Init);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_InitBossAttention, Init);
    }

    public void OnCloseBtnClick()
    {
        // The front entry leaves the queue only here. Init itself only peeks at it.
        BossData.ShowAttentionList.Dequeue();
        if (BossData.ShowAttentionList.Count > 0)
        {
            Init();
        }
        else
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseBossAttentionUI);
        }
    }

    public void OnGotoBtnClick()
    {
        // The id is read before OnCloseBtnClick removes it. That call may redraw the next boss or
        // fire the close event, and the travel request, the clear and the close event still
        // follow.
        int nBossId = BossData.ShowAttentionList.Peek();
        OnCloseBtnClick();
        BossData.RequestGotoWorldBoss(nBossId);
        BossData.ShowAttentionList.Clear();
        CEventManager.Instance.FireEvent(EEventType.Event_CloseBossAttentionUI);
    }

    private GameObject m_Button;

    private void Init()
    {
        if (BossData == null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseBossAttentionUI);
            return;
        }
        // An empty queue closes the UI instead of drawing stale content.
        if (BossData.ShowAttentionList.Count <= 0)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_CloseBossAttentionUI);
            return;
        }
        int nBossId = BossData.ShowAttentionList.Peek();
        Shark.Tab_WorldBoss tab_boss = Shark.DataInstance<Shark.Tab_WorldBoss>.Instance.GetDataById(nBossId);
        // A missing boss or role row returns without closing, so the previous icon and name stay
        // on screen.
        if (tab_boss == null)
        {
            return;
        }
        Shark.Tab_RoleBaseAttr tab_Role = Shark.DataInstance<Shark.Tab_RoleBaseAttr>.Instance.GetDataById(tab_boss.Param);
        if (tab_Role == null)
        {
            return;
        }
        //model id
        Shark.Tab_CharModel tab_model = Shark.DataInstance<Shark.Tab_CharModel>.Instance.GetDataById(tab_Role.CharModelID);
        if (tab_model != null)
        {
            // The head picture is loaded only when its name is non-empty and does not contain
            // "Nil".
            if (string.IsNullOrEmpty(tab_model.HeadPic) == false && tab_model.HeadPic.Contains("Nil") == false)
            {
                GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask("Texture/BossIcon/" + tab_model.HeadPic, HeadIcon));
            }
        }
        // Builds name, then "Lv.", then level; for example, level 60 ends in "Lv.60". The pooled
        // builder is recycled after ToString.
        StringBuilder s = MyStrBuilder.Get();
        s.Append(tab_Role.Name);
        s.Append("Lv.");
        s.Append(tab_Role.Level);
        string name = s.ToString();
        MyStrBuilder.Recycle(s);
        UIManager.SetLabel(NameLabel, name);
    }
}
