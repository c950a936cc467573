/// <summary>
/// CameraTargetType enum: Soul is zero and Universe is one.
/// </summary>
public enum CameraTargetType
{
    Soul = 0,
    Universe,
}
