/*
 * Runs a one-line marquee for player shout messages taken from ChatManager. Each frame
 * UpdateShoutMoving slides the label left, and UpdateShoutMessage starts a new shout only when no
 * player or system shout is active and no system shout is cached. ReSetShoutMessage builds the
 * text as a coloured "[Name]" followed by the contents. SetEmotionSpace swaps each emotion tag for
 * blank space and places a reused or newly made animated sprite over the gap. UpdateShortUrlItem
 * colours URL substrings. The IsPlayerShout flag on ChatManager is the shared state: it is set
 * here when a shout starts and cleared once the label has scrolled past the panel's left edge.
 */
using UnityEngine;

using Shark;
using System.Text;
using System.Collections.Generic;

public class ShoutChatWindow : ComponentBase
{
    private ChatManager ChatManager
    {
        get
        {
            return GameManager.gameManager.ChatManager;
        }
    }

    private AttributeList m_AttriList;
    private GameObject m_Main = null;
    private UIPanel m_Panel = null;
    private UILabel m_Label = null;
    private UIAtlas m_Atlas = null;
    private GameObject m_EmotionRoot = null;
    private Transform m_EmotionRootTr = null;
    private GameObject m_EmotionPrefab = null;

    /// <summary>
    /// Horizontal nudge added to each measured emotion x position.
    /// </summary>
    private int OFFSET = 3;
    /// <summary>
    /// Width and height forced on every emotion sprite.
    /// </summary>
    private int EMOTIONSIZE = 30; 
    /// <summary>
    /// Scroll speed in local units per second, scaled by Time.deltaTime.
    /// </summary>
    private float Speed = 90;
    /// <summary>
    /// Two full-width spaces take the place of each emotion tag, leaving a gap under the sprite.
    /// </summary>
    private string SPACE_STRING = "　　";

    /// <summary>
    /// Panel's left edge, set by Clear; the shout ends once the label's right edge passes it.
    /// </summary>
    private float m_LeftPosX = 0;

    private List<UrlData> m_UrlDataList = new List<UrlData>();

    /// <summary>
    /// Guarded by m_AttriList so Awake and ReSetShoutMessage can both call it; it reads fixed slots
    /// of the attribute list.
    /// </summary>
    void InitAttr()
    {
        if (null == m_AttriList)
        {
            m_AttriList = GetAttrList();
            m_Main = m_AttriList.m_lstGameObj[0];
            m_Panel = m_AttriList.m_lstGameObj[1].GetComponent<UIPanel>();
            m_Label = m_AttriList.m_lstLabel[0];
            m_Atlas = m_AttriList.m_lstGameObj[2].GetComponent<UIAtlas>();
            m_EmotionRoot = m_AttriList.m_lstGameObj[3];
            m_EmotionRootTr = m_EmotionRoot.transform;
            m_EmotionPrefab = m_AttriList.m_lstGameObj[4];
        }
    }

    /// <summary>
    /// Clear runs first, so the label restarts at the panel's right edge with no active emotions
    /// and empty URL data.
    /// </summary>
    public void ReSetShoutMessage(ChatInfo chatinfo)
    {
        InitAttr();
        Clear();
        SetUrlData(chatinfo.UrlData);
        StringBuilder sb = MyStrBuilder.Get();
        sb.Append("[");
        sb.Append(chatinfo.Name);
        sb.Append("]");
        string name = sb.ToString();
        MyStrBuilder.Recycle(sb);

        sb = MyStrBuilder.Get();
        sb.Append(ChatTool.SetTextColor(ChatTool.GetChannalColor(EChannalType.World), name));
        sb.Append(" [2D303CFF]");
        sb.Append(chatinfo.Contents);
        string msg = sb.ToString();
        MyStrBuilder.Recycle(sb);

        // Emotions are handled before URL colouring, so sprite positions are measured on text
        // without URL colour markup.
        msg = SetEmotionSpace(msg);
        msg = UpdateShortUrlItem(msg,chatinfo);
        // Newlines are removed to keep the marquee on one line.
        msg = msg.Replace("\n", "");
        UIManager.SetLabel(m_Label, msg);
    }

