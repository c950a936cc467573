/*
 * Shows how many chests of two kinds remain and walks the player to the nearest one on click. A
 * server sync message replaces the whole id and position list for one kind. Collect-complete
 * events remove single entries. Each change repaints that kind's count label green when entries
 * remain and red at zero. For each kind, three lists run in parallel, and handlers are registered
 * in OnEnable and removed in OnDisable and OnDestroy.
 */
using System.Collections.Generic;
using UnityEngine;
public class ChestCountInfoLogic : ComponentBase
{
    private UILabel m_LabelBigChestCount;
    private UILabel m_LabelSmlChestCount;
    /// <summary>
    /// Parallel to m_BigChestPosX and m_BigChestPosZ: index i in all three lists is one big chest,
    /// so every add and remove must touch all three at the same index. The three small-chest lists
    /// below follow the same rule.
    /// </summary>
    private List<int> m_BigChestObjId = new List<int>();
    private List<float> m_BigChestPosX = new List<float>();
    private List<float> m_BigChestPosZ = new List<float>();
    private List<int> m_SmlChestObjId = new List<int>();
    private List<float> m_SmlChestPosX = new List<float>();
    private List<float> m_SmlChestPosZ = new List<float>();
    public GameObject m_SmlChest;
    public GameObject m_BigChest;
    public GameObject m_Tip;

    /// <summary>
    /// Pulls widgets from the AttributeList by fixed slot, so the prefab's slot order must match.
    /// Game objects 0, 1 and 2 are the small chest, big chest and tip, and labels 0 and 1 are the
    /// small and big counts. Also binds both click handlers.
    /// </summary>
    void InitInspector() {
        AttributeList attr = transform.GetComponent<AttributeList>();
        m_SmlChest = attr.m_lstGameObj[0];
        m_BigChest = attr.m_lstGameObj[1];
        m_Tip = attr.m_lstGameObj[2];
        m_LabelSmlChestCount = attr.m_lstLabel[0];
        m_LabelBigChestCount = attr.m_lstLabel[1];
        UIEventListener.Get(m_SmlChest).onClick = OnClickSmallChest;
        UIEventListener.Get(m_BigChest).onClick = OnClickBigChest;
    }

