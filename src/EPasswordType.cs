/// <summary>
/// Defines one password type, Level2Pwd_BoyPayforYouYuanBao, explicitly set to zero.
/// </summary>
public enum EPasswordType
{
    Level2Pwd_BoyPayforYouYuanBao = 0,
}
