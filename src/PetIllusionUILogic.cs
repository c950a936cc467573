using UnityEngine;

/// <summary>
/// Logic of the pet illusion page: it shows the pet on the given fake object and its combat value.
/// </summary>
public class PetIllusionUILogic : ComponentBase
{
    private Games.FakeObject.FakeObject m_FakeObj;
    private CombatShow m_CombatShow;

    public void Init(Games.FakeObject.FakeObject fakeObj, CombatShow combatShow)
    {
        m_FakeObj = fakeObj;
        m_CombatShow = combatShow;
    }
}
