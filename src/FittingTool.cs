/*
 * Static helpers that build FittingNode entries from the player's owned avatars, wings, ships and
 * mounts, check occupation, sex and unlock limits, and recolor character models. Recoloring first
 * gathers Renderers of one kind (body, weapon or hair) under a GameObject. It then writes dye
 * colors, rim and fresnel values, or an OutPower value into each renderer through one shared
 * MaterialPropertyBlock. Colors travel as packed ints with red, green and blue in the low three
 * bytes. Color info lists from GetAvatarColorInfo are matched to a model id, and their parts go to
 * _Dey1, _Dey2 and so on by position. When no info matches a player model, the table-driven NPC
 * coloring runs instead.
 */
using System;
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class FittingTool
{
    /// <summary>
    /// Id is always nFittingId. Time stays 0 and IsEquip stays false when the table row is missing,
    /// the type is not listed, or the player does not own the item, so the node reports UnGet. The
    /// fitting id also serves as the avatar, wing, ship or mount id in every lookup and equip
    /// comparison.
    /// </summary>
    public static FittingNode CreateFittingNode(int nFittingId)
    {
        Tab_FittingBase vCurTabFittingBase = DataInstance<Tab_FittingBase>.Instance.GetDataById(nFittingId);
        int nNodeId = nFittingId;
        long lNodeTime = 0;
        bool bIsNodeEquip = false;
        if (vCurTabFittingBase != null)
        {
            // Each case reads the owned unit's time and compares that slot's equipped id with the
            // fitting id. Body, weapon and hair share the avatar store but check different
            // equipped ids.
            switch ((EFittingType)vCurTabFittingBase.Type)
            {
                case EFittingType.BodyAvatar:
                    AvatarUnit vAvatarBodyUnit = GameManager.gameManager.PlayerDataPool.AvatarData.GetAvatarUnit(nFittingId);
                    if (vAvatarBodyUnit != null)
                    {
                        lNodeTime = vAvatarBodyUnit.ExpireTime;
                        bIsNodeEquip = GameManager.gameManager.PlayerDataPool.AvatarData.EquipClothId == nFittingId;
                    }

                    break;
                case EFittingType.WeaponAvatar:
                    AvatarUnit vAvatarWeaponUnit = GameManager.gameManager.PlayerDataPool.AvatarData.GetAvatarUnit(nFittingId);
                    if (vAvatarWeaponUnit != null)
                    {
                        lNodeTime = vAvatarWeaponUnit.ExpireTime;
                        bIsNodeEquip = GameManager.gameManager.PlayerDataPool.AvatarData.EquipWeaponId == nFittingId;
                    }

                    break;
                case EFittingType.HairAvatar:
                    AvatarUnit vAvatarHairUnit = GameManager.gameManager.PlayerDataPool.AvatarData.GetAvatarUnit(nFittingId);
                    if (vAvatarHairUnit != null)
                    {
                        lNodeTime = vAvatarHairUnit.ExpireTime;
                        bIsNodeEquip = GameManager.gameManager.PlayerDataPool.AvatarData.EquipHairId == nFittingId;
                    }

                    break;
                case EFittingType.WingTransmog:
                    SMDWingUnit vWingUnit = GameManager.gameManager.PlayerDataPool.WingData.GetWingUnit(nFittingId);
                    if (vWingUnit != null)
                    {
                        lNodeTime = vWingUnit.ExpireTime;
                        bIsNodeEquip = GameManager.gameManager.PlayerDataPool.WingData.WingId == nFittingId;
                    }

                    break;
                case EFittingType.CloudyShip:
                    // The ship time comes straight from GetLeftTime without an ownership check, so
                    // a left time of 0 yields an UnGet node.
                    lNodeTime = GameManager.gameManager.PlayerDataPool.TeamShipData.GetLeftTime(nFittingId);
                    bIsNodeEquip = GameManager.gameManager.PlayerDataPool.TeamShipData.SelectedId == nFittingId;
                    break;
                case EFittingType.PetRide:
                    bool vIsPetRide = GameManager.gameManager.PlayerDataPool.PetData.IsActiveMount(nFittingId);
                    if (vIsPetRide)
                    {
                        // Active mounts get -1, a non-zero time, so UnGet is false even though no
                        // expiry is read.
                        lNodeTime = -1;
                        bIsNodeEquip = GameManager.gameManager.PlayerDataPool.PetData.SelMountIdx == nFittingId;
                    }

                    break;
            }
        }

        return new FittingNode(nNodeId, lNodeTime, bIsNodeEquip);
    }

    /// <summary>
    /// Returns true when the entry counts as unavailable to this player. A wing counts only when
    /// its row is marked IsShowAfterGetting and the player has no such wing. A mount counts only
    /// when its row is marked IsActiveShow and the mount is not active. An avatar skin counts when
    /// its skin row is missing or its occupation or sex limit differs from the player's. Null input
    /// and any other type give false.
    /// </summary>
    public static bool IsOccupationLimit(Tab_FittingBase vFittingBase)
    {
        if (vFittingBase != null)
        {
            EFittingType eType = (EFittingType)vFittingBase.Type;
            if (eType == EFittingType.WingTransmog)
            {
                Tab_WingTransmog vWingTransmogTrans = DataInstance<Tab_WingTransmog>.Instance.GetDataById(vFittingBase.Id);
                if (vWingTransmogTrans != null && vWingTransmogTrans.IsShowAfterGetting)
                {
                    if (GameManager.gameManager.PlayerDataPool.WingData.GetWingUnit(vFittingBase.Id) == null)
                        return true;
                }
            }
            else if (eType == EFittingType.PetRide)
            {
                Tab_PetMount vTabMount = DataInstance<Tab_PetMount>.Instance.GetDataById(vFittingBase.Id);
                if (vTabMount != null && vTabMount.IsActiveShow)
                {
                    if (!GameManager.gameManager.PlayerDataPool.PetData.IsActiveMount(vFittingBase.Id))
                        return true;
                }
            }
            else if(eType == EFittingType.BodyAvatar || eType == EFittingType.WeaponAvatar  || eType == EFittingType.HairAvatar)
            {
                // Avatar skins are looked up by TypeID, while wings and mounts above use the
                // fitting Id.
                Tab_PlayerSkinBase vTabAvaBase = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vFittingBase.TypeID);
                if (vTabAvaBase != null)
                {
                    // Both limits must equal the player's MenPai and Sex. For example, a row with
                    // the right occupation but the other sex still returns true.
                    if (vTabAvaBase.OccupationLimit != GameManager.gameManager.PlayerDataPool.AttrData.MenPai)
                        return true;
                    if (vTabAvaBase.SexLimit != GameManager.gameManager.PlayerDataPool.AttrData.Sex)
                        return true;
                }
                else
                {
                    return true;
                }
            }
        }

        return false;
    }

    /// <summary>
    /// Only body, weapon and hair fittings with a skin row at TypeID can return true. A first
    /// PartColorIDList entry of -1 gives false, and any other value, such as 3, gives true. A
    /// missing row or any other type also gives false.
    /// </summary>
    public static bool IsHaveDyePart(int nId)
    {
        Tab_FittingBase vTabFittingBase = DataInstance<Tab_FittingBase>.Instance.GetDataById(nId);
        if (vTabFittingBase != null)
        {
            if ((vTabFittingBase.Type == (int)EFittingType.BodyAvatar ||
                 vTabFittingBase.Type == (int)EFittingType.WeaponAvatar) || vTabFittingBase.Type == (int)EFittingType.HairAvatar)
            {
                Tab_PlayerSkinBase vTabPlayerSkinBase =
                    DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vTabFittingBase.TypeID);
                if (vTabPlayerSkinBase != null)
                {
                    return vTabPlayerSkinBase.PartColorIDList[0] != -1;
                }
            }
        }

        return false;
    }

    public static bool CheckColorUnLocked(int nColorId)
    {
        // Decides by LimitType. Level compares MainPlayerBaseAttr.Level and TelvarelJie compares
        // RealmData.Level against LimitValue with >=, so LimitValue 30 opens at level 30.
        // MissionId asks whether mission LimitValue is done, and Default is always open. A missing
        // row or an unlisted type returns false.
        Tab_PlayerSkinColor vTabPlayerSkinColor = DataInstance<Tab_PlayerSkinColor>.Instance.GetDataById(nColorId);
        if (vTabPlayerSkinColor != null)
        {
            switch ((EAvatarColorOpenType)vTabPlayerSkinColor.LimitType)
            {
                case EAvatarColorOpenType.Level:
                    return GameManager.gameManager.PlayerDataPool.MainPlayerBaseAttr.Level >=
                           vTabPlayerSkinColor.LimitValue;
                case EAvatarColorOpenType.TelvarelJie:
                    return GameManager.gameManager.PlayerDataPool.RealmData.Level >= vTabPlayerSkinColor.LimitValue;
                case EAvatarColorOpenType.MissionId:
                    return GameManager.gameManager.MissionManager.IsMissionHaveDone(vTabPlayerSkinColor.LimitValue);
                case EAvatarColorOpenType.Default:
                    return true;
                default:
                    break;
            }
        }

        return false;
    }

    /// <summary>
    /// One block is reused for every renderer write. Each use first reads the target renderer's
    /// current block into it, so overrides already on that renderer are kept and values from the
    /// previous renderer are replaced. The new values are then set and written back.
    /// </summary>
    private static MaterialPropertyBlock m_prop = new MaterialPropertyBlock();

    /// <summary>
    /// Colors a model from its own Tab_CharModel row. DeyColorList entries 0 and 1 go to _Dey1 and
    /// _Dey2 on every body renderer, entry 5 goes to Dey1 on the fourth gathered renderer, and
    /// entry 2 sets rim and fresnel colors. An entry of -1 skips its step. If entries 0 and 2 are
    /// both -1, nothing is changed.
    /// </summary>
    public static void ChangeNpcModelColor(GameObject vGameObject, int nModelId)
    {
        Tab_CharModel vTabCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(nModelId);
        if (vTabCharModel != null)
        {
            if (vTabCharModel.DeyColorList[0] == -1 && vTabCharModel.DeyColorList[2] == -1)
                return;
            List<Renderer> vBodyMaterials = new List<Renderer>();
            // Uses the non-player body rules, so untagged renderers still count when their parent
            // is named Model.
            GetBodyMaterialList(vGameObject, vBodyMaterials,false);
            if (vTabCharModel.DeyColorList[0] != -1 && vTabCharModel.DeyColorList.Count >= 3)
            {
                // With j=0, entry 0 is written to _Dey1; with j=1, entry 1 is written to _Dey2.
                for (int j = 0; j < 2; j++)
                {
                    int nColor = vTabCharModel.DeyColorList[j];
                    Color vColor = ConvetIntToColor(nColor);
                    string sMatKey = string.Format("_Dey{0}", j + 1);
                    for (int i = 0; i < vBodyMaterials.Count; i++)
                    {
                        if (null != vBodyMaterials[i])
                        {
                            vBodyMaterials[i].GetPropertyBlock(m_prop);
                            m_prop.SetColor(sMatKey, vColor);
                            vBodyMaterials[i].SetPropertyBlock(m_prop);
                        }
                    }
                }

                
                if (vBodyMaterials.Count >= 4)
                {
                    // Entry 5 goes to index 3 of the gathered list, so which renderer receives it
                    // depends on the order GetComponentsInChildren returns.
                    int tempColor = vTabCharModel.DeyColorList[5];
                    if (tempColor != -1)
                    {
                        Color vWingColor = ConvetIntToColor(tempColor);
                        vBodyMaterials[3].GetPropertyBlock(m_prop);
                        m_prop.SetColor(ShaderProp.Dey1, vWingColor);
                        vBodyMaterials[3].SetPropertyBlock(m_prop);
                    }
                }
            }

            if (vTabCharModel.DeyColorList[2] != -1)
            {
                int nColor = vTabCharModel.DeyColorList[2];
                Color vColor = ConvetIntToColor(nColor);
                for (int i = 0; i < vBodyMaterials.Count; i++)
                {
                    if (null != vBodyMaterials[i])
                    {
                        vBodyMaterials[i].GetPropertyBlock(m_prop);
                        m_prop.SetColor(ShaderProp.RimbColor, vColor);
                        m_prop.SetColor(ShaderProp.FresnelColor, vColor);
                        // A FresnelPower or FresnelSize of -1 leaves the value already in the
                        // renderer's block unchanged.
                        if (vTabCharModel.FresnelPower != -1)
                        {
                            m_prop.SetFloat(ShaderProp.FresnelPower, vTabCharModel.FresnelPower);
                        }

                        if (vTabCharModel.FresnelSize != -1)
                        {
                            m_prop.SetFloat(ShaderProp.FresnelSize, vTabCharModel.FresnelSize);
                        }

                        vBodyMaterials[i].SetPropertyBlock(m_prop);
                    }
                }
            }
        }
    }

    //血脉觉醒
    public static void ChangePlayerBloodAwakenColor(GameObject obj, int nModelId)
    {
        // Sets fresnel color, power and size on body renderers from entry 2 of the model row's
        // DeyColorList. An entry of -1 leaves the model as it is.
        Tab_CharModel vTabCharModel = DataInstance<Tab_CharModel>.Instance.GetDataById(nModelId);
        if (vTabCharModel != null)
        {
            List<Renderer> vBodyMaterials = new List<Renderer>();
            // Player rules apply, so only renderers tagged Body by SetSkinRenderType are affected.
            GetBodyMaterialList(obj, vBodyMaterials,true);
            int nColor = vTabCharModel.DeyColorList[2];
            if (nColor == -1)
                return;
            Color vColor = ConvetIntToColor(nColor);
            for (int i = 0; i < vBodyMaterials.Count; i++)
            {
                if (null != vBodyMaterials[i])
                {
                    if (vBodyMaterials[i] != null)
                    {
                        vBodyMaterials[i].GetPropertyBlock(m_prop);
                        m_prop.SetColor(ShaderProp.FresnelColor, vColor);
                        m_prop.SetFloat(ShaderProp.FresnelPower, vTabCharModel.FresnelPower);
                        m_prop.SetFloat(ShaderProp.FresnelSize, vTabCharModel.FresnelSize);
                        vBodyMaterials[i].SetPropertyBlock(m_prop);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Targets the mount object when one exists, otherwise the fake model itself. A null fake
    /// object is ignored.
    /// </summary>
    public static void ChangePlayerWeaponColor(Games.FakeObject.FakeObject vFakeObj, int nWeaponId,
        List<AvatarColorInfo> vAvatarColorInfos)
    {
        if (vFakeObj != null)
        {
            if (vFakeObj.MountObj != null)
            {
                ChangePlayerWeaponModelColor(vFakeObj.MountObj.gameObject, nWeaponId, vAvatarColorInfos);
            }
            else
            {
                ChangePlayerWeaponModelColor(vFakeObj.FakeObjModel.gameObject, nWeaponId, vAvatarColorInfos);
            }
        }
    }

    /// <summary>
    /// Makes the same mount-first choice for another player in the scene.
    /// </summary>
    public static void ChangePlayerWeaponColor(Games.LogicObj.Obj_OtherPlayer vOtherPlayer, int nWeaponId,
        List<AvatarColorInfo> vAvatarColorInfos)
    {
        if (vOtherPlayer.MountObj != null)
        {
            ChangePlayerWeaponModelColor(vOtherPlayer.MountObj.gameObject, nWeaponId, vAvatarColorInfos);
        }
        else
        {
            ChangePlayerWeaponModelColor(vOtherPlayer.gameObject, nWeaponId, vAvatarColorInfos);
        }
    }
    
    /// <summary>
    /// Gathers the weapon renderers once, then applies every color info whose ModelId equals
    /// nWeaponId. With several matches, later ones overwrite the same _Dey slots. A null or empty
    /// info list does nothing.
    /// </summary>
    public static void ChangePlayerWeaponModelColor(GameObject vGameObject, int nWeaponId,
        List<AvatarColorInfo> vAvatarColorInfos)
    {
        if (vAvatarColorInfos != null && vAvatarColorInfos.Count > 0)
        {
            List<Renderer> vWeaponMaterials = new List<Renderer>();
            GetWeaponMaterialList(vGameObject, vWeaponMaterials);
            for (int i = 0; i < vAvatarColorInfos.Count; i++)
            {
                AvatarColorInfo tempInfo = vAvatarColorInfos[i];
                if (tempInfo.ModelId == nWeaponId)
                {
                    SetMaterialColor(tempInfo, vWeaponMaterials);
                }
            }
        }
    }

    /// <summary>
    /// Hair counterpart of ChangePlayerWeaponColor, with the same mount-first choice of target
    /// object.
    /// </summary>
    public static void ChangePlayerHairColor(Games.FakeObject.FakeObject vFakeObj, int nHairId,
        List<AvatarColorInfo> vAvatarColorInfos)
    {
        if (vFakeObj != null)
        {
            if (vFakeObj.MountObj != null)
            {
                ChangePlayerHairModelColor(vFakeObj.MountObj.gameObject, nHairId, vAvatarColorInfos);
            }
            else
            {
                ChangePlayerHairModelColor(vFakeObj.FakeObjModel.gameObject, nHairId, vAvatarColorInfos);
            }
        }
    }
    
    public static void ChangePlayerHairColor(Games.LogicObj.Obj_OtherPlayer vOtherPlayer, int nModelId,
        List<AvatarColorInfo> vAvatarColorInfos)
    {
        if (vOtherPlayer.MountObj != null)
        {
            ChangePlayerHairModelColor(vOtherPlayer.MountObj.gameObject, nModelId, vAvatarColorInfos);
        }
        else
        {
            ChangePlayerHairModelColor(vOtherPlayer.gameObject, nModelId, vAvatarColorInfos);
        }
    }

    /// <summary>
    /// Also skips a null object and null list entries. Only SkinnedMeshRenderers tagged Hair are
    /// colored.
    /// </summary>
    public static void ChangePlayerHairModelColor(GameObject vGameObject, int nHairId,
        List<AvatarColorInfo> vAvatarColorInfos)
    {
        if (vAvatarColorInfos != null && vAvatarColorInfos.Count > 0 && vGameObject != null)
        {
            List<Renderer> vHairMaterials = new List<Renderer>();
            GetHairMaterialList(vGameObject, vHairMaterials);
            for (int i = 0; i < vAvatarColorInfos.Count; i++)
            {
                AvatarColorInfo tempInfo = vAvatarColorInfos[i];
                if (tempInfo != null && tempInfo.ModelId == nHairId)
                {
                    SetMaterialColor(tempInfo, vHairMaterials);
                }
            }
        }
    }

    /// <summary>
    /// Collects renderers of any type, except those carrying EffectSetting, whose own name or
    /// parent's name is Weapon. The Contains check keeps each renderer once even when the caller's
    /// list already holds entries.
    /// </summary>
    private static void GetWeaponMaterialList(GameObject vGameObject, List<Renderer> vWeaponMaterialList)
    {
        Renderer[] vRendererArray = vGameObject.GetComponentsInChildren<Renderer>();
        if (vRendererArray != null)
        {
            for (int i = 0; i < vRendererArray.Length; i++)
            {
                if (null != vRendererArray[i] && vRendererArray[i].GetComponent<EffectSetting>() == null)
                {
                    if (IsWeaponRenderer(vRendererArray[i]) && !vWeaponMaterialList.Contains(vRendererArray[i]))
                    {
                        vWeaponMaterialList.Add(vRendererArray[i]);
                    }
                }
            }
        }
    }

    // 非player的model需设置isPlayer=false
    private static void GetBodyMaterialList(GameObject vGameObject, List<Renderer> vBodyMaterialList, bool isPlayer = true)
    {
        // Only SkinnedMeshRenderers are considered. Those with EffectSetting or without a material
        // are skipped, and IsBodyRenderer then applies the player or non-player rules.
        SkinnedMeshRenderer[] vSkinMeshRenderer = vGameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (vSkinMeshRenderer != null)
        {
            for (int i = 0; i < vSkinMeshRenderer.Length; i++)
            {
                if (null != vSkinMeshRenderer[i] && vSkinMeshRenderer[i].GetComponent<EffectSetting>() == null &&
                    null != vSkinMeshRenderer[i].material)
                {
                    if (IsBodyRenderer(vSkinMeshRenderer[i], isPlayer) &&
                        !vBodyMaterialList.Contains(vSkinMeshRenderer[i]))
                    {
                        vBodyMaterialList.Add(vSkinMeshRenderer[i]);
                    }
                }
            }
        }
    }

    private static void GetHairMaterialList(GameObject vGameObject, List<Renderer> vHairMaterialList)
    {
        // Hair relies entirely on the Hair tag from SetSkinRenderType; name-based matching is not
        // used.
        SkinnedMeshRenderer[] vSkinMeshRenderer = vGameObject.GetComponentsInChildren<SkinnedMeshRenderer>();
        if (vSkinMeshRenderer != null)
        {
            for (int i = 0; i < vSkinMeshRenderer.Length; i++)
            {
                if (null != vSkinMeshRenderer[i] && vSkinMeshRenderer[i].GetComponent<EffectSetting>() == null)
                {
                    if (IsHairRenderer(vSkinMeshRenderer[i]) && !vHairMaterialList.Contains(vSkinMeshRenderer[i]))
                    {
                        vHairMaterialList.Add(vSkinMeshRenderer[i]);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Each part's color goes to _Dey slot i+1 by its position in the list, not by its PartId. For
    /// example, a second part with color 0x00FF8040 sets _Dey2 to (1, 0.502, 0.251) on every
    /// renderer. Parts with PartId -1 or color 0 are skipped without shifting later slots. Each
    /// write also sets OutPower to 0, which replaces any value left by PlayChangeEffect.
    /// </summary>
    private static void SetMaterialColor(AvatarColorInfo vInfo, List<Renderer> vMaterials)
    {
        for (int i = 0; i < vInfo.Part.Count; i++)
        {
            AvatarPart part = vInfo.Part[i];
            if (part.PartId != -1)
            {
                int nColor = part.Color;
                if (nColor != 0)
                {
                    Color vColor = ConvetIntToColor(nColor);
                    string sMatKey = string.Format("_Dey{0}", i + 1);
                    for (int j = 0; j < vMaterials.Count; j++)
                    {
                        if (null != vMaterials[j])
                        {
                            vMaterials[j].GetPropertyBlock(m_prop);
                            m_prop.SetColor(sMatKey, vColor);
                            m_prop.SetFloat(ShaderProp.OutPower, 0);
                            vMaterials[j].SetPropertyBlock(m_prop);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Uses the part's own color when its top byte is 255. Otherwise it falls back to the RGB of
    /// the part's DefaultColor row, or to 0 when either table row is missing.
    /// </summary>
    private static int GetPartColor(AvatarPart vPart)
    {
        int nColor = 0;
        if (IsColorUsed(vPart.Color))
        {
            nColor = vPart.Color;
        }
        else
        {
            Tab_PlayerSkinPart vPartTab = DataInstance<Tab_PlayerSkinPart>.Instance.GetDataById(vPart.PartId);
            if (vPartTab != null)
            {
                Tab_PlayerSkinColor vColorTab = DataInstance<Tab_PlayerSkinColor>.Instance.GetDataById(vPartTab.DefaultColor);
                if (vColorTab != null)
                {
                    nColor = vColorTab.RGB;
                }
                else
                {
                    nColor = 0;
                }
            }
        }

        return nColor;
    }

    /// <summary>
    /// For players, only a SetSkinRenderType tagged Body counts, so untagged renderers are
    /// rejected. For other models the tag still decides when present; otherwise a renderer whose
    /// parent is named Model counts as body.
    /// </summary>
    private static bool IsBodyRenderer(Renderer _Renderer, bool isPlayer=true)
    {
        if (isPlayer)
        {
            SetSkinRenderType renderType = _Renderer.gameObject.GetComponent<SetSkinRenderType>();
            if (renderType != null)
            {
                return renderType.SkinType == PlayerSkinType.SkinType_Body;
            }
        }
        else
        {
            SetSkinRenderType renderType = _Renderer.gameObject.GetComponent<SetSkinRenderType>();
            if (renderType != null)
                return renderType.SkinType == PlayerSkinType.SkinType_Body;
            return _Renderer != null && _Renderer.transform.parent != null &&
                   _Renderer.transform.parent.name == "Model";
        }
        return false;
    }

    private static bool IsWeaponRenderer(Renderer _Renderer)
    {
        // A renderer matches when it or its direct parent is named Weapon. Renderers nested deeper
        // under a Weapon node do not match.
        return _Renderer != null && _Renderer.transform.parent != null &&
               (_Renderer.transform.parent.name == ("Weapon") ||
                _Renderer.transform.name == ("Weapon"));
    }

    private static bool IsHairRenderer(Renderer _Renderer)
    {
        SetSkinRenderType renderType = _Renderer.gameObject.GetComponent<SetSkinRenderType>();
        if (renderType != null)
        {
            return renderType.SkinType == PlayerSkinType.SkinType_Hair;
        }
        
        return false;
    }

    public static bool IsColorUsed(int nColor)
    {
        // Tests whether the top byte is 255. The int is widened to long before masking, so a
        // negative int such as 0xFF102030 keeps 0xFF000000, which shifts to 255 and gives true.
        // 0x00102030 gives 0 and false.
        return ((nColor & 0xFF000000L) >> 24) == 255;
    }

    /// <summary>
    /// Reads red, green and blue from bits 16-23, 8-15 and 0-7 and ignores the top byte. The
    /// three-argument Color constructor sets alpha to 1. For example, 0x00FF8040 gives r=1,
    /// g≈0.502, b≈0.251.
    /// </summary>
    public static Color ConvetIntToColor(int nColor)
    {
        int blue = (0x000000FF & nColor);         //BLUE
        int green = (0x0000FF00 & nColor) >> 8;   //GREEN
        int red = (0x00FF0000 & nColor) >> 16;   //RED
        return new Color(red / 255f, green / 255f, blue / 255f);
    }
    
    /// <summary>
    /// Inverse of ConvetIntToColor, but it truncates instead of rounding: (1, 0.5, 0.25) gives 255,
    /// 127 and 63, which is 0x00FF7F3F. Each channel is masked into its own byte, so the top byte
    /// is always 0 and IsColorUsed returns false for the result.
    /// </summary>
    public static int ConvertColorToInt(Color vColor)
    {
        int blue = ((int)(vColor.b*255)) & (0x000000FF);         //BLUE
        int green = (((int)(vColor.g*255)) << 8) & (0x0000FF00); //GREEN
        int red = (((int)(vColor.r*255)) << 16) & (0x00FF0000);    //RED
        return red + blue + green;
    }

    /// <summary>
    /// ModelId comes from the skin row's ModelID, and one AvatarPart is added per part unit in
    /// order; that order decides each part's later _Dey slot. A part takes the selected color's
    /// Color only when SelectIndex is not -1 and that color's ColorId is not -1. Otherwise it gets
    /// 0, which SetMaterialColor skips. Returns null for a null unit or a missing skin row.
    /// </summary>
    public static AvatarColorInfo GetAvatarColorInfo(SMDAvatarUnit vAvatarUnit)
    {
        if (vAvatarUnit != null)
        {
            //! 获取Avatar数据
            Tab_PlayerSkinBase vAvatarBaseTab = DataInstance<Tab_PlayerSkinBase>.Instance.GetDataById(vAvatarUnit.Id);
            if (vAvatarBaseTab != null)
            {
                AvatarColorInfo vColorInfo = new AvatarColorInfo();
                vColorInfo.ModelId = vAvatarBaseTab.ModelID;
                for (int i = 0; i < vAvatarUnit.AvatarPartUnit.Count; i++)
                {
                    //! 获取Avatar部件数据，此数据中存储用户当前装备的部件ID和颜色ID
                    SMDAvatarPartUnit vPartUnit = vAvatarUnit.AvatarPartUnit[i];
                    AvatarPart vPart = new AvatarPart();
                    vPart.PartId = vPartUnit.PartId;
                    if (vPartUnit.SelectIndex != -1 && vPartUnit.Colors[vPartUnit.SelectIndex].ColorId != -1)
                    {
                        vPart.Color = vPartUnit.Colors[vPartUnit.SelectIndex].Color;
                    }
                    else
                    {
                        vPart.Color = 0;
                    }

                    vColorInfo.Part.Add(vPart);
                }

                return vColorInfo;
            }
        }

        return null;
    }

    /// <summary>
    /// Sets OutPower to value/100 on one avatar kind's renderers; for example, 50 gives 0.5.
    /// matList acts as a cache the caller passes back in. Body and hair lists are gathered only
    /// while empty, and weapon lists are cleared and regathered on every call. Other types gather
    /// nothing, so an empty list stays empty and nothing is written.
    /// </summary>
    public static void PlayChangeEffect(EFittingType type, GameObject obj, float value, List<Renderer> matList)
    {
        if (type == EFittingType.WeaponAvatar)
        {
            matList.Clear();
        }

        if (matList.Count == 0)
        {
            switch (type)
            {
                case EFittingType.BodyAvatar:
                    // Body gathering uses the player rules, because isPlayer defaults to true.
                    GetBodyMaterialList(obj, matList);
                    break;
                case EFittingType.WeaponAvatar:
                    GetWeaponMaterialList(obj, matList);
                    break;
                case EFittingType.HairAvatar:
                    GetHairMaterialList(obj, matList);
                    break;
            }
        }

        if (type == EFittingType.BodyAvatar || type == EFittingType.WeaponAvatar)
        {
            value = value / 100;
        }
        else
        {
            value = value / 100;
        }
        for (int i = 0; i < matList.Count; i++)
        {
            matList[i].GetPropertyBlock(m_prop);
            m_prop.SetFloat(ShaderProp.OutPower, value);
            matList[i].SetPropertyBlock(m_prop);
        }
    }

    /// <summary>
    /// Writes one float, addressed by shader property id, to player body renderers and to weapon
    /// renderers. A renderer that is in both lists is written twice with the same value.
    /// </summary>
    public static void FixedPlayerParam(GameObject vGameObject, int paramName, float paramValue)
    {
        List<Renderer> vBodyMaterials = new List<Renderer>();
        GetBodyMaterialList(vGameObject, vBodyMaterials, true);
        for (int i = 0; i < vBodyMaterials.Count; i++)
        {
            if (null != vBodyMaterials[i])
            {
                vBodyMaterials[i].GetPropertyBlock(m_prop);
                m_prop.SetFloat(paramName, paramValue);
                vBodyMaterials[i].SetPropertyBlock(m_prop);
            }
        }

        List<Renderer> vWeaponMaterials = new List<Renderer>();
        GetWeaponMaterialList(vGameObject, vWeaponMaterials);
        for (int i = 0; i < vWeaponMaterials.Count; i++)
        {
            if (null != vWeaponMaterials[i])
            {
                vWeaponMaterials[i].GetPropertyBlock(m_prop);
                m_prop.SetFloat(paramName, paramValue);
                vWeaponMaterials[i].SetPropertyBlock(m_prop);
            }
        }
    }

    /// <summary>
    /// Color counterpart of the float overload, addressed by property name instead of id.
    /// </summary>
    public static void FixedPlayerParam(GameObject vGameObject, string paramName, Color paramValue)
    {
        List<Renderer> vBodyMaterials = new List<Renderer>();
        GetBodyMaterialList(vGameObject, vBodyMaterials, true);
        for (int i = 0; i < vBodyMaterials.Count; i++)
        {
            if (null != vBodyMaterials[i])
            {
                vBodyMaterials[i].GetPropertyBlock(m_prop);
                m_prop.SetColor(paramName, paramValue);
                vBodyMaterials[i].SetPropertyBlock(m_prop);
            }
        }

        List<Renderer> vWeaponMaterials = new List<Renderer>();
        GetWeaponMaterialList(vGameObject, vWeaponMaterials);
        for (int i = 0; i < vWeaponMaterials.Count; i++)
        {
            if (null != vWeaponMaterials[i])
            {
                vWeaponMaterials[i].GetPropertyBlock(m_prop);
                m_prop.SetColor(paramName, paramValue);
                vWeaponMaterials[i].SetPropertyBlock(m_prop);
            }
        }
    }
    //固定视线方向
    public static void FixedPlayerViewDir(GameObject vGameObject)
    {
        FixedPlayerParam(vGameObject, ShaderProp.FixedViewDir, 1);
    }

    public static void FixedTeamPlayerViewDir(GameObject vGameObject)
    {
        FixedPlayerParam(vGameObject, ShaderProp.TeamFixedViewDir, 1);
    }
    /// <summary>
    /// Targets the mount object only when it exists and its GameObject still evaluates as alive;
    /// otherwise the player object is used.
    /// </summary>
    public static void ChangePlayerColor(Games.LogicObj.Obj_OtherPlayer vOtherPlayer, int nModelId,
        List<AvatarColorInfo> vAvatarColorInfos)
    {
        if (vOtherPlayer.MountObj != null && vOtherPlayer.MountObj.gameObject)
        {
            ChangePlayerModelColor(vOtherPlayer.MountObj.gameObject, nModelId, vAvatarColorInfos);
        }
        else
        {
            ChangePlayerModelColor(vOtherPlayer.gameObject, nModelId, vAvatarColorInfos);
        }
    }

    /// <summary>
    /// Fake objects always recolor FakeObjModel, with no mount check. Nothing happens when the
    /// object or its model is null.
    /// </summary>
    public static void ChangePlayerColor(Games.FakeObject.FakeObject nFakeObj, int nModelId, List<AvatarColorInfo> vAvatarColorInfos)
    {
        if (nFakeObj != null && nFakeObj.FakeObjModel != null)
        {
            ChangePlayerModelColor(nFakeObj.FakeObjModel.gameObject, nModelId, vAvatarColorInfos);
        }
    }

    /// <summary>
    /// Applies every color info whose ModelId equals nModelId to player body renderers. When none
    /// matches, including a null or empty list, it falls back to ChangeNpcModelColor, which reads
    /// the model's own table row and uses the non-player body rules.
    /// </summary>
    public static void ChangePlayerModelColor(GameObject vGameObject, int nModelId,
        List<AvatarColorInfo> vAvatarColorInfos)
    {
        bool isValid = false;
        if (vAvatarColorInfos != null && vAvatarColorInfos.Count > 0)
        {
            List<Renderer> vBodyMaterials = new List<Renderer>();
            GetBodyMaterialList(vGameObject, vBodyMaterials);
            for (int i = 0; i < vAvatarColorInfos.Count; i++)
            {
                AvatarColorInfo tempInfo = vAvatarColorInfos[i];
                if (tempInfo.ModelId == nModelId)
                {
                    SetMaterialColor(tempInfo, vBodyMaterials);
                    isValid = true;
                }
            }
        }

        if (!isValid)
        {
            ChangeNpcModelColor(vGameObject, nModelId);
        }
    }
}
