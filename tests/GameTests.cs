using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
    static GameObject Find(string name) => Engine.objects.FindLast(o => o.name == name);

    [Fact]
    public void TitleClickStarts()
    {
        Start();
        Assert.Contains("| ClickSound (0, 0) | HP 3 ", Command("click"));
    }
}
