/*
 * Plays the full-screen banner for a big skill when Event_PlayBigSkillEffect arrives with a skill
 * table id, and tears it down on Event_CloseBigSkilEffect. ActiceEffect reads the skill, animation
 * and close-up rows, sets the name sprites, then starts one of two coroutines. ShowSkillIcon is
 * timed by the close-up row and signals the camera UI through Event_BigSkillShowTime.
 * ShowBloodSkillIcon, for blood skills, uses a fixed hold. Both routines and CloseEffect share the
 * coroutine flags, the effect node and the 280-unit left shift that ActiceEffect undoes.
 */
using Shark;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Object = UnityEngine.Object;
using Animation = UnityEngine.Animation;
using AnimationClip = UnityEngine.AnimationClip;
using Time = UnityEngine.Time;

/// <summary>
/// 大招技能
/// </summary>
public class BigSkillEffectLogic : ComponentBase
{
    /// <summary>
    /// InitAttr fills this field and the four after it from attribute list slots 0 to 4 during
    /// Awake, so values set in the inspector are replaced; the list must hold at least five
    /// objects.
    /// </summary>
    public GameObject m_SkillNames;
    public GameObject m_SkillBg1;
    public GameObject m_SkillBg2;
    public GameObject m_EffectRoot;
    public GameObject m_NewEffect;
    public Animation m_anim;
    public AnimationClip m_clip;

    /// <summary>
    /// Hold time of the normal routine in seconds, converted from the close-up row's Time in
    /// milliseconds.
    /// </summary>
    private float m_CloseUpShotTime = 0f;

    private GameObject itemRoot01;
    /// <summary>
    /// Set by ActiceEffect and cleared when either routine reaches its end; CloseEffect checks it,
    /// and m_bSkillIcon chooses which routine to remove.
    /// </summary>
    private bool m_bCoroutine = false;

    //是否为Icon显示
    private bool m_bSkillIcon = false;

