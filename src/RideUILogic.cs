using Games.LogicObj;
using UnityEngine;

/// <summary>
/// The ride button of the main UI: a click mounts the player, or dismounts a mounted one.
/// </summary>
public class RideUILogic : ComponentBase
{
    public override void Awake()
    {
        UIEventListener.Get(gameObject).onClick = OnRideClick;
    }

    private void OnRideClick(GameObject go)
    {
        Obj_MainPlayer mainPlayer = ObjManager.Instance.MainPlayer;
        if (mainPlayer == null)
        {
            return;
        }
        mainPlayer.AskRideMount(mainPlayer.MountID < 0);
    }
}
