/// <summary>What another player's object is bound to, as the server broadcasts it (BCAttrMsg.BindType).</summary>
public enum EObjBindType
{
    EOBJ_NONE = 0,
    EOBJ_CHARACTER = 1,
}
