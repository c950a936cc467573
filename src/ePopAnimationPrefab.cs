/// <summary>
/// Pop animation prefabs; only POP_UI_70, with value 0, is defined.
/// </summary>
public enum ePopAnimationPrefab
{
    POP_UI_70 = 0,
}
