/*
 * Renders one system-style chat line: a channel tag and background, message text with clickable
 * links rebuilt from the message's UrlData, and at most one emotion sprite drawn over a
 * full-width-space placeholder. SetChatInfo clears the previous line's links and sprites and
 * rewrites the text through SetSystemUrlData and GetSprite. It then sets the label, and AddSprite
 * measures where the placeholder was printed and places the sprite there. Clicks on a link are
 * resolved against the rebuilt m_UrlData; other clicks open the chat UI when the line belongs to a
 * ChatWindow.
 */
using System.Collections.Generic;
using Shark;
using UnityEngine;

public class SystemChatLabel : ComponentBase
{
    public UILabel m_Channal;
    public UILabel m_Label;
    public UIAtlas m_Atlas;
    public UISprite mChannelBg;
    private ChatWindow m_ChatWindow;
    /// <summary>
    /// Horizontal gap added to each emotion sprite's measured x.
    /// </summary>
    private const int OFFSET = 2;
    /// <summary>
    /// Reads widgets from AttributeList slots 0–3 and three int values: the label x, the line
    /// height used to detect wrapping, and the emotion sprite height.
    /// </summary>
    public override void Awake()
    {
        m_SpriteRoot = transform.Find("chat/Emotion").gameObject;
        m_SpriteRootTr = m_SpriteRoot.transform;
        AttributeList lAttr = transform.GetComponent<AttributeList>();
        m_Channal = lAttr.m_lstGameObj[0].GetComponent<UILabel>();
        m_Label = lAttr.m_lstGameObj[1].GetComponent<UILabel>();
        m_Atlas = lAttr.m_lstGameObj[2].GetComponent<UIAtlas>();
        mChannelBg = lAttr.m_lstGameObj[3].GetComponent<UISprite>();
        LabelPosX = lAttr.m_lstIntValue[0];
        HEIGHT = lAttr.m_lstIntValue[1];
        SPRITEHEIGHT = lAttr.m_lstIntValue[2];
        if (lAttr.m_lstSprite.Count > 0) m_DaWanKaIcon = lAttr.m_lstSprite[0];
    }

    public void SetChatInfo(ChatInfo chatInfo, ChatWindow chatWindow)
    {
        if (m_UrlData == null)
        {
            m_UrlData = new List<UrlData>();
        }
        m_UrlData.Clear();

        SetCharWindow(chatWindow);
        InitSprite();
        string channel = ChatTool.GetChannelLabel(chatInfo.Channal);
        // Color flags: bit 1 is set when Guid > 0, and bit 0 when the line is shown inside a
        // ChatWindow.
        int isGmStr = m_ChatWindow == null ? 0 : 1;
        int isLlive = chatInfo.Guid > 0 ? 1 : 0;
        string color = ChatTool.GetChannalColor(chatInfo.Channal, isLlive << 1 | isGmStr);
        m_Channal.text = ChatTool.SetTextColor("[FBFFFFff]", channel);
        mChannelBg.spriteName = ChatTool.GetChannalSprite(chatInfo.Channal);
        string fullstring = chatInfo.Contents;
        // Links are rebuilt before GetSprite removes characters, because SetSystemUrlData edits by
        // character positions in the message text.
        fullstring = SetSystemUrlData(fullstring, chatInfo.UrlData);
        fullstring = GetSprite(fullstring);

        // Inside a chat window, seven asterisks with a zero-alpha color are put first; they take
        // up width in the printed line without being visible.
        if (m_ChatWindow != null)
            fullstring = "[00000000]*******[-]" + fullstring;
        fullstring = ChatTool.SetTextColor(color, fullstring);
        UIManager.SetLabel(m_Label, fullstring);
        // Runs after the label text is set, measuring the same string with the label's font
        // settings.
        AddSprite(fullstring);

        // The collider lets the label receive the click that OnClickLabel handles.
        NGUITools.AddWidgetCollider(m_Label.gameObject);
        UIEventListener.Get(m_Label.gameObject).onClick = OnClickLabel;
        Vector3 newPosition = m_Label.transform.localPosition;
        newPosition.x = LabelPosX;
        m_Label.transform.localPosition = newPosition;
        GameManager.gameManager.PlayerDataPool.QQGameData.SetDaWanKaIcon(m_DaWanKaIcon, chatInfo.QQDataWanKaInfo);
    }

    /// <summary>
    /// Inside a ChatWindow the label's UIDragScrollView is disabled, so dragging the label no
    /// longer scrolls.
    /// </summary>
    private void SetCharWindow(ChatWindow window)
    {
        m_ChatWindow = window;
        if (window != null)
        {
            UIDragScrollView slabelrc = m_Label.GetComponent<UIDragScrollView>();
            if (slabelrc != null)
            {
                slabelrc.enabled = false;
            }
        }
    }

