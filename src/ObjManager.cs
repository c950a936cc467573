/*
 * Keeps every object of the current scene in a map keyed by server id: the create methods register
 * through AddObj, and RemoveObj and ClearSceneObj take objects out and destroy their GameObjects,
 * except the main player's. Characters are built from init data on a copy of a root template, then
 * set active or inactive by a hide mask that SetHideMask changes and CanShowObj tests per object
 * type. CheckNPCDestance also hides NPCs more than 50 units from the main player. A scene change
 * clears everything but the main player, which CreateMainPlayer registers again under the new
 * scene's server id; going back to login destroys it too and resets the mask. The static reload
 * helpers instantiate a resource under a parent with an identity local transform and pass the
 * result to a callback or holder.
 */
using System.Collections.Generic;
using Games.FakeObject;
using Games.GlobeDefine;
using Shark;
using UnityEngine;
using Games.LogicObj;
using Games.Scene;

/// <summary>
/// The objects of the current scene by server id: the main player, other players, NPCs and group
/// points; the init data of characters the server announced but that are not shown yet; what
/// kinds of object are hidden (HideMask); and the model loads for characters and fake objects.
/// </summary>
public class ObjManager : Singleton<ObjManager>
{
    /// <summary>
    /// Outlives scene changes: ClearSceneObj skips it, and only OnBackToLogin sets it back to null.
    /// </summary>
    public Obj_MainPlayer m_MainPlayer = null;
    public Obj_MainPlayer MainPlayer
    {
        get { return m_MainPlayer; }
    }

    /// <summary>
    /// Keyed by ServerID. AddObj overwrites an entry with the same id, and objects whose ServerID
    /// is -1 are never stored here.
    /// </summary>
    private Dictionary<int, Obj> m_ObjPools = new Dictionary<int, Obj>();
    /// <summary>
    /// AddObj drops an id's entry here once its object exists, and ClearSceneObj empties it.
    /// GetInitDataFromShowingNpc is the only reader.
    /// </summary>
    private Dictionary<int, Obj_Init_Data> m_ShowingInitData = new Dictionary<int, Obj_Init_Data>();
    /// <summary>
    /// Flag set; a set bit hides every object of that kind, as CanShowObj reads it.
    /// </summary>
    private GameDefine_Globe.HideMask m_HideMask = GameDefine_Globe.HideMask.None;

    // Distance within which NPCs are shown around the main player.
    private const float NPCShowDistance = 50f;

    public List<Obj> ObjPoolsValues
    {
        // Returns a new list on each call, so callers can loop over it while the pool itself
        // changes.
        get { return new List<Obj>(m_ObjPools.Values); }
    }

    #region objects of the scene

    /// <summary>
    /// Makes the main player's object for the scene just loaded, at the position of the enter-scene
    /// message, and runs its scene entry.
    /// </summary>
    public Obj_MainPlayer CreateMainPlayer()
    {
        // A destroyed GameObject compares equal to null in Unity, so a new main player is only
        // made when none exists or its object is gone. A reused one keeps its GUID, and Awake does
        // not run again.
        if (m_MainPlayer == null || m_MainPlayer.gameObject == null)
        {
            GameObject go = new GameObject("MainPlayer");
            m_MainPlayer = ObjFactory.Inst.CheckAndCreateObj<Obj_MainPlayer>(go);
            m_MainPlayer.GUID = GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneGuid;
            m_MainPlayer.Awake();
        }
        // The main layer (camera, projector, input) follows the main player through this object.
        GfxLogicBrige.Instance.GoMainPlayer = m_MainPlayer.gameObject;
        // Server id and position come from the enter-scene cache on every call, whether the object
        // is new or reused.
        m_MainPlayer.ServerID = GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterSceneServerID;
        m_MainPlayer.Position = GameManager.gameManager.PlayerDataPool.EnterSceneCache.EnterScenePos;
        AddObj(m_MainPlayer);
        m_MainPlayer.OnPlayerEnterScene();
        return m_MainPlayer;
    }

