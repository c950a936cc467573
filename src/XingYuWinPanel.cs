/*
 * Shows the victory result of this copy scene from a GC_CopySceneEnd message. Kill count, total
 * damage and a letter grade go into labels, the parent's countdown starts, and a coroutine sorts
 * the rewards by quality and reveals one every 0.2 s. Leaving sends an exit request and marks the
 * player data as quitting this scene. A tracking dot is sent only when the player leaves by hand.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Shark;
using Games.GlobeDefine;
using Games.Item;

public class XingYuWinPanel : CopyEndBasePanel
{
    #region Inspector变量
    public UIGrid m_Grid;
    public GameObject m_ItemCtrl;
    public UILabel m_killNum;
    public UILabel m_allDamage;
    public UILabel m_score;
    public UILabel m_ExitTime;

    private GameObject itemRoot01;
    #endregion Inspector变量

    #region 数据变量

    #endregion 数据变量

    #region 属性变量

    #endregion 属性变量

    public override void Awake()
    {
        SetAttributes();
    }
    /// <summary>
    /// Expects objects in the order grid, slot template, and labels in the order kill count,
    /// damage, grade, exit countdown. It also prepares the slot display flags and the root node.
    /// </summary>
    void SetAttributes()
    {
        AttributeList temp = GetAttrList();
        List<GameObject> nObjList = temp.m_lstGameObj;
        List<UILabel> nLabelList = temp.m_lstLabel;
        this.m_Grid = nObjList[0].GetComponent<UIGrid>();
        this.m_ItemCtrl = nObjList[1];
        this.m_killNum = nLabelList[0];
        this.m_allDamage = nLabelList[1];
        this.m_score = nLabelList[2];
        this.m_ExitTime = nLabelList[3];

        bsm = Utils.GetBitNumOfItemShowTypeList(3701);
        if(itemRoot01 == null) itemRoot01 = UIManager.CreateEmptyNode(gameObject);
    }

    public override void Init(PveCopyEndUI vParent, object vObjMsg)
    {
        var vMsg = vObjMsg as GC_CopySceneEnd;
        if (null == vMsg)
        {
            return;
        }
        m_parent = vParent;

        //击杀数
        m_killNum.text = vMsg.CopySceneParam.ToString();
        //造成伤害
        m_allDamage.text = Utils.GetHpString(vMsg.TotalDamage, true);

        //评级 0 ~ 6 分别为 D,C,B……SS,SSS
        m_pingJi = vMsg.PingJi; //0:D 1:C 2:B 3:A 4:S 5:SS 6:SSS
        // Grades 0 to 6 map to D up through SSS; any other value, such as 7, leaves the grade
        // label empty.
        switch(vMsg.PingJi)
        {
            case 0: m_score.text = "D"; break;
            case 1: m_score.text = "C"; break;
            case 2: m_score.text = "B"; break;
            case 3: m_score.text = "A"; break;
            case 4: m_score.text = "S"; break;
            case 5: m_score.text = "SS"; break;
            case 6: m_score.text = "SSS"; break;
            default: m_score.text = ""; break;
        }

        //显示面板
        gameObject.SetActive(true);

        //开始倒计时
        if (m_parent != null)
        {
            m_parent.StartCountDown();
        }

        // 生成道具
        StartCoroutineManager.inst.StartCoroutine(InitBoxInfo(vMsg));
    }

    /// <summary>
    /// Bubble-sorts the rewards by Tab_CommonItem quality, highest first, swapping RewardItemCount
    /// alongside so each count stays with its id; the message lists are reordered in place. Every
    /// id needs a Tab_CommonItem row because Quality is read directly. Equal qualities are never
    /// swapped, so ties keep the server order. Example: qualities 2, 5, 3 end as 5, 3, 2.
    /// </summary>
    IEnumerator InitBoxInfo(GC_CopySceneEnd vMsg)
    {
        int nMarkId = 0;
        // 按照品质排序
        for (int i = 0; i < vMsg.RewardItemId.Count - 1; i++)
        {
            for (int j = 0; j < vMsg.RewardItemId.Count - i - 1; j++)
            {
                var tabCom_1 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j]);
                var tabCom_2 = DataInstance<Tab_CommonItem>.Instance.GetDataById(vMsg.RewardItemId[j + 1]);
                if (tabCom_1.Quality < tabCom_2.Quality)
                {
                    int tmp = vMsg.RewardItemId[j+1];
                    int tmpCount = vMsg.RewardItemCount[j+1];
                    vMsg.RewardItemId[j+1] = vMsg.RewardItemId[j];
                    vMsg.RewardItemId[j] = tmp;
                    vMsg.RewardItemCount[j+1] = vMsg.RewardItemCount[j];
                    vMsg.RewardItemCount[j] = tmpCount;
                }
            }
        }
        for (int i = 0; i < vMsg.RewardItemId.Count; i++)
        {
            GameObject nObj = NGUITools.GetChild(m_Grid.gameObject, itemRoot01, m_ItemCtrl);
            CItem vCItem = new CItem();
            vCItem.ItemId = vMsg.RewardItemId[i];
            vCItem.ItemCount = vMsg.RewardItemCount[i];
            UIItemCtrl ctrl = this.CheckAndAddComp<UIItemCtrl>(nObj.transform.Find("SquareItemBig").gameObject);
            nObj.SetActive(true);
            ctrl.ChangeItem(vCItem, bsm);
            ctrl.SetBtnOnClickNoneBtnAndNoneGetPath();
            GameObject nPoint = nObj.transform.Find("EffectPoint").gameObject;
            EffectManager.Instance.CreateEffect("WSUIEffect/WS_UI_wupin_03_POP", nPoint.gameObject);
            GameManager.gameManager.SoundManager.PlaySoundEffect(21043);
            m_Grid.Reposition();
            // Each reward waits 0.2 s before the next, so n rewards take about 0.2 × (n − 1) s to
            // all appear.
            yield return new WaitForSeconds(0.2f);
        }
    }

    #region 成员函数
    /// <summary>
    /// Sends request 0 regardless of the player's team role, and does not close the parent itself.
    /// </summary>
    public override void MaskOnClck()
    {
        GameManager.gameManager.PlayerDataPool.IsQuitFromXingYuCopyScene = true;
        CG_OptOnCSEnd msg = new CG_OptOnCSEnd();
        msg.OptRequest = 0;
        NetworkSystem.Instance.SendMessage(msg);
        // CountDownEnd sets IsFromCountDown before calling here, so the dot is sent only for a
        // manual leave, and only when IsNewTiShen3 holds.
        if (!IsFromCountDown && Utils.IsNewTiShen3())
        {
            DotUtil.Inst.TishenDot(11021);
        }
    }
    #endregion

    public override void CountDownEnd()
    {
        IsFromCountDown = true;
        MaskOnClck();
    }

    public override void UpdateReturnBtnCountDownTxt(int counter)
    {
        UIManager.SetLabel(m_ExitTime, StrDictionary.GetClientDictionaryString(50403, counter));
    }

    /// <summary>
    /// Holds the grade from the last Init; it is -1 until one arrives.
    /// </summary>
    int m_pingJi = -1;
    private bool IsFromCountDown = false;
}
