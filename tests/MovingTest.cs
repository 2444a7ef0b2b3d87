/*
 * Runs frames and checks where the self-moving objects stand, using each component's pasa cell and
 * the types recorded in add's lists. Beside holds only for the four horizontal neighbours of a
 * cell, meaning distance exactly 1 with the same y, so a step up or down does not count.
 * MovingFromTheStartTest passes start as false, so no frame has run before its commands move or
 * hide the movers.
 */
using UnityEngine;
using Xunit;

// What moves by itself: water, lava, the zombie, Misha and elevators.
public class MovingTest : Play
{
    private static bool Beside(Vector3 cell, Vector3 from)
    {
        return Vector3.Distance(cell, from) == 1 && cell.y == from.y;
    }

    [Fact]
    public void WaterFlowsToAFreeCellLeavingWater()
    {
        Run("frame 25");

        // After 25 frames the water has moved one cell from (-5,1,-5), leaving a type 57 block
        // with an object at its old cell.
        Assert.Equal(57, TypeAt(-5, 1, -5));
        Assert.NotNull(At(-5, 1, -5));
        Assert.True(Beside(GameObject.Find("water").GetComponent<voda>().pasa, new Vector3(-5, 1, -5)));
    }

    [Fact]
    public void LavaSpreadsLeavingBlocksOfTheChosenType()
    {
        // Lava leaves blocks of the chosen type, here type 5 from Btypini4.
        Run("click Btypini4", "frame 25");

        Assert.Equal(5, TypeAt(5, 1, 5));
        Assert.NotNull(At(5, 1, 5));
        Assert.True(Beside(GameObject.Find("lava").GetComponent<lavaaa>().pasa, new Vector3(5, 1, 5)));

        // A type that lava leaves no block of: it flows on, and its last block stays.
        Vector3 cell = GameObject.Find("lava").GetComponent<lavaaa>().pasa;
        // With type 76 chosen, lava records nothing at the cell it leaves, yet it still moves one
        // cell on, and the earlier block at (5,1,5) remains.
        Run("click tupini-76", "frame 25");
        Assert.NotNull(At(5, 1, 5));
        Assert.Equal(-1, TypeAt(cell.x, cell.y, cell.z));
        Assert.True(Beside(GameObject.Find("lava").GetComponent<lavaaa>().pasa, cell));
    }

    [Fact]
    public void TheZombieWalksCellToCell()
    {
        // After 105 frames the zombie stands one cell from (-5,1,5), and its animator plays
        // "zombe".
        Run("frame 105");

        zombcntrol zombie = GameObject.Find("zombie").GetComponent<zombcntrol>();
        Assert.True(Beside(zombie.pasa, new Vector3(-5, 1, 5)));
        Assert.Equal("zombe", GameObject.Find("zombie").GetComponent<Animator>().playing);
    }

    [Fact]
    public void MishaWalksAndPlaysItsAnimation()
    {
        Run("frame 40");

        Assert.True(Beside(GameObject.Find("Misha").GetComponent<mishatalk>().pasa, new Vector3(5, 1, -5)));
        Assert.True(GameObject.Find("Misha").GetComponent<Animation>().isPlaying);
    }

    [Fact]
    public void AnElevatorBesideARailRisesAfter160FramesThenComesDown()
    {
        Run("click tupini-86", "click 0,1,0", "click Ao", "click 0,2,0", "click cu-One", "click Btypini");
        Assert.Equal(3, TypeAt(0, 2, 0));
        Assert.Equal(87, TypeAt(1, 2, 0));
        Transform elevator = At(1, 2, 0).transform;

        // The elevator is still at y 2 after 150 frames, has risen to 3 after 120 more, and after
        // another 40 is below 3 on its way down.
        Run("frame 150");
        Assert.Equal(2, elevator.position.y);
        Run("frame 120");
        Assert.Equal(3, elevator.position.y);
        Run("frame 40");
        Assert.True(elevator.position.y < 3);

        // Clicking the elevator by its name puts it back at its cell (1,2,0).
        Run("click " + elevator.name);
        Assert.Equal(new Vector3(1, 2, 0), elevator.position);
    }
}

// What the movers do where they stand when the game starts.
public class MovingFromTheStartTest : Play
{
    public MovingFromTheStartTest() : base(0, false, false)
    {
    }

    [Fact]
    public void WaterAndMishaFallWhereNothingIsUnderThem()
    {
        // With nothing below them, water and Misha each fall one cell within 40 frames, and the
        // water leaves type 54 at its start cell.
        Run("move water 30,5,30", "move Misha 40,5,40", "frame 40");

        Assert.Equal(54, TypeAt(30, 5, 30));
        Assert.Equal(new Vector3(30, 4, 30), GameObject.Find("water").GetComponent<voda>().pasa);
        Assert.Equal(new Vector3(40, 4, 40), GameObject.Find("Misha").GetComponent<mishatalk>().pasa);
    }

    [Fact]
    public void MoversTakeOnlyFreeCellsAndFaceTheWayTheyGo()
    {
        // Pockets at (9,1,9), (-9,1,-9) and (9,1,-9): blocks on three sides, the fourth free; the water, the
        // lava and the zombie start there once they are built.
        GameObject.Find("water").SetActive(false);
        // The three movers are hidden before the pockets are built, then moved in and shown again,
        // so they first run only once their cells are enclosed.
        GameObject.Find("lava").SetActive(false);
        GameObject.Find("zombie").SetActive(false);
        Run("click 8,0,9", "click Ao", "click 9,0,8", "click Ao", "click 9,0,10", "click Ao",
            "click -8,0,-9", "click Ao", "click -9,0,-8", "click Ao", "click -9,0,-10", "click Ao",
            "click 8,0,-9", "click Ao", "click 10,0,-9", "click Ao", "click 9,0,-8", "click Ao",
            "move water 9,1,9", "move lava -9,1,-9", "move zombie 9,1,-9",
            "send water SetActive true", "send lava SetActive true", "send zombie SetActive true", "frame 10");
        // Each faces the way it goes: the water +x, the lava -x, the zombie -z.
        Assert.Equal(Quaternion.Euler(0, 90, 0), GameObject.Find("water").transform.rotation);
        Assert.Equal(Quaternion.Euler(0, -90, 0), GameObject.Find("lava").transform.rotation);
        Assert.Equal(Quaternion.Euler(0, 180, 0), GameObject.Find("zombie").transform.rotation);

        Run("frame 15");

        // After 15 more frames each mover has stepped out through its free side. The water leaves
        // 57, the lava leaves type 1, and the zombie's next cell nasa is the free one.
        Assert.Equal(new Vector3(10, 1, 9), GameObject.Find("water").GetComponent<voda>().pasa);
        Assert.Equal(57, TypeAt(9, 1, 9));
        Assert.Equal(new Vector3(-10, 1, -9), GameObject.Find("lava").GetComponent<lavaaa>().pasa);
        Assert.Equal(1, TypeAt(-9, 1, -9));
        Assert.Equal(new Vector3(9, 1, -10), GameObject.Find("zombie").GetComponent<zombcntrol>().nasa);
    }
}
