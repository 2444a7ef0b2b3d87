/*
 * Runs the game against a local world server that Play starts with copies of the preset worlds,
 * and drives the save form, the page link and the world browser through GUI commands. A saved
 * world is a text file whose first four lines list, for each block, its type and its x, y and z,
 * each entry led by a comma. The name, author and additional text follow on the next three lines.
 * Browser returns the load component, whose fields hold the current page's file names and images
 * and the page offset zdvig. Downloads land under data in the working folder Play made.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using UnityEngine;
using Xunit;

// Sharing the world on the studio's world server and downloading the worlds that others shared.
public class ShareTest : Play
{
    // The water and the lava leave blocks in the world as they move: kept still here.
    public ShareTest() : base(0, true)
    {
        Run("send water SetActive false", "send lava SetActive false");
    }

    private static load Browser
    {
        get { return GameObject.Find("load").GetComponent<load>(); }
    }

    [Fact]
    public async Task SaveAsSendsTheWorldAndOpensItsPage()
    {
        // Removing the block at (3,0,3) leaves 441 blocks, and Send writes the world to the server
        // as 502.txt.
        Run("rclick 3,0,3", "click SaveBtn");
        Assert.Contains("window Save as", GUI.Drawn);

        Run("type World Name=Castle", "type Autor Name=Ann", "type Additional=tall tower", "gui Send");
        string[] world = File.ReadAllLines(Path.Combine(worlds, "502.txt"));
        string[] blocks = { "", "", "", "" };
        // Rebuilds from the lists the four lines the server should hold, each entry led by a
        // comma.
        for (int n = 0; n < add.types.Count; n++)
        {
            blocks[0] += "," + add.types[n];
            blocks[1] += "," + add.playerInventory[n].x;
            blocks[2] += "," + add.playerInventory[n].y;
            blocks[3] += "," + add.playerInventory[n].z;
        }
        Assert.Equal(441, add.types.Count);
        Assert.Equal(blocks, world[0..4]);
        Assert.Equal(new[] { "Castle", "Ann", "tall tower" }, world[4..7]);
        Assert.Contains("window Page created...", GUI.Drawn);

        string output = Run("gui Open Page");
        // The printed OpenURL line gives the page address; the page is then fetched over HTTP and
        // must name the world and its 441 blocks.
        string page = output.Trim().Substring("Application.OpenURL ".Length);
        Assert.EndsWith("/minecraft/502.html", page);
        string html = await new HttpClient().GetStringAsync(page);
        Assert.Contains("Castle", html);
        Assert.Contains("Blocks: 441", html);

        Run("gui Close");
        Assert.DoesNotContain("window Page created...", GUI.Drawn);

        // A failed upload leaves the form open and shows no page.
        string server = Environment.GetEnvironmentVariable("WWW_SERVER");
        // Pointing WWW_SERVER at a path the server does not serve makes the upload fail, and the
        // address is restored right after Send.
        Environment.SetEnvironmentVariable("WWW_SERVER", server + "/gone");
        Run("click SaveBtn", "gui Send");
        Environment.SetEnvironmentVariable("WWW_SERVER", server);
        Assert.Contains("window Save as", GUI.Drawn);
        Assert.DoesNotContain("window Page created...", GUI.Drawn);
    }

    [Fact]
    public void TheSaveButtonClosesAnOpenForm()
    {
        // A second click on SaveBtn shuts the form again.
        Run("click SaveBtn", "click SaveBtn");

        Assert.DoesNotContain("window Save as", GUI.Drawn);
    }

    [Fact]
    public void LoadListsTheSharedWorldsAndDownloadsTheOnePicked()
    {
        Run("click load");
        Assert.Contains("grid 18 cells", GUI.Drawn);
        // While the browser is open, annew and alld are disabled.
        Assert.False(Browser.annew.interactable);
        Assert.False(Browser.alld.interactable);
        Assert.Equal(9, Browser.selStrings.Length);
        // The eight preset worlds are followed by a ninth, empty cell, which alone shows the telo
        // image.
        Assert.NotSame(Browser.telo, Browser.selImages[7]);
        Assert.Same(Browser.telo, Browser.selImages[8]);

        Run("pick 2");
        // Picking a world saves its bytes under data/saves, with the file name and image name
        // joined by ~, and creates data/save and data/474.txt.minecraft/saves.
        Assert.Equal(File.ReadAllBytes(Path.Combine(WorldServer.Presets, "474.txt")), File.ReadAllBytes("data/saves/474.txt~preset-474.png"));
        Assert.True(Directory.Exists("data/save"));
        Assert.True(Directory.Exists("data/474.txt.minecraft/saves"));

        // A failed download keeps the file downloaded before.
        Run("click load");
        // The world is deleted on the server before the second pick, so the file on disk must
        // still match the preset.
        File.Delete(Path.Combine(worlds, "474.txt"));
        Run("pick 2");
        Assert.Equal(File.ReadAllBytes(Path.Combine(WorldServer.Presets, "474.txt")), File.ReadAllBytes("data/saves/474.txt~preset-474.png"));

        Run("click load", "gui CLOSE");
        Assert.True(Browser.annew.interactable);
        Assert.True(Browser.allocal.interactable);
        Assert.True(Browser.aloadttl.interactable);
        Assert.True(Browser.alld.interactable);
    }

    [Fact]
    public void LoadPagesBy18()
    {
        // Twelve copies of 423, named 1 to 12, bring the list to 20 worlds. A full page shows 18
        // of them plus the trailing empty cell, giving 19 entries, with 1.txt first.
        for (int n = 1; n <= 12; n++)
            File.Copy(Path.Combine(worlds, "423.txt"), Path.Combine(worlds, n + ".txt"));

        Run("click load");
        Assert.Equal(19, Browser.selStrings.Length);
        Assert.Equal("1.txt~preset-423.png", Browser.selStrings[0]);

        // The >> button moves zdvig to 18, leaving 500, 501 and the empty cell on the second page;
        // << returns to offset 0.
        Run("gui >>");
        Assert.Equal(18, Browser.zdvig);
        Assert.Equal(new[] { "500.txt~preset-500.png", "501.txt~preset-501.png", "" }, Browser.selStrings);

        Run("gui <<");
        Assert.Equal(0, Browser.zdvig);
        Assert.Equal(19, Browser.selStrings.Length);

        // Back to the first page while the thumbnails of the second load.
        GUI.Press(">>");
        // The >> press is followed by two frames, so << arrives while the second page's thumbnails
        // are still loading, and the first page must still come back whole.
        Run("frame 2", "gui <<");
        Assert.Equal(0, Browser.zdvig);
        Assert.Equal(19, Browser.selStrings.Length);
    }

    [Fact]
    public void AnEmptyCellOrANameLeavingDataDownloadsNothing()
    {
        // 502.txt is rewritten with one block and an eighth line holding a relative path that
        // climbs out of the folder.
        File.WriteAllLines(Path.Combine(worlds, "502.txt"), new[] { ",6", ",0", ",0", ",0", "x", "y", "z", "x/../../../../../../../../../../tmp/escaped" });

        // Picks 9 and 12 land on cells with no world, so nothing is downloaded and no data folder
        // appears; CLOSE then removes the grid.
        Run("click load", "pick 9", "pick 12", "gui CLOSE");
        Assert.DoesNotContain("grid 18 cells", GUI.Drawn);
        Assert.False(Directory.Exists("data"));

        // Pick 8 chooses 502, whose path line must neither create data nor write the file outside
        // the working folder.
        Run("click load", "pick 8");
        Assert.False(Directory.Exists("data"));
        Assert.False(File.Exists("/tmp/escaped"));
    }
}