    public override void Awake()
    {
        InitAttr();
        // Holder node passed to NGUITools.GetChild and HideChildren together with m_EffectRoot.
        if (null == itemRoot01)
            itemRoot01 = UIManager.CreateEmptyNode(gameObject);
        m_SkillNames.SetActive(false);
        m_SkillBg1.SetActive(false);
        m_SkillBg2.SetActive(false);

        // Reparents the banner under the base UI root and resets its transform before any event
        // can show it.
        gameObject.transform.SetParent(UIManager.Instance().BaseUIRoot);
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.localScale = Vector3.one;
        // Both handlers are removed again in OnDestroy.
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_PlayBigSkillEffect, ActiceEffect);
        CEventManager.Instance.RegisterEvent(EEventType.Event_CloseBigSkilEffect, CloseEffect);
    }

    private void InitAttr()
    {
        AttributeList instanceList = GetAttrList();
        List<GameObject> lst = instanceList.m_lstGameObj;
        m_SkillNames = lst[0];
        m_SkillBg1 = lst[1];
        m_SkillBg2 = lst[2];

        m_EffectRoot = lst[3];
        m_NewEffect = lst[4];
        m_anim = gameObject.GetComponent<Animation>();
    }

    public override void OnDestroy()
    {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_PlayBigSkillEffect, ActiceEffect);
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_CloseBigSkilEffect, CloseEffect);
    }

    public void ActiceEffect(int vSkillTabId)
    {
        // Undoes the 280-unit left shift applied by CloseEffect or by the end of the blood
        // routine, so each play starts at the origin.
        gameObject.transform.localPosition = Vector3.zero;
        gameObject.transform.localScale = Vector3.one;
        // Both flags are set before any table lookup, so they remain set if a missing row makes
        // the method return early.
        m_bCoroutine = true;
        m_bSkillIcon = true;
        Tab_SkillEx tSkillEx = DataInstance<Tab_SkillEx>.Instance.GetDataById(vSkillTabId);
        if (tSkillEx == null)
            return;

        Transform tf = m_SkillNames.transform;
        //根据配置设置技能名称图片

        for (int i = 1; i <= tf.childCount; ++i)
        {
            // Child i-1 gets the skill's texture prefix plus i; with three children and prefix P
            // the sprites become P1, P2 and P3.
            tf.GetChild(i - 1).GetComponent<UISprite>().spriteName = tSkillEx.BigSkillTex + i.ToString();
        }

        Tab_Animation tAnimation = DataInstance<Tab_Animation>.Instance.GetDataById(tSkillEx.SatrtMotionId);
        if (tAnimation == null)
            return;

        // Blood skills clear m_bSkillIcon so CloseEffect targets the blood routine, and they skip
        // the close-up and UI-hide lookups.
        if (tSkillEx.IsBlood)
        {
            m_bSkillIcon = false;
            AddAndProcessCoroutine(ShowBloodSkillIcon());
        }
        else
        {
            Tab_CloseUpShot tCloseUpshot = DataInstance<Tab_CloseUpShot>.Instance.GetDataById(tAnimation.CloseUpShot);
            if (tCloseUpshot == null)
                return;

            // For example a Time of 1500 gives a 1.5 second hold.
            m_CloseUpShotTime = tCloseUpshot.Time / 1000f;
            AddAndProcessCoroutine(ShowSkillIcon());

            // Hide the configured UIs while the big skill plays.
            if (GfxPlayerPrefsData.BigSkillCamAnim <= 0)
            {
                // Runs under the same camera-animation setting check that makes ShowSkillIcon fire
                // Event_BigSkillShowTime.
                Tab_UISpecialHide tUIHide = DataInstance<Tab_UISpecialHide>.Instance.GetDataById(tAnimation.UISpecialHideId);
                UISpecialHideManager.Instacne.CloseUI(tUIHide);
            }
        }
    }

    private IEnumerator ShowSkillIcon()
    {
        // Marks the big skill as showing; the flag is cleared after the hold.
        GameManager.gameManager.PlayerDataPool.BigSkillTime = Time.time;
        GameManager.gameManager.PlayerDataPool.IsBigSkillShow = true;
        //开启摄像机动镜等待时间  不开启无特效  EEventType.Event_BigSkillShowTime 动镜Ugui相关
        if (GfxPlayerPrefsData.BigSkillCamAnim <= 0)
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_BigSkillShowTime, false);
        }

        int nMenPai = GameManager.gameManager.PlayerDataPool.ChangeJobId;
        // Uses the tens digit of the job id, so 23 selects case 2 and waits 0.6 s; ids outside 10
        // to 49 show the banner at once.
        switch (nMenPai / 10)
        {
            case 1:
                {
                    yield return new WaitForSeconds(0.6f);
                }
                break;
            case 2:
                {
                    yield return new WaitForSeconds(0.6f);
                }
                break;
            case 3:
                {
                    yield return new WaitForSeconds(0.6f);
                }
                break;
            case 4:
                {
                    yield return new WaitForSeconds(0.6f);
                }
                break;
        }
        NGUITools.GetChild(m_EffectRoot, itemRoot01, m_NewEffect);
        m_SkillNames.SetActive(true);
        m_SkillBg1.SetActive(true);
        m_SkillBg2.SetActive(true);

        m_anim.Play();

        // Bg2 is hidden right after the animation starts and shown again 0.1 s later.
        m_SkillBg2.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        m_SkillBg2.SetActive(true);

        yield return new WaitForSeconds(m_CloseUpShotTime);

        // Fires the event with true to end the state opened by the false call at the start.
        GameManager.gameManager.PlayerDataPool.IsBigSkillShow = false;
        if (GfxPlayerPrefsData.BigSkillCamAnim <= 0)
        {
            CEventManager.Instance.FireEvent<bool>(EEventType.Event_BigSkillShowTime, true);
        }

        m_bCoroutine = false;

        m_SkillNames.SetActive(false);
        m_SkillBg1.SetActive(false);
        m_SkillBg2.SetActive(false);

        NGUITools.HideChildren(m_EffectRoot, itemRoot01, 0);
    }

    private IEnumerator ShowBloodSkillIcon()
    {
        int nMenPai = GameManager.gameManager.PlayerDataPool.ChangeJobId;
        // Same tens-digit switch as ShowSkillIcon, except that case 1 waits only 0.3 s.
        switch (nMenPai / 10)
        {
            case 1:
                {
                    yield return new WaitForSeconds(0.3f);
                }
                break;
            case 2:
                {
                    yield return new WaitForSeconds(0.6f);
                }
                break;
            case 3:
                {
                    yield return new WaitForSeconds(0.6f);
                }
                break;
            case 4:
                {
                    yield return new WaitForSeconds(0.6f);
                }
                break;
        }
        NGUITools.GetChild(m_EffectRoot, itemRoot01, m_NewEffect);
        m_SkillNames.SetActive(true);
        m_SkillBg1.SetActive(true);
        m_SkillBg2.SetActive(true);

        m_anim.Play();

        m_SkillBg2.SetActive(false);

        yield return new WaitForSeconds(0.1f);

        m_SkillBg2.SetActive(true);

        // Fixed four second hold; this routine never touches IsBigSkillShow or
        // Event_BigSkillShowTime.
        yield return new WaitForSeconds(4.0f);

        m_bCoroutine = false;
        // Moves the banner off to the left; the next ActiceEffect resets it.
        gameObject.transform.localPosition -= new Vector3(280, 0, 0);
        m_SkillNames.SetActive(false);
        m_SkillBg1.SetActive(false);
        m_SkillBg2.SetActive(false);

        NGUITools.HideChildren(m_EffectRoot, itemRoot01, 0);
    }

    private void CloseEffect()
    {
        // m_bSkillIcon decides which routine is removed: true for the normal one, false for the
        // blood one.
        if (m_bCoroutine)
        {
            if (m_bSkillIcon)
            {
                RemoveCoroutine(ShowSkillIcon());
            }
            else
            {
                RemoveCoroutine(ShowBloodSkillIcon());
            }
        }

        // The shift is applied on every call, so repeated closes move the banner further left
        // until ActiceEffect resets it.
        gameObject.transform.localPosition -= new Vector3(280, 0, 0);
        m_SkillNames.SetActive(false);
        m_SkillBg1.SetActive(false);
        m_SkillBg2.SetActive(false);

        NGUITools.HideChildren(m_EffectRoot, itemRoot01, 0);
    }
}
