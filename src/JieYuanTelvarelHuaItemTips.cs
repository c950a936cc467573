/*
 * Builds a tooltip for one JieYuan item unit. Init looks up the item's Tab_JieYuanBase row and, if
 * one is found, fills the item control, name, quality background and effect, decompose value, path
 * area and action button, then positions the panel. These steps share mData and m_EquipItem, which
 * Init sets first, and ChangePos must follow InitPath because it reads the background height
 * InitPath picks. Effects and the button are spawned from bound prefabs once and then reused.
 * CheckToClose closes the tip when a click or touch hits none of its own colliders.
 */
using Shark;
using UnityEngine;

//结缘精华物品Tips
class JieYuanTelvarelHuaItemTips : ComponentBase
{
    private JieYuanItemCtrl m_JieYuanCtrl;
    private GameObject m_Panel;
    private GameObject m_LeftRoot;
    private GameObject m_PathRoot;
    private GameObject m_BtnRoot;
    private UIWidget m_Widget;
    private GameObject m_BtnPrefab;

    private UILabel m_NameLab;
    private UILabel m_FenJieLab;
    private UILabel m_NoPathLab;
    private UISprite m_BG;
    private UISprite m_QualityBG;      //物品品质背景
    private AttributeList m_AttrList;
    private Tab_JieYuanBase mData;

    /// <summary>
    /// Set by Init before the fill steps; InitBaseInfo and InitBtnList read it and rely on it being
    /// non-null.
    /// </summary>
    private SMDJieYuanItemUnit m_EquipItem;

    //品质特效
    private GameObject m_QualityEffect_Cheng;   //橙色橙装特效
    private GameObject m_QualityEffect_Hong;    //红色橙装特效
    private GameObject m_QualityEffect_Jin;     //金色橙装特效
    private GameObject m_QualityEffect_TGHong;     //红色橙装tg
    private GameObject m_QualityEffect_TGJin;       //金色橙装tg

    /// <summary>
    /// Fixed child names given to spawned effect instances, so SetQualityEffect can find them under
    /// the quality background and reuse them instead of spawning again.
    /// </summary>
    private string m_QualityEffect_Cheng_Name;
    private string m_QualityEffect_Hong_Name;
    private string m_QualityEffect_Jin_Name;
    private string m_QualityEffect_TGHong_Name;
    private string m_QualityEffect_TGJin_Name;
    public override void Awake()
    {
        InitInspector();
    }

