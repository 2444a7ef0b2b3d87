/*
 * Drives the game through Play's typed commands to check block selection, placement, mirroring,
 * structures and removal. The checks read the shared lists add.playerInventory and add.types and
 * the positions of the named face markers. Each test starts from the scene Play builds, whose
 * world holds 442 blocks, so counts such as 443 or 441 mean one block placed or one removed.
 * Within a test the commands run in order and their effects carry over, so a later Run sees the
 * type, layer and mirror mode that an earlier one left.
 */
using UnityEngine;
using Xunit;

// Selecting, placing and removing blocks.
public class BuildTest : Play
{
    private static Vector3 Face(string name)
    {
        return GameObject.Find(name).transform.position;
    }

    [Fact]
    public void SelectingABlockPutsTheFacesOnItsFreeNeighbours()
    {
        // Clicking the block at (10,0,3) selects it in the default layer mode 4. The faces then
        // sit on its free neighbours: cu-One at x+1, Upper below and Ao above. The faces whose
        // neighbour cells are taken are parked at BB's position.
        Run("click 10,0,3");

        Assert.Equal(new Vector3(11, 0, 3), Face("cu-One"));
        Assert.Equal(new Vector3(10, -1, 3), Face("Upper"));
        Assert.Equal(new Vector3(10, 1, 3), Face("Ao"));
        Assert.Equal(Face("BB"), Face("cu-two"));
        Assert.Equal(Face("BB"), Face("cu-three"));
        Assert.Equal(Face("BB"), Face("cu-four"));
        // The selection is also kept in sdvx and sdvz, in the selected object seeamuobj and in
        // add.posa.
        Assert.Equal(10, Game.sdvx);
        Assert.Equal(3, Game.sdvz);
        Assert.Same(At(10, 0, 3), Game.seeamuobj);
        Assert.Equal(new Vector3(10, 0, 3), add.posa);
    }

    [Fact]
    public void SelectingNeedsLayerModeFour()
    {
        // Sloika1 switches the layer mode to 2, and in that mode the click selects nothing, so
        // cu-One and Ao stay off the block's neighbours.
        Run("click Sloika1", "click 10,0,3");

        Assert.NotEqual(new Vector3(11, 0, 3), Face("cu-One"));
        Assert.NotEqual(new Vector3(10, 1, 3), Face("Ao"));
    }

    [Fact]
    public void ClickingAFacePlacesTheChosenBlockAndMovesTheWalls()
    {
        // Btypini1 chooses type 2, and clicking cu-One then adds one block at its cell (11,0,3),
        // taking the count from 442 to 443.
        Run("click Btypini1", "click 10,0,3", "click cu-One");

        Assert.Equal(443, add.playerInventory.Count);
        Assert.Equal(2, TypeAt(11, 0, 3));
        Assert.Equal("clone442", At(11, 0, 3).name);
        Assert.Equal(51, Face("rgths").x);
        Assert.Equal(-50, Face("lfts").x);
        Assert.Equal(-50, Face("frwrds").z);
        Assert.Equal(50, Face("bcks").z);
        Assert.Equal(101, Face("upss").y);
        // The new block becomes the selection, so the faces move onto its neighbours: cu-One to
        // x+1, cu-two and cu-four to z-1 and z+1, and Ao above. cu-three stays at BB, because its
        // cell (10,0,3) holds the block clicked before.
        Assert.Equal(new Vector3(12, 0, 3), Face("cu-One"));
        Assert.Equal(new Vector3(11, 0, 2), Face("cu-two"));
        Assert.Equal(new Vector3(11, 0, 4), Face("cu-four"));
        Assert.Equal(new Vector3(11, 1, 3), Face("Ao"));
        Assert.Equal(Face("BB"), Face("cu-three"));
    }

    [Fact]
    public void MirrorModesAddTheMirroredBlocksAboutThePivot()
    {
        // The first click on trigkva sets mirror mode 1. The block at (11,0,3) is placed together
        // with one mirror at (-11,0,-3), reflected about the pivot at the origin, so the count
        // goes 442 + 2 = 444.
        Run("click trigkva", "click 10,0,3", "click cu-One");

        Assert.Equal(444, add.playerInventory.Count);
        Assert.NotNull(At(-11, 0, -3));

        // A second click advances to mode 2. Placing at (12,0,3) adds that block and three mirrors
        // at (-12,0,-3), (-12,0,3) and (12,0,-3), so the count goes 444 + 4 = 448.
        Run("click trigkva", "click 11,0,3", "click cu-One");

        Assert.Equal(448, add.playerInventory.Count);
        Assert.NotNull(At(12, 0, 3));
        Assert.NotNull(At(-12, 0, -3));
        Assert.NotNull(At(-12, 0, 3));
        Assert.NotNull(At(12, 0, -3));
    }

