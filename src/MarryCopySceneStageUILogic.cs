/*
 * Fills the marriage copy scene stage panel. Awake binds two item rows and a stage label, then
 * fills each row once from Tab_MarryShowItem rows 1 and 2. OnEnable refreshes the stage text every
 * time the panel is shown.
 */
using UnityEngine;
using GfxModule.Missions;
using ProtoTable;
using GfxModule;
using Games.LogicObj;
using Games;
using Games.Item;
using Shark;

public class MarryCopySceneStageUILogic : ComponentBase
{
    private GameObject m_ItemRoot_1;
    private GameObject m_ItemRoot_2;
    private UILabel m_TiteLabel;
    private UILabel m_StageLabel;
    private int m_BitNum;

    public override void Awake()
    {
        // The bit value is read before the rows are filled, because every ChangeItem call takes
        // it.
        m_BitNum = Utils.GetBitNumOfItemShowTypeList(11503);
        var attrItem = this.GetAttrList();

        m_ItemRoot_1 =  attrItem.m_lstGameObj[0];
        m_ItemRoot_2 =  attrItem.m_lstGameObj[1];
        m_TiteLabel =  attrItem.m_lstLabel[0];
        m_StageLabel =  attrItem.m_lstLabel[1];
        InitItem_1();
        InitItem_2();
    }

    public override void OnEnable()
    {
        UpdatePanel();
    }

    public override void OnDisable()
    {
    }

    private int nLastNum = -1;

    private void UpdatePanel()
    {
        // Stage rows are keyed by copy scene id times 100 plus stage; for example, scene 12 at
        // stage 3 looks up 1203. Keys stay distinct only while stages are below 100.
        var sceneId = GameManager.gameManager.PlayerDataPool.CopySceneId* 100 + GameManager.gameManager.PlayerDataPool.CopySceneStage;
        Tab_CopySceneStageDic conf = DataInstance<Tab_CopySceneStageDic>.Instance.GetDataById(sceneId);
        Tab_CopySceneLimit confCopy = DataInstance<Tab_CopySceneLimit>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.CopySceneId);
        // If either table row is missing, the label keeps its old text.
        if(null == conf)
            return;
        if (null == confCopy)
            return;
        int deadNum = 0;
        // The first copy scene parameter is formatted into the stage text as deadNum; with no
        // parameters, 0 is used.
        if(GameManager.gameManager.PlayerDataPool.CopySceneParam.Count > 0)
        {
            deadNum = GameManager.gameManager.PlayerDataPool.CopySceneParam[0];
        }
        m_StageLabel.text = StrDictionary.GetClientDictionaryString(conf.StageDic, deadNum);
    }

    private void InitItem_1()
    {
        var dataById = DataInstance<Tab_MarryShowItem>.Instance.GetDataById(1);
        if (null == dataById)
        {
            LogModule.ErrorLog("vConfig is null =");
            return;
        }
        // Child i takes ItemIDList[i] and ItemCountList[i], so both lists need at least as many
        // entries as the row has children. Each slot shows its item with no button or get-path
        // action.
        for (int i = 0; i < m_ItemRoot_1.transform.childCount; i++)
        {
            var vGameObject = m_ItemRoot_1.transform.GetChild(i).gameObject;
            UIItemCtrl actor = this.CheckAndAddComp<UIItemCtrl>(vGameObject, true);

            CItem _items = new CItem();
            _items.ItemId = dataById.ItemIDList[i];
            _items.ItemCount = dataById.ItemCountList[i];
            actor.ChangeItem(_items, m_BitNum);
            actor.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

       
    }

    private void InitItem_2()
    {
        var dataById = DataInstance<Tab_MarryShowItem>.Instance.GetDataById(2);
        if (null == dataById)
        {
            LogModule.ErrorLog("vConfig is null =");
            return;
        }
        for (int i = 0; i < m_ItemRoot_2.transform.childCount; i++)
        {
            var vGameObject = m_ItemRoot_2.transform.GetChild(i).gameObject;
            UIItemCtrl actor = this.CheckAndAddComp<UIItemCtrl>(vGameObject, true);

            CItem _items = new CItem();
            _items.ItemId = dataById.ItemIDList[i];
            _items.ItemCount = dataById.ItemCountList[i];
            actor.ChangeItem(_items, m_BitNum);
            actor.SetBtnOnClickNoneBtnAndNoneGetPath();
        }

    }






}
