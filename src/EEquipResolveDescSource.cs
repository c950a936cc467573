/// <summary>Slots of EquipSource's AttributeList object list, in the order it reads them.</summary>
public enum EEquipResolveDescSource
{
    EOldInfo = 0,
    ENewInfo = 1,
    ECloseBtn = 2,
}
