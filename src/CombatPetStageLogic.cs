/*
 * Fills the combat-pet instance board from the pet scene table. It finds the scene row whose base
 * id matches the player's current combat-pet copy-scene base id, then shows that row's stage
 * description, stage info and stage name. The content is refreshed on each enable and once from
 * Awake after the labels are bound.
 */
using Shark;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战魂副本
/// </summary>
public class CombatPetStageLogic : ComponentBase
{
    public UILabel m_ExpNum;
    public UILabel m_MonNum;
    public UILabel m_Stage;
    public UILabel m_DicInfo;
    public UILabel m_CsInfo;
    public const int n_TotalStage = 6;

    public override void Awake()
    {
        // Label slots 0 to 4 must match the order below.
        AttributeList attrList = GetAttrList();
        List<UILabel> labels = attrList.m_lstLabel;
        m_ExpNum = labels[0];
        m_MonNum = labels[1];
        m_Stage = labels[2];
        m_DicInfo = labels[3];
        m_CsInfo = labels[4];
        OnEnable();
    }

    public override void OnEnable()
    {
        InitName();
    }

    public void InitName()
    {
        Tab_CombatPetBase petBase = DataInstance<Tab_CombatPetBase>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.m_combatPetData.CurrentCopySceneBaseId);
        if (petBase == null)
        {
            return;
        }
        Tab_CombatPetScene petScene = null;
        List<Tab_CombatPetScene> sceneList = DataInstance<Tab_CombatPetScene>.Instance.ListData;
        // Linear scan that takes the first scene row for this pet base. Without one, the labels
        // keep their previous text.
        for (int i = 0; i < sceneList.Count; i++)
        {
            if (sceneList[i].CombatPetBaseId == petBase.ID)
            {
                petScene = sceneList[i];
                break;
            }
        }
        if (petScene == null)
        {
            return;
        }
        int stage = GameManager.gameManager.PlayerDataPool.CopySceneStage;
        // Stages above 2 reuse entry 2. For example, stage 5 reads SceneDescList[2], so each list
        // needs at least three entries.
        if (stage > 2)
        {
            stage = 2;
        }
        m_Stage.text = petScene.SceneDescList[stage];
        m_DicInfo.text = petScene.SceneInfoList[stage];
        m_CsInfo.text = petScene.StageName;
    }
}
