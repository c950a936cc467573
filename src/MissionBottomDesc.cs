/*
 * Runs the bottom-of-screen dialogue for a mission: Event_ShowBottomMissionDesc arms a countdown,
 * the timer-driven Update shows one story line with a speaker model and optional sound, follows
 * NextId chains line by line, and finally invokes endCallBack and hides the panel. m_fTime is the
 * shared countdown, with -1 meaning idle, while PlayNext, NextId and Playing carry the chain state
 * between Update, ShowBottomDesc and InitFakeObj. Event_HideBottomMissionDesc ends it early.
 */
using Games;
using Games.FakeObject;
using Games.GlobeDefine;
using Shark;
using UnityEngine;

// 底部对话框
public class MissionBottomDesc : ComponentBase
{
    private GameObject m_Child;
    private UILabel m_Label;
    private UILabel NameLable;
    private FakeObject FakeObj;
    private UITexture FakeTexture;

    // 每句话的等待时间
    private float DELAY_TIME = 5;
    /// <summary>
    /// Countdown decremented once per Update call; -1 means idle.
    /// </summary>
    private float m_fTime = 0;
    private int m_nMissionId = 0;
    private int CurMissionId = 0;
    private int nLastSoundId = -1;

    public delegate void EndCallBack(object nMissionId);

    public EndCallBack endCallBack;

    public override void Awake()
    {
        InitAttr();
        FakeObj = new FakeObject();
        DELAY_TIME = 5;
        // After Awake m_fTime is 0, so the first Update drops it to -1 and runs the finish branch;
        // with CurMissionId at -1 the hide does nothing and Update then stays idle.
        CurMissionId = -1;
        m_Child.SetActive(false);
        OnEnable();
        CreateUpdateTimer(UpdateTimerType.OneThousand);
    }