    [Fact]
    public void NothingIsPlacedOnATakenCellOrWhileAButtonIsHovered()
    {
        // cu-One is moved onto (0,1,0), where a block already stands, so clicking it adds nothing
        // and the count stays 442.
        Run("move cu-One 0,1,0", "click cu-One");
        Assert.Equal(442, add.playerInventory.Count);

        // While the pointer is over the Btypini button, a face click is ignored: no block is added
        // and cu-One stays on the selected block's neighbour.
        Run("click 10,0,3", "send Btypini OnMouseOver", "click cu-One");
        Assert.Equal(442, add.playerInventory.Count);
        Assert.Equal(new Vector3(11, 0, 3), Face("cu-One"));

        // A door under a taken cell, on a face that placed a block before: nothing is placed, nothing moves.
        Run("click Btypini1", "click 10,0,3", "click Ao", "click 10,1,3", "click cu-One", "click tupini-76", "click 10,0,3");
        // Game.schet is read just before the click, so the check below can show that the refused
        // placement left it unchanged.
        int schet = Game.schet;
        Run("click cu-One");
        Assert.Equal(-1, TypeAt(11, 0, 3));
        Assert.Equal(new Vector3(11, 0, 3), Face("cu-One"));
        Assert.Equal(schet, Game.schet);
    }

    [Fact]
    public void StructuresBuildFromTheirFace()
    {
        // Each tupini button picks a structure. Built from a face, a structure adds several types,
        // which are checked by containment rather than by exact cells.
        Run("click tupini-500", "click 10,0,3", "click Ao");
        Assert.Contains(8, add.types);
        Assert.Contains(5, add.types);

        Run("click tupini-501", "click -10,0,-10", "click Upper");
        // Structure 501, built from Upper, adds more than 20 blocks of types 53, 54 or 57.
        Assert.True(add.types.FindAll(type => type == 53 || type == 54 || type == 57).Count > 20);

        Run("click tupini-154", "click 5,0,-10", "click Ao");
        Assert.Contains(71, add.types);
        Assert.Contains(78, add.types);

        // Type 86 on a block's top face gives a type 3 block at (0,2,0). Selecting that block and
        // clicking its side face then gives type 87 beside it at (1,2,0); MovingTest's elevator
        // test relies on the same pair.
        Run("click tupini-86", "click 0,1,0", "click Ao");
        Assert.Equal(3, TypeAt(0, 2, 0));
        Run("click tupini-86", "click 0,2,0", "click cu-One");
        Assert.Equal(87, TypeAt(1, 2, 0));

        // Built from cu-three, the x-1 face, type 27 records 28.
        Run("click tupini-27", "click -10,0,3", "click cu-three");
        Assert.Equal(28, TypeAt(-11, 0, 3));

        Run("click tupini-148", "click -10,0,5", "click Ao");
        Assert.Equal(148, TypeAt(-10, 1, 5));
        // A rotation whose w is below 0.71 means the block is turned by roughly 90 degrees or
        // more, since cos 45° is about 0.707.
        Assert.True(At(-10, 1, 5).transform.rotation.w < 0.71f);
    }

    [Fact]
    public void RockAndWaterStructuresSpreadFromTheirCell()
    {
        // Counts are read before each build, so each check measures only what that one structure
        // spread.
        int count = add.types.Count;
        Run("click tupini-502", "click -10,0,5", "click cu-three");
        Assert.Equal(502, TypeAt(-11, 0, 5));
        // The structure's own cell appears exactly once in playerInventory, even though the
        // structure adds many more entries around it.
        Assert.Single(add.playerInventory.FindAll(cell => cell == new Vector3(-11, 0, 5)));
        Assert.True(add.types.Count > count + 5);

        count = add.types.Count;
        Run("click tupini-503", "click 10,0,-8", "click cu-One");
        Assert.Equal(503, TypeAt(11, 0, -8));
        Assert.True(add.types.Count > count + 20);

        count = add.types.Count;
        Run("click tupini-156", "click -5,0,-10", "click cu-two");
        Assert.Equal(156, TypeAt(-5, 0, -11));
        Assert.True(add.types.Count > count + 20);
    }

