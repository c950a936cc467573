/// <summary>
/// Kinds of face customization: face, hair and make-up.
/// </summary>
public enum KneadFaceType
{
    Face = 0,
    Hair,
    MakeUp,
}
