/*
 * Drives the world menu through console commands and checks the resulting world each time: an
 * empty pick, a built floor, seven preset files, a failed download and a close. It also saves a
 * world, rebuilds the scene and reloads it, and writes a world holding every type to check each
 * type's material and tag. IntroTest starts with a different base argument and checks that world
 * 423 is loaded.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The world menu, the world saved on this machine and the preset worlds.
public class WorldTest : Play
{
    // The water and the lava leave blocks in the world as they move: kept still here.
    public WorldTest() : base(0, true)
    {
        Run("send water SetActive false", "send lava SetActive false");
    }

    [Fact]
    public void TheWorldMenuBuildsAFloorOrLoadsAPresetWorld()
    {
        // Cell 8 loads the world saved on this machine; here it leaves the world empty and the
        // grid still drawn.
        Run("click new", "gui CLEAR ALL", "pick 8");
        Assert.Contains("grid 9 cells", GUI.Drawn);
        Assert.Empty(add.playerInventory);

        Run("pick 0");
        // The corners at -4 and 4 give a 9 × 9 floor of 81 cells, one fewer than the counted 82.
        Assert.Equal(82, Count("clone"));
        Assert.NotNull(At(-4, 0, -4));
        Assert.NotNull(At(4, 0, 4));
        Assert.DoesNotContain("grid 9 cells", GUI.Drawn);

        // Grid cell n loads the file presets[n - 1], so cell 1 is 484.txt and cell 7 is 477.txt.
        string[] presets = { "484", "500", "472", "474", "501", "492", "477" };
        for (int cell = 1; cell <= 7; cell++)
        {
            Run("click new", "gui CLEAR ALL", "pick " + cell);
            AssertWorld(File.ReadAllLines(Path.Combine(worlds, presets[cell - 1] + ".txt")));
            Assert.False(Named("loadttl").activeSelf);
            Assert.True(Named("cnvs").activeSelf);
            Assert.Equal(new Vector3(0, 50, 0), GameObject.Find("CC").transform.position);
            Assert.DoesNotContain("grid 9 cells", GUI.Drawn);
        }
        // Only the last preset loaded, 477, stays in the world, and it holds a door here.
        Assert.Equal("dor", At(0, 1, -2).tag);

        // A preset world that can't be downloaded: an empty world, and the interface back.
        string server = System.Environment.GetEnvironmentVariable("WWW_SERVER");
        // The changed path makes the download fail. The old value is restored before the asserts
        // so that a failing assert leaves it set for no other step.
        System.Environment.SetEnvironmentVariable("WWW_SERVER", server + "/gone");
        Run("click new", "gui CLEAR ALL", "pick 1");
        System.Environment.SetEnvironmentVariable("WWW_SERVER", server);
        Assert.Empty(add.playerInventory);
        Assert.False(Named("loadttl").activeSelf);

        Run("click new", "gui CLEAR ALL", "gui CLOSE");
        Assert.DoesNotContain("grid 9 cells", GUI.Drawn);
    }

    [Fact]
    public void TheSavedWorldSurvivesARestart()
    {
        Run("click tupini-76", "click 10,0,3", "click cu-One", "click savelocal");
        // The four strings are read in the same order as the first four lines of a world file:
        // types, x, y, z.
        string[] saved = { PlayerPrefs.GetString("types"), PlayerPrefs.GetString("coordX"), PlayerPrefs.GetString("coordY"), PlayerPrefs.GetString("coordZ") };
        AssertWorld(saved);

        // Rebuilding scene 0 stands for a restart. Only PlayerPrefs carries the world across it.
        Scene.Build(0);
        Run("click new", "gui CLEAR ALL", "pick 8");
        AssertWorld(saved);
        Assert.Equal("dor", At(11, 0, 3).tag);
        Assert.Equal(445, Game.schet);
    }

    [Fact]
    public void EveryTypeLoadsItsTemplate()
    {
        string table = "1 Cube,2 Cube1,3 Cube2,4 Sphere,5 kva,6 Cube3,7 Cube4,8 Cube5,9 Cube6,10 Cube7,12 Cube8,13 Cube9,14 Cube10,"
            + "15 travaza,16 grz,17 cbe-17,31 cbe-31,32 mihail,33 cbe-34,34 cbe-34a,35 cbe-35,76 cbe-76,81 cbe-81,760 cbe-76 (1),"
            + "82 st_back,83 st_front,84 st_left,85 st_right,87 elevator,90 krovatko,91 krovatko1,92 krovatko2,93 krovatko3,"
            + "100 divanna,103 divanna3,110 shkafe,112 shkafe2,120 kreslo,121 kreslo1,130 stulka,133 stulka3,125 window2,126 window1,"
            + "135 gel,136 poda,137 cbez-2,761 cbez,138 tble,142 st_back-,143 st_front-,144 st_left-,145 st_right-,148 flow1z,"
            + "149 flow1z1,150 flow1z2,151 flow1z3,152 tumba,153 tumba1,154 cbe-71,155 cbe-75,156 cbe-57,157 trafka,158 moshinka,"
            + "159 hhelpec,160 pplay,161 grib,500 Cube5,501 cbe-57,502 cbe-57,503 cbe-54,9999 -";
        string[] entries = table.Split(',');
        string[] world = { "", "", "", "", "every type", "", "", "" };
        for (int n = 0; n < entries.Length; n++)
        {
            world[0] += "," + entries[n].Split(' ')[0];
            world[1] += "," + n;
            world[2] += ",3";
            world[3] += ",0";
        }
        // This overwrites preset 484, so picking cell 1 loads this list.
        File.WriteAllLines(Path.Combine(worlds, "484.txt"), world);

        Run("click new", "gui CLEAR ALL", "pick 1");

        for (int n = 0; n < entries.Length - 1; n++)
        {
            GameObject block = At(n, 3, 0);
            // The expected material is the text after the first space, so "760 cbe-76 (1)" expects
            // "cbe-76 (1)".
            Assert.Equal(entries[n].Substring(entries[n].IndexOf(' ') + 1), block.GetComponent<Renderer>().materials[0].name);
            // The prefix test matches 76, 760 and 761 as well as 137, so those four expect the tag
            // "dor".
            Assert.Equal(entries[n].StartsWith("76") || entries[n].StartsWith("137") ? "dor" : "clone", block.tag);
        }
        // Type 9999 places no block, but add.types still keeps it.
        Assert.Null(At(entries.Length - 1, 3, 0));
        Assert.Equal(9999, add.types[entries.Length - 1]);
    }
}

public class IntroTest : Play
{
    public IntroTest() : base(1, true)
    {
    }

    [Fact]
    public void WithIntroTheGameStartsOnWorld423()
    {
        AssertWorld(File.ReadAllLines(Path.Combine(worlds, "423.txt")));
        Assert.True(Named("cnvs").activeSelf);
    }
}
