/*
 * Shows a world server tip with the server name, top guild, top player, FanRongPoint value and
 * 1-based rank, placed next to a given point. InitPanel fills the labels and then moves the child
 * named Bg beside vPos, keeping its y from going lower than the background height minus half the
 * UIRoot manual height. Awake caches the widgets and creates a FRAME update timer. Update checks
 * for a click or touch outside m_BgIcon, which closes the TipWorldServer UI.
 */
using Shark;
using UnityEngine;

public class TipWorldServer : ComponentBase
{
    //Art
    public GameObject m_BgIcon;
    public UILabel m_ServerName;

    public UILabel m_GuildName;
    public UILabel m_PlayName;
    public UILabel m_FanRongDu;
    public UILabel m_RankNum;

    //Var
    private Shark.WorldServerInfo m_Data;

    public override void Awake()
    {
        AttributeList tmpAttrList = GetAttrList();
        m_BgIcon = tmpAttrList.m_lstGameObj[0];
        // Objects 1 to 5 must carry UILabel components; object 0 is the background that the close
        // check raycasts against.
        m_ServerName = tmpAttrList.m_lstGameObj[1].GetComponent<UILabel>();
        m_GuildName = tmpAttrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_PlayName = tmpAttrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_FanRongDu = tmpAttrList.m_lstGameObj[4].GetComponent<UILabel>();
        m_RankNum = tmpAttrList.m_lstGameObj[5].GetComponent<UILabel>();

        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public override void Update()
    {
        CheckToClose();
    }

    public override void OnDestroy()
    {
        m_BgIcon = null;
        m_ServerName = null;
        m_GuildName = null;
        m_PlayName = null;
        m_FanRongDu = null;
        m_RankNum = null;
    }

    public void InitPanel(Vector3 vPos, bool bIsRight, Shark.WorldServerInfo vInfo)
    {
        // Only InitPanel sets m_Data, and nothing else in this class reads it.
        m_Data = vInfo;
        m_ServerName.text = vInfo.ServerName;
        m_GuildName.text = vInfo.TopGuildName;
        m_PlayName.text = vInfo.TopPlayerName;
        m_FanRongDu.text = vInfo.FanRongPoint.ToString();
        m_RankNum.text = (vInfo.RankNum + 1).ToString();   //后台上报排序索引为0， 实际为排序第一 所以＋1

        UpdateSize(vPos, bIsRight);
    }

    private void UpdateSize(Vector3 vPos, bool bIsRight)
    {
        float tWidth = m_BgIcon.GetComponent<UISprite>().width;
        float tHeight = m_BgIcon.GetComponent<UISprite>().height;
       
        //偏移量

        if (bIsRight) //右
        {
            // Shifts x by half the background width toward the chosen side: width 300 and x 100
            // give 250 on the right or -50 on the left.
            vPos.x += tWidth / 2;
        }
        else
        {
            vPos.x -= tWidth / 2;
        }
        //检查界面高度
        UIRoot _uiRoot = UIRoot.list[0];
        if (_uiRoot == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }

        // With manualHeight 720 the half height is 360, so for a background height of 200 any y
        // below -160 is raised to -160.
        float tNormHeft = _uiRoot.manualHeight / 2;
        if (vPos.y + tNormHeft < tHeight)
        {
            vPos.y = tHeight - tNormHeft;
        }

        //设置Bg的偏移量
        transform.Find("Bg").localPosition = vPos;
    }

    public void CheckToClose()
    {
        //点击手机屏幕
        //判读点击的位置
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            // Desktop path: a left-button press raycasts through the UI camera; a hit on m_BgIcon
            // keeps the tip open, and any other press closes it. m_BgIcon needs a collider to be
            // hit.
            if (Input.GetMouseButtonDown(0))
            {
                bool CloseFlag = true;
                RaycastHit[] tRaycastHit;
                Vector3 clickPos = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(clickPos);
                tRaycastHit = Physics.RaycastAll(ray);
                for (int i = 0; i < tRaycastHit.Length; ++i)
                {
                    RaycastHit tHit = tRaycastHit[i];
                    if (tHit.collider.gameObject == m_BgIcon)
                    {
                        CloseFlag = false;
                        break;
                    }
                }
                //关闭界面
                if (CloseFlag)
                {
                    ClosePopEquipUI();
                }
            }
        }
        else
        {
            // Touch path: if any touch is in the Ended, Stationary or Moved phase, the tip stays
            // open. Otherwise a touch that hits m_BgIcon keeps it open, so it closes only when all
            // touches are in Began or Canceled and none hits the background.
            if (Input.touchCount > 0)
            {
                bool CloseFlag = true;
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch tTouch = Input.GetTouch(i);
                    if (tTouch.phase == TouchPhase.Ended || tTouch.phase == TouchPhase.Stationary ||
                        tTouch.phase == TouchPhase.Moved)
                    {
                        CloseFlag = false;
                        break;
                    }

                    RaycastHit[] tRaycastHit = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(tTouch.position));
                    for (int j = 0; j < tRaycastHit.Length; ++j)
                    {
                        RaycastHit tHit = tRaycastHit[j];
                        if (tHit.collider.gameObject == m_BgIcon)
                        {
                            CloseFlag = false;
                            break;
                        }
                    }

                    if (CloseFlag == false)
                    {
                        break;
                    }
                }

                //关闭界面
                if (CloseFlag)
                {
                    ClosePopEquipUI();
                }
            }
        }
    }

    public void ClosePopEquipUI()
    {
        // Called from both input paths; closes the whole tip by its EUI id.
        UIManager.CloseUI((int)EUI.TipWorldServer);
    }
}
