/*
 * Shows a popup tip for one item, read from shared player data, with its name, description,
 * optional acquisition paths and optional action button, then sizes and places itself beside a
 * given point. Init reads the selected unit and control that the caller leaves in GameManager's
 * PlayerDataPool, fills in the content, then calls UpdateSize, which depends on which sections
 * Init left active. ScaleEffect anchors the panel at its top-left or top-right corner and grows it
 * from zero. Each frame, CheckToClose closes the tip when input lands outside the background and
 * the originating item, deselecting that item and closing the TipItemUI window.
 */
namespace miroro
{
    using Shark;
    using System;
    using System.Collections.Generic;
    using UnityEngine;
    using miroro;

    public class TipGuShenItem : ComponentBase
    {
        private GameObject _GetPathItemObj;
        private GameObject _PopGetPathObj;
        private GameObject m_GetPathBg;
        private UIScrollView _PathScrollView;
        private UIScrollView m_ItemScrollView;
        private UIGrid _PathGrid;
        private BoxCollider m_CenterBox;
        private UIWidget m_AnchorWidget;
        private GuShenItemCtrl m_GuShenCtrl;
        private UILabel m_ItemName;
        private UILabel m_ItemDesc;
        private UILabel m_NoPathLabel;
        private UISprite m_BgIcon;
        private UISprite m_QualityBg;
        private GameObject m_ButtonObj;
        private bool m_bIsShowGetPath;
        /// <summary>
        /// Control of the item that opened the tip; its game object also counts as inside the tip
        /// when deciding whether to close, and the item is deselected on close.
        /// </summary>
        private GuShenItemCtrl m_SelectItemCtrl;
        private SMDOldGodItemUnit m_SelectItemUnit;
        private Tab_OldGodItemBase m_ItemBase;
        /// <summary>
        /// Null when no control was selected, in which case only the background keeps the tip open.
        /// </summary>
        private GameObject m_ButtonGo;
        private bool m_IsShowButton;
        private GuShenItemButtonLogic m_ButtonControl;

        private void InitAttr()
        {
            // Default value until Init overrides it.
            this.m_bIsShowGetPath = true;
        }

        private void InitInspector()
        {
            AttributeList attrList = base.GetAttrList();
            List<GameObject> lstGameObj = attrList.m_lstGameObj;
            List<UISprite> lstSprite = attrList.m_lstSprite;
            List<UILabel> lstLabel = attrList.m_lstLabel;
            List<UIButton> lstUIButton = attrList.m_lstUIButton;
            this._GetPathItemObj = lstGameObj[0];
            this._PopGetPathObj = lstGameObj[1];
            this.m_GetPathBg = lstGameObj[2];
            this._PathScrollView = lstGameObj[3].GetComponent<UIScrollView>();
            this.m_ItemScrollView = lstGameObj[4].GetComponent<UIScrollView>();
            this._PathGrid = lstGameObj[5].GetComponent<UIGrid>();
            this.m_CenterBox = lstGameObj[6].GetComponent<BoxCollider>();
            this.m_AnchorWidget = lstGameObj[7].GetComponent<UIWidget>();
            this.m_GuShenCtrl = base.CheckAndAddComp<GuShenItemCtrl>(lstGameObj[8], true, null);
            this.m_ButtonObj = lstGameObj[11];
            this.m_ButtonControl = base.CheckAndAddComp<GuShenItemButtonLogic>(lstGameObj[11], true, null);
            this.m_ItemName = lstLabel[0];
            this.m_ItemDesc = lstLabel[1];
            this.m_NoPathLabel = lstLabel[2];
            this.m_BgIcon = lstSprite[0];
            this.m_QualityBg = lstSprite[1];
        }

