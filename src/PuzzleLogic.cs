/*
 * Runs the puzzle window. Awake binds the labels and the close button by attribute-list index, and
 * while enabled the window listens for the puzzle-end event. On that event a coroutine looks up
 * the round config, shows the correct answers over rounds with a percentage, and swaps the answer
 * area for a finish label. Two helpers pick distinct random integers from an inclusive range.
 */
using UnityEngine;

using System.Collections;

using Shark;
using Common;

public class PuzzleLogic : ComponentBase {
    private UILabel m_TitleLabel;
    private UILabel m_QuesLabel;
    private UILabel m_CorretRateLabel;
    private GameObject m_AnswerContainer;
    private UILabel m_SumMoney;
    private UILabel m_SumExp;
    private UILabel m_FinishLabel;

    /// <summary>
    /// Whether ShowEnd waits 0.2 s before updating; OnEnable sets it false.
    /// </summary>
    private bool m_bIsNeedDelay = true;
    //是否已经选择了答案.
    private bool m_bIsSelected = false;
    public bool IsSelected {
        get { return m_bIsSelected; }
        set { m_bIsSelected = value; }
    }

    public override void Awake() {
        AttributeList t_AttributeList = GetAttrList();
        m_TitleLabel = t_AttributeList.m_lstLabel[0];
        m_QuesLabel = t_AttributeList.m_lstLabel[1];
        m_CorretRateLabel = t_AttributeList.m_lstLabel[2];
        m_AnswerContainer = t_AttributeList.m_lstGameObj[0];
        m_SumMoney = t_AttributeList.m_lstLabel[3];
        m_SumExp = t_AttributeList.m_lstLabel[4];
        m_FinishLabel = t_AttributeList.m_lstLabel[5];
        t_AttributeList.m_lstUIButton[0].onClick.Add(new EventDelegate(OnPuzzleClose));
        OnEnable();
        // Start is called here so the finish label is hidden at setup.
        Start();
    }

    private void Start() {
        m_FinishLabel.gameObject.SetActive(false);
    }

    public override void OnEnable() {
        m_bIsNeedDelay = false;
        CEventManager.Instance.RegisterEvent<int>(EEventType.Event_ShowPuzzleEnd, ShowEnd);
    }

    public override void OnDisable() {
        CEventManager.Instance.UnRegisterEvent<int>(EEventType.Event_ShowPuzzleEnd, ShowEnd);
    }

    private void ShowEnd(int nMissionRoundConfigId) {
        AddAndProcessCoroutine(ShowEndIEnumerator(nMissionRoundConfigId));
    }

    private IEnumerator ShowEndIEnumerator(int nMissionRoundConfigId) {
        if (m_bIsNeedDelay) //判断是否需要延迟.
        {
            yield return new WaitForSeconds(0.2f);
        }
        //关卡配置Id没有改变,只要改变该界面的状态.
        Tab_MissionRoundConfig vMissionRoundConfig = DataInstance<Tab_MissionRoundConfig>.Instance.GetDataById(nMissionRoundConfigId);
        int nCorrectCount = MissionRoundManager.Instance.GetPuzzleCorrect(nMissionRoundConfigId);
        // Shows the correct answers over the configured rounds, such as 7/10.
        m_CorretRateLabel.text = string.Format("{0}/{1}", nCorrectCount, vMissionRoundConfig.Rounds);
        m_TitleLabel.text = StrDictionary.GetClientDictionaryString(2003182);
        // The percentage is truncated: 7 correct of 10 rounds gives 70, and 2 of 3 gives 66.
        m_QuesLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(9900, (int)((float)(nCorrectCount * 100) / (float)vMissionRoundConfig.Rounds));

        m_FinishLabel.text = StrDictionary.GetClientDictionaryString_WithNameSex(9901);
        m_FinishLabel.gameObject.SetActive(true);
        m_AnswerContainer.gameObject.SetActive(false);
    }

    public void OnAnwserClick(GameObject go) {
        PuzzleItem vPuzzleItem = CheckAndAddComp<PuzzleItem>(go);
    }

    /// <summary>
    /// 关闭按钮，关闭界面.
    /// </summary>
    public void OnPuzzleClose() {
        RemoveCoroutine(ShowEndIEnumerator(-1));
        UIManager.CloseUI(UIInfo.PuzzleRoot);
    }

    /// <summary>
    /// Fills Number slots by drawing from [minNum, maxNum]; when a value already sits in an earlier
    /// slot, i is stepped back and the slot is redrawn. Number must not exceed maxNum - minNum + 1,
    /// otherwise no unused value is left to draw.
    /// </summary>
    public int[] GetRandomArray(int Number, int minNum, int maxNum) {
        int j;
        int[] b = new int[Number];
        for (int i = 0; i < Number; i++) {
            //产生新的随机数 
            int newNum = RandomHelper.Instance.Range(minNum, maxNum + 1);
            int n = 0;
            //移一位存一个数 
            for (j = 0; j < i; j++) {
                if (b[j] == newNum) {
                    n = n + 1;
                }
            }
            if (n == 0) {
                b[i] = newNum;
            } else {
                i = i - 1;
            }
        }
        return b;
    }

    /// <summary>    
    /// 产生范围[min,max]之间的n个不重复的随机数    
    /// </summary>    
    public static int[] RandomArray(int min, int max, int n) {
        // len counts the inclusive range, so min 1 and max 5 give 5; a reversed range returns
        // null, and n >= len returns every value in order.
        int len = max - min + 1;

        if (max < min) {
            return null;
        }

        //初始化给定范围的待选数组   
        int[] source = new int[len];
        for (int i = min; i < min + len; i++) {
            source[i - min] = i;
        }

        if (n >= len) {
            return source;
        }

        int[] result = new int[n];
        int index = 0;
        //接下里的过程，就是用长度为len的随机数填充整个结果数组  
        //在循环中，会不断从source数组中随机选择已经存在的数填充到后面长度越来越段的数组result中  
        for (int i = 0; i < result.Length; i++) {
            //待选列表中待选数的个数   
            index = UnityEngine.Mathf.Abs(RandomHelper.Instance.NextInt() % (len--));
            result[i] = source[index];
            //从source中去掉已经被选中的数字，最关键的一步     
            source[index] = source[len];//len随机位置的已经抽取数用source最末尾的数替补     
        }
        return result;
    }
}
