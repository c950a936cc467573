/*
 * Opens a pet panel that shows a render-texture model of the main player, three background
 * effects, and enter and close buttons. Awake runs Init first because Init fills the fields Awake
 * then uses. The first opening waits for the fade-in before showing the effects; later openings
 * show them at once.
 */
using Common;
using Games;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.LogicObj;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PetCriticalUILogic : ComponentBase
{
    private AttributeList m_attrlist;
    List<GameObject> m_Effects;
    UILabel Desc = null;
    UITexture FakeTex = null;

    //假对象
    FakeObject m_FakeObj = new FakeObject();
    UIPanel m_Panel;
    public override void Awake()
    {
        Init();
        
        // Alpha starts at 0 so the fade-in can be detected; ShowEffectDelay polls until it reaches
        // 1.
        m_Panel = gameObject.GetComponent<UIPanel>();
        m_Panel.alpha = 0;
        FakeTex.mainTexture = GameManager.gameManager.ActiveScene.FakeObjRoot.GetComponent<Camera>().targetTexture;
        // The flag is read and then cleared, so only the first opening waits for the fade.
        bool isFirst = GameManager.gameManager.PlayerDataPool.PetData.IsFirstClick;
        GameManager.gameManager.PlayerDataPool.PetData.IsFirstClick = false;
        if (isFirst)
        {
            StartCoroutineManager.inst.StartCoroutine(ShowEffectDelay());
        }
        else
        {
            ShowEffect();
        }
    }

    //整个界面淡入后才显示拉镜头的特效
    IEnumerator ShowEffectDelay()
    {
        // Checked once per frame until the panel is fully opaque.
        while(m_Panel.alpha != 1)
        {
            yield return new WaitForEndOfFrame();
        }
        ShowEffect();
    }

    //显示背景特效
    void ShowEffect()
    {
        for (int i = 0; i < m_Effects.Count; i++)
        {
            m_Effects[i].SetActive(true);
        }
    }

    void Init()
    {
        m_attrlist = GetAttrList();
        // Slot order in the attribute list matters: 0 is the label, 1 the texture and 2 to 4 the
        // effects; button 0 is enter and button 1 is close.
        Desc = ((GameObject)m_attrlist.m_lstGameObj[0]).GetComponent<UILabel>();
        FakeTex = ((GameObject)m_attrlist.m_lstGameObj[1]).GetComponent<UITexture>();
        m_Effects = new List<GameObject>();
        m_Effects.Add(((GameObject)m_attrlist.m_lstGameObj[2]));
        m_Effects.Add(((GameObject)m_attrlist.m_lstGameObj[3]));
        m_Effects.Add(((GameObject)m_attrlist.m_lstGameObj[4]));
        m_attrlist.m_lstUIButton[0].onClick.Add(new EventDelegate(OnEnterBtnClick));
        m_attrlist.m_lstUIButton[1].onClick.Add(new EventDelegate(OnCloseBtnClick));

        m_FakeObj.initFakeObject(
            999,
            GameManager.gameManager.ActiveScene.FakeObjTrans,
            GameDefine_Globe.EFakeObjType.MainPlayer,
            -1,
            -1,
            -1,
            -1,
            -1,
            -1,
            -1,
            EFakeObjActivityAvatarType.Type_UIShow,
            null,
            null,
            -1,
            -1,
            MODEL_BG_TYPE.NONE,
            RENDER_MODE.RDTEX,
            ROTATE_TYPE.NONE
        );

    }

    public override void OnDestroy()
    {
        // Hides the fake model when this panel is destroyed.
        if ( m_FakeObj != null )
        {
            m_FakeObj.HideFakeObj(true);
        }
    }

    public void OnEnterBtnClick()
    {
        // Blocked until bit 17 of the function-open flags is set; otherwise a tip is shown and
        // this panel stays open.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, 17))
        {
            MessageTipManager.ShowTips(37019);
            return;
        }
        UIManager.CloseUI(UIInfo.PetCritical, true);
        UIManager.ShowUI(UIInfo.PetCriticalInfoPannel);
        
    }

    public void OnCloseBtnClick()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22002, 1);
        UIManager.CloseUI(UIInfo.PetCritical, true);
    }
}