    public override void Awake()
    {
        InitInspector();
        // The tip bubble shows only while the stored preference is still 0.
        m_Tip.SetActive(PlayerPreferenceData.ShownChestBubble == 0);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<Shark.GC_SyncAllGroupPointObjPos>(EEventType.Event_SyncAllGroupPointObjPos, OnEvent_SyncAllGroupPointObjPos);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SmallChestCollectComplete, OnEvent_SmallChestCollectComplete);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_BigChestCollectComplete, OnEvent_BigChestCollectComplete);
    }

    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<Shark.GC_SyncAllGroupPointObjPos>(EEventType.Event_SyncAllGroupPointObjPos, OnEvent_SyncAllGroupPointObjPos);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SmallChestCollectComplete, OnEvent_SmallChestCollectComplete);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_BigChestCollectComplete, OnEvent_BigChestCollectComplete);
    }

    public override void OnDestroy()
    {
        OnDisable();
    }

    void UpdateBigChestInfo()
    {
        m_LabelBigChestCount.text = m_BigChestObjId.Count.ToString();
        // Example: 3 entries show "3" in green, and 0 entries show "0" in red.
        m_LabelBigChestCount.color = (m_BigChestObjId.Count > 0) ? Color.green : Color.red;
    }

    void UpdateSmallChestInfo()
    {
        m_LabelSmlChestCount.text = m_SmlChestObjId.Count.ToString();
        m_LabelSmlChestCount.color = (m_SmlChestObjId.Count > 0) ? Color.green : Color.red;
    }

    void OnEvent_SyncAllGroupPointObjPos(Shark.GC_SyncAllGroupPointObjPos vMsg)
    {
        // Group ids 6021 and 6023 both feed the big-chest lists, and 6022 and 6024 feed the
        // small-chest lists; any other id is ignored. The lists are cleared and refilled, so a
        // sync replaces rather than merges. The message's id, X and Z lists must line up one to
        // one.
        if (vMsg.GroupPointId == 6021 || vMsg.GroupPointId == 6023)//大宝箱，地下大宝箱
        {
            m_LabelBigChestCount.text = vMsg.Count.ToString();
            m_BigChestObjId.Clear();
            m_BigChestPosX.Clear();
            m_BigChestPosZ.Clear();
            m_BigChestObjId.AddRange(vMsg.ObjIdList);
            m_BigChestPosX.AddRange(vMsg.ObjXPosList);
            m_BigChestPosZ.AddRange(vMsg.ObjZPosList);
            // Repaints the label from the number of ids actually stored, replacing the text just
            // set from vMsg.Count.
            UpdateBigChestInfo();
        }
        else if (vMsg.GroupPointId == 6022 || vMsg.GroupPointId == 6024)//小宝箱，地下小宝箱
        {
            m_LabelSmlChestCount.text = vMsg.Count.ToString();
            m_SmlChestObjId.Clear();
            m_SmlChestPosX.Clear();
            m_SmlChestPosZ.Clear();
            m_SmlChestObjId.AddRange(vMsg.ObjIdList);
            m_SmlChestPosX.AddRange(vMsg.ObjXPosList);
            m_SmlChestPosZ.AddRange(vMsg.ObjZPosList);
            UpdateSmallChestInfo();
        }
    }

    void OnEvent_SmallChestCollectComplete(int objId)
    {
        // Removes the first entry with this id at the same index from all three lists, keeping
        // them aligned. An id not in the list changes nothing, but the label is still refreshed.
        for (int i = 0; i < m_SmlChestObjId.Count; i++)
        {
            if (m_SmlChestObjId[i] == objId)
            {
                m_SmlChestObjId.RemoveAt(i);
                m_SmlChestPosX.RemoveAt(i);
                m_SmlChestPosZ.RemoveAt(i);
                break;
            }
        }
        UpdateSmallChestInfo();
    }

    void OnEvent_BigChestCollectComplete(int objId)
    {
        for (int i = 0; i < m_BigChestObjId.Count; i++)
        {
            if (m_BigChestObjId[i] == objId)
            {
                m_BigChestObjId.RemoveAt(i);
                m_BigChestPosX.RemoveAt(i);
                m_BigChestPosZ.RemoveAt(i);
                break;
            }
        }
        UpdateBigChestInfo();
    }

    void OnClickSmallChest(GameObject go)
    {
        // With no chest left, only a tip is shown and no path is built.
        if (m_SmlChestObjId.Count == 0)
        {
            //已经没有了
            GameManager.gameManager.MessagtTipManager.ShowTip(StrDictionary.GetClientDictionaryString(60000026));
        }
        else
        {
            // Linear search for the chest closest to the player. Chest points use Y 0 while the
            // player's full position is used. Example: with the player at the origin and chests 10
            // and 5 units away, the second pass lowers dist to 5 and index 1 wins.
            float dist = 1000000000f;
            int nearest_index = -1;
            for (int i = 0; i < m_SmlChestObjId.Count; i++)
            {
                Vector3 pos = new Vector3(m_SmlChestPosX[i], 0, m_SmlChestPosZ[i]);
                float this_dist = Vector3.Distance(pos, Singleton<ObjManager>.Instance.MainPlayer.Position);
                if (this_dist < dist)
                {
                    dist = this_dist;
                    nearest_index = i;
                }
            }

            var destPoint = new AutoSearchPoint(GameManager.gameManager.RunningScene, m_SmlChestPosX[nearest_index], m_SmlChestPosZ[nearest_index]);
            int targetObjId = m_SmlChestObjId[nearest_index];
            // The callback runs after arrival; the chest id is taken now, since a sync or collect
            // in between can shift or shrink the list.
            GameManager.gameManager.AutoSearch.BuildPath(destPoint, true, true, 2.0f, (param) =>
            {
                // On arrival the tip bubble is hidden and the preference flag is set. The chest is
                // then picked up only if an object with the saved id still exists in the scene, so
                // a chest collected on the way is skipped.
                m_Tip.SetActive(false);
                PlayerPreferenceData.ShownMineBubble = 1;
                Games.LogicObj.Obj_GroupPoint gp = Singleton<ObjManager>.Instance.FindObjGroupPointInScene(targetObjId);
                if (gp != null)
                {
                    GameManager.gameManager.GroupPointsManager.PickUpGroupPoint(gp.gameObject);
                }
            });
        }
    }

    /// <summary>
    /// Runs the same nearest-chest search and auto-path as OnClickSmallChest, over the big-chest
    /// lists.
    /// </summary>
    void OnClickBigChest(GameObject go)
    {
        if (m_BigChestObjId.Count == 0)
        {
            //已经没有了
            GameManager.gameManager.MessagtTipManager.ShowTip(StrDictionary.GetClientDictionaryString(60000026));
        }
        else
        {
            float dist = 1000000000f;
            int nearest_index = -1;
            for (int i = 0; i < m_BigChestObjId.Count; i++)
            {
                Vector3 pos = new Vector3(m_BigChestPosX[i], 0, m_BigChestPosZ[i]);
                float this_dist = Vector3.Distance(pos, Singleton<ObjManager>.Instance.MainPlayer.Position);
                if (this_dist < dist)
                {
                    dist = this_dist;
                    nearest_index = i;
                }
            }

            var destPoint = new AutoSearchPoint(GameManager.gameManager.RunningScene, m_BigChestPosX[nearest_index], m_BigChestPosZ[nearest_index]);
            int targetObjId = m_BigChestObjId[nearest_index];
            GameManager.gameManager.AutoSearch.BuildPath(destPoint, true, true, 2.0f, (param) =>
            {
                m_Tip.SetActive(false);
                PlayerPreferenceData.ShownMineBubble = 1;
                Games.LogicObj.Obj_GroupPoint gp = Singleton<ObjManager>.Instance.FindObjGroupPointInScene(targetObjId);
                if (gp != null)
                {
                    GameManager.gameManager.GroupPointsManager.PickUpGroupPoint(gp.gameObject);
                }
            });
        }
    }
}
