using UnityEngine;
using Games.LogicObj;

/// <summary>
/// The script layer's side of the main layer's input and events: what a joystick drag does to the
/// main player (HotFixStart hands these to JoyStickLogic), and the handlers RegistEvent puts on the
/// main layer's event manager.
/// </summary>
public static class GfxEventHandler
{
    // How far ahead of the player a joystick step aims on land.
    private const float JoyStickMoveDistance = 2f;

    public static void RegistEvent()
    {
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_BeginAutoCombat, OnBeginAutoCombat);
    }

    private static void OnBeginAutoCombat()
    {
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player != null)
        {
            player.EnterAutoCombat();
        }
    }

    // Walk a step in the stick's direction (world space, y ignored).
    public static void OnJoyStickDragMove(Vector3 vDir)
    {
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player == null || !player.IsCanMoveByJoyStick())
        {
            return;
        }
        vDir.y = 0;
        if (vDir.sqrMagnitude < 0.0001f)
        {
            return;
        }
        Vector3 target = player.ObjTransform.position + vDir.normalized * JoyStickMoveDistance;
        player.RequestMoveTo(target, 0f, false, true);
    }

    // Turn the flying player to the stick's yaw (degrees).
    public static void OnJoyStickDragFly(float fYaw)
    {
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player == null || !player.IsFlying)
        {
            return;
        }
        player.ObjTransform.rotation = Quaternion.Euler(0f, fYaw, 0f);
    }

    // A drag drops the skill queued after the current one.
    public static void OnJoyStickDragStopNextSkill()
    {
        GfxLogicBrige.GfxEventManager.FireEvent(GfxEventType.Gfx_JoyStickMouseDrag);
    }
}
