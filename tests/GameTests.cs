/*
 * xUnit tests that rebuild the scene with Scene.Load, run half-second frames with chosen keys
 * held, and check the positions or counts of objects by tag in GameObject.scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static UnityEngine.KeyCode;

// One class: the scene is static, so these tests run one at a time.
public class GameTests
{
    static void Frames(int count, params KeyCode[] keys)
    {
        for (int i = 0; i < count; i++)
        {
            // Keys are set anew each frame, and the stub's GetKeyDown is true in every frame a key
            // is held. So Frames(2, D) counts as two presses.
            Input.keys = keys.ToHashSet();
            GameObject.Step(0.5f);
        }
    }

    static (float, float)[] At(string tag) =>
        GameObject.scene.Where(o => o.tag == tag).Select(o => (o.transform.position.x, o.transform.position.y)).ToArray();

    [Fact]
    public void PlayerStepsOneUnitPerPress()
    {
        Scene.Load();
        Frames(1, W);
        Frames(2, D);
        Frames(1);
        Frames(1, A);
        Frames(1, S);
        // The player starts at (5, 0), placed by Load, and after these six frames the test expects
        // (6, 0).
        Assert.Equal((6f, 0f), At("player")[0]);
    }

    [Fact]
    public void NineEnemiesMarchAndTurnAtRightEdge()
    {
        Scene.Load();
        Frames(1);
        // Nine enemies are expected after the first frame, at x from 1 to 9 on the spawner's row,
        // y = 5.
        Assert.Equal(Enumerable.Range(1, 9).Select(x => ((float)x, 5f)), At("enemy_collide"));
        Frames(6);
        // After six more frames, the last enemy is expected at 12, the x of the right wall.
        Assert.Equal(12f, At("enemy_collide").Last().Item1);
        Frames(2);
        Assert.Equal(11f, At("enemy_collide").Last().Item1);
    }

    [Fact]
    public void ShotRemovesOneEnemyAndItself()
    {
        Scene.Load();
        Frames(1, Space);
        Assert.Equal((5f, 0.6f), At("pew")[0]);
        Frames(12);
        Assert.Empty(At("pew"));
        Assert.Equal(8, At("enemy_collide").Length);
    }

    [Fact]
    public void ShotMissingEnemiesIsRemovedAtTop()
    {
        Scene.Load();
        Frames(8, A);
        Frames(1, Space);
        // After eight frames holding A, the shot is expected to appear 0.6 above the player's x of
        // -3.
        Assert.Equal((-3f, 0.6f), At("pew")[0]);
        Frames(15);
        Assert.Empty(At("pew"));
        Assert.Equal(9, At("enemy_collide").Length);
    }
}