    /// <summary>
    /// A click on link text converts the link's position from label space into the first UIRoot's
    /// space, stores it in ChatUrlPosition and dispatches the link. If the link isn't found in
    /// m_UrlData, the label origin is used. Clicks elsewhere open the chat UI, but only for lines
    /// in a ChatWindow.
    /// </summary>
    public void OnClickLabel(GameObject go)
    {
        var lastclickpos = UICamera.lastWorldPosition;
        string urlstring = m_Label.GetUrlAtPosition(lastclickpos);
        if (!string.IsNullOrEmpty(urlstring))
        {
            Vector3 posInLabel = Vector3.zero;
            UrlData temp = ChatTool.GetUrlDataByUrlstr(m_UrlData, urlstring);
            if (temp != null)
                ChatTool.GetUrlPositionInLabel(m_Label, ChatTool.GetFullUrlString(temp), out posInLabel,true);
            posInLabel = UIRoot.list[0].transform.InverseTransformPoint(m_Label.cachedTransform.TransformPoint(posInLabel));
            GameManager.gameManager.PlayerDataPool.ChatUrlPosition = posInLabel;
            ChatTool.OnClickLink(urlstring, true, false, null);
            
        }
        else
        {
            if (m_ChatWindow != null)
            {
                m_ChatWindow.OnShowChatUIBtnOnClick();
            }
        }
    }

    /// <summary>
    /// Rewrites each link's visible span into full link markup. Null or empty input is returned
    /// unchanged. Any exception ends the rewrite and returns the text as it stood, logging only in
    /// the editor or in development builds.
    /// </summary>
    private string SetSystemUrlData(string strText, List<UrlData> urlData)
    {
        if (string.IsNullOrEmpty(strText))
        {
            return strText;
        }

        try
        {
            // Entries are copied into m_UrlData with CloneUrlData before their ShowStr and
            // StartPos are edited below.
            for (int i = 0; i < urlData.Count; i++)
            {
                m_UrlData.Add(ChatTool.CloneUrlData(urlData[i]));
            }

            for (int i = 0; i < m_UrlData.Count; i++)
            {
                //最后两个url 间添加一个空格
                string strdata = "";
                // When the next link starts right where this one's text ends, a space is added
                // after this link so the two stay separate.
                if (m_UrlData.Count > i + 1)
                {
                    int startPos = m_UrlData[i].StartPos + m_UrlData[i].ShowStr.Length;
                    if (startPos == m_UrlData[i + 1].StartPos)
                    {
                        strdata = " ";
                    }
                }

                string tempShowStr = "";
                int temppos = m_UrlData[i].StartPos;
                // Collects the span from StartPos until every ShowStr character has been matched
                // in order. Characters that don't match, such as inline markup, are kept in the
                // span while k stays put. ShowStr "ab" over "a[x]b" collects all five characters.
                // Collection stops early at the end of the text.
                for (int j = 0, k = 0; k < m_UrlData[i].ShowStr.Length; j++, k++)
                {
                    if (temppos + j >= strText.Length)
                    {
                        break;
                    }
                    tempShowStr += strText[temppos + j].ToString();
                    if (!strText[temppos + j].Equals(m_UrlData[i].ShowStr[k]))
                    {
                        k--;
                    }
                }

                //去除颜色数据
                int tempLength = strText.Length;
                m_UrlData[i].ShowStr = tempShowStr;
                // The found span is swapped for the colored full link string plus any spacer.
                strText = strText.Remove(m_UrlData[i].StartPos, m_UrlData[i].ShowStr.Length);

                string tempShowStr1 = ChatTool.SetURLColor(ChatTool.GetUrlString(m_UrlData[i]), tempShowStr);
                m_UrlData[i].ShowStr = tempShowStr1;
                strText = strText.Insert(m_UrlData[i].StartPos, ChatTool.GetFullUrlString(m_UrlData[i]) + strdata);

                //重新修改后续的UrlData 首字的位置
                ChatTool.ResetUrlDataStartPosition(m_UrlData, i + 1, m_UrlData[i].StartPos, strText.Length - tempLength);
            }
        }
        catch (System.Exception e)
        {
            if (EnvUtils.IsUnity_Editor() || EnvUtils.IsDEVELOPMENT_BUILD())
            {
                LogModule.DebugLog(string.Format("{0} {1}", strText, e));
            }
        }

        return strText;
    }

    public GameObject m_SpriteRoot;
    public Transform m_SpriteRootTr;
    /// <summary>
    /// Full-width space marking where an emotion sprite goes; the sprite name follows it, closed by
    /// ']'.
    /// </summary>
    private string SPACE = "　";
    private List<UrlData> m_UrlData = null;
    public int LabelPosX = 60;
    public int HEIGHT = 23;
    public int SPRITEHEIGHT = 25;
    /// <summary>
    /// Emotion sprite names from the current text, cleared on each SetChatInfo.
    /// </summary>
    private List<string> m_SpriteList = new List<string>();
    private UISprite m_DaWanKaIcon = null;

