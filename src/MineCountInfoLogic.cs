/*
 * Tracks how many big and small mine resources remain in the scene and sends the player to the
 * nearest one when its button is clicked. The mine lists are filled by a group-point sync event,
 * shrink as collect-complete events arrive, and each change is pushed to a count label. A click
 * picks the closest stored position, paths the player there through AutoSearch, and on arrival
 * picks up the matching group point and hides the first-use tip for good.
 */
using System.Collections.Generic;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using UnityEngine;

public class MineCountInfoLogic : ComponentBase
{
    /// <summary>
    /// Row id looked up in Tab_WorldBoss by UpdateBigMineInfo to decide whether the big-mine button
    /// is shown.
    /// </summary>
    private int m_BossId = 899;

    private UILabel m_LabelBigMineCount;
    /// <summary>
    /// m_BigMineObjId, m_BigMinePosX and m_BigMinePosZ are parallel lists: entry i of each
    /// describes the same mine, so every add, clear and removal must touch all three at the same
    /// index.
    /// </summary>
    private List<int> m_BigMineObjId = new List<int>();
    private List<float> m_BigMinePosX = new List<float>();
    private List<float> m_BigMinePosZ = new List<float>();

    private UILabel m_LabelSmlMineCount;
    /// <summary>
    /// Parallel lists for small mines, kept aligned exactly like the big-mine lists.
    /// </summary>
    private List<int> m_SmlMineObjId = new List<int>();
    private List<float> m_SmlMinePosX = new List<float>();
    private List<float> m_SmlMinePosZ = new List<float>();

    public GameObject m_SmlMinor;
    public GameObject m_BigMinor;
    public GameObject m_Tip;

    /// <summary>
    /// Binds fields by fixed positions in the AttributeList on this transform (objects 0 small
    /// button, 1 big button, 2 tip; labels 0 small, 1 big), so reordering that list in the prefab
    /// swaps the wiring.
    /// </summary>
    private void InitInspector()
    {
        AttributeList _attr_list = transform.GetComponent<AttributeList>();

        m_SmlMinor = _attr_list.m_lstGameObj[0];
        m_BigMinor = _attr_list.m_lstGameObj[1];
        m_Tip = _attr_list.m_lstGameObj[2];
        m_LabelSmlMineCount = _attr_list.m_lstLabel[0];
        m_LabelBigMineCount = _attr_list.m_lstLabel[1];

        UIEventListener _UIEventListener1 = UIEventListener.Get(m_SmlMinor);
        _UIEventListener1.onClick = OnClickSmallMinor;


        UIEventListener _UIEventListener2 = UIEventListener.Get(m_BigMinor);
        _UIEventListener2.onClick = OnClickBigMinor;
        
    }

    public override void Awake()
    {
        InitInspector();
        // The tip bubble stays visible only until the player has once reached a mine through
        // either button, which sets ShownMineBubble to 1.
        m_Tip.SetActive(PlayerPreferenceData.ShownMineBubble == 0);
    }

