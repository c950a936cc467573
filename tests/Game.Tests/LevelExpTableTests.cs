/*
 * Checks that the role's exp bar maximum is taken from the shipped level table.
 */
using Xunit;

[Collection("engine")]
public class LevelExpTableTests
{
    [Fact]
    public void LevelFromTheServerTakesTheExpBarMaximumFromTheShippedLevelTable()
    {
        var attr = new RoleAttrData();
        attr.Level = 2;
        Assert.Equal(200, attr.MaxExp);
        // A level of 999 still gives a maximum of 200.
        attr.Level = 999;
        Assert.Equal(200, attr.MaxExp);
    }
}
