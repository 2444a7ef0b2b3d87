/*
 * Runs a console command that lists the clones in the default world. It checks for 442 blocks, all
 * of type 6: a 21 by 21 floor at height zero plus one block at (0, 1, 0).
 */
using UnityEngine;
using Xunit;

public class StartTest : Play
{
    [Fact]
    public void DefaultWorldIsAFloorOf441AndOneBlockAbove()
    {
        string output = Run("list clone");

        Assert.EndsWith("count: 442\n", output);
        Assert.Equal(442, add.playerInventory.Count);
        Assert.All(add.types, type => Assert.Equal(6, type));
        // x and z each run from -10 to 10, which is 21 values, so the floor is 21 × 21 = 441
        // cells.
        for (int x = -10; x <= 10; x++)
            for (int z = -10; z <= 10; z++)
                Assert.Contains(new Vector3(x, 0, z), add.playerInventory);
        Assert.Contains(new Vector3(0, 1, 0), add.playerInventory);
        Assert.Equal(new Vector3(0, 50, 0), GameObject.Find("CC").transform.position);
    }
}