    /// <summary>
    /// Makes the object of a character the server announced (an NPC or another player): T's logic
    /// on a copy of the root object of its kind (NPCRoot, OtherPlayerRoot, the templates parked
    /// under GameManagerObject), named by its server id as ProcessInput reads a clicked character's
    /// id, with a collider to be clicked, placed and set up from its init data, and a name board
    /// with its name. An object with the same id is replaced.
    /// </summary>
    public T CreateCharacter<T>(Obj_Init_Data initData, string strName) where T : Obj_Character
    {
        RemoveObj(initData.m_ServerID);
        // Only Obj_NPC uses the NPC root; any other T gets the other-player root. If the template
        // is null, the character starts from an empty GameObject.
        GameObject root = typeof(T) == typeof(Obj_NPC) ? GameManager.NpcRootPrefab : GameManager.OtherPlayerRootPrefab;
        GameObject go = root != null ? Object.Instantiate(root) : new GameObject();
        // For example, server id 1024 gives the object the name "1024".
        go.name = initData.m_ServerID.ToString();
        go.AddComponent<CapsuleCollider>();
        T obj = ObjFactory.Inst.CheckAndCreateObj<T>(go);
        obj.BaseAttr = new BaseAttr();
        obj.BaseAttr.RoleName = strName;
        obj.Init(initData);
        // The init data gives only X and Z; the height comes from ActiveScene.GetTerrainPosition.
        obj.Position = ActiveScene.GetTerrainPosition(new Vector3(initData.m_fX, 0f, initData.m_fZ));
        // m_fFaceDir is a yaw in degrees around the Y axis.
        obj.ObjTransform.rotation = Quaternion.Euler(0f, initData.m_fFaceDir, 0f);

        GameObject board = new GameObject("HeadInfo");
        // Parented to the character so the board moves with it.
        board.transform.parent = go.transform;
        UILabel nameLabel = board.AddComponent<UILabel>();
        nameLabel.text = strName;
        obj.HeadInfoBoard = board;
        Obj_NPC npc = obj as Obj_NPC;
        if (npc != null)
        {
            npc.NPCHeadInfo = npc.CheckAndAddComp<NPCHeadInfo>(npc, board);
            npc.NPCHeadInfo.m_LabelName = nameLabel;
        }
        Obj_OtherPlayer player = obj as Obj_OtherPlayer;
        if (player != null)
        {
            player.m_playerHeadInfo = player.CheckAndAddComp<PlayerHeadInfo>(player, board);
        }
        AddObj(obj);
        // A kind hidden by the mask is created inactive. For example, with the NPC bit set, a new
        // NPC is registered but not shown.
        go.SetActive(CanShowObj(obj));
        obj.InitNameBoard();
        return obj;
    }

    public void AddObj(Obj obj)
    {
        // An object with ServerID -1 is not stored, so it can neither be found nor removed by id
        // here.
        if (obj != null && obj.ServerID != -1)
        {
            m_ObjPools[obj.ServerID] = obj;
            m_ShowingInitData.Remove(obj.ServerID);
        }
    }

    public void RemoveObj(int nServerId)
    {
        Obj obj;
        if (m_ObjPools.TryGetValue(nServerId, out obj))
        {
            m_ObjPools.Remove(nServerId);
            // The main player only leaves the map; its GameObject is kept.
            if (obj != m_MainPlayer && obj.gameObject != null)
            {
                // Components are removed through the factory before the GameObject is destroyed.
                ObjFactory.Inst.RemoveComponent(obj);
                GameObject.Destroy(obj.gameObject);
            }
        }
    }

    public Obj_Init_Data GetInitDataFromShowingNpc(int nServerId)
    {
        Obj_Init_Data data;
        // Returns null when no init data is waiting for this id.
        m_ShowingInitData.TryGetValue(nServerId, out data);
        return data;
    }

    public bool IsObjExist(int nServerId)
    {
        return m_ObjPools.ContainsKey(nServerId);
    }

    public Obj FindObjInScene(int nServerId)
    {
        Obj obj;
        m_ObjPools.TryGetValue(nServerId, out obj);
        return obj;
    }

    public Obj_Character FindObjCharacterInScene(int nServerId)
    {
        return FindObjInScene(nServerId) as Obj_Character;
    }

    public Obj_GroupPoint FindObjGroupPointInScene(int nServerId)
    {
        return FindObjInScene(nServerId) as Obj_GroupPoint;
    }

    public Obj_OtherPlayer FindOtherPlayerInScene(long guid)
    {
        // Linear scan over the pool that returns the first player with a matching GUID.
        foreach (var obj in m_ObjPools.Values)
        {
            Obj_OtherPlayer player = obj as Obj_OtherPlayer;
            if (player != null && player.GUID == guid)
            {
                return player;
            }
        }
        return null;
    }

