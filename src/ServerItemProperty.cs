/*
 * Drives one server row in a server list: name labels, selected and unselected backgrounds,
 * open-time text, and an optional decorated title drawn as a texture or an atlas sprite.
 * ServerName and Selected look up the trimmed m_ServerList.BgIcon in a fixed style table to choose
 * the title sprite and label colours. Press and release on the row flip Selected, so the highlight
 * lasts only while the row is held. UpdateSvrTitle places a title from a SvrTitle config, using a
 * ready texture, an async package load or an atlas taken from a preload task.
 */
using UnityEngine;
using Shark;
using System.Collections.Generic;

public class ServerItemProperty : ComponentBase
{
    public UnityEngine.GameObject m_selectedBg;
    public UnityEngine.GameObject m_unSelectedBg;

    public UISprite m_selectedBgSp;
    public UISprite m_unSelectedBgSp;

    public UILabel m_selectedNameLabel;
    public UILabel m_unSelectedNameLabel;

    //CDN Tex
    public UISprite SvrTitleSp;
    public UITexture SvrTitleTex;
    /// <summary>
    /// Icon and label colours for one title style; note the constructor takes the highlight icon
    /// before the normal icon.
    /// </summary>
    public class SvTitleInfo
    {
        public string norBgIcon;
        public string hlBgIcon;
        public string labNorCol;
        public string labOutCol;
        public SvTitleInfo(string hlBgIcon, string norBgIcon, string labNorCol, string labOutCol)
        {
            this.norBgIcon = norBgIcon;
            this.hlBgIcon = hlBgIcon;
            this.labNorCol = labNorCol;
            this.labOutCol = labOutCol;
        }
    }

    /// <summary>
    /// Style table keyed by the trimmed BgIcon value; a key found here shows the title sprite, and
    /// any other key falls back to plain dark labels.
    /// </summary>
    private static Dictionary<string, SvTitleInfo> mSvrBgNameDict = new Dictionary<string, SvTitleInfo>
    {
        {"20001", new SvTitleInfo("20001","20001","FFFFFF","FFFFFF")},
        {"20002", new SvTitleInfo("20002","20002","FFFFFF","FFFFFF")},
        {"20003", new SvTitleInfo("20003","20003","FFFFFF","FFFFFF")},
    };

    public GameObject m_roleInfoContainer;
    public UILabel m_roleNameLabel;
    public UILabel m_roleLevelLabel;
    public UISprite m_dianFengIcon;

    public GameObject m_faceContainer;
    public UISprite m_faceIconSprite;

    public UILabel m_openTimeLabel;

    public UISprite m_flag;

    public GameObject m_TuijianSprite;

    public GameObject m_NewSignSprite;

    public bool IsOwnedAccountPage { get; set; }

    private string m_serverName;
    private string m_serverIpAddress = "127.0.0.1:9080";
    private int m_index;
    private bool m_Selected = false;
    public LoginUI.OwnedAccountData m_ownedAccountData = null;
    public int count = 100;
    public Tab_fwqlist m_ServerList = null;

    public UILabel m_serverNameLabel;

    public override void Awake()
    {
        SetAttributes();
    }

    /// <summary>
    /// Slots 0 to 16 of the attribute list are bound by position. The trigger lists are cleared
    /// before the handlers are added, so a repeated call does not register them twice.
    /// </summary>
    void SetAttributes()
    {
        AttributeList attrList = GetAttrList();
        m_selectedBg = attrList.m_lstGameObj[0];
        m_unSelectedBg = attrList.m_lstGameObj[1];
        m_selectedNameLabel = attrList.m_lstGameObj[2].GetComponent<UILabel>();
        m_unSelectedNameLabel = attrList.m_lstGameObj[3].GetComponent<UILabel>();
        m_roleInfoContainer = attrList.m_lstGameObj[4];
        m_roleNameLabel = attrList.m_lstGameObj[5].GetComponent<UILabel>();
        m_roleLevelLabel = attrList.m_lstGameObj[6].GetComponent<UILabel>();
        m_dianFengIcon = attrList.m_lstGameObj[7].GetComponent<UISprite>();
        m_faceContainer = attrList.m_lstGameObj[8];
        m_faceIconSprite = attrList.m_lstGameObj[9].GetComponent<UISprite>();
        m_openTimeLabel = attrList.m_lstGameObj[10].GetComponent<UILabel>();
        m_flag = attrList.m_lstGameObj[11].GetComponent<UISprite>();
        m_TuijianSprite = attrList.m_lstGameObj[12];
        m_NewSignSprite = attrList.m_lstGameObj[13];
        m_serverNameLabel = attrList.m_lstGameObj[14].GetComponent<UILabel>();
        SvrTitleTex = attrList.m_lstGameObj[15].GetComponent<UITexture>();
        SvrTitleSp = attrList.m_lstGameObj[16].GetComponent<UISprite>();

        UIEventTrigger trigger = this.transform.GetComponent<UIEventTrigger>();
        trigger.onPress.Clear();
        trigger.onPress.Add(new EventDelegate(OnServerItemPropertyPress));

        trigger.onRelease.Clear();
        trigger.onRelease.Add(new EventDelegate(OnServerItemPropertyRelease));

        m_selectedBgSp = m_selectedBg.GetComponent<UISprite>();
        m_unSelectedBgSp = m_unSelectedBg.GetComponent<UISprite>();
    }

