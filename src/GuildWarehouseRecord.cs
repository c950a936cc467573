/*
 * Holds one warehouse record row: Awake caches the label from AttributeList entry 0, and Init,
 * which needs that label, stores the row index and shows the record text.
 */
using System;

public class GuildWarehouseRecord : ComponentBase
{
    public UILabel Label;
    public int nIndex;

    public override void Awake()
    {
        var tempAList = this.transform.GetComponent<AttributeList>();
        this.Label = tempAList.m_lstGameObj[0].GetComponent<UILabel>();
    }
    /// <summary>
    /// 初始化内容
    /// </summary>
    /// <param name="vRecord"></param>
    public void Init(string vRecord, int Index)
    {
        this.nIndex = Index;
        this.Label.text = vRecord;
    }
}