    private void InitAttr()
    {
        AttributeList _attr_list = GetAttrList();
        m_Label = _attr_list.m_lstLabel[0];
        NameLable = _attr_list.m_lstLabel[1];
        FakeTexture = _attr_list.m_lstTexture[0];

        m_Child = transform.Find("Panel").gameObject;
    }
    
    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowBottomMissionDesc, this.InitData);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_HideBottomMissionDesc, this.HideBottomDesc);
    }
    
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowBottomMissionDesc, this.InitData);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_HideBottomMissionDesc, this.HideBottomDesc);
    }
    
    public override void OnDestroy()
    {
        OnDisable();
        if (FakeObj != null)
        {
            FakeObj = null;
        }
    }

    private void SetDel(EndCallBack callBack)
    {
        endCallBack = callBack;
    }

    public override void Update()
    {
        if (m_fTime == -1)
            return;

        m_fTime--;

        // With BottomDelay 2, InitData sets m_fTime to 7; ticks give 6 and 5 (not below
        // DELAY_TIME), then 4 shows the line. Playing, set by InitFakeObj, keeps the remaining
        // ticks from showing it again.
        if (m_fTime > 0 && m_fTime < DELAY_TIME && !Playing)
        {
            ShowBottomDesc(CurMissionId);
        }
            
        if (m_fTime <= 0)
        {
            // At zero a chained line restarts the countdown at DELAY_TIME with Playing cleared, so
            // the next tick (4) shows the NextId line; otherwise the callback fires once and is
            // cleared before hiding.
            if (PlayNext && NextId != -1)
            {
                m_fTime += DELAY_TIME;
                Playing = false;
            }
            else
            {
                if (endCallBack != null)
                {
                    endCallBack(CurMissionId);
                    endCallBack = null;
                }
                HideBottomDesc(m_nMissionId);
            }
        }
            
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    public void InitData(int nMissionId)
    {
        Tab_MissionDictionary _data = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
        // Missions whose BottomDict is -1, or that have no row, leave any running dialogue
        // untouched.
        if (_data != null && _data.BottomDict != -1)
        {
            m_fTime = DELAY_TIME + _data.BottomDelay;
            CurMissionId = nMissionId;
            PlayNext = false;
            NextId = -1;
            Playing = false;
        }
    }

    /// <summary>
    /// 底部栏对话展示
    /// </summary>
    private void ShowBottomDesc(int nMissionId)
    {
        // Without a FakeObjRoot there is no camera texture for the speaker, so the dialogue is
        // ended instead.
        if (GameManager.gameManager.ActiveScene.FakeObjRoot == null)
        {
            HideBottomDesc(nMissionId);
            return;
        }

        // Chained lines come from NextId rather than the mission table.
        if (PlayNext && NextId != -1)
        {
            InitFakeObj(NextId);
            return;
        }
        
        Tab_MissionDictionary _data = DataInstance<Tab_MissionDictionary>.Instance.GetDataById(nMissionId);
        if (_data != null && _data.BottomDict != -1)
        {
            UIManager.Instance().CloseAllPopUI();
            UIManager.CloseAllTipUI();
            InitFakeObj(_data.BottomDict);
        }
    }

    public void InitFakeObj(int DicId)
    {
        Tab_ClientStoryTable _data = DataInstance<Tab_ClientStoryTable>.Instance.GetDataById(DicId);
        if (_data != null)
        {
            if (_data.SoundID != -1)
            {
                // Only the most recent sound id is remembered, so starting a new voiced line stops
                // the previous one.
                if (nLastSoundId != -1)
                {
                    GameManager.gameManager.SoundManager.StopSoundEffect( nLastSoundId );
                }
                nLastSoundId = _data.SoundID;
                GameManager.gameManager.SoundManager.PlaySoundEffect( _data.SoundID , 1.0f );
            }
        
            Playing = true;
            m_Label.text = _data.Story;
            m_Child.SetActive(true);
            FakeTexture.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
            if (FakeObj == null)
            {
                FakeObj = new FakeObject();
            }

            // SpeakerID -1 means the player speaks: the model id is derived from MenPai and Sex,
            // e.g. MenPai 2 and Sex 1 give 2*100+301+0 = 501, and the player's wing, equipment
            // stars and activity avatar are passed along.
            if (_data.SpeakerID == -1)
            {
                int _sprite = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
                int _sex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;
                int _id = _sprite * 100 + 301 + _sex - 1;
                FakeObj.initFakeObject(_id, GameManager.gameManager.ActiveScene.FakeObjTrans,
                    GameDefine_Globe.EFakeObjType.MainPlayer, -1, 
                    GameManager.gameManager.PlayerDataPool.WingData.WingId,
                    _sprite, 
                    GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount(), 
                    GameManager.gameManager.PlayerDataPool.OldStarCount,
                    -1, 
                    GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CurActiveActivityAvatarId,
                    EFakeObjActivityAvatarType.Type_UIShow);
                NameLable.text = ObjManager.Instance.MainPlayer.BaseAttr.RoleName;
            }
            else
            {
                FakeObj.initFakeObject(_data.SpeakerID, GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer);
                FakeObj.ShowFakeObj();
            
                NameLable.text = _data.RoleName;
            }

            // Records whether another line follows; Update reads this when the countdown reaches
            // zero.
            if (_data.NextId != -1)
            {
                PlayNext = true;
                NextId = _data.NextId;
            }
            else
            {
                PlayNext = false;
                NextId = -1;
            }
        }
        else
        {
            // A missing story row ends the chain, so Update finishes when the countdown reaches
            // zero.
            PlayNext = false;
            NextId = -1;
        }
    }

    /// <summary>
    /// 底部栏对话隐藏
    /// </summary>
    private void HideBottomDesc(int nMissionId)
    {
        // The argument is not consulted; only a positive CurMissionId lets the hide run, and the
        // hide resets it to -1, so a second hide does nothing.
        if (CurMissionId > 0)
        {
            m_Child.SetActive(false);
            m_fTime = -1;
            m_Label.text = string.Empty;
            FakeObj.HideFakeObj(true);
            CurMissionId = -1;
            PlayNext = false;
            NextId = -1;
            Playing = false;
        }
    }

    private bool PlayNext = false;
    private int NextId = -1;
    private bool Playing = false;
}
