/*
 * Stretches the chat window to the UI root's active height: the background grows to the full
 * height, the bottom bar moves to the lower edge, and the scroll view's clip region and container
 * take the height left after a fixed 126-unit offset.
 */
using UnityEngine;

class AdaptiveChatWindow : ComponentBase 
{
    private const int ScrollViewOffsetY = 126;
    public UIPanel ScrollViewPanel;
    public UIWidget Container;
    public Transform Bottom;
    public UITexture BackGround;

    public override void Awake()
    {
        AttributeList attr = GetAttrList();
        var objList = attr.m_lstGameObj;

        var idx = 25;
        BackGround = objList[idx++].GetComponent<UITexture>();
        
        ++idx;  //  ScrollPanel
        Bottom = objList[idx++].transform;
        
        ++idx;  //  ScrollView
        Container = objList[idx++].GetComponent<UIWidget>();
        ScrollViewPanel = objList[idx++].GetComponent<UIPanel>();

        Start();
    }

    public void Start()
    {
        UIRoot root = UIRoot.list[0];
        var diff = root.activeHeight;
        BackGround.height = diff + 2;   //  单边增加1像素，防止滑动时出现空隙

        Vector3 t = Bottom.localPosition;
        t.y = -diff / 2f;
        Bottom.localPosition = t;

        Vector4 baseRegion = ScrollViewPanel.baseClipRegion;
        // With an active height of 720, Bottom sits at y = -360, and the clip region and container
        // are both 594 tall.
        var vHeight = diff - ScrollViewOffsetY;
        baseRegion.w = vHeight;
        ScrollViewPanel.baseClipRegion = baseRegion;
        Container.height = vHeight;
    }
}