    /// <summary>
    /// Loops while ChatTool.IsContainEmotion reports a tag. For each tag it measures its x
    /// position, configures a sprite for it, and replaces the tag in text with SPACE_STRING. count
    /// indexes both the pooled children of m_EmotionRoot and the emotions placed so far.
    /// </summary>
    private string SetEmotionSpace(string fulltext)
    {
        int start = 0;
        int end = 0;
        string content = "";

        var text=fulltext;

        var tempText=fulltext;
        int count=0;
        while(ChatTool.IsContainEmotion(text, tempText, out start, out end, out content))
        {
            ChatTool.SetUpNGUIText(m_Label);
            // Earlier tags have already been replaced by spaces, so each measured x includes the
            // gaps of the emotions before it.
            var posX = GetEmotionPositionX(text, content);

            // Overrides IsContainEmotion's start and end with the first occurrence of the tag in
            // text; end becomes the index of its closing bracket.
            start = text.IndexOf(content);
            end = start + text.Substring(text.IndexOf(content)).IndexOf("]");

            // The ID is the tag with its first two characters dropped and "]" removed; text that
            // does not parse becomes -1 and goes to the table lookup.
            string emotionid=content.Substring(2).Replace("]","");
            int id=-1;
            if (!int.TryParse(emotionid, out id))
            {
                id = -1;
            }
            Tab_ChatExpression data=DataInstance<Tab_ChatExpression>.Instance.GetDataById(id);
            // For an unknown ID the tag is still blanked out, but no sprite is placed and count is
            // not advanced, so the next emotion takes this child slot.
            if(null==data)
            {
                LogModule.ErrorLog("Emotion Id Is Not Find !");
                tempText = text.Substring(end+1);
                text = text.Substring(0,start) + SPACE_STRING + text.Substring(end+1);
                continue;
            }

            GameObject emotion = null;
            // Reuses the child at position count, which Clear deactivated; new instances are
            // parented to the root below, so later messages can reuse them.
            if (m_EmotionRootTr.childCount > count)
            {
                emotion = m_EmotionRootTr.GetChild(count).gameObject;
                emotion.SetActive(true);
            }

            if (null == emotion)
            {
                emotion = GameObject.Instantiate(m_EmotionPrefab);
            }
            emotion.name = id.ToString();


            UISpriteAnimation uIFrames = emotion.GetComponent<UISpriteAnimation>();
            if (null == uIFrames)
            {
                uIFrames = emotion.AddComponent<UISpriteAnimation>();
            }
            uIFrames.framesPerSecond = data.Frames;
            uIFrames.namePrefix = data.Icon;
            uIFrames.ResetToBeginning();

            var sprite = emotion.GetComponent<UISprite>();
            if (null==sprite)
            {
                LogModule.ErrorLog("UISprite is not Find !");
            }
            // The static frame is the icon name plus "01", matching the animation's namePrefix.
            sprite.spriteName = data.Icon+"01";
            sprite.pivot = UIWidget.Pivot.Left;
            sprite.MakePixelPerfect();
            sprite.keepAspectRatio = UIWidget.AspectRatioSource.Free;
            sprite.width = EMOTIONSIZE;
            sprite.height = EMOTIONSIZE;

            // Disables drag, button and collider so an emotion never catches input.
            UIDragScrollView scrollView = emotion.GetComponent<UIDragScrollView>();
            if(null != scrollView)
            {
                scrollView.enabled = false;
            }
            UIButton button = emotion.GetComponent<UIButton>();
            if( null != button )
            {
                button.enabled = false;
            }
            BoxCollider coll = emotion.GetComponent<BoxCollider>();
            if(null != coll)
            {
                coll.enabled = false;
            }

            emotion.transform.parent = m_EmotionRoot.gameObject.transform;
            emotion.transform.localPosition = new Vector3(posX + OFFSET, 0, 0);
            emotion.transform.localRotation = Quaternion.identity;
            emotion.transform.localScale = Vector3.one;

            // tempText holds what follows the tag and is passed to the next IsContainEmotion call.
            tempText = text.Substring(end+1);
            text = text.Substring(0,start) + SPACE_STRING + text.Substring(end+1);

            count++;
        }

        return text;
    }

