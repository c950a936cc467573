/// <summary>
/// Accepts the broadcast message and takes no action; the body is empty.
/// </summary>
public class GC_ExtraTitleBroadCastHandler
{
	public static void Execute(object msg)
	{
	}
}
