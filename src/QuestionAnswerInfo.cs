/*
 * Shows one answer string. The child label named Label is looked up on first use and cached for
 * later calls.
 */
using UnityEngine;
using UnityEngine.UI;
using Games.GlobeDefine;
using Shark;

public class QuestionAnswerInfo : ComponentBase
{
    private UILabel m_AnswerLabel;

    public void InitAnswer(string Info)
    {
        if (m_AnswerLabel == null)
        {
            m_AnswerLabel = this.transform.Find("Label").GetComponent<UILabel>();
        }
        m_AnswerLabel.text = Info;
    }

}
