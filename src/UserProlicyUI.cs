/*
 * Shows one of two agreement sections in a scrollable panel. Awake pulls its objects from the
 * attribute list, finds the title label and wires the close button; Init then shows the section
 * chosen by contentType 1 or 2, sets the title and fills the table with one label per string,
 * reusing labels named by index or cloning a template label. Show toggles the whole object and
 * also serves as the close action.
 */
using UnityEngine;

class UserProlicyUI : ComponentBase
{
    public GameObject m_Panel;

    public UIScrollView m_RightScrollView;

    public GameObject m_Table;

    public GameObject m_firstTag;

    public GameObject m_SecondTag;

    private GameObject m_Text;

    private GameObject m_UserPolicyGo;

    private GameObject m_UserPrivateGo;

    // 用户协议标题;
    private UILabel m_TitleLab;

    public override void Awake()
    {
        base.Awake();

        AttributeList attrList = this.GetAttrList();

        this.m_Panel = attrList.m_lstGameObj[(int)ComUserAgreementViewGameObject.PANEL];
        this.m_RightScrollView = attrList.m_lstGameObj[(int)ComUserAgreementViewGameObject.RIGHTSCROLLROOT].GetComponent<UIScrollView>();
        this.m_Table = attrList.m_lstGameObj[(int)ComUserAgreementViewGameObject.TABLE];
        this.m_Text = attrList.m_lstGameObj[(int)ComUserAgreementViewGameObject.LABEL01];
        this.m_UserPolicyGo = attrList.m_lstGameObj[(int)ComUserAgreementViewGameObject.USERPOLICAL];
        this.m_UserPrivateGo = attrList.m_lstGameObj[(int)ComUserAgreementViewGameObject.USERPRIVATE];

        attrList.m_lstUIButton[(int)CommonUIButton.RIGHT_DOWN_BUTTON].onClick.Add(new EventDelegate(this.OnBtnClicked));
        // Awake must run before Init, because the title label is found here by a fixed child path
        // under the scroll view.
        m_TitleLab = m_RightScrollView.transform.Find("Title/TitleContainer/Label").GetComponent<UILabel>();
    }

    private void OnBtnClicked()
    {
        // Closing only deactivates the object, so the table's labels remain for the next Init.
        this.Show(false);
    }

    /// <summary>
    /// 初始化面板
    /// </summary>
    /// <param name="m_GameAgreement">游戏协议信息</param>
    public void Init(int contentType, string[] m_GameAgreement)
    {
        // A contentType other than 1 or 2 hides both sections and leaves the title text as it was.
        UIChecker.SetActive(m_UserPolicyGo, 1 == contentType);
        UIChecker.SetActive(m_UserPrivateGo, 2 == contentType);

        // 隐私政策;
        if (2 == contentType)
        {
            UIChecker.SetLabel(m_TitleLab, StrDictionary.GetClientDictionaryString(2003235));
        }
        // 用户服务协议
        else if (1 == contentType)
        {
            UIChecker.SetLabel(m_TitleLab, StrDictionary.GetClientDictionaryString(2003233));
        }

        // 先隐藏其子物体children
        for (int i = 0; i < (this.m_Table.transform.childCount - 1); i++)
        {
            // Labels are looked up by their index as a name, which is how labels made by earlier
            // calls are found again.
            this.m_Table.transform.Find(i.ToString()).gameObject.SetActive(false);
        }
        for (int i = 0; i < m_GameAgreement.Length; i++)
        {
            //如果不存在,则添加新对象  
            if (this.m_Table.transform.Find(i.ToString()) == null)
            {
                // New labels are cloned from the m_Text template under the table and named by
                // index so that later calls reuse them.
                GameObject newgo = GameObject.Instantiate(m_Text, m_Table.transform);
                newgo.name = i.ToString();
                newgo.SetActive(true);
                newgo.GetComponent<UILabel>().text = m_GameAgreement[i];
            }
            else    //如果存在
            {
                GameObject targetGO = this.m_Table.transform.Find(i.ToString()).gameObject;
                targetGO.SetActive(true);
                targetGO.GetComponent<UILabel>().text = m_GameAgreement[i];
            }
        }


        //刷新表 必须
        this.m_Table.GetComponent<UITable>().repositionNow = true;
        // The table is flagged to reposition before the scroll view is reset so the new labels are
        // laid out and the view returns to its starting position.
        m_RightScrollView.ResetPosition();
    }

    public void Show(bool status)
    {
        UIChecker.SetActive(this.gameObject, status);
    }
}
