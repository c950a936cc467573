/// <summary>
/// Removes the scene effects listed in the message through GameManager; an empty id list makes no
/// call.
/// </summary>
public class GC_RemoveScencGuidEffect_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_RemoveScencGuidEffect protoMsg = msg as Shark.GC_RemoveScencGuidEffect;

        if (protoMsg == null) return;
        
        if (protoMsg.EffectIds.Count > 0)
        {
            GameManager.gameManager.RemoveSceneEffect(protoMsg.EffectIds);
        }
    }
}