        private void ScaleEffect(bool bIsRight)
        {
            if (this.m_AnchorWidget != null)
            {
                // On the right side the pivot is the top-left corner and every child is shifted
                // right by half the width, so the panel grows rightward from the anchor; the left
                // side mirrors this. A width of 400 puts the children at x = 200 or x = -200.
                if (bIsRight)
                {
                    this.m_AnchorWidget.pivot = UIWidget.Pivot.TopLeft;
                    for (int i = 0; i < this.m_AnchorWidget.transform.childCount; i++)
                    {
                        this.m_AnchorWidget.transform.GetChild(i).localPosition = new Vector3((float) (this.m_AnchorWidget.width / 2f), 0f, 0f);
                    }
                }
                else
                {
                    this.m_AnchorWidget.pivot = UIWidget.Pivot.TopRight;
                    for (int j = 0; j < this.m_AnchorWidget.transform.childCount; j++)
                    {
                        this.m_AnchorWidget.transform.GetChild(j).localPosition = new Vector3((float) (-this.m_AnchorWidget.width / 2f), 0f, 0f);
                    }
                }
                // An existing TweenScale is reused, so repeated Init calls reconfigure one tween
                // instead of stacking several.
                TweenScale scaleTween = this.m_AnchorWidget.gameObject.GetComponent<TweenScale>();
                if (scaleTween == null)
                {
                    scaleTween = this.m_AnchorWidget.gameObject.AddComponent<TweenScale>();
                }
                // Scales from zero to full size in 0.25 seconds on unscaled time, so the tween
                // still plays when the game's time scale is zero.
                scaleTween.from = Vector3.zero;
                scaleTween.to = new Vector3(1f, 1f, 1f);
                scaleTween.style = UITweener.Style.Once;
                scaleTween.duration = 0.25f;
                scaleTween.delay = 0f;
                scaleTween.ignoreTimeScale = true;
                Keyframe[] keyframes = new Keyframe[] { new Keyframe(0f, 0.001708984f, 2.513753f, 2.513753f), new Keyframe(0.25f, 0.65f, 2.32096f, 1.031073f), new Keyframe(1f, 1f, 0.09053117f, 0.09053117f) };
                scaleTween.animationCurve = new AnimationCurve(keyframes);
            }
        }

        public override void Awake()
        {
            this.InitAttr();
            this.InitInspector();
            base.CreateUpdateTimer(UpdateTimerType.FRAME);
        }

        public override void Update()
        {
            this.CheckToClose();
        }

        public void Init(Vector3 pos, bool bIsRight, bool bIsShowGetPath, bool bIsShowButton = true)
        {
            this.ScaleEffect(bIsRight);
            this.m_bIsShowGetPath = bIsShowGetPath;
            // The caller must store the item unit and its control in PlayerDataPool before
            // calling; a null unit falls back to the control's item base.
            this.m_SelectItemUnit = GameManager.gameManager.PlayerDataPool.TipOldGodItem;
            this.m_SelectItemCtrl = GameManager.gameManager.PlayerDataPool.GuShenItemCtrl;
            if (this.m_SelectItemCtrl != null)
            {
                // Kept so that clicks on the source item do not close the tip.
                this.m_ButtonGo = this.m_SelectItemCtrl.gameObject;
            }
            else
            {
                this.m_ButtonGo = null;
            }
            if (this.m_SelectItemUnit == null)
            {
                this.m_ItemBase = this.m_SelectItemCtrl.ItemBase;
            }
            else
            {
                this.m_ItemBase = DataInstance<Tab_OldGodItemBase>.Instance.GetDataById(this.m_SelectItemUnit.Id);
            }
            // With no item data, nothing is filled in or resized, and the tip keeps its previous
            // content and position.
            if (this.m_ItemBase != null)
            {
                if (this.m_QualityBg != null)
                {
                    this.m_QualityBg.spriteName = GetQualityBg(this.m_ItemBase.Quality);
                }
                this.m_GuShenCtrl.ChangeItem(this.m_SelectItemUnit);
                // The name is prefixed with a bracketed colour code for its quality. The
                // description has one colour tag swapped, and both "#r" and a literal backslash-n
                // are turned into line breaks.
                this.m_ItemName.text = "[" + Utils.GetItemNameColor(this.m_ItemBase.Quality) + "]" + this.m_ItemBase.Name;
                this.m_ItemDesc.text = this.m_ItemBase.ItemDesc.Replace("[43596b]", "[C4C4C4]").Replace("#r", "\n").Replace(@"\n", "\n");
                // Activated first so the path section starts visible; it is hidden again only when
                // paths are not wanted.
                this._PopGetPathObj.SetActive(true);
                if (bIsShowGetPath)
                {
                    this.InitGetPathList();
                }
                else
                {
                    this._PopGetPathObj.SetActive(false);
                }
                if (bIsShowButton)
                {
                    this.ShowBtn();
                }
                else
                {
                    this.m_ButtonObj.SetActive(false);
                }
                // Runs last because it measures the description's scroll view and reads the active
                // state of the no-path label and the button, which are set above.
                this.UpdateSize(pos, bIsRight);
            }
        }

