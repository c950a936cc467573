/*
 * Tooltip for a ShengLing skill. Init fills the icon, name, level text and one or two description
 * sections from Tab_PassiveSkillBase; UpdateSize then sets the background height and clamps the
 * position inside the UI root. ScaleEffect anchors the content to the left or right edge and
 * scales it in with a TweenScale. Awake binds the widgets and starts a per-frame update whose
 * CheckToClose closes the tooltip on any press outside the background; m_IsJustOne, set by Init,
 * tells UpdateSize whether the second section counts toward the height.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using Shark;

public class TipShengLingSkillItem : ComponentBase
{
    /// <summary>
    /// True when only the first description section is shown; UpdateSize reads it, so Init sets it
    /// in every branch before calling UpdateSize.
    /// </summary>
    bool m_IsJustOne = false;

    private UISprite m_SkillIcon;
    private UILabel m_SkillName;
    private UILabel m_SKillLimit;
    private GameObject m_SkillRoot1;
    private UILabel m_SkillDesc1;
    private UILabel m_DescLabel1;
    private GameObject m_SkillRoot2;
    private UILabel m_SkillDesc2;
    private UILabel m_DescLabel2;
    private UIWidget m_AnchorWidget;
    private UISprite m_BgIcon;


    private void InitInspector()
    {
        // Indices 0 to 10 of the AttributeList are fixed, so reordering the prefab's list shifts
        // every widget.
        var List = transform.GetComponent<AttributeList>().m_lstGameObj;
        m_SkillIcon = List[0].GetComponent<UISprite>();
        m_SkillName = List[1].GetComponent<UILabel>();
        m_SKillLimit = List[2].GetComponent<UILabel>();
        m_SkillRoot1 = List[3];
        m_SkillDesc1 = List[4].GetComponent<UILabel>();
        m_DescLabel1 = List[5].GetComponent<UILabel>();
        m_SkillRoot2 = List[6];
        m_SkillDesc2 = List[7].GetComponent<UILabel>();
        m_DescLabel2 = List[8].GetComponent<UILabel>();
        m_AnchorWidget = List[9].GetComponent<UIWidget>();
        m_BgIcon = List[10].GetComponent<UISprite>();
    }


    /// <summary>
    /// On the right side the pivot becomes TopLeft and every child moves half the widget width to
    /// the right; on the left side it becomes TopRight and children move half the width to the
    /// left. The tween then scales from zero to full size in 0.25 s, ignoring Time.timeScale.
    /// </summary>
    private void ScaleEffect(bool bIsRight)
    {
        if (m_AnchorWidget != null)
        {
            if (bIsRight)
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopLeft;
                for (int i = 0; i < m_AnchorWidget.transform.childCount; i++)
                {
                    m_AnchorWidget.transform.GetChild(i).localPosition = new Vector3(m_AnchorWidget.width / 2, 0, 0);
                }
            }
            else
            {
                m_AnchorWidget.pivot = UIWidget.Pivot.TopRight;
                for (int i = 0; i < m_AnchorWidget.transform.childCount; i++)
                {
                    m_AnchorWidget.transform.GetChild(i).localPosition = new Vector3(-m_AnchorWidget.width / 2, 0, 0);
                }
            }

            // Reuses any TweenScale already on the widget, so repeated setup does not stack
            // components.
            TweenScale ts = m_AnchorWidget.gameObject.GetComponent<TweenScale>();
            if (ts == null)
            {
                ts = m_AnchorWidget.gameObject.AddComponent<TweenScale>();
            }

            ts.from = Vector3.zero;
            ts.to = new Vector3(1, 1, 1);
            ts.style = UITweener.Style.Once;
            ts.duration = 0.25f;
            ts.delay = 0;
            ts.ignoreTimeScale = true;

            // 不要修改 = =!
            ts.animationCurve = new AnimationCurve(
                    new Keyframe(0, 0.001708984f, 2.513753f, 2.513753f),
                    new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f),
                    new Keyframe(1f, 1f, 0.09053117f, 0.09053117f)
            );
        }
    }

    public override void Awake()
    {
        this.InitInspector();
        OnEnable();


        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    public override void Update()
    {
        this.CheckToClose();
    }

    public void Init(Vector3 pos, bool bIsRight, bool bIsLock, Tab_ShengLingSkill vData)
    {
        // Runs before the data lookup, so an unknown skill id still gets the anchor and tween set
        // up; on the early return the labels keep their old text and UpdateSize is skipped.
        this.ScaleEffect(bIsRight);

        Tab_PassiveSkillBase kData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vData.PassiveSkillId);
        if (kData == null)
        {
            return;
        }

        UIManager.SetSkillIcon(m_SkillIcon, kData.Icon);
        m_SkillName.text = kData.Name;

        if (bIsLock)
        {
            m_SKillLimit.text = StrDictionary.GetClientDictionaryString(1662360);
        }
        else
        {
            // Pooled builder; it goes back through Recycle only after ToString has produced the
            // text.
            StringBuilder sb = MyStrBuilder.Get();
            sb.Append("Lv.");
            sb.Append(vData.SkillLevel);
            string content = sb.ToString();
            MyStrBuilder.Recycle(sb);
            m_SKillLimit.text = content;
        }


        int nMaxLevel = 0;
        Tab_PassiveSkillBase kNextData = null;
        // nMaxLevel is the level of the last consecutive id found, and kNextData is that last
        // entry.
        bool IsMax = IsFullLevel(vData, out nMaxLevel, out kNextData);

        // Both sections start hidden so each branch below only switches on what it shows.
        m_SkillRoot1.SetActive(false);
        m_SkillRoot2.SetActive(false);

        // Locked skills show the current description first, then the max level with the top
        // entry's description, or the current one if no later entry exists.
        if (bIsLock)
        {
            m_IsJustOne = false;

            m_SkillRoot1.SetActive(true);
            m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662361);
            m_DescLabel1.text = StrDictionary.GetClientDictionaryString(kData.SkillDescId);

            m_SkillRoot2.SetActive(true);
            m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662362) + nMaxLevel;
            m_DescLabel2.text = StrDictionary.GetClientDictionaryString((kNextData != null ? kNextData : kData).SkillDescId);
        }
        else
        {
            if (IsMax) //如果技能全满级，就只显示当前的技能描述
            {
                m_IsJustOne = true;
                m_SkillRoot1.SetActive(true);
                m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662363) + vData.SkillLevel;
                m_DescLabel1.text = StrDictionary.GetClientDictionaryString(kData.SkillDescId);
            }
            else
            {
                m_IsJustOne = false;
                m_SkillRoot1.SetActive(true);
                m_SkillDesc1.text = StrDictionary.GetClientDictionaryString(1662363) + vData.SkillLevel;
                m_DescLabel1.text = StrDictionary.GetClientDictionaryString(kData.SkillDescId);

                // Example with one id per level: a level-4 skill at id N whose table ends at N+1
                // gets nMaxLevel 5, so 4+1 equals 5 and the max-level text with kNextData is
                // shown. A level-3 skill with N+1 and N+2 also gets nMaxLevel 5, so the else
                // branch loads id N+1 and labels it level 4.
                if (vData.SkillLevel + 1 == nMaxLevel)
                {
                    m_SkillRoot2.SetActive(true);
                    m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662362) + nMaxLevel;
                    m_DescLabel2.text = StrDictionary.GetClientDictionaryString(kNextData.SkillDescId);
                }
                else
                {
                    // The kNextData from IsFullLevel is the last entry in the chain, so the
                    // immediately following id is fetched here.
                    kNextData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(vData.PassiveSkillId + 1);
                    m_SkillRoot2.SetActive(true);
                    m_SkillDesc2.text = StrDictionary.GetClientDictionaryString(1662364) + (vData.SkillLevel + 1);
                    m_DescLabel2.text = StrDictionary.GetClientDictionaryString(kNextData.SkillDescId);
                }
            }
        }

        UpdateSize(pos, bIsRight);
    }

    /// <summary>
    /// Walks ids PassiveSkillId+1, +2 and so on while the table has entries, adding one level per
    /// id, for at most 100 steps. The skill counts as full when not even PassiveSkillId+1 exists;
    /// then nLevel equals SkillLevel and vNextData stays null. This relies on each level sitting at
    /// the next consecutive id.
    /// </summary>
    private bool IsFullLevel(Tab_ShengLingSkill vData, out int nLevel, out Tab_PassiveSkillBase vNextData)
    {
        bool Result = false;
        vNextData = null;

        nLevel = vData.SkillLevel;
        int nPassiveSkillId = vData.PassiveSkillId + 1;
        for (int i = 0; i < 100; i++)
        {
            Tab_PassiveSkillBase kNextData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(nPassiveSkillId);
            if (kNextData == null)
            {
                break;
            }
            else
            {
                vNextData = kNextData;
                nPassiveSkillId++;
                nLevel++;
            }
        }

        if (vData.SkillLevel == nLevel)
        {
            Result = true;
        }

        return Result;
    }

    /// <summary>
    /// Height is 175 plus the first description, plus 15 + 25 + the second description when two
    /// sections show, plus a 25 margin; e.g. descriptions 60 and 40 high give 175+60+15+25+40+25 =
    /// 340.
    /// </summary>
    public void UpdateSize(Vector3 pos, bool bIsRight)
    {
        int nWidth = m_BgIcon.width;
        int nHeight = 175;

        if (m_IsJustOne)
        {
            nHeight += m_DescLabel1.height;
        }
        else
        {
            nHeight += m_DescLabel1.height;
            nHeight += 15;
            // Places the second section 40 units below the end of the first description, matching
            // the 15 + 25 added to the height.
            m_SkillRoot2.transform.localPosition = new Vector3(0, -(m_DescLabel1.height + 15 + 25));
            nHeight += 25;
            nHeight += m_DescLabel2.height;
        }
        nHeight += 25;

        // Moves pos by half the background width toward the chosen side; integer division drops
        // the odd unit of an odd width.
        if (bIsRight)
        {
            pos.x += (nWidth / 2);
        }
        else
        {
            pos.x -= (nWidth / 2);
        }
        m_BgIcon.height = nHeight;

        UIRoot RootUI = UIRoot.list[0];
        if (RootUI == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }

        // Half of the root's manual height, computed with integer division. If pos.y plus this
        // half is below the background height, pos.y is raised to height minus half; e.g.
        // manualHeight 720, height 340 and pos.y -100 give 260 < 340, so pos.y becomes -20.
        float fHeight = RootUI.manualHeight / 2;
        if (pos.y + fHeight < m_BgIcon.height)
        {
            pos.y = m_BgIcon.height - fHeight;
        }

        // Only the right-hand case is clamped: pos.x plus half the width may not exceed half the
        // root's manual width.
        float fWidth = RootUI.manualWidth / 2;
        if (bIsRight)
        {
            if (pos.x + nWidth / 2 > fWidth)
            {
                pos.x = fWidth - (nWidth / 2);
            }
        }
        transform.localPosition = pos;
    }


    /// <summary>
    /// Closes on a press that hits anything but the background sprite's collider. With a mouse,
    /// only the left-button-down frame is checked. With touch, any touch in the Moved, Ended or
    /// Stationary phase cancels closing for the frame, so only touches in their first frame outside
    /// the background close the tooltip.
    /// </summary>
    public void CheckToClose()
    {
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                Vector3 pos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(pos);
                RaycastHit[] hits = Physics.RaycastAll(ray);


                bool bIsClose = true;
                foreach (RaycastHit hit in hits)
                {
                    if (hit.collider.gameObject == m_BgIcon.gameObject)
                    {
                        bIsClose = false;
                        break;
                    }
                }

                if (bIsClose)
                {
                    ClosePopItemUI();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool bIsClose = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch kT = Input.GetTouch(i);
                    if (kT.phase == TouchPhase.Moved || kT.phase == TouchPhase.Ended || kT.phase == TouchPhase.Stationary)
                    {
                        bIsClose = false;
                        break;
                    }
                    Ray ray = UICamera.mainCamera.ScreenPointToRay(kT.position);
                    RaycastHit[] hits = Physics.RaycastAll(ray);


                    foreach (var hit in hits)
                    {
                        if (hit.collider.gameObject == m_BgIcon.gameObject)
                        {
                            bIsClose = false;
                            break;
                        }
                    }

                    if (!bIsClose)
                    {
                        break;
                    }
                }


                if (bIsClose)
                {
                    ClosePopItemUI();
                }
            }
        }
    }

    public void ClosePopItemUI()
    {
        UIManager.CloseUI(UIInfo.TipShengLingSkillItem, true);
    }
}
