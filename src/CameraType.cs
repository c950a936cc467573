/// <summary>
/// The main camera's controllers. MainCamera.cameraType answers -1 when none is on; Story
/// names no controller, so switching to it turns all three off for the story camera.
/// </summary>
public enum CameraType
{
    RPG3D = 0,
    RPG2D = 1,
    Chat = 2,
    Story = 3,
}
