/*
 * Each test builds a Scene, feeds it input lines one 0.1 s frame at a time, and checks positions,
 * animator flags, camera angles, panel state and icons through the scene's fields or its ToString
 * text. MonoBehaviour keeps its behaviours in one static list that is never cleared, so behaviours
 * from Scenes built earlier keep running in later frames.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the engine's state is static. A fresh press follows an empty frame.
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
    public void WalkingMovesAlongTheCameraYaw()
    {
        // At yaw 90, Quaternion's multiply turns (0,0,1) in the z,x plane to (1,0,0), so forward
        // walking moves the player along x alone.
        Scene scene = Play("Mouse X=30", "WalkForwardW");
        Assert.Equal("(0.50, 0.00, 0.00)", scene.player.transform.position.ToString());
        Assert.Equal(90, scene.player.transform.rotation.eulerAngles.y);
        Assert.True(scene.player.GetComponent<Animator>().GetBool("IsWalkingForward"));

        scene.Frame("WalkForwardW,WalkRightD");
        scene.Frame("WalkForwardW,WalkBackwardS,WalkLeftA,WalkRightD");
        // Let go in midair, the player falls
        scene.player.transform.position.y = 1;
        // The stub Rigidbody alone brings y from 1 to 0 in five frames: velocity drops 0.981 per
        // frame, and y goes 0.90, 0.71, 0.41, 0.02, then clamps to 0.
        Array.ForEach(new[] { "", "", "", "", "" }, scene.Frame);
        Assert.Equal("(0.85, 0.00, -0.35)", scene.player.transform.position.ToString());
    }

    [Fact]
    public void EachWalkFlagFollowsItsButton()
    {
        Scene scene = new Scene();
        foreach (string way in new[] { "ForwardW", "BackwardS", "LeftA", "RightD" })
        {
            scene.Frame("Walk" + way);
            // way[..^1] drops the key letter, so "ForwardW" becomes "Forward", as in the walking
            // list.
            Assert.Contains($"walking [{way[..^1]}]", scene.ToString());
            scene.Frame("");
            Assert.Contains("walking []", scene.ToString());
        }
    }

    [Fact]
    public void OrbitCameraFollowsTheMouseWithinThePitchLimits()
    {
        // After the one mouse frame, fifteen empty frames give the damped camera time to settle
        // before its position is checked.
        Scene scene = Play("Mouse X=2,Mouse Y=-100", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
        Assert.Equal(6, scene.camera.GetComponent<MoveAroundObject>().GetYaw());
        Assert.Equal(110, scene.head.transform.localRotation.eulerAngles.x);
        // Settled 3 units back from the player, at pitch 40 and yaw 6
        Assert.Equal("(-0.24, 1.93, -2.29)", scene.camera.transform.position.ToString());
        Assert.True(Cursor.lockState == CursorLockMode.Locked && !Cursor.visible);

        scene.Frame("Mouse Y=100");
        Assert.Equal(30, scene.head.transform.localRotation.eulerAngles.x);
    }

    [Fact]
    public void EachPressOfRTogglesTheArmedLayer()
    {
        // KeyCode.R prints as "R", so the line "R" counts as a key press only when the frame
        // before did not hold R. A second "R" in a row leaves the weight at 1.
        Scene scene = Play("", "R");
        Assert.Contains("armed 1 ", scene.ToString());
        scene.Frame("R");
        Assert.Contains("armed 1 ", scene.ToString());
        scene.Frame("");
        scene.Frame("R");
        Assert.Contains("armed 0 ", scene.ToString());
    }

    [Fact]
    public void ToggleInventoryClosesAndOpensThePanel()
    {
        // activeSelf starts true, so the first press is expected to close the panel.
        Scene scene = Play("", "Toggle Inventory");
        Assert.False(scene.inventoryPanel.activeSelf);
        scene.Frame("");
        scene.Frame("Toggle Inventory");
        Assert.True(scene.inventoryPanel.activeSelf);

        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        // The stub's Debug.LogWarning writes to Console, so capturing Console.Out catches the
        // warning; the real writer is put back right after the call.
        Console.SetOut(output);
        // This Canvas never had its panel set through SetField.
        new GameObject("Canvas").AddComponent<InventoryUI>().ToggleInventory();
        Console.SetOut(console);
        Assert.Equal("Inventory Panel is not assigned!", output.ToString().Trim());
    }

    [Fact]
    public void IconPreviewAddsAnImageChildPerSprite()
    {
        // The children are expected to be named by index, in the order of the sprites array that
        // Scene set.
        Assert.EndsWith("icons icon0=sword icon1=shield", Play("").ToString());
    }
}
