/*
 * Keeps the state of the wardrobe try-on view. It holds two per-slot id arrays indexed by
 * EFittingType (tried and equipped), a preview FakeObject, a baseline mount model and the main
 * camera values saved on entry. ShowFittingUI may seed a try id before opening the panel.
 * RefreshTryIds fills unset slots from equipped ids and builds or reshows the preview,
 * ReloadFittingModel sends each slot change to its reload method, and the Change*Color methods
 * re-dye. Reset and Revert bring back the equipped look, and ShowFittingCamera must run before
 * CloseFittingCamera, which restores what it saved.
 */
using System;
using System.Collections.Generic;
using Common;
using Games.FakeObject;
using Games.GlobeDefine;
using Games.LogicObj;
using Shark;
using Object = UnityEngine.Object;
using RENDER_MODE = Games.FakeObject.RENDER_MODE;

/// <summary>
/// 试衣管理器.
/// </summary>
public class FittingManager : Singleton<FittingManager>
{
    /// <summary>
    /// Last angle pair actually applied by SetFittingParams; an unchanged pair skips the rotation
    /// call. CloseFittingCamera zeroes both, so the next session's angles are compared against 0.
    /// </summary>
    private float m_fCachedXAngle = 0f;
    private float m_fCachedYAngle = 0f;
    /// <summary>
    /// Main camera angles saved by ShowFittingCamera and handed back to the camera by
    /// CloseFittingCamera.
    /// </summary>
    private float m_MainPlayerXAngle;
    private float m_MainPlayerYAngle;
    /// <summary>
    /// Main camera distance saved by ShowFittingCamera and restored by CloseFittingCamera.
    /// </summary>
    public float m_fCachedCameraDistance;
    public FittingNode CurrentFittingNode;
    /// <summary>
    /// With CacheColor and CacheColorOpt, holds the dye of one avatar part copied by SetCacheColor;
    /// -1 in all three means nothing is cached.
    /// </summary>
    public int CacheColorId;
    public int CacheColorOpt;
    /// <summary>
    /// 临时模型
    /// </summary>
    private FakeObject m_Fakeobj;
    public FakeObject Fakeobj { get { return m_Fakeobj; } }
    /// <summary>
    /// Read again from the avatar data on every get, so it reflects the dye chosen in the UI at
    /// that moment and no copy is kept here.
    /// </summary>
    public List<AvatarColorInfo> FittingDyeInfos
    {
        get
        {
            return GameManager.gameManager.PlayerDataPool.AvatarData.GetUIAvatarInfo();
        }
    }
    /// <summary>
    /// Set by InitParams and cleared by CloseFittingCamera; while true the dye methods act on the
    /// preview model instead of the main player.
    /// </summary>
    public bool IsFitting;
    public bool IsNeedReset;
    /// <summary>
    /// 带上时装的顺序(0:衣服 1:武器 2:翅膀 3:坐骑)
    /// </summary>
    private int[] m_nTryIds = new int[9];
    /// <summary>
    /// Equipped id per slot, indexed like m_nTryIds, -1 for none. Only SetEquipId writes it, so
    /// CleanUp and CleanTryId leave it as it is.
    /// </summary>
    private int[] m_nEquipIds = new int[9];
    /// <summary>
    /// Mount model the preview rode when the mount slot was last confirmed through UpdateFittingId;
    /// Reset copies it back to m_TryMountModelId and HasChanged compares the two.
    /// </summary>
    private int m_CachedMountId = -1;
    /// <summary>
    /// Model id, not fitting id, of the mount or team ship being tried; -1 when none.
    /// </summary>
    private int m_TryMountModelId = -1;
    public int TryMountModelId { get { return m_TryMountModelId; } set { m_TryMountModelId = value; } }
    /// <summary>
    /// Camera 3D mode from before fitting, put back by CloseFittingCamera.
    /// </summary>
    private bool m_Cached3D = false;
    public EPaletteStatus CurrentPaletteStatus = EPaletteStatus.Status_Recommend;
    public EFittingViewStatus CurrentFittingViewStatus = EFittingViewStatus.Fitting;
    public EDyeType CurrentDyeType = EDyeType.Cloth;
    public EFittingType CurrentFittingType = EFittingType.Fashion;
    public bool bChangeEffect = false;
    public int CacheColor = -1;
    public bool Flying = false;
    public int IdleAnimId = -1;
    public int XiuXianAniamId = -1;
    public bool bKneadface = false;

    /// <summary>
    /// Last id passed to ReloadCloth.
    /// </summary>
    private int m_curRoleModelId = -1;

    public FittingManager()
    {
        CleanUp();
    }

    /// <summary>
    /// false enters fitting: it flags this manager and GfxLogicBrige and snapshots whether the main
    /// player flies, which picks IdleAnimId and XiuXianAniamId. true leaves fitting, marks
    /// IsNeedReset and sets both ids to -1.
    /// </summary>
    public void InitParams(bool bRevert)
    {
        if (!bRevert)
        {
            IsFitting = true;
            GfxLogicBrige.Instance.IsFitting = true;

            IsNeedReset = false;
            Flying = Singleton<ObjManager>.Instance.MainPlayer.IsFlying;
            // CreateFakeObj reads IdleAnimId, so this must run before a new preview is built for
            // the flying state to reach it.
            IdleAnimId = Flying ? 37 : 0;
            XiuXianAniamId = Flying ? 210 : 4;
        }
        else
        {
            IsFitting = false;
            GfxLogicBrige.Instance.IsFitting = false;

            IsNeedReset = true;
            Flying = false;
            IdleAnimId = -1;
            XiuXianAniamId = -1;
        }
    }

    public void SetCacheColor(AvatarPartUnit vUnit)
    {
        // A null part leaves the previous cached dye untouched.
        if (vUnit == null)
            return;
        CacheColor = vUnit.Color;
        CacheColorId = vUnit.ColorId;
        CacheColorOpt = (int) vUnit.ColorOpt;
    }

    public void ClearCacheColor()
    {
        CacheColor = -1;
        CacheColorId = -1;
        CacheColorOpt = -1;
    }

