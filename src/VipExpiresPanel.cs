/*
 * Shows the VIP benefits tied to the player's previous VIP level, one grid row per client
 * dictionary string, and offers a button that opens the pay centre. Awake wires the close and pay
 * buttons from the attribute list and fills the panel. Each OnEnable first sets the effect group
 * name and then fills the grid and starts a highlight effect on the pay button under that group.
 * OnDisable removes that group's effects and clears the name, so the order enable, fill, disable
 * must hold for the effect to be created and removed under the same group.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections.Generic;
using Shark;

    public class VipExpiresPanel : ComponentBase
    {
		public UIScrollView m_ScrollView;
		public UIGrid m_Grid;
		public GameObject m_LabelObj;

        private GameObject itemRoot01;
        private UIButton m_Btn;

        #region UI行为
        public override void Awake()
        {
            if(this.itemRoot01 == null) this.itemRoot01 = UIManager.CreateEmptyNode(this.gameObject);

            this.InitAttr();
            this.OnEnable();
        }

        private void InitAttr()
        {
            var attr = this.GetAttrList();
            var objlist = attr.m_lstGameObj;
            this.m_ScrollView = objlist[0].GetComponent<UIScrollView>();
            this.m_Grid = objlist[1].GetComponent<UIGrid>();
            this.m_LabelObj = objlist[2];
            this.m_Btn = attr.m_lstUIButton[1];

            attr.m_lstUIButton[0].onClick.Add(new EventDelegate(this.OnClickClose));
            m_Btn.onClick.Add(new EventDelegate(this.OnClickBtn));
        }

        public override void OnEnable()
        {
            // InitVar must run before Init, because DoUpEffect passes EFFECT_UP_WS as the group
            // under which the button effect is created.
            this.InitVar();
            this.Init();
        }

        public override void OnDisable()
        {
            // Removes every effect created under this group, which includes the pay button
            // highlight started in Init.
            EffectManager.Instance.RemoveByGroupName(EFFECT_UP_WS);
            this.EFFECT_UP_WS = null;
        }
        #endregion

        private string EFFECT_UP_WS;

        public void Init()
        {
            NGUITools.HideChildren(this.m_Grid,this.itemRoot01);
            // Uses OldVipLvl and the StartStrID to EndStrID range, both bounds inclusive, while
            // the activation panel uses the current level.
            var _vipPower = DataInstance<Tab_VIPPower>.Instance.GetDataById(GameManager.gameManager.PlayerDataPool.OldVipLvl);
            for(int i = _vipPower.StartStrID; i <= _vipPower.EndStrID; i++)
            {
                var _strLabel = StrDictionary.GetClientDictionaryString(i);
                var _valueObj = NGUITools.GetChild(m_Grid.gameObject, this.itemRoot01, this.m_LabelObj);
                _valueObj.SetActive(true);
                // "a|b" puts "a" in the row label and "b" in Label2, and a string without a
                // separator leaves Label2 empty.
                if(_strLabel.Contains("|"))
                {
                    var _strLabel_Arr = _strLabel.Split('|');
                    _valueObj.GetComponent<UILabel>().text = _strLabel_Arr[0];
                    _valueObj.transform.Find("Label2").GetComponent<UILabel>().text = _strLabel_Arr[1];
                }
                else
                {
                    _valueObj.GetComponent<UILabel>().text = _strLabel;
                    _valueObj.transform.Find("Label2").GetComponent<UILabel>().text = string.Empty;
                }
            }
            m_Grid.Reposition();
            // Passes -1 as the time instead of the default 2000.
            DoUpEffect(m_Btn.gameObject,"WS_UI_anniutishi_03_tip",-1);
        }

        public void OnClickClose()
        {
            UIManager.CloseUI((int)EUIType.UI_VipExpires);
            GameManager.gameManager.SoundManager.PlaySoundEffect(22003);
        }

        public void OnClickBtn()
        {
            UIManager.CloseUI((int)EUIType.UI_VipExpires);
            // The pay centre is opened only after this panel is closed, and the callback records
            // cache UI info 1 once the pay centre is shown.
            UIManager.ShowUI((int)EUIType.UI_PayCenterPanel, (_bSync, _vParam) =>
            {
                UIManager.AddCacheUIInfo(1);
            });
            GameManager.gameManager.SoundManager.PlaySoundEffect(22001);
        }
        
        private void DoUpEffect(GameObject go, string name, int time = 2000)
        {
            StringBuilder sb = new StringBuilder();
            sb.Remove(0, sb.Length);
            // Builds the resource path, for example "WSUIeffect/WS_UI_anniutishi_03_tip", which is
            // passed to CreateEffect along with the group name and time.
            sb.Append("WSUIeffect/").Append(name);
            EffectManager.Instance.CreateEffect(sb.ToString(), go, 0, EFFECT_UP_WS, time);
        }

        private void InitVar()
        {
            EFFECT_UP_WS = "EFFECT_GHOST";
        }
    }
