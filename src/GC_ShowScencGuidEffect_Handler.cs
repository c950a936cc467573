/// <summary>
/// Shows the scene effects listed in the message through GameManager; an empty id list makes no
/// call.
/// </summary>
public class GC_ShowScencGuidEffect_Handler
{
    public static void Execute(object msg)
    {
        Shark.GC_ShowScencGuidEffect protoMsg = msg as Shark.GC_ShowScencGuidEffect;

        if (protoMsg == null) return;
        
        if (protoMsg.EffectIds.Count > 0)
        {
            GameManager.gameManager.ShowSceneEffect(protoMsg.EffectIds);
        }
    }
}