    /// <summary>
    /// Full exit sequence: tabs back to defaults, fitting mode off, look rebuilt from equipped ids,
    /// then try ids and cached dye cleared. Reset has to come before CleanTryId because Revert
    /// inside it picks which slots to reload by comparing try ids with equipped ids.
    /// </summary>
    public void ResetAllState()
    {
        ResetTabSelect();
        InitParams(true);
        Reset(true);
        CleanTryId();
        ClearCacheColor();
    }

    #region Create Fakeobj

    /// <summary>
    /// Three cases: with no preview object one is made and built; with an object whose model is
    /// gone the model is rebuilt; otherwise the existing model is shown again under the fitting
    /// camera.
    /// </summary>
    private void InitFakeObj()
    {
        if (m_Fakeobj == null)
        {
            m_Fakeobj = new FakeObject();
            CreateFakeObj();
        }
        else
        {
            if (m_Fakeobj.FakeObjModel == null)
            {
                CreateFakeObj();
            }
            else
            {
                ShowFittingCamera(-1, true, -0.6f, false);
                m_Fakeobj.ShowFakeObj();

                if (bKneadface)
                {
                    // After face kneading, the hair is reloaded from the equipped id and the try
                    // id is aligned with it; clearing the flag makes this happen once.
                    ReloadFittingModel(EFittingType.Hair, GetEquipId(EFittingType.Hair));
                    SetTryId(EFittingType.Hair, GetEquipId(EFittingType.Hair));
                    bKneadface = false;
                }
            }
        }
    }

    /// <summary>
    /// Built from MenPai and Sex; the wing is the tried one, or the owned wing id when the wing
    /// slot holds -1.
    /// </summary>
    private void CreateFakeObj()
    {
        int menpai = GameManager.gameManager.PlayerDataPool.AttrData.MenPai;
        int sex = GameManager.gameManager.PlayerDataPool.AttrData.Sex;

        int wingId = GetTryId(EFittingType.Wing);
        if (wingId == -1)
        {
            wingId = GameManager.gameManager.PlayerDataPool.WingData.WingId;
        }

        // Model id = (MenPai*100+1)*1000 + (Sex-1). MenPai 3 with Sex 1 gives 301*1000+0 = 301000,
        // and Sex 2 gives 301001.
        m_Fakeobj.initFakeObject((menpai * 100 + 1) * 1000 + (sex - 1),
            GameManager.gameManager.ActiveScene.FakeObjTrans, GameDefine_Globe.EFakeObjType.MainPlayer,
            IdleAnimId, wingId, menpai,
            GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount(),
            GameManager.gameManager.PlayerDataPool.OldStarCount, -1,
            GameManager.gameManager.PlayerDataPool.ActivityAvatarData.CurActiveActivityAvatarId, EFakeObjActivityAvatarType.Type_UIShow,
            null, null, -1, sex, MODEL_BG_TYPE.NONE, RENDER_MODE.RDTEX, ROTATE_TYPE.NONE);
    }

    /// <summary>
    /// 刷新没有更换时装的部位
    /// </summary>
    public void RefreshTryIds()
    {
        // Any slot still at -1 takes its equipped id, so untouched slots show what is worn; slots
        // already tried keep their value.
        for (EFittingType eType = EFittingType.Fashion; (int)eType < m_nTryIds.Length; eType++)
        {
	        if (GetTryId(eType) == -1)
	        {
	            SetTryId(eType, GetEquipId(eType));
	        }
        }
        // Hair gets the same rule again; when the loop already covered it, this does nothing.
        if (GetTryId(EFittingType.Hair) == -1)
        {
            SetTryId(EFittingType.Hair, GetEquipId(EFittingType.Hair));
        }
		
        // The preview is built only after the slots are filled, since CreateFakeObj reads the wing
        // try id.
        InitFakeObj();
    }

    #endregion

    #region TEST 星魄换时装部分

    /// <summary>
    /// Also true when both ids are -1.
    /// </summary>
    private bool IsTryEqualWithEquip(EFittingType eFittingType)
    {
        return GetTryId(eFittingType) == GetEquipId(eFittingType);
    }

    /// <summary>
    /// 当前tab是否有改变过
    /// </summary>
    /// <returns>true 改变过</returns>
    public bool HasChanged(AvatarPartUnit vPartUnit)
    {
        // Wing and team ship compare ids only. Fashion, weapon and hair also count a dye change
        // reported by the part unit. Mount also counts a ridden model that differs from the
        // confirmed one. Any other type returns false, as does a dyeable type with equal ids and a
        // null unit.
        switch (CurrentFittingType)
        {
            case EFittingType.Wing:
            case EFittingType.TeamShip:
                return GetTryId(CurrentFittingType) != GetEquipId(CurrentFittingType);

            case EFittingType.Fashion:
            case EFittingType.Weapon:
            case EFittingType.Hair:
                if (GetTryId(CurrentFittingType) != GetEquipId(CurrentFittingType))
                    return true;
                if (vPartUnit != null)
                    return vPartUnit.IsChanged();
                break;

            case EFittingType.Mount:
                // The model check comes first, so a mount differing from the model cached by
                // UpdateFittingId counts as changed even when the ids match.
                if (m_CachedMountId != m_TryMountModelId)
                    return true;
                if (GetTryId(CurrentFittingType) != GetEquipId(CurrentFittingType))
                    return true;
                break;

            default:
                break;
        }
        return false;
    }

    /// <summary>
    /// 设置当前装备Id. 一个都不打第一次进入屏幕
    /// </summary>
    public void SetEquipId(EFittingType eFittingType, int nCurrentId)
    {
        int nIndex = (int)eFittingType;

        // An out-of-range index drops the write without any error.
        if (nIndex >= 0 && nIndex < m_nEquipIds.Length)
        {
            m_nEquipIds[nIndex] = nCurrentId;
        }
    }

    /// <summary>
    /// 获取当前装备Id. 一个都不打第一次进入屏幕
    /// </summary>
    /// <returns>可能返回-1.</returns>
    public int GetEquipId(EFittingType eFittingType)
    {
        int nIndex = (int)eFittingType;

        // -1 is both the out-of-range result and the stored "none" value, so callers cannot tell
        // them apart.
        if (nIndex >= 0 && nIndex < m_nEquipIds.Length)
        {
            return m_nEquipIds[nIndex];
        }

        return -1;
    }

