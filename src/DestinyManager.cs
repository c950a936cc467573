/*
 * Holds the screen's state in public fields that other code reads and writes, plus dictionaries
 * keyed by node id. Level records live in destinyServerData. The temper, previous temper, temper
 * result and culture lists are kept here, and the stored lists themselves are handed out, so
 * changes made by callers persist. Scene parts are empty GameObjects under one root made by
 * LoadModelScene. Node models are made on demand by GetObjectItem and forgotten together with the
 * root in DestroyScene. Parts open in order: the galaxy after the natal chart's last node, the
 * spirit after the galaxy's.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Shark;
using UnityEngine;

/// <summary>
/// The destiny (TianMing) screen: the player's destiny data from the server (node levels and
/// temper counts, blood data, which intro movies were seen), the temper and culture results of
/// each node, and the 3D scene the screen shows (its parts, camera state and target, the selected
/// node, the node being unlocked and the models by id). Node classes are Tab_DestinyBase.Class:
/// natal chart, galaxy, spirit, blood.
/// </summary>
public class DestinyManager
{
    public SMDDestinyData destinyServerData = null;
    /// <summary>
    /// Shapes the unlock fill over time; when null the fill is linear.
    /// </summary>
    public AnimationCurve m_Curve = null;
    /// <summary>
    /// UnlockId -1 with Unlocking false means that no unlock is in progress.
    /// </summary>
    public int UnlockId = -1;
    public bool Unlocking = false;
    /// <summary>
    /// -1 means nothing is selected; DestroyScene, SelectTarget(false) and UnselectNatalChart all
    /// reset it to -1.
    /// </summary>
    public int CurSelectId = -1;
    public int CurSelectClass = -1;
    public bool ShowNatalChartDetail = false;
    public bool BloodTaiZiActive = false;
    public DestinyCamera.CameraState CameraState = DestinyCamera.CameraState.Default;
    public int CameraTargetId = -1;
    public int CameraTargetIndex = 0;
    public Vector3 LastClickPos = Vector3.zero;

    /// <summary>
    /// Each node's list is made empty on first read by GetList, so readers never get null.
    /// </summary>
    private Dictionary<int, List<int>> m_TemperData = new Dictionary<int, List<int>>();
    /// <summary>
    /// Holds copies made by SetPreviousTemperData, so later changes to the caller's list are not
    /// seen here.
    /// </summary>
    private Dictionary<int, List<int>> m_PreviousTemperData = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> m_TemperResult = new Dictionary<int, List<int>>();
    private Dictionary<int, List<int>> m_CultureData = new Dictionary<int, List<int>>();
    /// <summary>
    /// Ids of the nodes whose combat red mark is on.
    /// </summary>
    private HashSet<int> m_CombatRedShow = new HashSet<int>();
    /// <summary>
    /// Node models by id, made by GetObjectItem and cleared along with the scene.
    /// </summary>
    private Dictionary<int, DestinyGameObjectItem> m_ObjectItems = new Dictionary<int, DestinyGameObjectItem>();
    /// <summary>
    /// This class only ever clears these two renderer lists.
    /// </summary>
    private List<Renderer> m_MeshRenderers = new List<Renderer>();
    private List<SkinnedMeshRenderer> m_SkinnedMeshRenderers = new List<SkinnedMeshRenderer>();
    /// <summary>
    /// Maps a camera shot index to the node to return to from detail; entries are overwritten,
    /// never removed.
    /// </summary>
    private Dictionary<int, int> m_BackDetailParam = new Dictionary<int, int>();
    private GameObject m_SceneRoot = null;
    private GameObject m_NatalChartObj = null;
    private GameObject m_GalaxyObj = null;
    private GameObject m_SpiritObj = null;
    private GameObject m_BloodTaiZiObj = null;

    // ---------------------------------------------------------------- server data

    public void SetServerData(SMDDestinyData data)
    {
        destinyServerData = data;
    }

    public void OnCulture(GC_DestinyCulture msg)
    {
        // Stores a copy of the message's list under its culture id, replacing any earlier one.
        m_CultureData[msg.CultureId] = new List<int>(msg.DestinyCultureList);
    }

    /// <summary>A node's level after a level-up ask: it replaces the node's entry in the server data.</summary>
    public void OnLevelUp(SMDDestinyLevelUpData data)
    {
        // A level-up that arrives before the full server data gets a fresh record to hold it.
        if (destinyServerData == null)
        {
            destinyServerData = new SMDDestinyData();
        }
        // Removes and then appends, so the list keeps one entry per id, but the updated node moves
        // to the end.
        SMDDestinyLevelUpData old = GetLevelUpData(data.Id);
        if (old != null)
        {
            destinyServerData.DestinyLevelUpData.Remove(old);
        }
        destinyServerData.DestinyLevelUpData.Add(data);
    }

    private SMDDestinyLevelUpData GetLevelUpData(int nId)
    {
        if (destinyServerData == null)
        {
            return null;
        }
        List<SMDDestinyLevelUpData> list = destinyServerData.DestinyLevelUpData;
        // Linear search; the first entry with a matching id wins.
        for (int i = 0; i < list.Count; i++)
        {
            if (list[i].Id == nId)
            {
                return list[i];
            }
        }
        return null;
    }

    public int GetNatalChatLevel(int nId)
    {
        SMDDestinyLevelUpData data = GetLevelUpData(nId);
        // Unknown nodes read as level 0, the same value IsClassFinished treats as not unlocked.
        return data != null ? data.Level : 0;
    }

    public int GetTemperTotalCount(int nId)
    {
        SMDDestinyLevelUpData data = GetLevelUpData(nId);
        return data != null ? data.TotalCount : 0;
    }

    /// <summary>A node is fully tempered once its temper count reaches its row's MaxLv.</summary>
    public bool GetTemperIsMax(int nId)
    {
        Tab_DestinyBase tab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(nId);
        // E.g. MaxLv 10 with a count of 10 gives true; a missing row gives false.
        return tab != null && GetTemperTotalCount(nId) >= tab.MaxLv;
    }

    private static List<int> GetList(Dictionary<int, List<int>> dict, int nId)
    {
        List<int> list;
        if (!dict.TryGetValue(nId, out list))
        {
            list = new List<int>();
            dict[nId] = list;
        }
        return list;
    }

    public List<int> GetTemperData(int nId) { return GetList(m_TemperData, nId); }
    public List<int> GetPreviousTemperData(int nId) { return GetList(m_PreviousTemperData, nId); }
    public List<int> GetTemperIsSuccessfulList(int nId) { return GetList(m_TemperResult, nId); }
    public List<int> GetCultureLevel(int nId) { return GetList(m_CultureData, nId); }

    public void SetPreviousTemperData(int nId, List<int> data)
    {
        // Stores a copy of the input; null stores an empty list.
        m_PreviousTemperData[nId] = data != null ? new List<int>(data) : new List<int>();
    }

    public Shark.SMDNewBloodData GetBloodData(int nId)
    {
        if (destinyServerData != null)
        {
            for (int i = 0; i < destinyServerData.NewBloodData.Count; i++)
            {
                if (destinyServerData.NewBloodData[i].Id == nId)
                {
                    return destinyServerData.NewBloodData[i];
                }
            }
        }
        // An id with no data gets a new record with only Id set; it is not added to the server
        // data, so changes to it are not kept here.
        Shark.SMDNewBloodData empty = new Shark.SMDNewBloodData();
        empty.Id = nId;
        return empty;
    }

    public int GetActiveBloodAwakenId()
    {
        Games.Blood.BloodData blood = GameManager.gameManager.PlayerDataPool.BloodData;
        // -1 when the player data pool has no blood data.
        return blood != null ? blood.GetActiveBloodAwakenId() : -1;
    }

    public bool IsCombatRedShow(int nId) { return m_CombatRedShow.Contains(nId); }

    public void SetCombatRedShow(int nId, bool bShow)
    {
        if (bShow) m_CombatRedShow.Add(nId); else m_CombatRedShow.Remove(nId);
    }

    public List<Tab_DestinyBase> GetDestinyBaseList(int nClass)
    {
        List<Tab_DestinyBase> list = new List<Tab_DestinyBase>();
        // Scans the whole table; the result is sorted by Id, so the last element has the highest
        // id, which IsClassFinished relies on.
        foreach (var pair in DataInstance<Tab_DestinyBase>.Instance.GetData())
        {
            if (pair.Value.Class == nClass)
            {
                list.Add(pair.Value);
            }
        }
        list.Sort((a, b) => a.Id.CompareTo(b.Id));
        return list;
    }

    /// <summary>A scene is a destiny copy scene when a destiny node names it.</summary>
    public bool IsDestinyCopyScene(int nSceneId)
    {
        return IsDestinyCopySecneId(nSceneId);
    }

    public bool IsDestinyCopySecneId(int nCopySceneId)
    {
        // Ids of zero or below never match, even if some row has CopySceneID 0.
        if (nCopySceneId <= 0)
        {
            return false;
        }
        foreach (var pair in DataInstance<Tab_DestinyBase>.Instance.GetData())
        {
            if (pair.Value.CopySceneID == nCopySceneId)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>A part opens once the last node of the part before it is unlocked.</summary>
    private bool IsClassFinished(EnumDestinyBaseClass eClass)
    {
        List<Tab_DestinyBase> list = GetDestinyBaseList((int)eClass);
        // E.g. natal chart nodes 101 to 105 open the galaxy once node 105 has a level above 0; a
        // class with no nodes never counts as finished.
        return list.Count > 0 && GetNatalChatLevel(list[list.Count - 1].Id) > 0;
    }

    public bool IsOpenGalaxy(bool bShowTip)
    {
        return IsClassFinished(EnumDestinyBaseClass.NatalChart);
    }

    public bool IsOpenSpirit(bool bShowTip)
    {
        return IsClassFinished(EnumDestinyBaseClass.Galaxy);
    }

    /// <summary>
    /// Each movie counts as seen when its status is above zero; with no server data, none counts as
    /// seen.
    /// </summary>
    public bool GetMovOpenState() { return destinyServerData != null && destinyServerData.DestinyMovStatus > 0; }
    public bool GetGalaxyMovOpenState() { return destinyServerData != null && destinyServerData.StarArrayMovStatus > 0; }
    public bool GetSpiritMovOpenState() { return destinyServerData != null && destinyServerData.YuanShenMovStatus > 0; }

    /// <summary>The galaxy's intro movie is due: the galaxy is open and its movie not yet seen.</summary>
    public bool CheckGalaxyPlayMov() { return IsOpenGalaxy(false) && !GetGalaxyMovOpenState(); }
    /// <summary>
    /// The spirit follows the same rule: the part is open and its movie not yet seen.
    /// </summary>
    public bool CheckSpiritPlayMov() { return IsOpenSpirit(false) && !GetSpiritMovOpenState(); }

    // ---------------------------------------------------------------- unlocking

    public bool IsUnlockingByType(int nClass)
    {
        if (!Unlocking)
        {
            return false;
        }
        // True only while unlocking and when the unlocking node's row belongs to class nClass.
        Tab_DestinyBase tab = DataInstance<Tab_DestinyBase>.Instance.GetDataById(UnlockId);
        return tab != null && tab.Class == nClass;
    }

    public void SetNatalChartUnlock(int nId, bool bUnlocking, int nClass)
    {
        // Only records the state; UnlockNatalChart plays the unlock and clears Unlocking.
        UnlockId = nId;
        Unlocking = bUnlocking;
        CurSelectClass = nClass;
    }

    /// <summary>Plays the unlock of node nId (its pillar fills along m_Curve over a second), then ends the unlocking.</summary>
    public IEnumerator UnlockNatalChart(int nId, int nType)
    {
        // Returns an iterator that some MonoBehaviour has to run as a coroutine, since this class
        // is not one; the node model is made here if it does not exist yet.
        DestinyGameObjectItem item = GetObjectItem(nId);
        float t = 0f;
        while (t < 1f)
        {
            // t starts at 0 and grows by each frame's time after the yield, so the fill lasts
            // about one second; at 60 fps that is about 60 steps.
            item.SetProgress(m_Curve != null ? m_Curve.Evaluate(t) : t);
            yield return null;
            t += Time.deltaTime;
        }
        // The loop stops once t reaches 1 without evaluating it, so the fill is set to full here.
        item.SetProgress(1f);
        Unlocking = false;
    }

    // ---------------------------------------------------------------- scene

    public void LoadModelScene(Action onFinish)
    {
        // Builds the root and the four empty parts only once; later calls just run the callback,
        // which runs at once rather than after a load.
        if (m_SceneRoot == null)
        {
            m_SceneRoot = new GameObject("DestinyScene");
            m_NatalChartObj = NewPart("NatalChart");
            m_GalaxyObj = NewPart("Galaxy");
            m_SpiritObj = NewPart("Spirit");
            m_BloodTaiZiObj = NewPart("BloodTaiZi");
        }
        if (onFinish != null)
        {
            onFinish();
        }
    }

    private GameObject NewPart(string name)
    {
        GameObject part = new GameObject(name);
        // Each part hangs under the root, so destroying the root removes all of them.
        part.transform.parent = m_SceneRoot.transform;
        return part;
    }

    public void LoadPart_NatalChart01(Action onFinish)
    {
        if (m_SceneRoot == null)
        {
            // Makes sure the root exists before the callback runs.
            LoadModelScene(null);
        }
        if (onFinish != null)
        {
            onFinish();
        }
    }

    public void DestroyScene()
    {
        if (m_SceneRoot != null)
        {
            // Unity destroys the object at the end of the frame, but the references are cleared
            // now, so the next LoadModelScene builds a new root.
            UnityEngine.Object.Destroy(m_SceneRoot);
        }
        m_SceneRoot = null;
        m_NatalChartObj = m_GalaxyObj = m_SpiritObj = m_BloodTaiZiObj = null;
        // Clears the cached models, so GetObjectItem makes them again for the next scene.
        m_ObjectItems.Clear();
        CurSelectId = -1;
    }

    public void ClearMeshRendererList() { m_MeshRenderers.Clear(); }
    public void ClearSkinnedMeshRendererList() { m_SkinnedMeshRenderers.Clear(); }

    private static void SetActive(GameObject go, bool bActive)
    {
        if (go != null)
        {
            go.SetActive(bActive);
        }
    }

    public void SetNatalChartObjActive(bool bActive) { SetActive(m_NatalChartObj, bActive); }
    public void SetGalaxyObjActive(bool bActive) { SetActive(m_GalaxyObj, bActive); }
    public void SetSpiritObjActive(bool bActive) { SetActive(m_SpiritObj, bActive); }

    public void SetBloodTaiZiObjActive(bool bActive)
    {
        BloodTaiZiActive = bActive;
        // The flag follows the request even when the part object does not exist.
        SetActive(m_BloodTaiZiObj, bActive);
    }

    /// <summary>The model of node nId in the scene, made on first use.</summary>
    public DestinyGameObjectItem GetObjectItem(int nId)
    {
        DestinyGameObjectItem item;
        if (!m_ObjectItems.TryGetValue(nId, out item))
        {
            GameObject go = new GameObject("DestinyItem_" + nId);
            // A model made before the scene root exists is left without a parent.
            if (m_SceneRoot != null)
            {
                go.transform.parent = m_SceneRoot.transform;
            }
            item = new DestinyGameObjectItem(go);
            m_ObjectItems[nId] = item;
        }
        return item;
    }

    /// <summary>
    /// Both effects play on node 1's model, which is made if needed.
    /// </summary>
    public void PlayBloodDragonAni() { GetObjectItem(1).CreateEffect("WSScene/WS_CJ_tianming_long", false); }
    public void PlayBloodNiePanAni() { GetObjectItem(1).CreateEffect("WSScene/WS_CJ_tianming_niepan", false); }

    public void RemoveActiveEffect()
    {
        foreach (var item in m_ObjectItems.Values)
        {
            // Removes this effect from every cached model.
            item.RemoveEffect("WSScene/WS_CJ_tianming_zhuzi_05");
        }
    }

    // ---------------------------------------------------------------- camera and selection

    public void ChangeState(DestinyCamera.CameraState state)
    {
        CameraState = state;
    }

    /// <summary>Turns the camera to node nId; nIndex picks the shot, nBackId the node to return to from detail.</summary>
    public void ChangeTarget(int nId, int nIndex, int nBackId = -1)
    {
        CameraTargetId = nId;
        CameraTargetIndex = nIndex;
        // A negative back id leaves any earlier mapping for this shot in place.
        if (nBackId >= 0)
        {
            m_BackDetailParam[nIndex] = nBackId;
        }
    }

    public void SetCameraPos(int nId, int nIndex)
    {
        CameraTargetId = nId;
        CameraTargetIndex = nIndex;
    }

    public void SetCameraLayer(int nLayer, bool bShow)
    {
        Camera cam = Camera.main;
        if (cam != null)
        {
            // Sets or clears bit nLayer of the mask; e.g. layer 8 on a mask of 0 gives 256, and
            // clearing it again gives 0. With no main camera nothing happens.
            cam.cullingMask = bShow ? (cam.cullingMask | (1 << nLayer)) : (cam.cullingMask & ~(1 << nLayer));
        }
    }

    public int GetBackDetailParamId(int nIndex)
    {
        int id;
        // Falls back to the current selection when no back id was recorded for this shot index.
        return m_BackDetailParam.TryGetValue(nIndex, out id) ? id : CurSelectId;
    }

    public void ChangeDestinyNatalChartDetail(bool bShow)
    {
        ShowNatalChartDetail = bShow;
    }

    public void SelectTarget(bool bSelect)
    {
        // Only deselecting does anything; SelectTarget(true) leaves the selection as it is.
        if (!bSelect)
        {
            CurSelectId = -1;
        }
    }

    public void SelectNatalChart(int nId, int nClass)
    {
        CurSelectId = nId;
        CurSelectClass = nClass;
    }

    public void SelectSpirit(int nId, int nClass)
    {
        // Spirit selection shares the natal chart's selection fields.
        SelectNatalChart(nId, nClass);
    }

    public void UnselectNatalChart(int nIndex)
    {
        CurSelectId = -1;
    }

    /// <summary>A click in the scene: remembered for the screen, which picks what lies under it.</summary>
    public void AnalyseMousePos_Click(Vector3 pos)
    {
        LastClickPos = pos;
    }
}
