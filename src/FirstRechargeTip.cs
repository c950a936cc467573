/*
 * Shows a first-recharge tip popup with a character model picked from the player's MenPai value, a
 * combat number taken from a client config row, and a gift effect. Awake binds the inspector list,
 * points the position tween at a main-UI menu button, then fills the view through OnEnable. When
 * the panel's scale tween finishes, the grouped effect is removed, the combat child is hidden and
 * the tip closes. The close button only closes the tip, while the recharge button closes it and
 * opens NewFirstRechargeMainPanel.
 */
using Shark;
using UnityEngine;

public class FirstRechargeTip : ComponentBase
{
    public GameObject m_CombatRoot;
    public GameObject m_Panel;
    public UIModel m_Model;
    public GameObject m_Effect;
    private GameObject mCombatPowerPrefab;

    private CombatShow m_CombatShow;

    private const int m_ModelId = 2107;

    private const int m_PowerId = 2103;

    private GameObject itemRoot01;

    private TweenPosition tweenPos;

    public override void Awake()
    {
        // Created once and passed as the extra parent argument to NGUITools.GetChild and HideChild
        // for the combat display.
        if (itemRoot01 == null)
            itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

        InitAttr();

        // If this path under the first UIRoot is missing, the tween keeps whatever end point it
        // was configured with.
        Transform target = UIRoot.list[0].transform.Find("BaseUIRoot/NewMainUI/Left/MissionShortCut/TopLeftMenu/MenuRoot/ZaiChongBth");
        if(target != null)
        {
            // The button's world position is converted into the UIRoot's local space before it
            // becomes the tween's end point.
            var pos = UIRoot.list[0].transform.InverseTransformPoint(target.position);
            tweenPos.to = pos;
        }

        // OnEnable depends on m_Model, m_CombatRoot and the prefab that InitAttr assigns, so it
        // has to run after InitAttr.
        OnEnable();
    }

    public override void OnEnable()
    {
        var data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(m_ModelId);
        // Row id is 510000 + MenPai / 10 - 1; for example, MenPai 20 gives 510001. If no row
        // matches, the model is left as it was.
        var modelData = DataInstance<Tab_CharModel>.Instance.GetDataById(510000 + GameManager.gameManager.PlayerDataPool.AttrData.MenPai / 10 - 1);
        if (modelData != null)
        {
            m_Model.ShowUIModel(modelData.ResPath, modelData.Id);
        }

        data = DataInstance<Tab_ClientConfig>.Instance.GetDataById(m_PowerId);
        var go = NGUITools.GetChild(m_CombatRoot, itemRoot01, mCombatPowerPrefab);
        m_CombatShow = CheckAndAddComp<CombatShow>(go);
        if (data != null)
        {
            m_CombatShow.SetCombat(data.Param);
        }

        // NGUI's SetOnFinished replaces the existing callback list, so enabling the tip again does
        // not stack OnTweenOver calls.
        m_Panel.GetComponent<TweenScale>().SetOnFinished(
            new EventDelegate.Callback(OnTweenOver));

        // 特效：表现UI上面的赠送那个特效
        EffectManager.Instance.CreateEffect("WSUIeffect/WS_UI_lingqu_01_tip", m_Effect, 0, strGroupName: "RechargeTipEffect");
    }

    /// <summary>
    /// Relies on the fixed order of the attribute list: objects 0 to 5 are panel, model, effect,
    /// combat root, combat prefab and tween holder; button 0 is close and button 1 is recharge.
    /// Reordering them breaks the wiring.
    /// </summary>
    private void InitAttr()
    {
        var attrList = GetAttrList();
        var objList = attrList.m_lstGameObj;

        m_Panel = objList[0];
        m_Model = CheckAndAddComp<UIModel>(objList[1]);
        m_Effect = objList[2];
        m_CombatRoot = objList[3];
        mCombatPowerPrefab = objList[4];
        tweenPos = objList[5].GetComponent<TweenPosition>();

        attrList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnClickClose));
        attrList.m_lstUIButton[1].onClick.Add(new EventDelegate(OnClickRecharge));
    }

    private void OnTweenOver()
    {
        EffectManager.Instance.RemoveByGroupName("RechargeTipEffect");
        NGUITools.HideChild(itemRoot01, m_CombatRoot);
        UIManager.CloseUI(UIInfo.FirstRechargeTip);
    }

    public void OnClickClose()
    {
        UIManager.CloseUI(UIInfo.FirstRechargeTip);
    }

    public void OnClickRecharge()
    {
        UIManager.CloseUI(UIInfo.FirstRechargeTip);
        UIManager.ShowUI(UIInfo.NewFirstRechargeMainPanel);
    }
}
