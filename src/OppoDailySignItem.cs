using UnityEngine;

/// <summary>
/// Row in the seven-day sign-in grid. Attribute list slots must be ordered item, claimed mark,
/// missed mark.
/// </summary>
public class OppoDailySignItem : ComponentBase
{
	public UIItemCtrl m_itemCtrl;

	public GameObject m_drawSign;

	public GameObject m_missSign;

	private void SetAttributes()
	{
		AttributeList attrList = this.GetAttrList();
		this.m_itemCtrl = this.CheckAndAddComp<UIItemCtrl>(attrList.m_lstGameObj[0]);
		// Clicking the item forwards to the item control's own click handler, so the item's detail
		// view opens from the grid.
		this.m_itemCtrl.gameObject.GetComponent<UIButton>().onClick.Add(new EventDelegate(new EventDelegate.Callback(this.m_itemCtrl.BtnOnClick)));
		this.m_drawSign = attrList.m_lstGameObj[1];
		this.m_missSign = attrList.m_lstGameObj[2];
	}

	public override void Awake()
	{
		this.SetAttributes();
	}

	public override void OnDestroy()
	{
		this.m_itemCtrl = null;
		this.m_drawSign = null;
		this.m_missSign = null;
	}
}