    [Fact]
    public void DoorsStairsAndFurnitureTakeTheirTypeFromTheFace()
    {
        // Type 76 from cu-One records 76 at the cell and 9999 in the cell above, and the block is
        // tagged "dor". From cu-four the same button records 760, so the face decides the recorded
        // type.
        Run("click tupini-76", "click 10,0,3", "click cu-One");
        Assert.Equal(76, TypeAt(11, 0, 3));
        Assert.Equal(9999, TypeAt(11, 1, 3));
        Assert.Equal("dor", At(11, 0, 3).tag);

        Run("click tupini-76", "click 3,0,10", "click cu-four");
        Assert.Equal(760, TypeAt(3, 0, 11));

        // In the same way 82 becomes 83 from cu-four and stays 82 from cu-two. 137 becomes 761
        // with a 9999 above, 142 becomes 144, 125 becomes 126, 152 becomes 153 and 100 becomes
        // 101.
        Run("click tupini-82", "click 5,0,10", "click cu-four");
        Assert.Equal(83, TypeAt(5, 0, 11));
        Run("click tupini-82", "click 5,0,-10", "click cu-two");
        Assert.Equal(82, TypeAt(5, 0, -11));

        Run("click tupini-137", "click 7,0,10", "click cu-four");
        Assert.Equal(761, TypeAt(7, 0, 11));
        Assert.Equal(9999, TypeAt(7, 1, 11));
        Assert.Equal("dor", At(7, 0, 11).tag);

        Run("click tupini-142", "click 10,0,5", "click cu-One");
        Assert.Equal(144, TypeAt(11, 0, 5));
        Run("click tupini-125", "click 2,0,-10", "click cu-two");
        Assert.Equal(126, TypeAt(2, 0, -11));
        Run("click tupini-152", "click -3,0,10", "click cu-four");
        Assert.Equal(153, TypeAt(-3, 0, 11));

        Run("click tupini-100", "click -10,0,0", "click cu-three");
        Assert.Equal(101, TypeAt(-11, 0, 0));

        // A bed turns by its neighbours: the block it stands beside on x-1.
        Run("click tupini-90", "click 10,0,-5", "click cu-One");
        Assert.Equal(92, TypeAt(11, 0, -5));
        // TypeBox stays 90 even though the placed bed records 92.
        Assert.Equal(90, Game.TypeBox);
        // Beside the world's first block, on x+1.
        Run("click tupini-90", "click -10,0,-10", "click cu-three");
        Assert.Equal(91, TypeAt(-11, 0, -10));
    }

    [Fact]
    public void KeyEPlacesABlockAtFo()
    {
        // Btypini4 chooses type 5. Fo is moved to (0,2,0) and clicked, then key E places a type 5
        // block there and Fo returns to BB's position.
        Run("click Btypini4", "move Fo 0,2,0", "click Fo", "key E");

        Assert.Equal(5, TypeAt(0, 2, 0));
        Assert.NotNull(At(0, 2, 0));
        Assert.Equal(Face("BB"), Face("Fo"));
    }

    [Fact]
    public void RightClickRemovesABlock()
    {
        // A right click removes both the cell's entry and its object, taking the count from 442 to
        // 441.
        Run("rclick 4,0,4");

        Assert.Equal(441, add.playerInventory.Count);
        Assert.DoesNotContain(new Vector3(4, 0, 4), add.playerInventory);
        Assert.Null(At(4, 0, 4));

        // The world's first block is removed the same way.
        Run("rclick -10,0,-10");
        Assert.DoesNotContain(new Vector3(-10, 0, -10), add.playerInventory);
    }

    [Fact]
    public void RemovingADoorFreesItsUpperCell()
    {
        // Right-clicking a door's lower cell also drops its 9999 upper cell, so both entries go
        // and the count returns to 442.
        Run("click tupini-76", "click 10,0,3", "click cu-One", "rclick 11,0,3");
        Assert.DoesNotContain(new Vector3(11, 1, 3), add.playerInventory);
        Assert.Equal(442, add.playerInventory.Count);

        // The delete button, sent to zae after the door is selected, has the same effect.
        Run("click tupini-76", "click 10,0,3", "click cu-One", "click 11,0,3", "send delete zae");
        Assert.DoesNotContain(new Vector3(11, 0, 3), add.playerInventory);
        Assert.DoesNotContain(new Vector3(11, 1, 3), add.playerInventory);
        Assert.Equal(442, add.playerInventory.Count);
    }

    [Fact]
    public void TheDeleteButtonRemovesTheSelectedBlock()
    {
        Run("click 2,0,2", "send delete zae");

        Assert.DoesNotContain(new Vector3(2, 0, 2), add.playerInventory);
        Assert.Null(At(2, 0, 2));
        // After a delete, Ao is parked at (-1000,-1000,-1000) rather than at BB.
        Assert.Equal(new Vector3(-1000, -1000, -1000), Face("Ao"));
    }
}