    /// <summary>
    /// The NPC with this Tab_RoleBaseAttr id; with bNearest the one nearest the main player.
    /// </summary>
    public Obj_Character FindObjCharacterInSceneByRoleBaseId(int nRoleBaseId, bool bNearest = false)
    {
        Obj_NPC found = null;
        // Starts at float.MaxValue so the first matching NPC always becomes the current best.
        float best = float.MaxValue;
        foreach (var obj in m_ObjPools.Values)
        {
            Obj_NPC npc = obj as Obj_NPC;
            if (npc == null || npc.RoleBaseId != nRoleBaseId)
            {
                continue;
            }
            // Without bNearest, or with no main player, the first match in dictionary order is
            // returned. Example: NPCs of this id at 12 and 30 units give the one at 12 when
            // bNearest is set.
            if (!bNearest || m_MainPlayer == null)
            {
                return npc;
            }
            float dis = Vector3.Distance(npc.Position, m_MainPlayer.Position);
            if (dis < best)
            {
                best = dis;
                found = npc;
            }
        }
        return found;
    }

    /// <summary>
    /// NPCs of this Tab_RoleBaseAttr id stay hidden until a mission sets its flag; then they are
    /// shown.
    /// </summary>
    public void ShowingNpcByMissionComplete(int nRoleBaseId)
    {
        foreach (var obj in m_ObjPools.Values)
        {
            Obj_NPC npc = obj as Obj_NPC;
            if (npc == null || npc.RoleBaseId != nRoleBaseId || npc.gameObject == null)
            {
                continue;
            }
            // This activates the NPC whatever the hide mask or its distance; the next
            // CheckNPCDestance call applies both again.
            npc.gameObject.SetActive(true);
            npc.ShowNameBoard();
        }
    }

    public List<Obj_NPC> FindNpcLstByType(NPCType type)
    {
        List<Obj_NPC> list = new List<Obj_NPC>();
        foreach (var obj in m_ObjPools.Values)
        {
            Obj_NPC npc = obj as Obj_NPC;
            if (npc != null && npc.NPCType == type)
            {
                list.Add(npc);
            }
        }
        return list;
    }

    public GameObject CreateGroupPointObj(Obj_Group_InitData initData)
    {
        // The object is named by group point id but stored under whatever ServerID Init gave it.
        GameObject go = new GameObject("GroupPoint_" + initData.m_nGroupPointId);
        Obj_GroupPoint point = ObjFactory.Inst.CheckAndCreateObj<Obj_GroupPoint>(go);
        point.Init(initData);
        AddObj(point);
        return go;
    }

    /// <summary>
    /// Another player comes into view (GC_CREATE_PLAYER of another role): its object (from the
    /// OtherPlayerRoot template) with what the server says of it: name, level, MenPai, looks, PK
    /// mode and camps, guild, team and partner, mount, speed and a walk under way.
    /// </summary>
    public Obj_OtherPlayer CreateOtherPlayer(GC_CREATE_PLAYER data)
    {
        // Only the fields that CreateCharacter reads go into the init data; everything else is set
        // on the created player afterwards.
        Obj_Init_Data initData = new Obj_Init_Data();
        initData.m_ServerID = data.serverId;
        initData.m_CharModelID = data.ClothModelID;
        initData.m_fX = data.posX;
        initData.m_fZ = data.posZ;
        initData.m_fFaceDir = data.facedir;
        initData.m_nPkValue = data.PkValue;
        initData.m_IsDie = data.isDie;
        Obj_OtherPlayer player = CreateCharacter<Obj_OtherPlayer>(initData, data.name);
        player.GUID = data.guid;
        player.MenPai = data.nMenPai;
        player.Sex = data.Sex;
        player.BaseAttr.Level = data.nLevel;
        player.BaseAttr.PkValue = data.PkValue;
        player.BaseAttr.WingId = data.WingId;
        player.BaseAttr.TitleId = data.TitleId;
        // The ?? "" guards keep the string fields non-null when the message omits them.
        player.BaseAttr.ServerName = data.ServerName ?? "";
        player.BaseAttr.IsInOtherWorld = data.IsInOtherWorld;
        player.BaseAttr.ChangeJobLevel = data.ChangeJobLevel;
        player.ChangeModel(data.ClothModelID);
        player.ChangePlayerWeaponModel(data.WeaponModelID);
        player.ShowHairId = data.HairModelID;
        player.AvatarColorInfos = data.AvatarColorInfo;
        player.m_KneadFaceData = data.KneadFaceFinalData;
        player.QQData = data.QQData;
        player.StarCount = data.StarCount;
        player.PkModle = data.PKModle;
        player.PvpCamp = data.PvpCamp;
        player.BattleCamp = data.BattleCamp;
        player.IsEnemyUser = data.isEnemy2Self;
        player.CombatState = (ECombatState)data.CombatState;
        player.m_GuildGuid = data.GuildGuid;
        player.GuildName = data.GuildName ?? "";
        player.GuildPosition = data.GuildPosition;
        player.TeamId = data.TeamId;
        player.TeamShipId = data.TeamShipId;
        player.m_bInTeamShipNotCanAttacked = data.InTeamShipNotCanAttacked;
        player.PartnerName = data.PartnerName ?? "";
        player.PartnerGuid = data.PartnerGuid;
        player.XingHunSelectId = data.XingHunSelectId;
        player.LingGangStepLevel = data.LingGangStepLevel;
        player.IsLingGangValueCD = data.IsLingGangValueCD;
        player.QXSubmitType = data.SubmitType;
        player.BianShenId = data.BianShenId;
        player.RideOrUnMount(data.MountID);
        player.InitWingModel();
        // Speed is only overridden when it is positive; zero or a negative value keeps the
        // object's default.
        if (data.MoveSpeed > 0)
        {
            player.MoveSpeed = data.MoveSpeed;
            player.BaseAttr.MoveSpeed = data.MoveSpeed;
        }
        // A walk is resumed only for a live player when both target coordinates are present. The
        // target keeps the player's current height.
        if (!data.isDie && data.MoveTargetPosXSpecified && data.MoveTargetPosZSpecified)
        {
            player.MoveTo(new Vector3(data.MoveTargetPosX, player.Position.y, data.MoveTargetPosZ));
        }
        return player;
    }