    /// <summary>
    /// 取得正在试穿的id. 一个都不打第一次进入屏幕
    /// </summary>
    /// <returns>可能返回-1(没有正在打的部分).</returns> 
    public int GetTryId(EFittingType eFittingType)
    {
        int nIndex = (int)eFittingType;

        if (nIndex >= 0 && nIndex < m_nTryIds.Length)
        {
            return m_nTryIds[nIndex];
        }

        return -1;
    }

    /// <summary>
    /// 设置正在试穿的Id.
    /// </summary>
	/// <param name="nTryId">要设置的id,改变坐骑和队船要同时改变。点战船要取消上坐骑，点坐骑要取消队船</param> 
    public void SetTryId(EFittingType eFittingType, int nTryId)
    {
        int nIndex = (int)eFittingType;
		// Both arrays have 9 slots, so this check also bounds the write into m_nTryIds.
		if (nIndex >= 0 && nIndex < m_nEquipIds.Length)
		{
			// Writing the id already held does nothing, including the mount and team ship clearing
			// below.
			if (nTryId != m_nTryIds[nIndex])
			{
				m_nTryIds[nIndex] = nTryId;
				// Mount and team ship exclude each other: a real id in one slot sets the other to
				// -1 by a direct array write, with no recursion. If Mount holds 12,
				// SetTryId(TeamShip, 5) leaves TeamShip 5 and Mount -1. Setting either to -1
				// leaves the other alone.
				if (eFittingType == EFittingType.TeamShip && nTryId != -1)
				{
					m_nTryIds[(int)EFittingType.Mount] = -1;
				}
				else if (eFittingType == EFittingType.Mount && nTryId != -1)
				{
					m_nTryIds[(int)EFittingType.TeamShip] = -1;
				}
			}
		}
	}

    /// <summary>
    /// 更换指定的model. true 表示取消试装（在FittingPanelNode）
    /// </summary>
    public void ReloadFittingModel(EFittingType eFittingType, int nMotifyId, bool bRevert = false)
    {
        // Without a main player nothing reloads, even for slots that only change the preview.
        Obj_MainPlayer vObjMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vObjMainPlayer != null)
        {
            // Types without a reload path fall to default and are ignored.
            switch (eFittingType)
            {
                case EFittingType.Fashion:
                    ReloadCloth(vObjMainPlayer, nMotifyId, bRevert);
                    break;
                case EFittingType.Mount:
                    ReloadMount(vObjMainPlayer, nMotifyId);
                    break;
                case EFittingType.TeamShip:
                    ReloadTeamShip(vObjMainPlayer, nMotifyId);
                    break;
                case EFittingType.Weapon:
                    ReloadWeapon(vObjMainPlayer, nMotifyId, bRevert);
                    break;
                case EFittingType.Wing:
                    ReloadWing(vObjMainPlayer, nMotifyId, bRevert);
                    break;
                case EFittingType.Hair:
                    ReloadHair(vObjMainPlayer, nMotifyId, bRevert);
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// 异步换衣服
    /// </summary>
    private void ReloadCloth(Obj_MainPlayer vObjMainPlayer, int nFittingClothId, bool bRevert)
    {
        // The cloth changes through the Event_ChangeClothing listener, which gets the skin's model
        // id; an id missing from the skin table fires nothing.
        var tData = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nFittingClothId);
        m_curRoleModelId = nFittingClothId;
        if (tData != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ChangeClothing, true, tData.ModelID, KneadFaceDataType.Cloth, null);
        }
    }

    /// <summary>
    /// 异步换衣服完成
    /// </summary>
    private void AsyncLoadFittingClothOver(string name, UnityEngine.GameObject obj, object param1, object param2, object param3)
    {
        // param1 carries the revert flag: false re-rides the tried mount and true the equipped
        // one, so a mounted preview stays mounted after the cloth swap.
        bool bRevert = Convert.ToBoolean(param1);

        if (m_Fakeobj != null)
        {
            if (m_Fakeobj.IsOnMount())
            {
                if (!bRevert)
                {
                    m_Fakeobj.RideMount(GetTryId(EFittingType.Mount));
                }
                else
                {
                    m_Fakeobj.RideMount(GetEquipId(EFittingType.Mount));
                }
            }
            else
            {
                m_Fakeobj.UnMount();
            }
        }
    }

