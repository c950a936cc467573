/// <summary>
/// Restarts the auto-pathing camera when the message's Type field is specified.
/// </summary>
public class GC_ResetCamera_Handler
{
	public static void Execute(object msg)
	{
		if ((msg as Shark.GC_ResetCamera).TypeSpecified)
		{
			CameraLogic.Instance.StartAutoPathingCamera();
		}
	}
}