    /// <summary>
    /// Sets NGUIText's region very wide so the measurement is not wrapped, then returns the printed
    /// width of the text before the first occurrence of the tag. It relies on SetUpNGUIText having
    /// been applied for m_Label.
    /// </summary>
    private float GetEmotionPositionX(string text,string system)
    {
        NGUIText.rectWidth = 1000000;
        NGUIText.regionWidth = 1000000;

        float pos = -1;
        int start = text.IndexOf(system);

        pos = NGUIText.CalculatePrintedSize(text.Substring(0,start)).x;
        return pos;
    }

    /// <summary>
    /// Puts the label at the panel's right edge and records the left edge. Example: a panel at x =
    /// 100 with width 600 starts the label at 400 and sets m_LeftPosX to -200.
    /// </summary>
    private void Clear()
    {
        float width = m_Panel.GetViewSize().x;
        float posX = m_Panel.transform.localPosition.x;
        m_LeftPosX = posX - width / 2;
        m_Label.transform.localPosition = new Vector3(width / 2 + posX, 0, 0);

        for (int i = 0; i < m_EmotionRootTr.childCount; i++)
        {
            m_EmotionRootTr.GetChild(i).gameObject.SetActive(false);
        }

        m_UrlDataList.Clear();
    }

    public override void Awake()
    {
        InitAttr();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }
    // Use this for initialization
    void Start () {
        Clear();
    }

    /// <summary>
    /// Moving runs before fetching, so a shout that ends this frame lets the next one start in the
    /// same frame.
    /// </summary>
    public override void Update () {
        UpdateShoutMoving();
        UpdateShoutMessage();	
	}

    void UpdateShoutMessage()
    {
        if (LoadingWindow.IsLoading)
        {
            return;
        }

        if (ChatManager.IsPlayerShout)
        {
            return;
        }

        if (ChatManager.IsSystemShout)
        {
            return;
        }

        // A cached system shout takes priority, so player shouts wait until it has been shown.
        if(ChatManager.SystemShoutContainCache())
        {
            return;
        }

        ChatInfo chat =  ChatManager.GetShoutMessage();
        if(null == chat)
        {
            return;
        }

        ReSetShoutMessage(chat);
        ChatManager.IsPlayerShout = true;
        m_Main.SetActive(ChatManager.IsPlayerShout);
        // Recycled only after ReSetShoutMessage has copied the strings and cloned the UrlData.
        chat.Recycle();
    }

    void UpdateShoutMoving()
    {
        if (!ChatManager.IsPlayerShout)
        {
            return;
        }

        Vector3 pos = m_Label.transform.localPosition;
        pos += Vector3.left * Speed * Time.deltaTime;
        m_Label.transform.localPosition = pos;

        // Ends when the label's right edge passes the left edge. Example: starting at x = 400 with
        // width 1000 and m_LeftPosX = -200, it needs x < -1200, which takes 1600 / 90 ≈ 17.8
        // seconds.
        if(pos.x + m_Label.width < m_LeftPosX)
        {
            ChatManager.IsPlayerShout = false;
            m_Main.SetActive(ChatManager.IsPlayerShout);
        }
    }

    /// <summary>
    /// Recolours each ShowStr in list order, searching only after the previous replacement, so
    /// injected colour markup is never searched again. An entry that is not found after the offset
    /// is skipped.
    /// </summary>
    private string UpdateShortUrlItem(string text, ChatInfo chat)
    {
        if(null == chat.UrlData)
        {
            return text;
        }

        int searchOfffset = 0;
        for (int i = 0; i < chat.UrlData.Count; i++)
        {
            string showStr = chat.UrlData[i].ShowStr;
            int index = text.IndexOf(showStr,searchOfffset);
            if (index < 0 || index < searchOfffset)
            {
                continue;
            }

            text = text.Remove(index, showStr.Length);
            showStr = ChatTool.SetURLColor(chat.UrlData[i], showStr);
            text = text.Insert(index, showStr);
            // Advances past the coloured string, whose length includes the added markup.
            searchOfffset = index + showStr.Length;
        }

        return text;
    }

    /// <summary>
    /// Stores clones, not the originals, so the list stays valid after the source chat is recycled;
    /// Clear empties it.
    /// </summary>
    private void SetUrlData(List<UrlData> url)
    {
        if (null == url)
        {
            return;
        }

        for (int i = 0; i < url.Count; i++)
        {
            m_UrlDataList.Add(ChatTool.CloneUrlData(url[i]));
        }
    }
}