    public Obj_Trap CreateTrap(Obj_Trap_Init_Data initData)
    {
        GameObject go = new GameObject("Trap_" + initData.m_ServerID);
        Obj_Trap trap = ObjFactory.Inst.CheckAndCreateObj<Obj_Trap>(go);
        trap.Init(initData);
        AddObj(trap);
        return trap;
    }

    #endregion

    #region showing and hiding

    public void SetHideMask(GameDefine_Globe.HideMask mask, bool bHide, bool bRefresh = true)
    {
        if (bHide)
        {
            // Example: starting from None, hiding NPC and then OtherPlayer sets both bits. Showing
            // NPC afterwards clears only the NPC bit.
            m_HideMask |= mask;
        }
        else
        {
            m_HideMask &= ~mask;
        }
        // With bRefresh false only the mask changes; existing objects keep their active state
        // until a later refresh or creation.
        if (bRefresh)
        {
            foreach (var obj in m_ObjPools.Values)
            {
                if (obj.gameObject != null)
                {
                    // This ignores distance, so far NPCs can be activated here until
                    // CheckNPCDestance runs again.
                    obj.gameObject.SetActive(CanShowObj(obj));
                }
            }
        }
    }

    public bool CanShowObj(Obj obj)
    {
        if (obj == null)
        {
            return false;
        }
        switch (obj.ObjType)
        {
            case GameDefine_Globe.OBJ_TYPE.OBJ_MAIN_PLAYER:
                return (m_HideMask & GameDefine_Globe.HideMask.MainPlayer) == 0;
            case GameDefine_Globe.OBJ_TYPE.OBJ_OTHER_PLAYER:
                return (m_HideMask & GameDefine_Globe.HideMask.OtherPlayer) == 0;
            case GameDefine_Globe.OBJ_TYPE.OBJ_NPC:
                return (m_HideMask & GameDefine_Globe.HideMask.NPC) == 0;
            // Group points, traps and any other type are never hidden by the mask.
            default:
                return true;
        }
    }

    /// <summary>
    /// NPCs far from the main player are not shown.
    /// </summary>
    public void CheckNPCDestance()
    {
        if (m_MainPlayer == null)
        {
            return;
        }
        foreach (var obj in m_ObjPools.Values)
        {
            Obj_NPC npc = obj as Obj_NPC;
            if (npc == null || npc.gameObject == null)
            {
                continue;
            }
            // The distance is stored on each NPC every pass, including NPCs that end up hidden.
            npc.DisToPlayer = Vector3.Distance(npc.Position, m_MainPlayer.Position);
            // The bound is inclusive. Example: at 49.9 or exactly 50 units, with the NPC bit
            // clear, the NPC is shown; at 50.1 it is hidden.
            bool show = npc.DisToPlayer <= NPCShowDistance && CanShowObj(npc);
            // SetActive is only called when the state actually changes.
            if (npc.gameObject.activeSelf != show)
            {
                npc.gameObject.SetActive(show);
            }
        }
    }