    /// <summary>
    /// The indices into the bound lists are fixed by the prefab's AttributeList order.
    /// </summary>
    private void InitInspector()
    {
        m_QualityEffect_Cheng_Name = "m_QualityEffect_Cheng_Name";
        m_QualityEffect_Hong_Name = "m_QualityEffect_Hong_Name";
        m_QualityEffect_Jin_Name = "m_QualityEffect_Jin_Name";
        m_QualityEffect_TGHong_Name = "m_QualityEffect_TGHong_Name";
        m_QualityEffect_TGJin_Name = "m_QualityEffect_TGJin_Name";
        m_AttrList = this.GetAttrList();
        m_JieYuanCtrl = this.CheckAndAddComp<JieYuanItemCtrl>(m_AttrList.m_lstGameObj[0]);
        m_PathRoot = m_AttrList.m_lstGameObj[1];
        m_BtnRoot = m_AttrList.m_lstGameObj[2];
        m_BtnPrefab = m_AttrList.m_lstGameObj[5];
        m_Panel = m_AttrList.m_lstGameObj[6];
        m_LeftRoot = m_AttrList.m_lstGameObj[7];
        m_QualityEffect_Cheng = m_AttrList.m_lstGameObj[8];
        m_QualityEffect_Hong = m_AttrList.m_lstGameObj[9];
        m_QualityEffect_Jin = m_AttrList.m_lstGameObj[10];
        m_QualityEffect_TGHong = m_AttrList.m_lstGameObj[11];
        m_QualityEffect_TGJin = m_AttrList.m_lstGameObj[12];
        m_NameLab = m_AttrList.m_lstLabel[0];
        m_FenJieLab = m_AttrList.m_lstLabel[1];
        m_NoPathLab = m_AttrList.m_lstLabel[2];
        m_BG = m_AttrList.m_lstSprite[0];
        m_QualityBG = m_AttrList.m_lstSprite[1];
        // Clearing first leaves the close button with exactly this one handler.
        m_AttrList.m_lstUIButton[0].onClick.Clear();
        m_AttrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnCloseBtnClick));
    }

    /// <summary>
    /// Either early return leaves labels and position as the previous Init left them.
    /// </summary>
    public void Init(Vector3 pos, bool bRight, SMDJieYuanItemUnit itemUnit)
    {
        if (itemUnit == null)
        {
            return;
        }
        m_EquipItem = itemUnit;
        mData = DataInstance<Tab_JieYuanBase>.Instance.GetDataById(itemUnit.Id);
        if (mData == null)
        {
            return;
        }
        // Order matters here, because InitPath sets m_BG.height and ChangePos reads it to clamp
        // the vertical position.
        InitBaseInfo();
        InitPath(mData.GetPathId);
        InitBtnList();
        ChangePos(pos, bRight);
    }


    //初始化基本信息
    private void InitBaseInfo()
    {
        m_JieYuanCtrl.ChangeItem(m_EquipItem.Id, true, true);
        // The same quality value picks the background sprite, the effect and the name colour.
        var strDiff = Singleton<TipsManager>.Instance.GetQualityBg(mData.Quality);
        m_QualityBG.spriteName = strDiff;

        SetQualityEffect(mData.Quality);

        // When the item's SuitId has a Tab_JieYuanSuitInfo row, the suit name is prefixed to the
        // item name; otherwise the item name stands alone.
        Tab_JieYuanSuitInfo tabData = DataInstance<Tab_JieYuanSuitInfo>.Instance.GetDataById(mData.SuitId);
        if (tabData != null)
        {
            m_NameLab.text = tabData.Name + mData.Name;
        }
        else
        {
            m_NameLab.text = mData.Name;
        }
        string strColor = Utils.GetItemNameColor(mData.Quality);
        m_NameLab.color = Utils.GetColorByString(strColor, false, 1);
        m_FenJieLab.text = mData.Decompose.ToString();
    }

    //设置特效
    private void SetQualityEffect(int nQuality)
    {
        if (m_QualityBG == null)
        {
            return;
        }
        // Every child of the quality background is hidden first, so a previous tooltip's effect
        // does not stay on. Qualities below 4 or above 6 end with nothing shown.
        for (int i = 0; i < m_QualityBG.transform.childCount; i++)
        {
            m_QualityBG.transform.GetChild(i).gameObject.SetActive(false);
        }
        if (nQuality < 4)
        {
            return;
        }

        Transform EffectTrans = null;
        if (nQuality == 4)
        {
            // Qualities 4, 5 and 6 each map to one prefab. The first call spawns it under the
            // background and renames it; later calls find the renamed child and only reactivate
            // it.
            EffectTrans = m_QualityBG.transform.Find(m_QualityEffect_Cheng_Name);
            if (EffectTrans != null)
            {
                EffectTrans.gameObject.SetActive(true);
            }
            else
            {
                EffectTrans = NGUITools.AddChild(m_QualityBG.gameObject,
                    m_QualityEffect_Cheng).transform;
                EffectTrans.name = m_QualityEffect_Cheng_Name;
                EffectTrans.gameObject.SetActive(true);
            }
        }
        else if (nQuality == 5)
        {
            EffectTrans = m_QualityBG.transform.Find(m_QualityEffect_Hong_Name);
            if (EffectTrans != null)
            {
                EffectTrans.gameObject.SetActive(true);
            }
            else
            {
                EffectTrans = NGUITools.AddChild(m_QualityBG.gameObject,
                    m_QualityEffect_Hong).transform;
                EffectTrans.name = m_QualityEffect_Hong_Name;
                EffectTrans.gameObject.SetActive(true);
            }
        }
        else if (nQuality == 6)
        {
            EffectTrans = m_QualityBG.transform.Find(m_QualityEffect_Jin_Name);
            if (EffectTrans != null)
            {
                EffectTrans.gameObject.SetActive(true);
            }
            else
            {
                EffectTrans = NGUITools.AddChild(m_QualityBG.gameObject,
                    m_QualityEffect_Jin).transform;
                EffectTrans.name = m_QualityEffect_Jin_Name;
                EffectTrans.gameObject.SetActive(true);
            }
        }
    }

    //初始化获取途径
    private void InitPath(int nGetPathId)
    {
        // With a path row, the path area is shown, the background height becomes 404 and the row's
        // NoPathID text is set. Without one, the area is hidden and the height becomes 320.
        Tab_GetPathInfo data = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(nGetPathId);
        if (data != null)
        {
            if (!m_PathRoot.activeSelf)
            {
                m_PathRoot.SetActive(true);
            }
            m_BG.height = 404;
            m_NoPathLab.text = StrDictionary.GetClientDictionaryString(data.NoPathID);
        }
        else
        {
            if (m_PathRoot.activeSelf)
            {
                m_PathRoot.SetActive(false);
            }
            m_BG.height = 320;

        }
    }

    //初始化按钮
    private void InitBtnList()
    {
        if (m_BtnRoot != null && m_BtnPrefab != null)
        {
            GameObject btnItem = null;
            // The first child of the button root is reused if present, so repeated Init calls do
            // not pile up buttons; the prefab is spawned only when the root is empty.
            if (m_BtnRoot.transform.childCount > 0)
            {
                btnItem = m_BtnRoot.transform.GetChild(0).gameObject;
            }
            else
            {
                btnItem =
                NGUITools.AddChild(m_BtnRoot, m_BtnPrefab);
            }
            if (!btnItem.activeSelf)
            {
                btnItem.SetActive(true);
            }
            TipsBtnListUILogic ilogic = this.CheckAndAddComp<TipsBtnListUILogic>(btnItem);
            ilogic.InitJieYuanBtn(m_EquipItem, false);
        }
    }

    //调整位置
    private void ChangePos(Vector3 pos, bool isRight, bool bNeedBtn = true)
    {
        int nPanelHeight = m_BG.height;
        int nLablePosX = 0;
        int nBtnPosX = 0;
        int nTwinkePosX = 0;
        // Left placement uses negative x offsets, and with bNeedBtn false all of them move 170 to
        // the right, so the label x of -357 becomes -187. Init omits bNeedBtn, so the default true
        // keeps the unshifted values.
        if (!isRight)
        {
            nLablePosX = -357;
            nBtnPosX = -84;
            nTwinkePosX = -742;
            if (!bNeedBtn)
            {
                nLablePosX += 170;
                nBtnPosX += 170;
                nTwinkePosX += 170;
            }
        }
        else
        {
            nLablePosX = 573;
            nBtnPosX = 846;
            nTwinkePosX = 188;
        }

        // Clamps y to at least the background height minus 350, which is 54 for the 404 layout and
        // -30 for the 320 layout.
        if (pos.y < nPanelHeight - 350)
        {
            pos.y = nPanelHeight - 350;
        }
        m_Panel.transform.localPosition = pos;
        // Only x is replaced on the left root and the button root; their y is kept and z is set to
        // 0.
        m_LeftRoot.transform.localPosition = new Vector3(nLablePosX, m_LeftRoot.transform.localPosition.y, 0);
        m_BtnRoot.transform.localPosition = new Vector3(nBtnPosX, m_BtnRoot.transform.localPosition.y, 0);
    }

    //检测点击是否可以关闭
    private void CheckToClose()
    {
        // Editor and standalone builds test the left mouse button, and other builds test touches.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool isNeedClosed = true;
                RaycastHit[] hits;
                var mousepos = Input.mousePosition;
                var ray = UICamera.mainCamera.ScreenPointToRay(mousepos);
                // Every collider along the ray is checked, not just the nearest. A click passing
                // through the tooltip background, a collider named TipsBtnItem or one tagged Guide
                // keeps the tip open; anything else closes it.
                hits = Physics.RaycastAll(ray);

                for (int i = 0; i < hits.Length; i++)
                {
                    var hit = hits[i];
                    if (hit.collider.gameObject == m_BG.gameObject ||
                       hit.collider.transform.name == "TipsBtnItem"
                      || hit.collider.CompareTag("Guide"))
                    {
                        isNeedClosed = false;
                        break;
                    }
                }

                if (isNeedClosed)
                {
                    this.OnCloseBtnClick();
                }
            }
        }

        else
        {
            if (Input.touchCount > 0)   //触摸屏幕
            {
                bool IsNeedClose = true;    //判断是否需要关闭tips
                for (int i = 0; i < Input.touchCount; i++)  //循环遍历触碰的手指所有点
                {
                    Touch touch = Input.GetTouch(i);
                    // Only touches in the Began or Canceled phase reach the raycast, and one
                    // moving, ended or stationary finger blocks closing for that frame.
                    if (touch.phase == TouchPhase.Moved || touch.phase == TouchPhase.Ended ||  //手指移动、抬起或静止时不关闭
                        touch.phase == TouchPhase.Stationary)
                    {
                        IsNeedClose = false;
                        break;
                    }

                    //射线检测
                    RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position));
                    for (int j = 0; j < hits.Length; j++)
                    {
                        var hit = hits[j];
                        if (hit.collider.gameObject == m_BG.gameObject ||
                            hit.collider.transform.name == "TipsBtnItem"
                          || hit.collider.CompareTag("Guide"))
                        {
                            IsNeedClose = false;
                            break;
                        }
                    }
                    if (!IsNeedClose)
                    {
                        break;
                    }
                }
                if (IsNeedClose)
                {
                    this.OnCloseBtnClick();
                }
            }
        }
    }

    //关闭
    private void OnCloseBtnClick()
    {
        // Shared by the close button and CheckToClose, and closes this tooltip by its UIInfo
        // entry.
        UIManager.CloseUI(UIInfo.TipJieYuanTelvarelHua);
    }
}