    /// <summary>
    /// Reads m_ServerList.BgIcon, so m_ServerList must be set before the name is assigned.
    /// </summary>
    public string ServerName
    {
        get { return m_serverName; }
        set {
            m_serverName = value;
            m_selectedNameLabel.text = value;
            m_unSelectedNameLabel.text = value;
            m_serverNameLabel.text = value;

            string bgKey = m_ServerList.BgIcon.Trim();
            SvTitleInfo info;
            if (IsSvnNaming() && mSvrBgNameDict.TryGetValue(bgKey, out info))
            {
                UIChecker.SetSprite(this.SvrTitleSp, info.norBgIcon);
                UIChecker.SetActive(SvrTitleSp.gameObject, true);
                m_selectedNameLabel.color = Utils.GetColorByString(info.labNorCol);
                m_unSelectedNameLabel.color = Utils.GetColorByString(info.labNorCol);
                m_selectedNameLabel.effectColor = Utils.GetColorByString(info.labOutCol);
                m_unSelectedNameLabel.effectColor = Utils.GetColorByString(info.labOutCol);
            }
            else
            {
                // Without a matching style the title sprite is hidden, both labels use colour
                // 2D303C and their outline effect is removed.
                UIChecker.SetActive(this.SvrTitleSp.gameObject, false);
                m_selectedNameLabel.color = Utils.GetColorByString("2D303C");
                m_unSelectedNameLabel.color = Utils.GetColorByString("2D303C");
                m_selectedNameLabel.effectStyle = UILabel.Effect.None;
                m_unSelectedNameLabel.effectStyle = UILabel.Effect.None;
            }
        }
    }

    public bool IsSvnNaming()
    {
        string bgKey = m_ServerList.BgIcon.Trim();
        return mSvrBgNameDict.ContainsKey(bgKey);
    }

    /// <summary>
    /// Shows the separate server-name label in place of the two selection-dependent labels when
    /// isSet is true, and the reverse when false.
    /// </summary>
    public void SetServerNameInPlayerInfo(bool isSet)
    {
        m_selectedNameLabel.gameObject.SetActive(!isSet);
        m_unSelectedNameLabel.gameObject.SetActive(!isSet);
        m_serverNameLabel.gameObject.SetActive(isSet);
    }

    /// <summary>
    /// Adds to the current position, so each call shifts both labels again; two calls with 5 move
    /// them 10 up.
    /// </summary>
    public void SetServerNameOffset(int nYOffset)
    {
        m_selectedNameLabel.gameObject.transform.localPosition += new Vector3(0, nYOffset);
        m_unSelectedNameLabel.gameObject.transform.localPosition += new Vector3(0, nYOffset);
    }

    public string ServerIP
    {
        get { return m_serverIpAddress; }
        set { m_serverIpAddress = value; }
    }

    public int IndexNumber
    {
        get { return m_index; }
        set { m_index = value; }
    }

    /// <summary>
    /// The visuals change only when m_ServerList is set; otherwise only the flag is stored.
    /// </summary>
    public bool Selected
    {
        get { return m_Selected; }
        set
        {
            m_Selected = value;
            if (m_ServerList != null)
            {
                string bgKey = m_ServerList.BgIcon.Trim();
                SvTitleInfo info;
                if (IsSvnNaming() && mSvrBgNameDict.TryGetValue(bgKey, out info))
                {
                    // For styled rows the title sprite switches between highlight and normal icon,
                    // and the background sprites are enabled in opposite ways.
                    UIChecker.SetSprite(this.SvrTitleSp, m_Selected ? info.hlBgIcon : info.norBgIcon);
                    m_selectedBgSp.enabled = m_Selected;
                    m_unSelectedBgSp.enabled = !m_Selected;
                    m_selectedNameLabel.color = Utils.GetColorByString(info.labNorCol);
                }

                if (m_selectedBg != null)
                    UIChecker.SetActive(m_selectedBg, m_Selected);

                if (m_unSelectedBg != null)
                    UIChecker.SetActive(m_unSelectedBg, !m_Selected);

                SetOpenTimeColor(value);
            }
        }
    }

    public void OnServerItemPropertyPress()
    {
        Selected = true;
    }

    public void OnServerItemPropertyRelease()
    {
        Selected = false;
    }