    public void LateUpdateObj()
    {
        // Loops over a snapshot, so the pool can change during a LateUpdate call without breaking
        // this loop.
        List<Obj> objs = ObjPoolsValues;
        for (int i = 0; i < objs.Count; i++)
        {
            if (objs[i].gameObject != null && objs[i].gameObject.activeInHierarchy)
            {
                objs[i].LateUpdate();
            }
        }
    }

    #endregion

    #region scene change

    /// <summary>
    /// Drops every object of the scene but the main player.
    /// </summary>
    public void ClearSceneObj()
    {
        // The keys are copied first because RemoveObj changes the dictionary inside the loop.
        List<int> ids = new List<int>(m_ObjPools.Keys);
        for (int i = 0; i < ids.Count; i++)
        {
            // The main player keeps its entry and its GameObject.
            if (m_ObjPools[ids[i]] != m_MainPlayer)
            {
                RemoveObj(ids[i]);
            }
        }
        m_ShowingInitData.Clear();
    }

    public void OnChaneScene()
    {
        ClearSceneObj();
    }

    public void OnBackToLogin()
    {
        ClearSceneObj();
        if (m_MainPlayer != null)
        {
            // Clearing the pool also removes the main player's entry, which ClearSceneObj had left
            // in place.
            m_ObjPools.Clear();
            if (m_MainPlayer.gameObject != null)
            {
                ObjFactory.Inst.RemoveComponent(m_MainPlayer);
                GameObject.Destroy(m_MainPlayer.gameObject);
            }
            m_MainPlayer = null;
        }
        // The hide mask starts empty again for the next login.
        m_HideMask = GameDefine_Globe.HideMask.None;
    }

    #endregion

    #region model loads

    private static GameObject LoadModelUnder(GameObject parent, string resPath)
    {
        GameObject inst = ResourceLoadDel.LoadInstance(resPath);
        // If the load fails, null is returned. With a null parent the instance stays at the scene
        // root with its own transform.
        if (inst != null && parent != null)
        {
            // Zero local position and rotation with unit scale put the model exactly on its
            // parent.
            inst.transform.parent = parent.transform;
            inst.transform.localPosition = Vector3.zero;
            inst.transform.localRotation = Quaternion.identity;
            inst.transform.localScale = Vector3.one;
        }
        return inst;
    }

    public static void ReloadModel(GameObject parent, string resPath, int preBianShenId, Obj_OtherPlayer player, int nModelId, CharModelLoadTask.LoadSingleFinish delFinish)
    {
        GameObject inst = LoadModelUnder(parent, resPath);
        if (delFinish != null)
        {
            // The callback runs even when the load fails, and then gets a null name and a null
            // object.
            delFinish(inst != null ? inst.name : null, inst, player, preBianShenId, nModelId);
        }
    }

    public static void ReloadArtifactModel(GameObject parent, string resPath, object data, ArtifactMoveControl move)
    {
        GameObject inst = LoadModelUnder(parent, resPath);
        if (move != null)
        {
            // ModelObj is assigned even when the load returned null.
            move.ModelObj = inst;
        }
    }

    public static void ReloadTeamFakeModel(int nPos, string resPath, TeamFakeObject fakeObj, List<object> paramList)
    {
        // An out-of-range or negative slot, or a null slot array, loads nothing.
        if (fakeObj.FakeObjModel != null && nPos >= 0 && nPos < fakeObj.FakeObjModel.Length)
        {
            LoadModelUnder(fakeObj.FakeObjModel[nPos], resPath);
        }
    }

    public static void ReloadOfflineCompetitionFakeModel(int nPos, string resPath, OfflineCompetitionFakeObject fakeObj, List<object> paramList)
    {
        if (fakeObj.FakeObjModel != null && nPos >= 0 && nPos < fakeObj.FakeObjModel.Length)
        {
            LoadModelUnder(fakeObj.FakeObjModel[nPos], resPath);
        }
    }

    public void ReloadWeapon(GameObject root, string resPath, CharModelLoadTask.LoadSingleFinish delFinish, List<object> paramList, object param2 = null)
    {
        GameObject inst = LoadModelUnder(root, resPath);
        if (delFinish != null)
        {
            // paramList and param2 are passed through to the callback as they came, followed by
            // null.
            delFinish(inst != null ? inst.name : null, inst, paramList, param2, null);
        }
    }

    #endregion
}
