using UnityEngine;
using Games.LogicObj;

/// <summary>
/// The script layer's side of the main layer's input and events: what a joystick drag does to the
/// main player (HotFixStart hands these to JoyStickLogic), and the handlers RegistEvent puts on the
/// main layer's event manager (auto combat, a tap on the ground).
/// </summary>
public static class GfxEventHandler
{
    // How far ahead of the player a joystick step aims on land.
    private const float JoyStickMoveDistance = 2f;

    public static void RegistEvent()
    {
        GfxLogicBrige.GfxEventManager.RegisterEvent(GfxEventType.Gfx_BeginAutoCombat, OnBeginAutoCombat);
        GfxLogicBrige.GfxEventManager.RegisterEvent<Vector3>(GfxEventType.Gfx_GestureMouseUp, OnGestureMouseUp);
    }

    // A tap on the world (GuestureHandler, screen pixels): the main player walks to the point of
    // the ground under it, where the click effect shows. The ground is level at the player's feet.
    private static void OnGestureMouseUp(Vector3 vScreenPos)
    {
        Obj_MainPlayer player = Singleton<ObjManager>.Instance.MainPlayer;
        if (player == null || player.ObjTransform == null || Camera.main == null)
        {
            return;
        }
        Ray ray = Camera.main.ScreenPointToRay(vScreenPos);
        float fDist = Mathf.Abs(ray.direction.y) > 0.0001f ? (player.ObjTransform.position.y - ray.origin.y) / ray.direction.y : -1f;
        if (fDist <= 0f)
        {
            return;
        }
        Vector3 target = Games.Scene.ActiveScene.GetTerrainPosition(ray.origin + ray.direction * fDist);
        if (player.RequestMoveTo(target) && GuestureHandler.instance != null)
        {
            GuestureHandler.instance.SetEffect(target);
        }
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