    /// <summary>
    /// Appends a dictionary string to the given time, shows the label and sets the flag sprite to
    /// "4_status".
    /// </summary>
    public void SetOpenTime(string openTime)
    {
        m_openTimeLabel.text = openTime + StrDictionary.GetClientDictionaryString(1667013);
        m_openTimeLabel.gameObject.SetActive(true);
        m_flag.spriteName = "4_status";       
    }
    /// <summary>
    /// Returns early while the open-time label is hidden; otherwise selected rows use 04A15C and
    /// unselected rows 34BA45.
    /// </summary>
    public void SetOpenTimeColor(bool bSelect)
    {
        if (m_openTimeLabel!=null&&!m_openTimeLabel.gameObject.activeSelf)
            return;
        string strCol = bSelect ? "04A15C" : "34BA45";
        m_openTimeLabel.color = Utils.GetColorByString(strCol);
    }

    public void HideOpenTime()
    {
        m_openTimeLabel.gameObject.SetActive(false);
    }
    public void HideSvrTitle()
    {
        UIChecker.SetActive(SvrTitleTex?.gameObject, false);
    }
    /// <summary>
    /// Hides both title widgets and stops any sprite animation first, so only the kind chosen by
    /// svrCfg ends up visible. With a null svrCfg both stay hidden.
    /// </summary>
    public void UpdateSvrTitle(SvrTitle svrCfg, Texture texture, PreloadRsTask task)
    {
        if(null != SvrTitleSp)
        {
            UIChecker.SetActive(SvrTitleSp.gameObject, false);
            var anim = SvrTitleSp.GetComponent<UISpriteAnimation>();
            if(null != anim)
            {
                anim.enabled = false;
            }
        }
        if(null != SvrTitleTex)
        {
            UIChecker.SetActive(SvrTitleTex.gameObject, false);
        }

        if (null != svrCfg)
        {
            if (svrCfg.IsCDNTex())
            {
                this.SvrTitleTex.mainTexture = texture;
                UIChecker.SetActive(this.SvrTitleTex?.gameObject, true);
            }
            else if (svrCfg.IsPkgTex())
            {
                // The package texture loads asynchronously, and the texture widget is shown only
                // in the load callback.
                GameManager.gameManager.ABManager.AddLoadTask(new TexutrueLoadTask(svrCfg.Pargma1, this.SvrTitleTex, delegate
                {
                    UIChecker.SetActive(this.SvrTitleTex?.gameObject, true);
                }));
            }
            else if (svrCfg.IsAtlas())
            {
                // The atlas comes from the preload task's bundle main object; with a null task, a
                // non-GameObject or no UIAtlas, the sprite stays hidden.
                SvrTitleSp.atlas = null;
                if (null != task)
                {
                    this.SvrTitleSp.atlas = null;
                    if (null != task)
                    {
                        GameObject obj = task.m_ABLoader.bundleInfo.mainObject as GameObject;
                        if (null != obj)
                        {
                            UIAtlas atlas = obj.GetComponent<UIAtlas>();
                            if (null != atlas)
                            {
                                // Drawn one depth below the server-name label so the name renders
                                // over the title.
                                SvrTitleSp.depth = m_serverNameLabel.depth - 1;
                                this.SvrTitleSp.atlas = atlas;
                                this.SvrTitleSp.spriteName = svrCfg.Pargma2;
                                UIChecker.SetActive(this.SvrTitleSp.gameObject, true);
                            }
                        }
                    }
                }
            }
            else if (svrCfg.IsAtlasAni())
            {
                SvrTitleSp.atlas = null;
                if (null != task)
                {
                    GameObject obj = task.m_ABLoader.bundleInfo.mainObject as GameObject;
                    if (null != obj)
                    {
                        UIAtlas atlas = obj.GetComponent<UIAtlas>();
                        if (null != atlas)
                        {
                            this.SvrTitleSp.atlas = atlas;
                            this.SvrTitleSp.spriteName = svrCfg.Pargma2;
                            UIChecker.SetActive(this.SvrTitleSp.gameObject, true);

                            // Adds a UISpriteAnimation if missing and plays the frames whose names
                            // start with Pargma2.
                            var svrTitleSpAnim = NGUITools.GetAndAddComponent<UISpriteAnimation>(this.SvrTitleSp);
                            if (null != svrTitleSpAnim)
                            {
                                svrTitleSpAnim.namePrefix = svrCfg.Pargma2;
                                svrTitleSpAnim.enabled = true;
                            }
                        }
                    }
                }
            }

            // Size and position come from the config whether or not the asset has arrived, which
            // also covers the pending package load.
            if (svrCfg.IsCDNTex() || svrCfg.IsPkgTex())
            {
                this.SvrTitleTex.width = svrCfg.Width;
                this.SvrTitleTex.height = svrCfg.Height;
                this.SvrTitleTex.transform.localPosition = new Vector3(svrCfg.X, svrCfg.Y, svrCfg.Z);
            }
            else if (svrCfg.IsAtlas() || (svrCfg.IsAtlasAni()))
            {
                this.SvrTitleSp.width = svrCfg.Width;
                this.SvrTitleSp.height = svrCfg.Height;
                this.SvrTitleSp.transform.localPosition = new Vector3(svrCfg.X, svrCfg.Y, svrCfg.Z);
            }
        }
    }
}