    public override void OnEnable()
    {
        CEventManager.Instance.RegisterEvent<GC_SyncAllGroupPointObjPos>(EEventType.Event_SyncAllGroupPointObjPos,this.OnEvent_SyncAllGroupPointObjPos);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_SmallMineCollectComplete, this.OnEvent_SmallMineCollectComplete);
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_BigMineCollectComplete, this.OnEvent_BigMineCollectComplete);

    }
    
    public override void OnDisable()
    {
        CEventManager.Instance.UnRegisterEvent<GC_SyncAllGroupPointObjPos>(EEventType.Event_SyncAllGroupPointObjPos, this.OnEvent_SyncAllGroupPointObjPos);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_SmallMineCollectComplete, this.OnEvent_SmallMineCollectComplete);
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_BigMineCollectComplete, this.OnEvent_BigMineCollectComplete);

    }
    
    public override void OnDestroy()
    {
        OnDisable();
    }


    private void UpdateBigMineInfo()
    {
        // If the table has no row for m_BossId the method returns before the big label is
        // refreshed, so the label keeps its previous text and colour.
        Tab_WorldBoss _data = DataInstance<Tab_WorldBoss>.Instance.GetDataById(m_BossId);
        if (_data == null)
        {
            return;
        }
        int _gx;                              
        int _bossCount                       
                 = GameManager.gameManager.PlayerDataPool.WorldBossData.GetWorldBossTireCount(_data.Tired, out _gx);
        // The button is shown only when the out value _gx exceeds the returned count; for example
        // _gx 3 with count 3 hides it, _gx 3 with count 2 shows it.
        m_BigMinor.SetActive(_gx > _bossCount);
        m_LabelBigMineCount.text = m_BigMineObjId.Count.ToString();
        // Green while at least one mine remains, red at zero.
        m_LabelBigMineCount.color = m_BigMineObjId.Count > 0 ? Color.green : Color.red;
    }

    private void UpdateSmallMineInfo()
    {
        m_LabelSmlMineCount.text = m_SmlMineObjId.Count.ToString();
        m_LabelSmlMineCount.color = m_SmlMineObjId.Count > 0 ? Color.green : Color.red;
    }

    //开场会八荒资源数据
    private void OnEvent_SyncAllGroupPointObjPos(GC_SyncAllGroupPointObjPos vMsg)
    {
        // Only group points 6005 (big) and 6006 (small) are handled; any other id is ignored. Each
        // sync replaces the whole list set rather than merging, and the three incoming lists are
        // expected to have equal length.
        if (vMsg.GroupPointId == 6005)
        {
            m_LabelBigMineCount.text = vMsg.Count.ToString();
            m_BigMineObjId.Clear();
            m_BigMinePosX.Clear();
            m_BigMinePosZ.Clear();
            m_BigMineObjId.AddRange(vMsg.ObjIdList);
            m_BigMinePosX.AddRange(vMsg.ObjXPosList);   
            m_BigMinePosZ.AddRange(vMsg.ObjZPosList); 
            UpdateBigMineInfo();
        }
        else if (vMsg.GroupPointId == 6006)
        {
            m_LabelSmlMineCount.text = vMsg.Count.ToString();
            m_SmlMineObjId.Clear();
            m_SmlMinePosX.Clear();
            m_SmlMinePosZ.Clear();
            m_SmlMineObjId.AddRange(vMsg.ObjIdList);
            m_SmlMinePosX.AddRange(vMsg.ObjXPosList);   
            m_SmlMinePosZ.AddRange(vMsg.ObjZPosList); 
            UpdateSmallMineInfo();
        }
    }

    //小资源变化
    private void OnEvent_SmallMineCollectComplete(int objId)
    {
        // Removes only the first matching entry; an id not in the list leaves the lists unchanged,
        // but the label is still refreshed.
        for (int i = 0; i < m_SmlMineObjId.Count; i++)
        {
            if (m_SmlMineObjId[i] == objId)
            {
                m_SmlMineObjId.RemoveAt(i);
                m_SmlMinePosX.RemoveAt(i);
                m_SmlMinePosZ.RemoveAt(i);
                break;
            }
        }

        UpdateSmallMineInfo();
    }

    //大资源变化
    private void OnEvent_BigMineCollectComplete(int objId)
    {
        for (int i = 0; i < m_BigMineObjId.Count; i++)
        {
            if (m_BigMineObjId[i] == objId)
            {
                m_BigMineObjId.RemoveAt(i);
                m_BigMinePosX.RemoveAt(i);
                m_BigMinePosZ.RemoveAt(i);
                break;
            }
        }

        UpdateBigMineInfo();
    }
    
    //点击小资源
    private void OnClickSmallMinor(GameObject go)
    {
        if (m_SmlMineObjId.Count == 0)
        {
            GameManager.gameManager.MessagtTipManager.ShowTip(StrDictionary.GetClientDictionaryString(60000028));
            return;
        }
        // Linear nearest search; strict < keeps the earliest index on ties. Each mine is placed at
        // y 0 while the player keeps its real height, but that height difference is the same for
        // every candidate, so the ranking matches ground distance.
        float _distance = 1e+09f;
        int _nearest_index = -1;
        for (int i = 0; i < m_SmlMineObjId.Count; i++)
        {
            Vector3 _pos = new Vector3(m_SmlMinePosX[i], 0, m_SmlMinePosZ[i]);
            float _dis = Vector3.Distance(_pos, ObjManager.Instance.MainPlayer.Position);
            if (_dis < _distance)
            {
                _distance = _dis;
                _nearest_index = i;
            }
        }
        
        // The object id is copied before pathing so the callback targets this mine even if the
        // lists change while the player walks.
        int _obj_id = m_SmlMineObjId[_nearest_index];
        AutoSearchPoint point = new AutoSearchPoint(GameManager.gameManager.RunningScene, m_SmlMinePosX[_nearest_index], m_SmlMinePosZ[_nearest_index], -1);
        GameManager.gameManager.AutoSearch.BuildPath(point, true, true, 2f, param =>
        {
            m_Tip.SetActive(false);
            PlayerPreferenceData.ShownMineBubble = 1;
            // On arrival the mine is looked up again by id; if it is no longer in the scene
            // nothing is picked up, though the tip is still hidden and the preference saved.
            Obj_GroupPoint obj = ObjManager.Instance.FindObjGroupPointInScene(_obj_id);
            if (obj != null)
            {
                GameManager.gameManager.GroupPointsManager.PickUpGroupPoint(obj.gameObject);
            }
        });
    }
    
    //大资源
    private void OnClickBigMinor(GameObject go)
    {
        // Same flow as OnClickSmallMinor, applied to the big-mine lists.
        if (m_BigMineObjId.Count == 0)
        {
            GameManager.gameManager.MessagtTipManager.ShowTip(StrDictionary.GetClientDictionaryString(60000028));
            return;
        }
        float _distance = 1e+09f;
        int _nearest_index = -1;
        for (int i = 0; i < m_BigMineObjId.Count; i++)
        {
            Vector3 _pos = new Vector3(m_BigMinePosX[i], 0, m_BigMinePosZ[i]);
            float _dis = Vector3.Distance(_pos, ObjManager.Instance.MainPlayer.Position);
            if (_dis < _distance)
            {
                _distance = _dis;
                _nearest_index = i;
            }
        }
        
        int _obj_id = m_BigMineObjId[_nearest_index];
        AutoSearchPoint point = new AutoSearchPoint(GameManager.gameManager.RunningScene, m_BigMinePosX[_nearest_index], m_BigMinePosZ[_nearest_index], -1);
        GameManager.gameManager.AutoSearch.BuildPath(point, true, true, 2f, param =>
        {
            m_Tip.SetActive(false);
            PlayerPreferenceData.ShownMineBubble = 1;
            Obj_GroupPoint obj = ObjManager.Instance.FindObjGroupPointInScene(_obj_id);
            if (obj != null)
            {
                GameManager.gameManager.GroupPointsManager.PickUpGroupPoint(obj.gameObject);
            }
        });
    }
}