    /// <summary>
    /// Hides every emotion sprite left from the previous line; CreateSprite reactivates any it
    /// reuses.
    /// </summary>
    private void InitSprite()
    {
        m_SpriteList.Clear();
        Transform tr = m_SpriteRootTr;
        for (int i = 0; i < tr.childCount; i++)
        {
            tr.GetChild(i).gameObject.SetActive(false);
        }
    }

    private string GetSprite(string nFullstring)
    {
        int nIndex = nFullstring.IndexOf(SPACE);
        if (nIndex >= 0)
        {
            int nSpaceIndex = nFullstring.Substring(nIndex + SPACE.Length).IndexOf("]");
            if (nSpaceIndex < 0)
            {
                return nFullstring;
            }
            string name = nFullstring.Substring(nIndex + SPACE.Length, nSpaceIndex);
            m_SpriteList.Add(name);
            nFullstring = nFullstring.Remove(nIndex + SPACE.Length, name.Length + 1);
        }

        return nFullstring;
    }

    private void AddSprite(string nFullstring)
    {
        if (m_SpriteList.Count <= 0)
        {
            return;
        }
        //计算名位置
        Vector2 tPosition = Vector2.zero;

        // Positions are measured on the text with NGUI symbols stripped, using the label's font
        // settings; after each sprite the text is cut past its placeholder.
        string tempStr = NGUIText.StripSymbols(nFullstring);
        ChatTool.SetUpNGUIText(m_Label);
        for (int i = 0; i < m_SpriteList.Count; i++)
        {
            tPosition = GetSpritePosition(tempStr);
            CreateSprite(tPosition, i);
            tempStr = tempStr.Substring(tempStr.IndexOf(SPACE) + 1);
        }
    }

    /// <summary>
    /// Finds where the first SPACE is printed by growing the current line one character at a time
    /// and measuring its height. A line taller than HEIGHT has wrapped, so y moves down one line
    /// and the line restarts. At the placeholder, x is the printed width of the line before it, or
    /// 0 when the placeholder itself starts a new line. With no SPACE the result is zero.
    /// </summary>
    private Vector2 GetSpritePosition(string nText)
    {
        Vector2 nPosition = Vector2.zero;

        for (int k = nText.IndexOf(SPACE), startIndex = 0, i = 0; i <= k; i++)
        {
            string tempStr = nText.Substring(startIndex, i + 1 - startIndex);
            string tempStr2 = tempStr + SPACE;
            float tempY1 = NGUIText.CalculatePrintedSize(tempStr).y;
            if (i == k)
            {
                if (tempY1 > HEIGHT)
                {
                    nPosition.y += HEIGHT;
                    startIndex = i;
                    nPosition.x = NGUIText.CalculatePrintedSize(nText.Substring(startIndex, i - startIndex)).x;
                }
                else if (NGUIText.CalculatePrintedSize(tempStr2).y > HEIGHT)
                {
                    nPosition.y += HEIGHT;
                    nPosition.x = 0;
                }
                else
                {
                    nPosition.x = NGUIText.CalculatePrintedSize(nText.Substring(startIndex, i - startIndex)).x;
                }

                nPosition.y += HEIGHT;
            }
            else
            {

                if (tempY1 > HEIGHT)
                {
                    nPosition.y += HEIGHT;
                    startIndex = i + 1;
                }
            }
        }

        return nPosition;
    }

    /// <summary>
    /// Reuses the emotion child at the same index when it has a UISprite, otherwise adds a new
    /// sprite under the root. It then sets the sprite's height to SPRITEHEIGHT, with the width
    /// following the aspect ratio. The sprite is placed OFFSET right of the measured x, with y
    /// negated because lines grow downward.
    /// </summary>
    private void CreateSprite(Vector2 nPosition, int nIndex)
    {
        Transform spriteTemplate = null;
        UISprite spriteTemplate1 = null;
        if (m_SpriteRootTr.childCount > nIndex)
        {
            spriteTemplate = m_SpriteRootTr.GetChild(nIndex);
        }
        if (spriteTemplate != null)
        {
            if (spriteTemplate.GetComponent<UISprite>() != null)
            {
                spriteTemplate1 = spriteTemplate.GetComponent<UISprite>();
                spriteTemplate1.atlas = m_Atlas;
                spriteTemplate1.spriteName = m_SpriteList[nIndex];
            }
        }
        if (spriteTemplate1 == null)
        {
            spriteTemplate1 = NGUITools.AddSprite(m_SpriteRoot, m_Atlas, m_SpriteList[nIndex], 23);
        }
        if (spriteTemplate1 != null)
        {
            spriteTemplate1.pivot = UIWidget.Pivot.BottomLeft;
            spriteTemplate1.keepAspectRatio = UIWidget.AspectRatioSource.BasedOnHeight;
            spriteTemplate1.height = SPRITEHEIGHT;
            spriteTemplate1.transform.localPosition = new Vector3(nPosition.x + OFFSET, -nPosition.y, 0);
            spriteTemplate1.transform.localRotation = Quaternion.identity;
            spriteTemplate1.transform.localScale = Vector3.one;
            spriteTemplate1.gameObject.SetActive(true);
        }
    }
}
