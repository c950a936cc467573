/*
 * A single passive-skill slot. InitItem finds the icon and lock widgets on first use, shows the
 * skill's icon, and hides the lock once the player's total trait strengthen level reaches the
 * skill's UnLockLevel. Clicking the slot opens a tip window and fires an event with the skill row
 * and a position at the icon's corner.
 */
using Shark;
using UnityEngine;

public class TeZhiSkillItem : ComponentBase
{
    
    #region 控件变量
    UISprite m_SkillIcon;
    GameObject m_LockObj;
    #endregion

    #region 逻辑变量

    Tab_XingHunTeZhiPassiveSkill m_Data;
    #endregion

    public void InitItem(Tab_XingHunTeZhiPassiveSkill vData)
    {
        if (m_SkillIcon == null)
        {
            m_SkillIcon = transform.Find("SillPrefab/Icon").GetComponent<UISprite>();
        }
        if (m_LockObj == null)
        {
            m_LockObj = transform.Find("SillPrefab/Lock").gameObject;
        }
        
        // The click list is cleared before the handler is added, so calling InitItem again on the
        // same slot still leaves exactly one handler.
        GetComponent<UIButton>().onClick.Clear();
        GetComponent<UIButton>().onClick.Add(new EventDelegate(ItemBtnOnClick));
        m_Data = vData;
        Tab_PassiveSkillBase skillData = DataInstance<Tab_PassiveSkillBase>.Instance.GetDataById(m_Data.PassiveSkillId);
        // If the passive-skill row is missing, m_Data is already updated but the icon and lock
        // keep their previous state.
        if (skillData == null)
        {
            return;
        }
        UIManager.SetSkillIcon(m_SkillIcon, skillData.Icon);
        if (m_LockObj != null)
        {
            int tLvl = GameManager.gameManager.PlayerDataPool.XingHunData.GetAllTeZhiStrengthLvl();
            // With a total level of 12 and an UnLockLevel of 10, the lock is hidden.
            if (tLvl >= vData.UnLockLevel)
            {
                m_LockObj.SetActive(false);
            }
            else
            {
                m_LockObj.SetActive(true);
            }
        }
    }

    public void ItemBtnOnClick()
    {
        // The slot's world position is converted into the first UIRoot's local space, then moved
        // left by half the icon width and up by half its height.
        Vector3 pos = UIRoot.list[0].transform.InverseTransformPoint(transform.position);
        pos.x -= m_SkillIcon.width / 2f;
        pos.y += m_SkillIcon.height / 2f;
        // The event is fired in the show callback, so the tip window exists before it receives the
        // captured skill row and position.
        UIManager.ShowUI(UIInfo.TipTeZhiSkillItem, 
            delegate (bool bSync, object[] objArray)
            { CEventManager.Instance.FireEvent(EEventType.Event_InitTeZhiSkillTip, m_Data, pos); });
    }
}
