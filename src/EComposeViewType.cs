/// <summary>
/// Numbers four view types from RoleEquipCompose at 0 to BaoSheCompose at 3.
/// </summary>
public enum EComposeViewType
{
    RoleEquipCompose = 0,
    Equip,
    GemstoneLvup,
    BaoSheCompose,
}
