/*
 * Renders one warehouse filter tag. A click fires Event_GuildWarehouseCleanUp with the tag's id
 * and displayed name, then plays a click sound.
 */
using UnityEngine;

public class GuildWarehouseSelectTag : ComponentBase
{
    public UILabel m_TagName = null;
    public UISprite m_Bg = null;
    private int TagId = 0;
    public override void Awake()
    {
        this.InitInspect();
        UIEventListener.Get(gameObject).onClick = OnClickTag;
    }

    private void InitInspect()
    {
        // The null guard lets Init bind the widgets itself when it runs before Awake, without
        // binding them a second time.
        if(m_TagName == null)
        {
            var tempAList = this.transform.GetComponent<AttributeList>();
            this.m_TagName = tempAList.m_lstGameObj[0].GetComponent<UILabel>();
            this.m_Bg = tempAList.m_lstGameObj[1].GetComponent<UISprite>();
        }
    }
    /// <summary>
    /// 初始化内容
    /// </summary>
    /// <param name="vTagName"></param>
    public void Init(string vTagName, int nTagId)
    {
        this.InitInspect();
        this.m_TagName.text = vTagName;
        this.TagId = nTagId;
        // The hundreds digit of the tag id picks the background width, e.g. 205 / 100 = 2 gives
        // 160; ids whose hundreds digit is outside 1 to 6 keep the current width.
        if(nTagId / 100 == 1 || nTagId / 100 == 4)
        {
            this.m_Bg.width = 155;
        }
        else if(nTagId / 100 == 2 || nTagId / 100 == 5)
        {
            this.m_Bg.width = 160;
        }
        else if (nTagId / 100 == 3 || nTagId / 100 == 6)
        {
            this.m_Bg.width = 137;
        }
    }

    //点击筛选标签
    public void OnClickTag(GameObject go)
    {
        CEventManager.Instance.FireEvent<int, string>(EEventType.Event_GuildWarehouseCleanUp, TagId, m_TagName.text, null);
        GameManager.gameManager.SoundManager.PlaySoundEffect(22003, 1.0f);
    }
}
