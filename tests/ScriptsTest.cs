/*
 * Checks the remaining scene scripts one by one by moving objects, running frames and reading
 * renderers, printed output and add's lists. Shown reads a block's renderer, so a hidden block
 * still has its object and its entry. AtStartTest passes start as false, so its tests see the
 * scripts' first frame from within the test.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The remaining scripts: hiding far blocks, texture cycle, links, level menu, collisions, the ray and
// the world generators.
public class ScriptsTest : Play
{
    private static bool Shown(float x, float y, float z)
    {
        return At(x, y, z).GetComponent<Renderer>().enabled;
    }

    [Fact]
    public void BlocksFarFromThePlayerAreHiddenAfterItMoves()
    {
        // Moving the player CC to x 100 and running 31 frames hides the block at x -10 but keeps
        // the one at x 10; moving CC back to x -100 reverses this.
        Run("move CC 100,0,0", "frame 31");
        Assert.True(Shown(10, 0, 0));
        Assert.False(Shown(-10, 0, 0));

        Run("move CC -100,0,0", "frame 32");
        Assert.True(Shown(-10, 0, 0));
        Assert.False(Shown(10, 0, 0));
    }

    [Fact]
    public void MaterialSlot4TakesTheNextTextureEvery100Frames()
    {
        Renderer renderer = GameObject.Find("texcha").GetComponent<Renderer>();
        // The constructor's frame plus 99 more make 100, and the slot still holds slot4. The next
        // frame brings texture0 and, 101 frames later, texture1, while slot 3 keeps its material.
        Run("frame 99");
        Assert.Equal("slot4", renderer.materials[4].name);
        Run("frame");
        Assert.Equal("texture0", renderer.materials[4].name);
        Run("frame 101");
        Assert.Equal("texture1", renderer.materials[4].name);
        Assert.Equal("slot3", renderer.materials[3].name);
    }

    [Fact]
    public void LinksOpenTheGamesPageAndTheDownload()
    {
        // Run returns what the game printed, so the link calls are checked as printed lines.
        Assert.Contains("Application.OpenURL http://www.games-studio.example/en/games/", Run("click opensite"));

        string output = Run("send facku Onbt");
        Assert.StartsWith("Скачай", GameObject.Find("notice").GetComponent<Text>().text);
        Assert.Contains("Application.ExternalEval window.open(\"https://yadi.sk/d/SHARE_ID_PLACEHOLDER\")", output);
    }

    [Fact]
    public void TheLoaderMenuLoadsLevels()
    {
        // The loader menu is drawn during a frame, and each level button prints the LoadLevel call
        // with its level number.
        Run("frame");
        Assert.Contains("box Loader Menu", GUI.Drawn);
        Assert.Contains("Application.LoadLevel 1", Run("gui Level 1"));
        Assert.Contains("Application.LoadLevel 2", Run("gui Level 2"));
    }

    [Fact]
    public void ACollisionIsLogged()
    {
        // The collide command makes destr collide with CC, and the log names CC.
        Assert.Contains(">> CC", Run("collide destr CC"));
    }

    [Fact]
    public void TheRayLeavesTheMainCameraEachFrame()
    {
        modelUnderRay model = GameObject.Find("modelUnderRay").GetComponent<modelUnderRay>();
        // The ray starts at the main camera's position and follows the camera after one frame.
        Assert.Equal(new Vector3(0, 10, -20), model.ray.origin);

        Run("move Main Camera 3,4,5", "frame");
        Assert.Equal(new Vector3(3, 4, 5), model.ray.origin);
    }

    [Fact]
    public void EachGeneratorAddsItsBlocks()
    {
        // bzda adds 2450 type 22 blocks, and the last entry's object is the one named clone plus
        // the list's count.
        Run("send BB bzda");
        Assert.Equal(2450, add.types.FindAll(type => type == 22).Count);
        Assert.Equal(add.playerInventory[^1], Named("clone" + add.playerInventory.Count).transform.position);

        Run("send BB derevol");
        Assert.InRange(add.types.FindAll(type => type == 8).Count, 5, 9);

        // mu sets how many blocks a generator adds. Startrap with 30 adds 30 type 3 blocks, and
        // Startra with 20 adds 21 entries, including (-25,0,-6).
        Game.mu = 30;
        Run("send BB Startrap");
        Assert.Equal(30, add.types.FindAll(type => type == 3).Count);

        int count = add.playerInventory.Count;
        Game.mu = 20;
        Run("send BB Startra");
        Assert.Equal(count + 21, add.playerInventory.Count);
        Assert.Contains(new Vector3(-25, 0, -6), add.playerInventory);

        count = add.playerInventory.Count;
        Game.mu = 20;
        Run("send BB Startrapz");
        Assert.True(add.playerInventory.Count >= count + 21);

        count = add.playerInventory.Count;
        Game.mu = 20;
        Run("send BB Startap");
        Assert.True(add.playerInventory.Count > count);
        // Startap leaves sap at the origin.
        Assert.Equal(new Vector3(0, 0, 0), GameObject.Find("sap").transform.position);

        count = add.playerInventory.Count;
        Run("send BB vda");
        // The number of type 33 blocks equals the number of entries vda added, (10,0,10) appears
        // only once, and the two lists stay the same length.
        Assert.Equal(add.playerInventory.Count - count, add.types.FindAll(type => type == 33).Count);
        Assert.Single(add.playerInventory.FindAll(cell => cell.Equals(new Vector3(10, 0, 10))));
        Assert.Equal(add.playerInventory.Count, add.types.Count);

        // More blocks than its floor holds: the floor once, and the block on top.
        count = add.playerInventory.Count;
        Game.mu = 1000;
        Run("send BB Startrapz");
        // The 442 new entries are the floor's 441 cells plus the one block on top.
        Assert.Equal(count + 442, add.playerInventory.Count);
    }
}

// What the scripts do as the game starts.
public class AtStartTest : Play
{
    public AtStartTest() : base(0, false, false)
    {
    }

    [Fact]
    public void TheCubeGetsItsAtlasUVsAndOtherObjectsAreRefused()
    {
        // The frame's output carries the refusal and index messages. The UVs are compared as
        // printed text, so they match at the precision ToString gives.
        string output = Run("frame");

        Vector2[] uv = GameObject.Find("cube").GetComponent<MeshFilter>().mesh.uv;
        Assert.Equal(new Vector2(0.333f, 0).ToString(), uv[1].ToString());
        Assert.Equal(new Vector2(1f, 0.666f).ToString(), uv[21].ToString());
        Assert.Equal(new Vector2(0.667f, 0.334f).ToString(), uv[20].ToString());
        Assert.Contains("Script needs to be attached to built-in cube", output);
        Assert.Contains("Index Of someTransform2 is -1", output);
    }

    [Fact]
    public void NothingIsHiddenUntilThePlayerMoves()
    {
        // With start false, 40 frames after CC moves to x 100 still leave the block at x -10
        // shown, whereas in ScriptsTest 31 frames hide it.
        Run("move CC 100,0,0", "frame 40");

        Assert.True(At(-10, 0, 0).GetComponent<Renderer>().enabled);
    }
}