    /// <summary>
    /// 异步换头发
    /// </summary>
    private void ReloadHair(Obj_MainPlayer vObjMainPlayer, int nFittingClothId, bool bRevert)
    {
        // Works like ReloadCloth but tags the event as hair; an id missing from the skin table
        // fires nothing.
        var tData = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nFittingClothId);
        if (tData != null)
        {
            CEventManager.Instance.FireEvent(EEventType.Event_ChangeClothing, true, tData.ModelID, KneadFaceDataType.Hair, null);
        }
    }

    /// <summary>
    /// 更换武器
    /// </summary>
    private void ReloadWeapon(Obj_MainPlayer vObjMainPlayer, int nFittingWeaponId, bool bRevert = false)
    {
        // Two stages. First the preview's weapon is rebuilt with the UI dye, or on revert with a
        // copy of the main player's dye. Then each resource of the weapon model is loaded onto the
        // main player.
        Tab_PlayerSkinBase tPlayerSkinBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nFittingWeaponId);

        if (tPlayerSkinBase != null)
        {
            if (m_Fakeobj != null && m_Fakeobj.FakeObjModel != null)
            {
                var tAvatarData = GameManager.gameManager.PlayerDataPool.AvatarData;
                int nFittingID = -1;
                List<AvatarColorInfo> tAvatarColorInfos;
                if (!bRevert)
                {
                    nFittingID = GetTryId(EFittingType.Weapon);
                    tAvatarColorInfos = tAvatarData.GetUIAvatarInfo();
                }
                else
                {
                    nFittingID = GetEquipId(EFittingType.Weapon);
                    // A pooled list filled by copying, so the main player's own list object is not
                    // handed to the preview.
                    tAvatarColorInfos = MyListPool<AvatarColorInfo>.Get();
                    tAvatarColorInfos.AddRange(vObjMainPlayer.AvatarColorInfos);
                }
                m_Fakeobj.InitFakeObjWeapon(m_Fakeobj.FakeObjModel, tPlayerSkinBase.ModelID, tAvatarColorInfos);
            }

            Tab_WeaponModel tWeaponModel =
                DataInstance<Tab_WeaponModel>.Instance.GetDataById(tPlayerSkinBase.ModelID);
            if (tWeaponModel==null)
            {
                return;
            }
            // ResPathList and BindPointList are read with the same index, so a weapon row needs at
            // least as many bind points as paths.
            for (int i = 0; i < tWeaponModel.ResPathList.Count; i++)
            {
                // A path containing nil or Nil marks an empty piece and is skipped.
                if (tWeaponModel.ResPathList[i].Contains("nil") ||
                    tWeaponModel.ResPathList[i].Contains("Nil"))
                {
                    continue;
                }
	            
                // The order bind point, scale, sound id, id is the layout the load callback
                // receives as param1.
                var objs = new List<object>();
                objs.Add(tWeaponModel.BindPointList[i]);
                objs.Add(tWeaponModel.Scale);
                objs.Add(tWeaponModel.SoundId);
                objs.Add(tWeaponModel.Id);

                ObjManager.Instance.ReloadWeapon(vObjMainPlayer.gameObject,
                    tWeaponModel.ResPathList[i],
                    new CharModelLoadTask.LoadSingleFinish(AsyncLoadFittingWeaponOver),
                    objs, vObjMainPlayer);
            }
        }
    }

    private void AsyncLoadFittingWeaponOver(string name, UnityEngine.GameObject obj, object param1, object param2, object param3)
    {
        // Recolouring runs only when the callback gets the list built in ReloadWeapon; !IsFitting
        // picks equipped colours once fitting has ended.
        List<object> objs = param1 as List<object>;

        if (objs != null)
        {
            ChangeWeaponColor(!IsFitting);
        }
        bChangeEffect = true;
        // Passing the same star count as both old and new refreshes the star effect on the
        // reloaded weapon without any count change.
        Utils.OnEquipStarCountChange(Singleton<ObjManager>.Instance.MainPlayer,
            GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount(),
            GameManager.gameManager.PlayerDataPool.EquipPack.GetEquipStarCount(),
            GameManager.gameManager.PlayerDataPool.AttrData.MenPai);
    }

    /// <summary>
    /// A found row stores its model id, rides it on the preview and sets camera distance 5.
    /// Otherwise, -1 included, the model id is cleared, the preview dismounts and the distance
    /// becomes 3. m_Fakeobj is used without a check, so the preview must exist.
    /// </summary>
    private void ReloadMount(Obj_MainPlayer vObjMainPlayer, int nFittingMountId)
    {
        Tab_PetMount tPetMount = DataInstance<Tab_PetMount>.Instance.GetDataById(nFittingMountId);
        if (tPetMount != null)
        {
            m_TryMountModelId = tPetMount.ModelID;
            m_Fakeobj.RideMount(tPetMount.ModelID);

            //相机调整
            SetFittingCamera(5, true);
        }
        else
        {
            m_TryMountModelId = -1;
            m_Fakeobj.UnMount();
            //相机调整
            SetFittingCamera(3, false);
        }
    }

    /// <summary>
    /// Unlike ReloadMount, this acts on the main player, not the preview, and stores the ship's
    /// CharMountID as the tried model.
    /// </summary>
    private void ReloadTeamShip(Obj_MainPlayer vObjMainPlayer, int nFittingTeamShipId)
    {
        Tab_TeamShip tTeamShip = DataInstance<Tab_TeamShip>.Instance.GetDataById(nFittingTeamShipId);
        if (tTeamShip != null)
        {
            vObjMainPlayer.RideOrUnMount(tTeamShip.CharMountID);
            m_TryMountModelId = tTeamShip.CharMountID;
        }
        else
        {
            vObjMainPlayer.UnMount();
            m_TryMountModelId = -1;
        }
    }

    /// <summary>
    /// -1 or a missing preview returns at once. When trying, the preview's wing effect is stopped,
    /// its delay reset, the wing set up with the new id and played, in that order. When reverting,
    /// the main player gets the wing: flying without a mount loads the wing itself, otherwise only
    /// the effect and its delay change, and only when the effect row exists.
    /// </summary>
    private void ReloadWing(Obj_MainPlayer vObjMainPlayer, int nFittingWingId, bool bRevert = false)
    {
        if (nFittingWingId == -1)
            return;
        if (m_Fakeobj == null)
        {
            return;
        }
        if (!bRevert)
        {
            if (m_Fakeobj.ObjAnim != null)
            {
                m_Fakeobj.ObjAnim.StopWingEffect();
                m_Fakeobj.ObjAnim.ResetWingCurrentDelay();
                m_Fakeobj.ObjAnim.InitWing(nFittingWingId);
                m_Fakeobj.ObjAnim.PlayWingEffect();
            }
        }
        else
        {
            Tab_WingTransmog tWingTransmog = DataInstance<Tab_WingTransmog>.Instance.GetDataById(nFittingWingId);

            if (tWingTransmog != null)
            {
                if (vObjMainPlayer.IsFlying && !vObjMainPlayer.IsOnMount())
                {
                    vObjMainPlayer.LoadWing(tWingTransmog.ID);
                    return;
                }
            
                Tab_Effect tEffect = DataInstance<Tab_Effect>.Instance.GetDataById(tWingTransmog.EffectID);
	
                if (tEffect != null)
                {
                    vObjMainPlayer.ChangeWingEffect(nFittingWingId);
                    if (!bRevert)
                    {
                        vObjMainPlayer.SetWingEffectDelay(tEffect.Duration + 3f);
                    }
                    else
                    {
                        vObjMainPlayer.SetWingEffectDelay(15f);
                    }
                }
            }
        }
    }

    /// <summary>
    /// 刷新界面，恢复原状态
    /// </summary>
    public void Reset(bool bRevert = false)
    {
        // Order matters: Revert runs while try ids still differ from equipped ids, because that
        // difference tells it which slots to reload. The loops below then set each try id equal to
        // its equipped id.
        GameManager.gameManager.PlayerDataPool.AvatarData.Reset();
        // The mount model goes back to the baseline confirmed by UpdateFittingId.
        m_TryMountModelId = m_CachedMountId;
        Revert(bRevert);

        // Walks the enum from Fashion up to Wing inclusive; hair and the mount pair follow
        // separately.
        for (EFittingType eFittingType = EFittingType.Fashion; eFittingType <= EFittingType.Wing; eFittingType++)
        {
	        SetTryId(eFittingType, GetEquipId(eFittingType));
        }
        SetTryId(EFittingType.Hair, GetEquipId(EFittingType.Hair));

        // Only one of team ship and mount is restored: a team leader in a ship gets the ship slot
        // back, anyone else the mount slot. When the restored id is not -1, SetTryId's mutual
        // clearing empties the other slot.
        if (Singleton<ObjManager>.Instance.MainPlayer.IsInTeamShip() && Singleton<ObjManager>.Instance.MainPlayer.IsTeamLeader())
        {
            SetTryId(EFittingType.TeamShip, GetEquipId(EFittingType.TeamShip));
        }
        else
        {
            SetTryId(EFittingType.Mount, GetEquipId(EFittingType.Mount));
        }
    }

    /// <summary>
    /// 重置换的东西 恢复到原来的穿戴
    /// </summary>
    /// <param name="bRevert">还原</param>
    public void Revert(bool bRevert)
    {
        //衣服
        if (!IsTryEqualWithEquip(EFittingType.Fashion))
        {
            // A cloth id that differs first sets the preview's mount id back to the baseline, then
            // reloads the equipped cloth; equal ids only re-dye.
            if (m_Fakeobj != null && m_Fakeobj.MountObj != null)
            {
                m_Fakeobj.MountID = m_CachedMountId;
            }
            ReloadFittingModel(EFittingType.Fashion, GetEquipId(EFittingType.Fashion), bRevert);
        }
        else
        {
            ChangeClothColor(bRevert);
        }

        //坐骑
        if (!bRevert)
        {
            //取下坐骑,切换到了武器，时装，翅膀标签需要强制取消坐骑
            if (m_Fakeobj != null)
            {
                // Only when bRevert is false: the preview is taken off its mount and the camera
                // distance set to 3.
                m_Fakeobj.UnMount();
                //相机的调整
                SetFittingCamera(3, false);
            }
        }

        //武器
        if (!IsTryEqualWithEquip(EFittingType.Weapon))
        {
            // Weapon reloads always pass true, so ReloadWeapon copies the main player's colours
            // whatever bRevert is.
            ReloadFittingModel(EFittingType.Weapon, GetEquipId(EFittingType.Weapon), true);
        }
        else
        {
            ChangeWeaponColor(true);
        }

        //翅膀
        if (!IsTryEqualWithEquip(EFittingType.Wing))
        {
            // A wing with equal ids is left as is, since wings have no dye step here.
            ReloadFittingModel(EFittingType.Wing, GetEquipId(EFittingType.Wing), bRevert);
        }

        //头发
        if (!IsTryEqualWithEquip(EFittingType.Hair))
        {
            // Hair follows the cloth pattern: reload when ids differ, otherwise re-dye.
            ReloadFittingModel(EFittingType.Hair, GetEquipId(EFittingType.Hair), bRevert);
        }
        else
        {
            ChangeHairColor(bRevert);
        }
    }


	/// <summary>
    /// 清除试穿缓存，保留装备数据。在关闭面板或是重置时调用。
    /// </summary>
    public void CleanTryId()
    {
        // Goes through SetTryId with -1, which never triggers the mount and team ship clearing;
        // equipped ids stay.
        for (EFittingType eFittingType = EFittingType.Fashion; (int)eFittingType < m_nTryIds.Length; eFittingType++)
        {
	        SetTryId(eFittingType, -1);
        }
        // Clearing the tried model through the property means no mount model is considered tried
        // afterwards.
        TryMountModelId = -1;
    }

    /// <summary>
    /// 衣服染色
    /// </summary>
    /// <param name="bRevert">还原</param>
    public void ChangeClothColor(bool bRevert = false)
    {
        // Does nothing without a main player or when the chosen id has no skin row. Trying uses
        // the try id with the UI dye list; reverting uses the equipped id with the main player's
        // own dye list. The dye goes to the preview while IsFitting, otherwise to the main player.
        Obj_MainPlayer vObjMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vObjMainPlayer != null)
        {
            var tAvatarData = GameManager.gameManager.PlayerDataPool.AvatarData;
            int nFittingID = -1;
            List<AvatarColorInfo> tAvatarColorInfos;
            if (!bRevert)
            {
                nFittingID = GetTryId(EFittingType.Fashion);
                tAvatarColorInfos = tAvatarData.GetUIAvatarInfo();
            }
            else
            {
                nFittingID = GetEquipId(EFittingType.Fashion);
                tAvatarColorInfos = vObjMainPlayer.AvatarColorInfos;
            }

            Tab_PlayerSkinBase tPlayerSkinBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nFittingID);
            if (tPlayerSkinBase != null)
            {
                if (IsFitting)
                {
                    FittingTool.ChangePlayerColor(m_Fakeobj, tPlayerSkinBase.ModelID, tAvatarColorInfos);
                }
                else
                {
                    FittingTool.ChangePlayerColor(vObjMainPlayer, tPlayerSkinBase.ModelID, tAvatarColorInfos);
                }
            }
        }
    }

    /// <summary>
    /// 武器染色
    /// </summary>
    /// <param name="bRevert">还原</param>
    public void ChangeWeaponColor(bool bRevert = false)
    {
        // Same id and dye-list choice as ChangeClothColor, applied to the weapon.
        Obj_MainPlayer vObjMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vObjMainPlayer != null)
        {
            var tAvatarData = GameManager.gameManager.PlayerDataPool.AvatarData;
            int nFittingID = -1;
            List<AvatarColorInfo> tAvatarColorInfos;
            if (!bRevert)
            {
                nFittingID = GetTryId(EFittingType.Weapon);
                tAvatarColorInfos = tAvatarData.GetUIAvatarInfo();
            }
            else
            {
                nFittingID = GetEquipId(EFittingType.Weapon);
                tAvatarColorInfos = vObjMainPlayer.AvatarColorInfos;
            }

            Tab_PlayerSkinBase tPlayerSkinBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nFittingID);

            if (tPlayerSkinBase != null)
            {
                if (IsFitting)
                {
                    FittingTool.ChangePlayerWeaponColor(m_Fakeobj, tPlayerSkinBase.ModelID, tAvatarColorInfos);
                }
                else
                {
                    FittingTool.ChangePlayerWeaponColor(vObjMainPlayer, tPlayerSkinBase.ModelID, tAvatarColorInfos);
                }
            }
        }
    }

    /// <summary>
    /// 更换头发颜色
    /// </summary>
    public void ChangeHairColor(bool bRevert = false)
    {
        // Same id and dye-list choice as ChangeClothColor, applied to the hair.
        Obj_MainPlayer vObjMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vObjMainPlayer != null)
        {
            var tAvatarData = GameManager.gameManager.PlayerDataPool.AvatarData;
            int nFittingID = -1;
            List<AvatarColorInfo> tAvatarColorInfos;
            if (!bRevert)
            {
                nFittingID = GetTryId(EFittingType.Hair);
                tAvatarColorInfos = tAvatarData.GetUIAvatarInfo();
            }
            else
            {
                nFittingID = GetEquipId(EFittingType.Hair);
                tAvatarColorInfos = vObjMainPlayer.AvatarColorInfos;
            }

            Tab_PlayerSkinBase tPlayerSkinBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(nFittingID);
            if (tPlayerSkinBase != null)
            {
                if (IsFitting)
                {
                    FittingTool.ChangePlayerHairColor(m_Fakeobj, tPlayerSkinBase.ModelID, tAvatarColorInfos);
                }
                else
                {
                    FittingTool.ChangePlayerHairColor(vObjMainPlayer, tPlayerSkinBase.ModelID, tAvatarColorInfos);
                }
            }
        }
    }
	
    /// <summary>
    /// Dyes only the slot of the current tab; mount, wing, team ship and any other type leave the
    /// switch with no effect.
    /// </summary>
    public void ChangeColor(bool bRevert = false)
    {
        switch (CurrentFittingType)
        {
            case EFittingType.Fashion:
                ChangeClothColor(bRevert);
                break;
            case EFittingType.Weapon:
                ChangeWeaponColor(bRevert);
                break;
            case EFittingType.Hair:
                ChangeHairColor(bRevert);
                break;
        }
    }

    /// <summary>
    /// Updates the fitting identifier.
    /// </summary>
    /// <param name="eFittingType">E fitting type.</param>
    /// <param name="nFittingId">N fitting identifier.</param>
    public void UpdateFittingId(EFittingType eFittingType, int nFittingId)
    {
        // Records a confirmed choice. For the mount, the model the preview rides now becomes the
        // baseline: m_CachedMountId and m_TryMountModelId both take it, so HasChanged reports no
        // mount change until another is tried. Fakeobj must be set for this branch.
        SetTryId(eFittingType, nFittingId);
        if (eFittingType == EFittingType.Mount)
        {
            m_CachedMountId = Fakeobj.MountID;
            m_TryMountModelId = m_CachedMountId;
        }
    }

    /// <summary>
    /// 通过坐骑ID获取可能回复的坐骑，战船或坐骑id
    /// </summary>
    public int GetFittingIdByMount()
    {
        // Only when a mount or ship model is being tried: the mount try id wins, else the team
        // ship try id, which may itself be -1.
        if (TryMountModelId != -1)
        {
            if (GetTryId(EFittingType.Mount) != -1)
                return GetTryId(EFittingType.Mount);
            else
                return GetTryId(EFittingType.TeamShip);
        }
        return -1;
    }

    /// <summary>
    /// Get tryting MountModelId
    /// </summary>
    private int GetTryMountModelId(int nFittingId, EFittingType eFittingType)
    {
        // Maps a fitting id to the model the preview rides: a team ship's CharMountID or a pet
        // mount's ModelID. Unknown ids or any other type give -1.
        if (eFittingType == EFittingType.TeamShip)
        {
            Tab_TeamShip tTeamShip = DataInstance<Tab_TeamShip>.Instance.GetDataById(nFittingId);//添加队船的数据
            if (tTeamShip != null)
            {
                return tTeamShip.CharMountID;
            }
        }
        else if (eFittingType == EFittingType.Mount)
        {
            Tab_PetMount tTabPetMount = DataInstance<Tab_PetMount>.Instance.GetDataById(nFittingId);
            if (tTabPetMount != null)
            {
                return tTabPetMount.ModelID;
            }
        }
		
        return -1;
    }

    #endregion

    /// <summary>
    /// Shows the go to fittind decompose UI.
    /// </summary>
    public void ShowGoToFittindDecomposeUI()
    {
        // Just forwards to ShowFittingDecomposePanel.
        ShowFittingDecomposePanel();
    }

    /// <summary>
    /// Show fitting decompose panel
    /// </summary>
    public void ShowFittingDecomposePanel()
    {
        // Repeats the function-open check of ShowFittingUI so the level check below is skipped
        // while the wardrobe is locked; the locked tip id comes from the function table.
        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionType.Fitting))
        {
            int nFunctionId = (int)EFunctionType.Fitting;

            Tab_FunctionBase tFunctionOpen = DataInstance<Tab_FunctionBase>.Instance.GetDataById(nFunctionId);
            if (tFunctionOpen != null)
            {
                MessageTipManager.ShowTips(tFunctionOpen.LockedTipsID);
            }
            return;
        }

        // At avatar level 999 or above a tip is shown and the panel is not opened.
        if (GameManager.gameManager.PlayerDataPool.AvatarData.AvatarLevel >= 999)
        {
            MessageTipManager.ShowTips(2000149);
            return;
        }

        // The decompose event fires from the open callback, so it always follows the wardrobe UI
        // opening.
        ShowFittingUI(-1, delegate(bool bSucc, object[] param) { CEventManager.Instance.FireEvent(EEventType.Event_ShowAvatarDecomposePanel); });
    }
    /// <summary>
    /// 打开打开衣柜界面
    /// </summary>
    public void ShowFittingUI(int nFittingId = -1, UILoadTask.OnOpenUIDelegate del = null)
    {
        // Guards in order: no main player, a locked wardrobe, a world position request still
        // pending, or flying each stop the open.
        Obj_MainPlayer vObjMainPlayer = Singleton<ObjManager>.Instance.MainPlayer;
        if (vObjMainPlayer == null)
            return;

        if (!BitOperator.GetBitFlag(GameManager.gameManager.PlayerDataPool.FunctionOpen, (int)EFunctionType.Fitting))
        {
            int nFunctionId = (int)EFunctionType.Fitting;

            Tab_FunctionBase tFunctionOpen = DataInstance<Tab_FunctionBase>.Instance.GetDataById(nFunctionId);
            if (tFunctionOpen != null)
            {
                MessageTipManager.ShowTips(tFunctionOpen.LockedTipsID);
            }
            return;
        }
        //同步世界坐标未返回时屏蔽开ui操作
        if (GameManager.gameManager.PlayerDataPool.MiniMapData.m_isRequestWorldTrans)
            return;
        if (vObjMainPlayer.IsFlying)
        {
            MessageTipManager.ShowTips(8815);   //ID对应是飞行状态下不能使用形象衣柜
            return;
        }

        // A given fitting id is looked up for its slot type; it becomes that slot's try id and the
        // current tab, with palette, view and dye type back to defaults. Mount and ship ids also
        // set the tried model id. An id missing from the table still opens the UI, with nothing
        // changed.
        if (nFittingId != -1)
        {
            Tab_FittingBase tFittingBase = DataInstance<Tab_FittingBase>.Instance.GetDataById(nFittingId);
            if (tFittingBase != null)
            {
                EFittingType eType = (EFittingType)tFittingBase.Type;
                SetTryId(eType, nFittingId);
                if (eType == EFittingType.TeamShip || eType == EFittingType.Mount)
                {
                    m_TryMountModelId = GetTryMountModelId(nFittingId, eType);
                }

                CurrentPaletteStatus = EPaletteStatus.Status_Recommend;
                CurrentFittingViewStatus = EFittingViewStatus.Fitting;
                CurrentDyeType = EDyeType.Cloth;

                CurrentFittingType = eType;
            }
        }

        // Opens the panel; del is handed to the UI manager for when it has opened.
        UIManager.ShowUI((int)re_uitype_define.UITypeEnum.UIType_AvatarTryon, del);
    }

    /// <summary>
    /// 隐藏打开衣柜界面
    /// </summary>
    public void HideFittingUI()
    {
        UIManager.CloseUI((int)re_uitype_define.UITypeEnum.UIType_AvatarTryon);
    }

    /// <summary>
    /// Same tab defaults as CleanUp, leaving ids and caches untouched.
    /// </summary>
    public void ResetTabSelect()
    {
        CurrentPaletteStatus = EPaletteStatus.Status_Recommend;
        CurrentFittingViewStatus = EFittingViewStatus.Fitting;
        CurrentDyeType = EDyeType.Cloth;
        CurrentFittingType = EFittingType.Fashion;
    }

    /// <summary>
    /// UI 逻辑关闭时重置数据
    /// </summary>
    public void CleanUp()
    {
        // Also runs in the constructor. Writes -1 directly into the array, skipping SetTryId.
        // Equipped ids, the preview object and the camera caches are kept.
        for (int i = 0; i < m_nTryIds.Length; i++)
        {
            m_nTryIds[i] = -1;
        }
        m_CachedMountId = -1;
        m_TryMountModelId = -1;

        CurrentPaletteStatus = EPaletteStatus.Status_Recommend;
        CurrentFittingViewStatus = EFittingViewStatus.Fitting;
        CurrentDyeType = EDyeType.Cloth;
        CurrentFittingType = EFittingType.Fashion;
        CurrentFittingNode = null;
    }

    #region 试装相机逻辑

    /// <summary>
    /// 显示试装相机
    /// </summary>
    public void ShowFittingCamera(float fDistance = -1, bool isImmediate = false, float fDown = -0.6f, bool needSetMask = true)
    {
        // With no CameraLogic instance nothing is saved or set, but the blur is still hidden and
        // the masks still applied.
        if (CameraLogic.Instance)
        {
            // Saves the main camera's mode, distance and angles for CloseFittingCamera; a second
            // call before closing overwrites them with the values in effect then.
            m_Cached3D = CameraLogic.Is3DMode;
            CameraLogic.Is3DMode = true;
            m_fCachedCameraDistance = CameraLogic.Instance.m_fDistance;
            m_MainPlayerXAngle = CameraLogic.Instance.m_fCurXAngle;
            m_MainPlayerYAngle = CameraLogic.Instance.m_fCurYAngle;
            // The camera target switches to the preview only when its model exists; otherwise it
            // keeps the current target.
            if (m_Fakeobj != null && m_Fakeobj.FakeObjModel != null)
            {
                CameraLogic.isFit = IsFitting;
                CameraLogic.Instance.SetTarget(m_Fakeobj.FakeObjModel.transform);
            }
            SetFittingCamera(fDistance, isImmediate, fDown);
        }

        CameraEffectManager.instance.HideBoxBlur();

        // With needSetMask false, as InitFakeObj passes, other players, NPCs and name boards stay
        // as they are.
        if (needSetMask)
        {
            ObjManager.Instance.SetHideMask(GameDefine_Globe.HideMask.OtherPlayer, true, false); //隐藏其他玩家
            ObjManager.Instance.SetHideMask(GameDefine_Globe.HideMask.NPC, true, false); //隐藏NPC
            ObjManager.Instance.SetHideMask(GameDefine_Globe.HideMask.NameBoard, true, false); //隐藏头像条
        }
    }

    /// <summary>
    /// 设置试装相机
    /// </summary>
    public void SetFittingCamera(float fDistance = -1, bool isImmediate = false, float fDown = -0.6f)
    {
        // A positive fDistance is used, else the camera's current distance; the default -1 keeps
        // the current one.
        float cameraDistance = fDistance > 0 ? fDistance : CameraLogic.Instance.m_fDistance;

        float xAngle = 1.0f;
        float yAngle = -180.0f;
        int nFittingId = -1;
        // With a mount or ship model tried and the preview mounted, the camera row comes from that
        // mount; otherwise it comes from the current tab's try id, except on the mount tab.
        // IsOnMount is called only when a model id is set, and the preview must exist then.
        if (Singleton<FittingManager>.Instance.TryMountModelId != -1 && m_Fakeobj.IsOnMount()) //坐骑或战船模型上身了
        {
            nFittingId = Singleton<FittingManager>.Instance.GetFittingIdByMount();
        }
        else
        {
            if (CurrentFittingType != EFittingType.Mount)
                nFittingId = Singleton<FittingManager>.Instance.GetTryId(CurrentFittingType);
        }
        // A fitting row overrides distance, down and both angles; with no row the angles stay 1
        // and -180. Immediate mode subtracts 180 from Yangle, so a row with Yangle 30 gives -150
        // when immediate and 30 when animated.
        if (nFittingId != -1)
        {
            Tab_FittingBase tFittingBase = DataInstance<Tab_FittingBase>.Instance.GetDataById(nFittingId);
            if (tFittingBase != null)
            {
                cameraDistance = tFittingBase.Distance;
                fDown = tFittingBase.Down;
                xAngle = tFittingBase.Xangle;
                yAngle = isImmediate ? tFittingBase.Yangle - 180 : tFittingBase.Yangle;
            }
        }

        SetFittingParams(cameraDistance, fDown, xAngle, yAngle, isImmediate);
    }

    /// <summary>
    /// 设置试装相机参数
    /// </summary>
    public void SetFittingParams(float fDistance, float fDown, float fXAngle = float.MinValue, float fYAngle = float.MinValue, bool isImmediate = false)
    {
        // The distance is read before any change, so an animated rotation starts from the current
        // distance.
        float curCameraDistance = CameraLogic.Instance.GetDistance();
        CameraLogic.Instance.m_RotateOutValue = 1.0f;
        CameraLogic.Instance.m_RotateSpeedRatio = 5f;

        // float.MinValue in either angle skips rotation. A pair equal to the last applied one also
        // skips it, so repeated calls don't restart the rotation.
        if (fXAngle != float.MinValue && fYAngle != float.MinValue)
        {
            if (fXAngle != m_fCachedXAngle || fYAngle != m_fCachedYAngle)
            {
                if (isImmediate)
                {
                    CameraLogic.Instance.SetImmediateAngle(fXAngle, fYAngle);
                }
                else
                {
                    CameraLogic.Instance.SetCameraAutoRoate(fXAngle, fYAngle, curCameraDistance);
                }
                m_fCachedXAngle = fXAngle;
                m_fCachedYAngle = fYAngle;
            }
        }

        // Distance and down offset are set on every call, whatever happened to the angles.
        CameraLogic.Instance.SetCameraDistance(fDistance);
        CameraLogic.Instance.FitDownValue = fDown;

        CameraLogic.Instance.m_DistanceSpeedRatio = 0.3f;
    }

    /// <summary>
    /// 关闭试装相机
    /// </summary>
    public void CloseFittingCamera()
    {
        // Undoes ShowFittingCamera. It retargets the main player and restores the saved distance
        // and angles at once, with zero down offset. It then restores 3D mode, shows the hidden
        // objects and leaves fitting.
        CameraLogic.Instance.m_RotateOutValue = 25f;
        if (Singleton<ObjManager>.Instance.MainPlayer != null)
            CameraLogic.Instance.SetTarget(Singleton<ObjManager>.Instance.MainPlayer.gameObject.transform);
        SetFittingParams(m_fCachedCameraDistance, 0, m_MainPlayerXAngle, m_MainPlayerYAngle, true);

        // Zeroed after the restore, so the next fitting angles are compared with 0 rather than
        // with the main player's angles.
        m_fCachedXAngle = 0;
        m_fCachedYAngle = 0;

        CameraLogic.isFit = IsFitting;
        CameraLogic.Is3DMode = m_Cached3D;

        ObjManager.Instance.SetHideMask(GameDefine_Globe.HideMask.OtherPlayer, false, false); //显示其他玩家
        ObjManager.Instance.SetHideMask(GameDefine_Globe.HideMask.NPC, false, false); //显示NPC
        ObjManager.Instance.SetHideMask(GameDefine_Globe.HideMask.NameBoard, false, false); //显示头像条

        IsFitting = false;
        CameraLogic.isFit = IsFitting;
    }

    #endregion

    /// <summary>
    /// 隐藏试装模型
    /// </summary>
    public void DestroyFakeObj(bool bNeedDestroy)
    {
        // The preview is hidden and removed from the scene helper in both cases. Only bNeedDestroy
        // drops the reference, which makes the next InitFakeObj build a new object instead of
        // reshowing this one.
        if (m_Fakeobj != null)
        {
            m_Fakeobj.HideFakeObj(bNeedDestroy);
            GameManager.gameManager.ActiveScene.FakeObjHelper.RemoveFakeObj(m_Fakeobj);
            if (bNeedDestroy)
            {
                m_Fakeobj = null;
            }
        }
    }

    public void ShowFakeObj()
    {
        if (m_Fakeobj != null)
        {
            m_Fakeobj.ShowFakeObj();
        }
    }

    /// <summary>
    /// Acts on m_Fakeobj directly with no check, so the preview must exist.
    /// </summary>
    public void RideMount(int nMountID)
    {
        m_Fakeobj.RideMount(nMountID);
    }

    /// <summary>
    /// Like RideMount, needs the preview to exist.
    /// </summary>
    public void UnRideMount()
    {
        m_Fakeobj.UnMount();
    }
}
