/*
 * Shows the stage progress panel of a copy scene and switches it from a "First" layout to a
 * "Second" layout after a timed half. Awake loads 13 format strings from consecutive dictionary
 * IDs (2003189 to 2003201) and binds labels under the two child roots. OnEnable subscribes to
 * guard-equipment updates, draws the stage data, starts the half-time timer, and then clears
 * SealNext. Because SealNext is read while drawing and only cleared afterwards, a timer that
 * finished earlier switches the layout on the next enable. The static helpers scan an equipment
 * attribute row for the experience-rate attribute.
 */
using System.Collections;
using System.Collections.Generic;
using Games.Item;
using Shark;
using UnityEngine;

/// <summary>
/// 封印副本界面
/// </summary>
public class SealCopySceneStageUILogic : ComponentBase
{
    #region 字段
    private GameObject m_Frist;
    private GameObject m_Second;
    UILabel m_Title;
    UILabel SealCSStage;
    UILabel SealCSKill;
    UILabel SealCSExp;
    UILabel SealCSShouHu;
    UILabel SealCSBuff;
    UILabel SealCSPotion;
    UILabel SealCSTips;
    UILabel SealCSBuff2;
    UILabel SealCSTips2;
    UILabel SealCsKill2;
    UILabel SealCSTips1;

    /// <summary>
    /// Set by the Time coroutine after the countdown and read only by UpdateCopySceneStage.
    /// </summary>
    private bool SealNext;

    /// <summary>
    /// Index map used below: 0 guard rate, 1 title, 2 kills, 3 exp, 4 buff format, 5 zero-buff
    /// text, 6 potion format, 7 zero-potion text, 8 and 9 tips, 10 second-layout kills, 11 and 12
    /// scene-specific tips.
    /// </summary>
    private string[] m_StrList;
    #endregion

    #region 方法
    public override void Awake()
    {
        m_StrList = new string[13];
        for (int i = 0; i < m_StrList.Length; i++)
        {
            m_StrList[i] = StrDictionary.GetClientDictionaryString(2003189 + i);
        }

        Init();
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent(EEventType.Event_UpdateShouHuInfo, UpdateExpShouhu);

        UpdateCopySceneStage();
        SealTick();
        SealNext = false;
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent(EEventType.Event_UpdateShouHuInfo, UpdateExpShouhu);
    }

    /// <summary>
    /// 初始化界面
    /// </summary>
    private void Init()
    {

        // Paths must exist in the prefab. A missing child makes Find return null, and the chained
        // access would then fail.
        m_Frist = transform.Find("First").gameObject;
        m_Second = transform.Find("Second").gameObject;
        m_Title = m_Frist.transform.Find("Title").GetComponent<UILabel>();
        SealCSStage = m_Frist.transform.Find("Stage").GetComponent<UILabel>();
        SealCSExp = m_Frist.transform.Find("Exp").GetComponent<UILabel>();
        SealCSKill = m_Frist.transform.Find("Kill").GetComponent<UILabel>();
        SealCSShouHu = m_Frist.transform.Find("ShouHu").GetComponent<UILabel>();
        SealCSBuff = m_Frist.transform.Find("Buff").GetComponent<UILabel>();
        SealCSPotion = m_Frist.transform.Find("Potion").GetComponent<UILabel>();
        SealCSTips = m_Frist.transform.Find("Tips").GetComponent<UILabel>();
        SealCSBuff2 = m_Second.transform.Find("Buff").GetComponent<UILabel>();
        SealCSTips2 = m_Second.transform.Find("Tips").GetComponent<UILabel>();
        SealCsKill2 = m_Second.transform.Find("Kill").GetComponent<UILabel>();
        SealCSTips1 = m_Second.transform.Find("Tips1").GetComponent<UILabel>();
    }

    /// <summary>
    /// Last displayed rate. The initial -1 can never equal a computed rate, since those are integer
    /// divisions of table values, so the first event always writes the label.
    /// </summary>
    private int nRate = -1;
    /// <summary>
    /// 更新守护经验获得情况
    /// </summary>
    private void UpdateExpShouhu()
    {
        // The local variable shadows the field. The comparison and store use this.nRate explicitly
        // so that the label is only rewritten when the rate changes.
        int nRate = GetEquipedShouHuExpRate();
        if (this.nRate == nRate) return;

        this.nRate = nRate;

        // A zero rate is wrapped in the red colour tag and any other rate in green before being
        // formatted into string 0.
        string str = (nRate == 0 ? "[ff0a0a]" : "[00c200]") + nRate;
        SealCSShouHu.text = string.Format(m_StrList[0], str);
    }

