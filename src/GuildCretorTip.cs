/*
 * Shows a small guild info tip and closes it when a click or touch misses its first child. Awake
 * binds three labels and sets up a frame update timer, Init fills the labels from a
 * GuildMemberUnit, and Update checks input on each call. UpdatePosition moves the tip sideways by
 * half its width and keeps its y at least its height minus half the root's manual height.
 */
using UnityEngine;
using Games.Item;
using Shark;

public class GuildCretorTip : ComponentBase
{


    public UILabel _GuildName;
    public UILabel _PopEquipmentName;
    public UILabel _PopEquipmentLevel;

    public override void Awake()
    {
        AttributeList attribute = transform.GetComponent<AttributeList>();
        _GuildName = attribute.m_lstGameObj[0].GetComponent<UILabel>();
        _PopEquipmentName = attribute.m_lstGameObj[1].GetComponent<UILabel>();
        _PopEquipmentLevel = attribute.m_lstGameObj[2].GetComponent<UILabel>();
        CreateUpdateTimer(UpdateTimerType.FRAME);
    }

    public void Init(GuildMemberUnit guildMember)
    {
        _GuildName.text = guildMember.GuildName;
        _PopEquipmentName.text = guildMember.CreatorName;
        // The chief guid is printed in uppercase hexadecimal, so 255 shows as FF.
        _PopEquipmentLevel.text = string.Format("{0:X}", guildMember.GuildChiefGuidId);

    }


    public override void Update()
    {
        CheckToClose();
    }

    public void CheckToClose()
    {
        // Editor and standalone builds test a left mouse press; all other builds test touches.
        if (EnvUtils.IsUnity_Editor() || EnvUtils.IsUNITY_STANDALONE())
        {
            if (Input.GetMouseButtonDown(0))
            {
                bool shouldOpen = true;
                RaycastHit[] hits;
                Vector3 source = Input.mousePosition;
                Ray ray = UICamera.mainCamera.ScreenPointToRay(source);
                // RaycastAll collects every collider along the ray, so the tip stays open whenever
                // its first child is hit, even behind other colliders.
                hits = Physics.RaycastAll(ray);
                for (int i = 0; i < hits.Length; ++i)
                {
                    RaycastHit hit = hits[i];
                    if (hit.collider.gameObject == transform.GetChild(0).gameObject)
                    {
                        shouldOpen = false;
                        break;
                    }
                }
                if (shouldOpen)
                {
                    ClosePopEquipUI();
                }
            }
        }
        else
        {
            if (Input.touchCount > 0)
            {
                bool nShouldC = true;

                // Touches are checked in order: a touch whose ray hits the first child stops the
                // loop, while the first touch that misses closes the panel.
                for (int i = 0; i < Input.touchCount; ++i)
                {
                    Touch touch = Input.GetTouch(i);
                    RaycastHit[] hits = Physics.RaycastAll(UICamera.mainCamera.ScreenPointToRay(touch.position));

                    for (int j = 0; j < hits.Length; ++j)
                    {
                        RaycastHit hit = hits[j];
                        if (hit.collider.gameObject == transform.GetChild(0).gameObject)
                        {
                            nShouldC = false;
                            break;
                        }
                    }
                    if (!nShouldC)
                    {
                        break;
                    }
                    if (nShouldC)
                    {
                        ClosePopEquipUI();
                    }
                }
            }
        }
    }

    public void ClosePopEquipUI()
    {
        // Closing goes through the PLAYER_EQUIP_INFO entry in UIManager.
        UIManager.CloseUI(UI_INFO.PLAYER_EQUIP_INFO, true);
    }

    public void UpdatePosition(bool nIsRight)
    {
        Vector3 poz = transform.localPosition;
        float width = transform.GetChild(0).GetComponent<UISprite>().width;
        float height = transform.GetChild(0).GetComponent<UISprite>().height;
        if (nIsRight)
        {
            // The shift is half the width of the first child's sprite, to the right when nIsRight
            // is true and to the left otherwise.
            poz.x += width / 2;
        }
        else
        {
            poz.x -= width / 2;
        }

        UIRoot root = UIRoot.list[0];
        if (root == null)
        {
            LogModule.ErrorLog("UIRoot is null !");
        }
        // With manualHeight 720 the half is 360; a tip of height 200 at y -300 gives -300 + 360 =
        // 60, which is below 200, so y becomes 200 - 360 = -160.
        float manualHeight = root.manualHeight / 2;
        if (poz.y + manualHeight < height)
        {
            poz.y = height - manualHeight;
        }

        transform.localPosition = poz;



    }


}
