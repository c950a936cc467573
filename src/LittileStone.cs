/*
 * Shows a small gem slot in one of three states: locked, filled (Id above 0) or empty with an add
 * icon. Awake finds the add, quality and lock objects by child path and the icon, item control and
 * level label from the attribute list. InitLittleStone then switches these objects for the given
 * stone. nIndex is not read.
 */
using Games.Item;
using UnityEngine;

public class LittileStone : ComponentBase
{
    public UISprite m_ItemIcon;
    /// <summary>
    /// add物体
    /// </summary>
    public GameObject m_Addobj;
    public UIItemCtrl m_ItemCtrl;
    public GameObject m_QualityIcon;
    /// <summary>
    /// 锁物体
    /// </summary>
    public GameObject m_LockObj;
    /// <summary>
    /// 等级显示
    /// </summary>
    public UILabel m_LevelLabel;


    public override void Awake()
    {
        m_Addobj = transform.Find("Item/AddIcon").gameObject;
        m_QualityIcon = transform.Find("Item/Sprite").gameObject;
        m_LockObj = transform.Find("Item/Lock").gameObject;
        AttributeList attrList = GetAttrList();
        m_ItemIcon = attrList.m_lstGameObj[0].GetComponent<UISprite>();
     
        m_ItemCtrl = CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[1], true, null);
        m_LevelLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
    }
    /// <summary>
    /// 初始化小宝石
    /// </summary>
    /// <param name="vStone">宝石数据</param>
    /// <param name="nIndex">宝石序号（预留）</param>
    public void InitLittleStone(EquipSetStone vStone, int nIndex,bool locked)
    {
        // The early return leaves the icon, the quality sprite and the level text as the last call
        // set them.
        if (locked)
        {
            m_Addobj.SetActive(false);
            m_LockObj.SetActive(true);
            return;
        }
        else
        {

            // A positive Id is used as a Tab_CommonItem key. The icon and quality sprite are
            // turned on together, only when the icon was hidden.
            if (vStone.Id >0)
            {
                if (m_Addobj.activeSelf)
                {
                    m_Addobj.SetActive(false);
                }
                m_LockObj.SetActive(false);
                if (!m_ItemIcon.gameObject.activeSelf)
                {
                    m_ItemIcon.gameObject.SetActive(true);
                    m_QualityIcon.SetActive(true);
                }
                Shark.Tab_CommonItem commonTab = Shark.DataInstance<Shark.Tab_CommonItem>.Instance.GetDataById(vStone.Id);

                //道具展示
                CItem item = new CItem { ItemId = commonTab.Id ,ItemGuid = -1 };
                m_ItemCtrl.ChangeItem(item);
               m_LevelLabel.text = StrDictionary.GetClientDictionaryString("#{2070020}") + vStone.Level;
            }
            else
            {
                // In this branch the lock is turned off only together with turning the add icon
                // on.
                m_LevelLabel.text = string.Empty;

                if (!m_Addobj.activeSelf)
                {
                    m_Addobj.SetActive(true);
                    m_LockObj.SetActive(false);
                }
                if (m_ItemIcon.gameObject.activeSelf)
                {
                    m_ItemIcon.gameObject.SetActive(false);
                    m_QualityIcon.SetActive(false);
                }
            }

        }

    }
}
