/*
 * Shows a modal help tip with a title, a body text and optional OK and Cancel buttons, and closes
 * it on any button press or on a click or touch outside its background. Callers use the static
 * OpenWaitBox, which asks UIManager to show the UI and, in the open callback, hands the packed
 * arguments to the singleton that Awake registered. ShowMessageBox sets the title, then
 * SetTextAutoAdapt sizes the background and places the buttons from the laid-out text height. A
 * frame timer drives Update, which runs the outside-click check every frame while the tip is open.
 */
global using HelpTipsUI = miroro.HelpTipsUI;
namespace miroro
{
    using UnityEngine;
    using miroro;

    public class HelpTipsUI : ComponentBase
    {
        private UILabel labelTitle;
        private UILabel labelText;
        private GameObject m_MessageBoxOKButton;
        private GameObject m_MessageBoxCancelButton;
        private UILabel m_MessageBoxCancelLabel;
        private GameObject detailBandRoot;
        private UISprite sprBackGround;
        private UIScrollView m_TxtScrollView;
        private AttributeList m_AttriList;
        /// <summary>
        /// Starts negative so that ShowMessageBox measures it only on its first call.
        /// </summary>
        private float TextHeight = -1f;
        /// <summary>
        /// Vertical layout constants in UI units: the text starts 89 below the background top, and
        /// a button row adds 40 above the button, 38 for the button and 40 below it.
        /// </summary>
        private int m_TextOffsetY = 0x59;
        private int m_ButtonOffset = 40;
        private int m_TestButtonHeight = 0x26;
        private int m_BtnBottom = 40;

        public override void Awake()
        {
            // Registers this object as the singleton instance that OnOpenWaitBox looks up.
            UIControllerBase<HelpTipsUI>.SetInstance(this);
            this.InitVariables();
            this.InitAttr();
            base.CreateUpdateTimer(UpdateTimerType.FRAME);
        }

        public override void OnDestroy()
        {
            this.labelTitle = null;
            this.labelText = null;
            this.m_MessageBoxOKButton = null;
            this.m_MessageBoxCancelButton = null;
            this.m_MessageBoxCancelLabel = null;
            this.detailBandRoot = null;
            this.sprBackGround = null;
        }

        private void InitVariables()
        {
            this.TextHeight = -1f;
            this.m_TextOffsetY = 0x59;
            this.m_ButtonOffset = 40;
            this.m_TestButtonHeight = 0x26;
            this.m_BtnBottom = 40;
        }

