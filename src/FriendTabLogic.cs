    /*
     * Switches a friend tab between its two looks by showing one button object and hiding the
     * other.
     */
    using UnityEngine;

    using Shark;

    public class FriendTabLogic : ComponentBase
    {
        public GameObject m_inactiveBtn;
        public GameObject m_activityBtn;
        public void SetTabSelected(bool isSelect)
        {
            m_inactiveBtn.SetActive(!isSelect);
            m_activityBtn.SetActive(isSelect);
        }
    }