        public static string GetQualityBg(int nQuality)
        {
            string qualityBg = Singleton<TipsManager>.Instance.GetQualityBg(nQuality);
            // Qualities of 2 or lower all use one fixed sprite, which overrides the TipsManager
            // result; that result is still requested.
            if (nQuality <= 2)
            {
                qualityBg = "tips_qualityNew_2";
            }
            return qualityBg;
        }

        private void InitGetPathList()
        {
            Tab_GetPathInfo pathInfo = DataInstance<Tab_GetPathInfo>.Instance.GetDataById(this.m_ItemBase.GetPathID);
            if (pathInfo != null)
            {
                // A NoPathID of -1 means the item has acquisition paths; any other value is the id
                // of a dictionary string shown in place of the list.
                if (pathInfo.NoPathID == -1)
                {
                    this.m_NoPathLabel.gameObject.SetActive(false);
                    this.m_GetPathBg.SetActive(true);
                    List<int> pathIdList = this.GetPathIdList(pathInfo.GetPathInfoIDList);
                    // With no valid ids the grid is left as it was, old rows included.
                    if (pathIdList.Count > 0)
                    {
                        // Old rows are destroyed before the template is cloned once per path; the
                        // grid is then laid out and the scroll view reset to its start.
                        ComponentTools.DestroyChildrenComponents(this._PathGrid.transform, this);
                        for (int i = 0; i < pathIdList.Count; i++)
                        {
                            Tab_GetPathBase get_pathbase = DataInstance<Tab_GetPathBase>.Instance.GetDataById(pathIdList[i]);
                            if (get_pathbase == null)
                            {
                                return;
                            }
                            GameObject pathItemObj = NGUITools.AddChild(this._PathGrid.gameObject, this._GetPathItemObj, false);
                            GetPathItem item = base.CheckAndAddComp<GetPathItem>(pathItemObj, true, null);
                            item.InitItem(get_pathbase, -1, i, false, false, false, "");
                        }
                        this._PathGrid.Reposition();
                        this._PathScrollView.ResetPosition();
                    }
                }
                else
                {
                    this.m_NoPathLabel.gameObject.SetActive(true);
                    this.m_GetPathBg.SetActive(false);
                    this.m_NoPathLabel.text = StrDictionary.GetClientDictionaryString(pathInfo.NoPathID, new object[0]);
                }
            }
        }

        private List<int> GetPathIdList(List<int> vDataList)
        {
            List<int> list = new List<int>();
            for (int i = 0; i < vDataList.Count; i++)
            {
                // Entries of -1 are empty slots and are dropped; the remaining ids keep their
                // order.
                if (vDataList[i] != -1)
                {
                    list.Add(vDataList[i]);
                }
            }
            return list;
        }

        /// <summary>
        /// With no selected control, the button object is hidden, and
        /// UpdateSize reads that state.
        /// </summary>
        private void ShowBtn()
        {
            if (this.m_SelectItemCtrl == null)
            {
                this.m_IsShowButton = false;
                this.m_ButtonObj.SetActive(false);
            }
            else
            {
                this.m_ButtonObj.SetActive(true);
                this.m_ButtonControl.InitGuShenItemBtn(this.m_SelectItemUnit);
            }
        }