    /// <summary>
    /// 更新界面信息
    /// </summary>
    private void UpdateCopySceneStage()
    {
        SealCSData nData = GameManager.gameManager.PlayerDataPool.SealCSData;
        // Missing data or a StageTime of zero returns early, which also avoids the division below.
        if (nData == null || nData.StageTime == 0) return;
        if (nData != null)
        {
            Tab_CopySceneLimit emaxbg = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(702);
            if (emaxbg != null)
            {
                m_Title.text = emaxbg.Name;
                // Overwrites the name just assigned. The second argument is LogicTime in
                // milliseconds divided down to seconds and then by StageTime. For example, 600000
                // ms with StageTime 60 gives 10.
                m_Title.text = string.Format(m_StrList[1], nData.Stage, emaxbg.LogicTime / 1000 / nData.StageTime);
            }
            SealCSKill.text = string.Format(m_StrList[2], nData.MonsterKillNum);
            SealCSExp.text = string.Format(m_StrList[3], Utils.GetExpString(nData.Exp));

            // The buff value is shown multiplied by 10 in green. For example, Buff 3 shows "30",
            // and a zero buff uses string 5 instead.
            string str = nData.Buff == 0 ? m_StrList[5] : "[00c200]" + nData.Buff * 10;
            SealCSBuff.text = string.Format(m_StrList[4], str);

            str = nData.ExpPotion == 0 ? m_StrList[7] : "[00c200]" + nData.ExpPotion;
            SealCSPotion.text = string.Format(m_StrList[6],  str);
            SealCSTips.text = m_StrList[8];
        }

        // BG2 is resized and repositioned on every redraw, whichever layout is shown.
        transform.Find("BG2").GetComponent<UISprite>().height = 100;
        transform.Find("BG2").localPosition = new Vector3(0, -16.5F, 0);

        if (SealNext)
        {
            // Layouts are switched by scaling: First is collapsed to zero and Second is restored
            // to full size.
            m_Frist.transform.localScale = Vector3.zero;
            m_Second.transform.localScale = Vector3.one;
            string str = nData.Buff == 0 ? m_StrList[5] : "[00c200]" + nData.Buff * 10;
            SealCSBuff2.text = string.Format(m_StrList[4],  str);
            SealCSTips1.text = m_StrList[9];
            // Only scenes 1101 and 1102 set the second kill and tip labels. Any other scene leaves
            // them as they were.
            if (GameManager.gameManager.RunningScene == 1101)
            {
                SealCsKill2.text = string.Format(m_StrList[10], nData.BossKillNum, 1);
                SealCSTips2.text = m_StrList[11];
            }
            else if (GameManager.gameManager.RunningScene == 1102)
            {
                SealCsKill2.text = string.Format(m_StrList[10], nData.BossKillNum, 1);
                SealCSTips2.text = m_StrList[12];
            }
        }
    }

    /// <summary>
    /// 获取装备守护信息
    /// </summary>
    /// <returns></returns>
    public static int GetEquipedShouHuExpRate()
    {
        // Returns 0 when nothing is in the guard slot, the item has no attribute row, or none of
        // slots 0 to 5 carries attribute ID 53. Otherwise the first matching slot wins and its
        // value is divided by 100 with integer division. For example, 1550 becomes 15.
        int expRate = 0;
        CItem item = GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipedItemByComponent((int)EquipPos.ShouHu);
        if (item != null)
        {
            Tab_EquipAttr data = DataInstance<Tab_EquipAttr>.Instance.GetDataById(item.ItemId);
            if (data != null)
            {
                if (data.Attribute0ID == 53)
                {
                    expRate = data.Attribute0Value/100;
                }
                else if (data.Attribute1ID == 53)
                {
                    expRate = data.Attribute1Value/100;
                }
                else if (data.Attribute2ID == 53)
                {
                    expRate = data.Attribute2Value/100;
                }
                else if (data.Attribute3ID == 53)
                {
                    expRate = data.Attribute3Value/100;
                }
                else if (data.Attribute4ID == 53)
                {
                    expRate = data.Attribute4Value/100;
                }
                else if (data.Attribute5ID == 53)
                {
                    expRate = data.Attribute5Value/100;
                }
            }
        }

        return expRate;
    }

    /// <summary>
    /// Same slot scan as GetEquipedShouHuExpRate, but keyed by an item id supplied by the caller
    /// instead of the equipped item.
    /// </summary>
    public static int GetShouHuExpRate(int id)
    {
        int expRate = 0;
       
        Tab_EquipAttr data = DataInstance<Tab_EquipAttr>.Instance.GetDataById(id);
        if (data != null)
        {
            if (data.Attribute0ID == 53)
            {
                expRate = data.Attribute0Value / 100;
            }
            else if (data.Attribute1ID == 53)
            {
                expRate = data.Attribute1Value / 100;
            }
            else if (data.Attribute2ID == 53)
            {
                expRate = data.Attribute2Value / 100;
            }
            else if (data.Attribute3ID == 53)
            {
                expRate = data.Attribute3Value / 100;
            }
            else if (data.Attribute4ID == 53)
            {
                expRate = data.Attribute4Value / 100;
            }
            else if (data.Attribute5ID == 53)
            {
                expRate = data.Attribute5Value / 100;
            }
        }

        return expRate;
    }

    /// <summary>
    /// 计时
    /// </summary>
    private void SealTick()
    {
        //半场时间
        if (GameManager.gameManager.RunningScene == 1101)
        {
            // The countdown only runs in scene 1101 and is started through
            // StartCoroutineManager.inst rather than on this component.
            StartCoroutineManager.inst.StartCoroutine(Time());
        }
    }

    /// <summary>
    /// 半场开始倒计时
    /// </summary>
    /// <returns></returns>
    private IEnumerator Time()
    {
        // 190 one-second waits using scaled time. The coroutine only sets the flag; the layout
        // changes when UpdateCopySceneStage next runs.
        int time = 190;
        while (time > 0)
        {
            yield return new WaitForSeconds(1.0F);
            time--;
        }
        SealNext = true;
    }
    #endregion
}
