/*
 * Fills one guard slot from shared battlefield data and lets a click start auto-pathing to that
 * guard. Init takes a slot index and looks up that slot's role record. It then chains table
 * lookups from role id to name, model and head picture, and queues the picture to load into the
 * texture. Level and buff text come from the camp level and are set whether or not a role record
 * exists. The click handler uses the role id kept by Init, so Init must run before a click can do
 * anything.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Shark;
using UnityEngine;

class QingXuanGuardItem : ComponentBase
{
    private GameObject m_Died;
    private UILabel m_LabName;
    private UILabel m_LabAdd;
    private UILabel m_LabLv;
    private UITexture m_TexGuard;

    private int m_RoleBaseId;

    public override void Awake()
    {
        InitInspector();
        InitVar();
        OnEnable();
    }
    
    public override void OnEnable()
    {
    }

    public override void OnDisable()
    {
    }

    public override void OnDestroy()
    {
        ResetVar();
        ResetInspector();
    }

    public void Init(int nIndex)
    {
        // The id is reset first, so a slot with no data keeps -1 and its click does nothing,
        // instead of pointing at the previous guard.
        m_RoleBaseId = -1;
        SMDBattlefieldCampRoleData data = GameManager.gameManager.PlayerDataPool.CSQingXuanData.GetCampRoleDataByIndex(nIndex);
        if (data != null)
        {
            m_RoleBaseId = data.RoleBaseId;

            // Status 1 means died. With that status the m_Died object is turned on; with any
            // other status it is turned off.
            bool bDied = (data.Status == 1);
            if (m_Died != null && m_Died.activeSelf != bDied) m_Died.SetActive(bDied);

            Shark.Tab_RoleBaseAttr dataRBAttr = Shark.DataInstance<Shark.Tab_RoleBaseAttr>.Instance.GetDataById(data.RoleBaseId);
            if (dataRBAttr != null)
            {
                // The same role id keys both the role table and the NPC table. The name label is
                // left unchanged when no NPC row exists.
                Shark.Tab_CSQXuanSNpc dataSNpc = Shark.DataInstance<Shark.Tab_CSQXuanSNpc>.Instance.GetDataById(data.RoleBaseId);
                if (dataSNpc != null)
                {
                    m_LabName.text = dataSNpc.Name;
                }
                Shark.Tab_CharModel modelCM = Shark.DataInstance<Shark.Tab_CharModel>.Instance.GetDataById(dataRBAttr.CharModelID);
                if (modelCM != null)
                {
                    // A head picture that is empty or contains Nil counts as unset and only logs
                    // an error. The texture then keeps whatever it showed before.
                    if (!String.IsNullOrEmpty(modelCM.HeadPic) && !modelCM.HeadPic.Contains("Nil"))
                    {
                        // For example, a HeadPic of X gives the path Texture/BossIcon/X. The
                        // string is taken from the pooled builder before the builder is recycled.
                        StringBuilder taskPath = MyStrBuilder.Get();
                        taskPath.Append("Texture/BossIcon/");
                        taskPath.Append(modelCM.HeadPic);
                        string strPath = taskPath.ToString();
                        MyStrBuilder.Recycle(taskPath);

                        //头像
                        GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(strPath, m_TexGuard));
                    }
                    else
                    {
                        LogModule.ErrorLog("表 Tab_CharModel ID 為 " + dataRBAttr.CharModelID + " 的數據沒有給BOSS配置頭像！請找相關策劃！");
                    }
                }
            }
        }

        Shark.Tab_BattlefieldCampLevelBuff campLvBuff = Shark.DataInstance<Shark.Tab_BattlefieldCampLevelBuff>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CSQingXuanData.CampLevel);
        // The buff list is indexed by slot: slot 2 uses entry 2 of the row for the current camp
        // level. A slot past the end of the list leaves the label as it was.
        if (campLvBuff != null && campLvBuff.BuffAddList != null && nIndex < campLvBuff.BuffAddList.Count) m_LabAdd.text = campLvBuff.BuffAddList[nIndex];

        // The level label is set on every call, even when the slot has no role data.
        m_LabLv.text = GameManager.gameManager.PlayerDataPool.CSQingXuanData.CampLevel.ToString();
    }

    #region 序列化和数据
    private void InitInspector()
    {
        AttributeList ala = GetAttrList();
        List<GameObject> objs = ala.m_lstGameObj;
        List<UIButton> btns = ala.m_lstUIButton;

        m_Died = ala.m_lstGameObj[0];
        m_LabName = ala.m_lstLabel[0];
        m_LabAdd = ala.m_lstLabel[1];
        m_LabLv = ala.m_lstLabel[2];
        m_TexGuard = ala.m_lstTexture[0];

        // The click is bound once in Awake, so repeated Init calls add no duplicate handlers.
        ala.m_lstUIButton[0].onClick.Add(new EventDelegate(OnBtnGuard));
    }

    private void InitVar()
    {
        m_RoleBaseId = -1;
    }

    private void ResetInspector()
    {
        m_Died = null;
        m_LabName = null;
        m_LabAdd = null;
        m_LabLv = null;
        m_TexGuard = null;
    }

    private void ResetVar()
    {
        m_RoleBaseId = -1;
    }

    #endregion

    #region UI响应
    private void OnBtnGuard()
    {
        GameManager.gameManager.SoundManager.PlaySoundEffect(22021);
        // An id of zero or below, including the -1 set by Init, means no guard, and the click only
        // plays the sound.
        if (m_RoleBaseId > 0)
        {
            Shark.Tab_CSQXuanSNpc dataSNpc = Shark.DataInstance<Shark.Tab_CSQXuanSNpc>.Instance.GetDataById(m_RoleBaseId);
            if (dataSNpc != null)
            {
                AutoSearchPoint point = new AutoSearchPoint(dataSNpc.SceneID, dataSNpc.PosX, dataSNpc.PosZ);
                // The path is built as a normal scene change toward the NPC's scene and X/Z
                // position, and then the guard panel is closed.
                point.ChangeSenceType = (int)(DataConstDefine.ESceneChangeType.ENormal);
                GameManager.gameManager.AutoSearch.BuildPath(point);
                UIManager.CloseUI((int)EUIID.UI_QingXuanGuard);
            }
        }
    }
    #endregion
}
