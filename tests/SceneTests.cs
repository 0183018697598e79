using UnityEngine;
using Xunit;

// One class: the engine's state is static.
public class SceneTests
{
    static Scene Play(params string[] lines)
    {
        Scene scene = new Scene();
        foreach (string line in lines)
        {
            scene.Frame(line);
        }
        return scene;
    }

    [Fact]
    public void WalkForwardMovesThePlayerAlongItsFacing()
    {
        Scene scene = Play("WalkForwardW");
        Assert.Equal("(0.00, 0.00, 0.50)", scene.player.transform.position.ToString());
        Assert.True(scene.player.GetComponent<Animator>().GetBool("IsWalkingForward"));
    }
}