        private void InitAttr()
        {
            // Guarded so that references and click handlers are bound only once, even if InitAttr
            // runs again.
            if (this.m_AttriList == null)
            {
                this.m_AttriList = base.GetAttrList();
                this.labelTitle = this.m_AttriList.m_lstLabel[0];
                this.labelText = this.m_AttriList.m_lstLabel[1];
                this.m_MessageBoxOKButton = this.m_AttriList.m_lstGameObj[0];
                this.m_MessageBoxCancelButton = this.m_AttriList.m_lstGameObj[1];
                this.m_MessageBoxCancelLabel = this.m_AttriList.m_lstLabel[2];
                this.detailBandRoot = this.m_AttriList.m_lstGameObj[2];
                this.m_TxtScrollView = this.m_AttriList.m_lstGameObj[3].GetComponent<UIScrollView>();
                this.sprBackGround = this.m_AttriList.m_lstSprite[0];
                // All three buttons close the tip; the indices follow the order of the attribute
                // list.
                this.m_AttriList.m_lstUIButton[0].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.OkBtnOnClick)));
                this.m_AttriList.m_lstUIButton[1].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CancleBtnOnClick)));
                this.m_AttriList.m_lstUIButton[2].onClick.Add(new EventDelegate(new EventDelegate.Callback(this.CloseBtnOnClick)));
            }
        }

        public override void Update()
        {
            this.CheckToClose();
        }

        private void CheckToClose()
        {
            // On desktop and in the editor only a fresh left click is tested; on other platforms
            // any touch present in the frame is tested, whatever its phase.
            if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
            {
                if (Input.GetMouseButtonDown(0))
                {
                    bool shouldClose = true;
                    Vector3 mousePosition = Input.mousePosition;
                    Ray ray = UICamera.mainCamera.ScreenPointToRay(mousePosition);
                    // A hit on the background collider means the click was inside the tip; any
                    // other hit, or no hit, leaves shouldClose true.
                    foreach (RaycastHit hit in Physics.RaycastAll(ray))
                    {
                        if (hit.collider.gameObject == this.sprBackGround.gameObject)
                        {
                            shouldClose = false;
                            break;
                        }
                    }
                    if (shouldClose)
                    {
                        UIManager.CloseUI(UIInfo.HelpTipsUI, true, false, null, new object[0]);
                    }
                }
            }
            else if (Input.touchCount > 0)
            {
                bool touchShouldClose = true;
                // Touches are checked until one lands on the background, so the tip stays open
                // while any finger is on it.
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    foreach (RaycastHit hit2 in Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position)))
                    {
                        if (hit2.collider.gameObject == this.sprBackGround.gameObject)
                        {
                            touchShouldClose = false;
                            break;
                        }
                    }
                    if (!touchShouldClose)
                    {
                        break;
                    }
                }
                if (touchShouldClose)
                {
                    UIManager.CloseUI(UIInfo.HelpTipsUI, true, false, null, new object[0]);
                }
            }
        }

        public void SetTextAutoAdapt(string text, NGUIText.Alignment tType)
        {
            this.labelTitle.gameObject.SetActive(true);
            // Read after ShowMessageBox has set the title, so that call order matters; the line
            // above reactivates the title each time, so a hide from an earlier call does not
            // persist.
            bool isTitleEmpty = this.labelTitle.text == "";
            // The method reads the buttons' active state but never changes it, so callers must set
            // that state before this runs.
            bool noButtons = !this.m_MessageBoxOKButton.activeSelf && !this.m_MessageBoxCancelButton.activeSelf;
            int bottomPadding = 13;
            this.labelText.text = text;
            this.labelText.alignment = tType;
            // Height is built top-down: text offset, label height, 13 of padding, plus 118 when
            // any button is shown. For a 200-high label with buttons this is 89 + 200 + 13 + 118 =
            // 420.
            int totalHeight = this.m_TextOffsetY + this.labelText.height;
            Vector3 position = Vector3.zero;
            totalHeight += bottomPadding;
            if (!noButtons)
            {
                totalHeight += (this.m_ButtonOffset + this.m_TestButtonHeight) + this.m_BtnBottom;
            }
            if (isTitleEmpty)
            {
                this.labelTitle.gameObject.SetActive(false);
            }
            position = this.labelText.transform.localPosition;
            position.y = -this.m_TextOffsetY;
            position = this.m_MessageBoxOKButton.transform.localPosition;
            // Centres the buttons 40 + 19 above the bottom edge, so a total of 420 puts them at y
            // = -361. These positions use the height before the 600 cap below.
            position.y = -totalHeight + (this.m_BtnBottom + (this.m_TestButtonHeight / 2));
            this.m_MessageBoxOKButton.transform.localPosition = position;
            position = this.m_MessageBoxCancelButton.transform.localPosition;
            position.y = -totalHeight + (this.m_BtnBottom + (this.m_TestButtonHeight / 2));
            this.m_MessageBoxCancelButton.transform.localPosition = position;
            position = this.labelText.transform.localPosition;
            position.y += 10f;
            // Taller content is capped at 600 and the scroll view is enabled. The label's
            // BoxCollider is resized to the full text and centred half its height below the label
            // origin, so dragging works over the whole text.
            if (totalHeight > 600)
            {
                totalHeight = 600;
                this.m_TxtScrollView.enabled = true;
                this.labelText.GetComponent<BoxCollider>().size = new Vector3((float) this.labelText.width, (float) this.labelText.height, 0f);
                this.labelText.GetComponent<BoxCollider>().center = new Vector3(0f, -this.labelText.height * 0.5f, 0f);
            }
            else
            {
                this.m_TxtScrollView.enabled = false;
            }
            // The background keeps the label's x and z and is raised by half its height, so a
            // 420-high background sits at y = 210.
            this.sprBackGround.height = totalHeight;
            position.y = totalHeight / 2;
            this.sprBackGround.transform.localPosition = position;
        }

        public void OkBtnOnClick()
        {
            UIManager.CloseUI(UIInfo.HelpTipsUI, true, false, null, new object[0]);
        }

        public void CancleBtnOnClick()
        {
            UIManager.CloseUI(UIInfo.HelpTipsUI, true, false, null, new object[0]);
        }

        public void CloseBtnOnClick()
        {
            UIManager.CloseUI(UIInfo.HelpTipsUI, true, false, null, new object[0]);
        }

        public void ShowMessageBox(string title, string text, NGUIText.Alignment tType = NGUIText.Alignment.Left, int nOffsetZ = 0)
        {
            // Zero means keep the current depth, so this call cannot set z to zero.
            if (nOffsetZ != 0)
            {
                Vector3 localPosition = this.transform.localPosition;
                localPosition.z = nOffsetZ;
                this.transform.localPosition = localPosition;
            }
            if (this.TextHeight < 0f)
            {
                this.TextHeight = NGUIText.CalculatePrintedSize(" ").y;
            }
            this.labelTitle.text = title;
            // The title must be set first because SetTextAutoAdapt hides the title label when it
            // is empty.
            this.SetTextAutoAdapt(text, tType);
        }

        private static void OnOpenWaitBox(bool bSuccess, object[] param)
        {
            if (bSuccess)
            {
                // A callback that arrives when no instance is registered does nothing.
                if (UIControllerBase<HelpTipsUI>.Instance() == null)
                {
                    return;
                }
                if ((param == null) || (param.Length < 3))
                {
                    LogModule.ErrorLog("HelpTipsUI params error!!!", new object[0]);
                    return;
                }
                // The array order is fixed by OpenWaitBox: title, text, alignment, z offset.
                UIControllerBase<HelpTipsUI>.Instance().ShowMessageBox((string) param[0], (string) param[1], (NGUIText.Alignment) param[2], (int) param[3]);
            }
        }

        public static void OpenWaitBox(string text, string title, NGUIText.Alignment tType = NGUIText.Alignment.Left, int nOffsetZ = 0)
        {
            // The signature takes text before title, but the array stores title first to match
            // ShowMessageBox.
            object[] args = new object[] { title, text, tType, nOffsetZ };
            // Showing is deferred to UIManager; the content is applied only in OnOpenWaitBox, and
            // a failed open leaves it unset.
            UIManager.ShowUI(UIInfo.HelpTipsUI, new UILoadTask.OnOpenUIDelegate(HelpTipsUI.OnOpenWaitBox), args);
        }
    }
}
