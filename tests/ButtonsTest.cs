/*
 * Checks the interface buttons by clicking them through Play's commands and reading the game's
 * fields: TypeBox for the block type, slo for the layer mode, kaj for the mirror mode, and the
 * drawn GUI lines for the menus. The marker Sd follows the x of the button chosen last, which X
 * reads from the scene. The tests rely on the state Play's first frame leaves, such as layer mode
 * 4 and 442 cloned blocks.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The interface: type, layer and mirror buttons, new project, and the menus.
public class ButtonsTest : Play
{
    private static float X(string name)
    {
        return GameObject.Find(name).transform.position.x;
    }

    [Fact]
    public void TypeButtonsSetTheBlockTypeAndMoveTheMarker()
    {
        // Each button is paired with the type at the same index, so Btypini3 gives 4 and
        // TypiniButton3 gives 3. Btypini3 is the only button here whose x the marker does not
        // follow.
        string[] buttons = { "Btypini", "Btypini1", "Btypini3", "Btypini4", "TupiniButton1", "TupiniButton2", "TypiniButton3", "TypiniButton4", "TypiniButton5", "tupini-502" };
        int[] types = { 1, 2, 4, 5, 7, 8, 3, 9, 10, 502 };
        for (int n = 0; n < buttons.Length; n++)
        {
            Run("click " + buttons[n]);
            Assert.Equal(types[n], Game.TypeBox);
            if (buttons[n] != "Btypini3")
                Assert.Equal(X(buttons[n]), X("Sd"));
        }
        // After these clicks noo is 1, and selecting a block below sets it back to 0.
        Assert.Equal(1, Game.noo);

        // TypiniButton responds to pointer up rather than to a click, and gives type 6.
        Run("send TypiniButton OnPointerUp");
        Assert.Equal(6, Game.TypeBox);
        Assert.Equal(X("TypiniButton"), X("Sd"));

        Run("click 10,0,3");
        Assert.Equal(0, Game.noo);
    }

    [Fact]
    public void TheUniversalButtonSetsItsTypeAndThePreview()
    {
        // On pointer up the universal button sets type 15, the preview name Cube1 and the preview
        // image's sprite travaza.
        Run("click Btypini1", "send tupiniUniversal OnPointerUp");

        Assert.Equal(15, Game.TypeBox);
        Assert.Equal("Cube1", Game.prewcub);
        Assert.Equal("travaza", GameObject.Find("preview").GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void LayerButtonsSetTheLayerMode()
    {
        Assert.Equal(4, Game.slo);
        // Choosing layer 1 while a block is selected parks cu-One at BB's position.
        Run("click 10,0,3", "click sloika");
        Assert.Equal(1, Game.slo);
        Assert.Equal(GameObject.Find("BB").transform.position, GameObject.Find("cu-One").transform.position);
        Assert.Equal(X("sloika"), X("Sd"));

        Run("click Sloika1");
        Assert.Equal(2, Game.slo);
        Run("click sloika2");
        Assert.Equal(3, Game.slo);
        Run("click sloika3");
        Assert.Equal(4, Game.slo);
        Assert.Equal(X("sloika3"), X("Sd"));
    }

    [Fact]
    public void TheMirrorButtonCyclesItsModesAndThePivotIsSetAtStart()
    {
        Image image = GameObject.Find("trigkva").GetComponent<Image>();
        GameObject palka = GameObject.Find("palka");
        // Three clicks cycle kaj through 1, 2 and back to 0, each with its own sprite; palka is
        // shown only while a mirror mode is on.
        int[] modes = { 1, 2, 0 };
        string[] sprites = { "mirror x", "mirror xz", "mirror off" };
        for (int n = 0; n < 3; n++)
        {
            Run("click trigkva");
            Assert.Equal(modes[n], Game.kaj);
            Assert.Equal(sprites[n], image.sprite.name);
            Assert.Equal(modes[n] > 0, palka.activeSelf);
        }

        // The pivot object ble starts at (0,-300,0), and fsdvx and fsdvz start at 0.
        Assert.Equal(new Vector3(0, -300, 0), GameObject.Find("ble").transform.position);
        Assert.Equal(0, Game.fsdvx);
        Assert.Equal(0, Game.fsdvz);
    }

    [Fact]
    public void NewProjectAsksThenClearsTheWorldAndOpensTheWorldMenu()
    {
        Run("click new");
        Assert.Contains("window Do you want to create new project?", GUI.Drawn);

        // CANCEL closes the question, and a frame later all 442 clones are still there.
        Run("gui CANCEL", "frame");
        Assert.DoesNotContain("window Do you want to create new project?", GUI.Drawn);
        Assert.Equal(442, Count("clone"));

        // CLEAR ALL, run after a door is placed, empties both lists and removes every clone and
        // door. Objects such as Cube3 and cbe-76 remain, and the world menu opens as a nine-cell
        // grid with a CLOSE button.
        Run("click tupini-76", "click 10,0,3", "click cu-One", "click new", "gui CLEAR ALL", "frame");
        Assert.Equal(0, Count("clone"));
        Assert.Equal(0, Count("dor"));
        Assert.Empty(add.playerInventory);
        Assert.Empty(add.types);
        Assert.NotNull(GameObject.Find("Cube3"));
        Assert.NotNull(GameObject.Find("cbe-76"));
        Assert.True(Game.GUIEnabled);
        Assert.Contains("grid 9 cells", GUI.Drawn);
        Assert.Contains("button CLOSE", GUI.Drawn);
    }

    [Fact]
    public void ExplodeRisesAndShowingTheScrollPanelClosesTheOpenMenus()
    {
        float y = GameObject.Find("Explode").transform.position.y;
        Run("frame 10");
        // Over those ten frames Explode rises by 1 in total, compared to three decimals.
        Assert.Equal(y + 1, GameObject.Find("Explode").transform.position.y, 3);

        // Activating kno closes each kind of open window in turn: the world menu, the Save as form
        // and the new-project question.
        Run("click new", "gui CLEAR ALL", "send kno SetActive true");
        Assert.False(Game.GUIEnabled);
        Assert.DoesNotContain("grid 9 cells", GUI.Drawn);

        Run("click SaveBtn");
        Assert.Contains("window Save as", GUI.Drawn);
        Run("send kno SetActive true");
        Assert.DoesNotContain("window Save as", GUI.Drawn);

        Run("click new");
        Assert.Contains("window Do you want to create new project?", GUI.Drawn);
        Run("send kno SetActive true");
        Assert.DoesNotContain("window Do you want to create new project?", GUI.Drawn);
    }
}