        public void UpdateSize(Vector3 pos, bool bIsRight)
        {
            int width = this.m_BgIcon.width;
            int height = 0xac;
            Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(this.m_ItemScrollView.transform, this.m_ItemScrollView.transform);
            // Height grows from a base of 172. A description 300 high exceeds 241, so the box is
            // capped at 250 with dragging on, giving 422. A description 180 high fits, the box
            // centre moves up by (250 - 180) / 2 = 35, and the height becomes 352.
            if (bounds.size.y > 241f)
            {
                this.m_CenterBox.center = Vector3.zero;
                this.m_CenterBox.size = new Vector3(bounds.size.x, (float) 250f, bounds.size.z);
                this.m_ItemScrollView.disableDragIfFits = false;
                height += 250;
            }
            else
            {
                int offset = 250 - ((int) bounds.size.y);
                this.m_CenterBox.center = new Vector3(0f, (float) (offset / 2), 0f);
                this.m_CenterBox.size = bounds.size;
                this.m_ItemScrollView.disableDragIfFits = true;
                height += (int) bounds.size.y;
            }
            // The path popup sits 47 below the current height, and its section then adds 126 for
            // the no-path message or 292 for the list. Starting from 352, the popup goes to y =
            // -399 and the height to 644.
            if (this.m_bIsShowGetPath)
            {
                this._PopGetPathObj.transform.localPosition = new Vector3(0f, (float) (-height - 0x2f), 0f);
                if (this.m_NoPathLabel.gameObject.activeSelf)
                {
                    height += 0x7e;
                }
                else
                {
                    height += 0x124;
                }
            }
            // The button adds 16, is placed 15 above that line, then adds 52 more. Starting from
            // 644, the button sits at y = -645 and the total is 712.
            if (this.m_ButtonObj.activeSelf)
            {
                height += 0x10;
                this.m_ButtonObj.transform.localPosition = new Vector3(0f, (float) (-height + 15), 0f);
                height += 0x34;
            }
            // pos is the anchor point, and the centre moves half the background width towards the
            // chosen side.
            if (bIsRight)
            {
                pos.x += width / 2;
            }
            else
            {
                pos.x -= width / 2;
            }
            this.m_BgIcon.height = height;
            UIRoot root = UIRoot.list[0];
            if (root == null)
            {
                LogModule.ErrorLog("UIRoot is null !", new object[0]);
            }
            // Keeps the bottom on screen. With manualHeight 720 the half is 360, so a tip 712 high
            // at y = 100 fails the test 460 < 712 and moves to y = 352, which puts its bottom at
            // -360.
            float halfHeight = root.manualHeight / 2;
            if ((pos.y + halfHeight) < this.m_BgIcon.height)
            {
                pos.y = this.m_BgIcon.height - halfHeight;
            }
            float halfWidth = root.manualWidth / 2;
            // Only right-side tips are pulled back from the screen edge; left-side tips are not
            // clamped horizontally.
            if (bIsRight && ((pos.x + (width / 2)) > halfWidth))
            {
                pos.x = halfWidth - (width / 2);
            }
            base.gameObject.transform.localPosition = pos;
        }

        public void CheckToClose()
        {
            // On desktop, a fresh left click closes the tip unless a ray hits the background or
            // the source item's object.
            if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
            {
                if (Input.GetMouseButtonDown(0))
                {
                    bool shouldClose = true;
                    Vector3 mousePosition = Input.mousePosition;
                    Ray ray = UICamera.mainCamera.ScreenPointToRay(mousePosition);
                    foreach (RaycastHit hit in Physics.RaycastAll(ray))
                    {
                        if (hit.collider.gameObject == this.m_BgIcon.gameObject)
                        {
                            shouldClose = false;
                            break;
                        }
                        if ((this.m_ButtonGo != null) && (hit.collider.gameObject == this.m_ButtonGo))
                        {
                            shouldClose = false;
                            break;
                        }
                    }
                    if (shouldClose)
                    {
                        this.ClosePopItemUI();
                    }
                }
            }
            else if (Input.touchCount > 0)
            {
                // The result rests on the first touch alone. A moved, stationary or ended touch
                // keeps the tip open; otherwise the tip closes unless that touch's ray hit the
                // background or the source item, and later touches cannot turn a false result back
                // to true.
                bool touchShouldClose = true;
                for (int i = 0; i < Input.touchCount; i++)
                {
                    Touch touch = Input.GetTouch(i);
                    if (((touch.phase == TouchPhase.Moved) || (touch.phase == TouchPhase.Ended)) || (touch.phase == TouchPhase.Stationary))
                    {
                        touchShouldClose = false;
                        break;
                    }
                    foreach (RaycastHit hit2 in Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position)))
                    {
                        if (hit2.collider.gameObject == this.m_BgIcon.gameObject)
                        {
                            touchShouldClose = false;
                            break;
                        }
                        if ((this.m_ButtonGo != null) && (hit2.collider.gameObject == this.m_ButtonGo))
                        {
                            touchShouldClose = false;
                            break;
                        }
                    }
                    if (touchShouldClose)
                    {
                        break;
                    }
                }
                if (touchShouldClose)
                {
                    this.ClosePopItemUI();
                }
            }
        }

        private void ClosePopItemUI()
        {
            // The item is deselected only while the one-key-use window is not open, and the
            // reference is cleared either way so that a later close does not touch it.
            if ((this.m_SelectItemCtrl != null) && (UIManager.GetUIByUIInfo(UIInfo.TipOneKeyUseUI) == null))
            {
                this.m_SelectItemCtrl.SetSelect(false);
            }
            this.m_SelectItemCtrl = null;
            UIManager.CloseUI(UIInfo.TipItemUI, true, false, null, new object[0]);
        }
    }
}
