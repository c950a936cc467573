/*
 * Records the selected star sky index, then recomputes the player's max AP. The value comes from
 * the SkillSkinBase row with that index or, when that row is missing, from the occupation's base
 * role attributes. Current AP is capped to the new max before listeners are told to reset.
 */
using LitJson;
using System;
using UnityEngine;

class GC_SelectStarSkyIndex_RetHandler
{
    public static void Execute(object msg)
    {
        Shark.GC_SelectStarSkyIndex_Ret vMsg = msg as Shark.GC_SelectStarSkyIndex_Ret;
        if (vMsg == null)
            return;
        GameManager.gameManager.PlayerDataPool.SelStarSkyIndex = vMsg.Index;
        CEventManager.Instance.FireEvent(EEventType.Event_SelectStarSkyIndex);
        RoleAttrData pAttrData = GameManager.gameManager.PlayerDataPool.AttrData;
		Shark.Tab_SkillSkinBase stars = Shark.DataInstance<Shark.Tab_SkillSkinBase>.Instance.GetDataById(vMsg.Index);
        // Fallback chain: occupation by MenPai, then RoleBaseAttr by RoleBaseId. If either lookup
        // fails, MaxAp keeps its previous value.
        if (stars == null)
        {
            Shark.Tab_OccupationBase pData = Shark.DataInstance<Shark.Tab_OccupationBase>.Instance.GetDataById(pAttrData.MenPai);
            if (pData != null)
            {
                Shark.Tab_RoleBaseAttr pRoleBase = Shark.DataInstance<Shark.Tab_RoleBaseAttr>.Instance.GetDataById(pData.RoleBaseId);
                if (pRoleBase != null)
                {
                    pAttrData.MaxAp = pRoleBase.MaxAP;
                }
            }
        }
        else
        {
            pAttrData.MaxAp = stars.MaxAP;
        }

        // Example: CurAp 120 with a new MaxAp of 100 becomes 100, while CurAp 80 stays unchanged.
        if (pAttrData.CurAp > pAttrData.MaxAp)
        {
            pAttrData.CurAp = pAttrData.MaxAp;
        }

        CEventManager.Instance.FireEvent(EEventType.Event_ResetApMax);
    }
}
