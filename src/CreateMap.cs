/*
 * Builds an endless course of blocks ahead of the player and keeps extending it, reusing a fixed
 * pool of 1000 block objects and 20 pickup objects. Start fills both pools and calls Create, which
 * lays 34 opening rows of plain slabs. After that, Update watches the player's z and calls
 * CreateOnPlay once for every 12 units travelled, and each call lays one row of 30 blocks at a
 * base z 12 beyond the previous row. CreateOnPlay shapes each row by the current stage, one of 33
 * layouts drawn at random every 360 rows. The row counter AMcheck grows, shrinks or spins the
 * stage's formation as the stage goes on. The fields posRow, indexBox, AMcheck, angleRing and
 * rCicle carry state from row to row, and OnReplay resets most of them before laying the opening
 * rows again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Unity calls Start once and Update every frame; OnReplay is public so other code can restart the
/// course.
/// </summary>
public class CreateMap : MonoBehaviour
{
    /// <summary>
    /// Assigned in Start, so other code can reach the generator through the class; a second
    /// CreateMap running Start would replace it.
    /// </summary>
    public static CreateMap instance;
    /// <summary>
    /// Prefab copied 1000 times in Start to form the block pool; every block on the course is one
    /// of these copies.
    /// </summary>
    public GameObject box;
    /// <summary>
    /// Prefab for pickups; Start makes 20 copies, which GetItem places in turn.
    /// </summary>
    public GameObject boxitem;
    /// <summary>
    /// Cursor for the next block. Each column adds 12 to x, the end of a row takes the row width
    /// back off x, and each row adds 12 to z. Its y is reset from the player before each row, and
    /// CreateOnPlay also resets its x from the player, so only z carries the course forward from
    /// call to call.
    /// </summary>
    private Vector3 posRow = new Vector3(-60, -24, 0);
    /// <summary>
    /// The player's transform, read from Player.Instance in Start and again in OnReplay; each row's
    /// base height, and in CreateOnPlay its x range, follow it.
    /// </summary>
    private Transform taget;

    private float checkDistin;
    /// <summary>
    /// Player z at which Update builds the next row. It starts 150 past the player and rises 12 per
    /// row, matching the row spacing, so the distance between the trigger point and the newest row
    /// stays the same.
    /// </summary>
    private float PointJump;
    /// <summary>
    /// Count of pickup placements. Start clears it, GetItem raises it, and OnReplay leaves it as it
    /// is.
    /// </summary>
    public int itemAtive;
    /// <summary>
    /// Ring cursor into boxList, naming the next block to take. It wraps from 999 to 0 and is not
    /// reset by OnReplay, so a replay goes on reusing blocks from wherever the last run stopped.
    /// </summary>
    private int indexBox;
    /// <summary>
    /// Ring cursor into itemList, wrapping from 19 to 0 in the same way.
    /// </summary>
    private int indexItem;
    /// <summary>
    /// Pool of 1000 blocks filled in Start. Blocks are moved and reshaped but never removed, so
    /// indexes into it stay valid for the whole run.
    /// </summary>
    List<GameObject> boxList = new List<GameObject>();
    /// <summary>
    /// Pool of 20 pickups, hidden on replay and placed again by GetItem.
    /// </summary>
    List<GameObject> itemList = new List<GameObject>();
    private int checkFalse;
    private int M2;
    /// <summary>
    /// Row counter within the current stage. It is raised at the start of each CreateOnPlay call
    /// and runs 1 to 359, then 0 on the row where a new stage is drawn, so a stage normally covers
    /// 360 rows or 4320 units of z. Many stages read it to grow, lower or spin their formation as
    /// the stage goes on.
    /// </summary>
    private int AMcheck;
    /// <summary>
    /// Start of the row at the moment a ring stage last set it. Ring stages place their ring around
    /// its x + 180 and its y.
    /// </summary>
    Vector3 posMaps17;
    /// <summary>
    /// Cluster centre for stages 22 to 26. Stages 22 and 23 redraw it every row, and stages 24 to
    /// 26 redraw it every fifth row.
    /// </summary>
    Vector3 posMaps22;
    /// <summary>
    /// Angle in radians used by the ring stages; each block adds to it, so the blocks of one row
    /// spread around the circle.
    /// </summary>
    float angleRing;
    /// <summary>
    /// Makes Create run one more pass. Create clears it before calling itself, so each Start or
    /// OnReplay gives exactly two passes.
    /// </summary>
    bool ctratemain = true;
    /// <summary>
    /// Layout for CreateOnPlay rows. It is 21 until the first stage change, then a random value
    /// from 0 to 32, because Random.Range's int upper bound is exclusive.
    /// </summary>
    private int stage = 21;
    /// <summary>
    /// Ring radius for stages 31 and 32. It shrinks by 1.6 on early rows of those stages, is set to
    /// 70 at the end of them and goes back to 100 on replay.
    /// </summary>
    private float rCicle = 100;

    // Start is called before the first frame update
    void Start()
    {
        itemAtive = 0;
        instance = this;
        // The pool is filled once. Create and CreateOnPlay both take blocks only through the
        // indexBox ring, so the 1000 blocks here are all the blocks the course ever uses.
        for (int i = 0; i < 1000; i++)
        {
            boxList.Add(Instantiate(box));
        }

        // Twenty pickups are enough because GetItem reuses them in turn, moving the oldest one
        // forward.
        for (int t = 0; t < 20; t++)
        {
            itemList.Add(Instantiate(boxitem));
        }

        // Player.Instance must already exist here; taget, PointJump and the opening rows all read
        // its transform.
        taget = Player.Instance.transform;
        // For example, a player starting at z 0 triggers the first row at 150 and the next at 162.
        // Those rows are placed at posRow.z, which stands at 408 after the 34 opening rows, so new
        // rows appear about 258 ahead of the player.
        PointJump = taget.position.z + 150;
        // Lays the opening rows; through ctratemain this runs two passes.
        Create();
    }

    public void OnReplay()
    {
        // Replay starts posRow again at x -60 and z 0, as its initial value does.
        // PointJump, AMcheck, rCicle, angleRing and the creation flag are reset so the next stage
        // ramps from its beginning.
        posRow = new Vector3(-60, 0, 0);
        // PointJump is measured again from the player's current z, so new rows resume 150 units
        // after wherever the player restarts.
        taget = Player.Instance.transform;
        PointJump = taget.position.z + 150;
        AMcheck = 0;
        rCicle = 100;
        angleRing = 0;
        ctratemain = true;
        // Pickups are hidden, but indexItem and itemAtive keep their values. Blocks are not hidden
        // here, so the old course stays in place until indexBox cycles round to each block.
        for (int t = 0; t < itemList.Count; t++)
        {
            itemList[t].SetActive(false);
        }

        // Start keeps stage 21 for its first stage, but a replay draws any of the 33 layouts.
        stage = UnityEngine.Random.Range(0, 33);
        // Called last because it reads taget and the reset ctratemain flag.
        Create();
    }

    /// <summary>
    /// Lays the opening stretch: 17 rows of 30 blocks per pass and two passes, so 34 rows and 1020
    /// blocks starting from posRow's current z. Rows span world x from -60 to 288, not measured
    /// from the player. It ignores stage and AMcheck, so stage layouts begin only with the first
    /// CreateOnPlay row. Because 1020 exceeds the pool of 1000, the last 20 blocks taken are the
    /// first 20 that were placed.
    /// </summary>
    void Create()
    {
        // Base height is 15 below the player, read once at the start of each pass.
        posRow.y = taget.transform.position.y - 15;
        for (int t = 0; t < 17; t++)
        {
            {
                for (int x = 0; x < 30; x++)
                {
                    // The pool is a ring. indexBox always points at the oldest placed block, which
                    // is taken, moved and reused, so nothing is destroyed or instantiated after
                    // Start. Once more than 1000 blocks have been placed, the earliest ones jump
                    // ahead to the new positions.
                    var ad = boxList[indexBox];
                    indexBox += 1;
                    if (indexBox == boxList.Count)
                    {
                        indexBox = 0;
                    }

                    ad.SetActive(true);
                    ad.transform.position = posRow;
                    ad.transform.eulerAngles = Vector3.zero;
                    // Random.Range(1, 20) on ints gives 1 to 19, so about one block in 19 becomes
                    // a thin post.
                    int bn = UnityEngine.Random.Range(1, 20);
                    if (bn == 1)
                    {
                        // The upper bound of the thin block's height grows with the pool cursor.
                        // At indexBox 700, 700 / 70 + 1 = 11, so the height is 2 to 10. Blocks
                        // taken later from the pool therefore get taller.
                        ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                            UnityEngine.Random.Range(2, indexBox / 70 + 1),
                            UnityEngine.Random.Range(2, 4));
                    }
                    else
                    {
                        // The usual slab is 15 to 24 on x and z and 4 to 11 high.
                        ad.transform.localScale = new Vector3(UnityEngine.Random.Range(15, 25),
                            UnityEngine.Random.Range(4, 12),
                            UnityEngine.Random.Range(15, 25));
                    }

                    // Columns are 12 apart; after 30 columns x has gained 360, which the line
                    // after the loop takes back off.
                    posRow.x += 12;
                }

                posRow.x = posRow.x - 360;
                // Each row sits 12 further along z, the same step Update adds to PointJump.
                posRow.z += 12;
            }
        }

        // The flag lets this block run once per Start or OnReplay; clearing it before the call
        // keeps the recursion to one extra level.
        if (ctratemain == true)
        {
            ctratemain = false;
            Create();
        }
    }


    #region --Update

    /// <summary>
    /// Builds at most one row per frame. If the player passes several 12-unit marks in one frame,
    /// the remaining rows follow on later frames, because PointJump moves only 12 at a time.
    /// </summary>
    void Update()
    {
        if (taget.transform.position.z >= PointJump)
        {
            CreateOnPlay();
            PointJump += 12;
        }
    }

    /// <summary>
    /// Puts the next pooled pickup at pos, moves it by a random whole number from -20 to 39 along
    /// its own up axis, and shows it. Items are taken in turn through indexItem, so the 21st
    /// placement moves the first item again.
    /// </summary>
    void GetItem(Vector3 pos)
    {
        // Passes while the count is 0 to 20. This method only raises itemAtive, and OnReplay does
        // not lower it.
        if (itemAtive <= itemList.Count)
        {
            itemAtive++;
            itemList[indexItem].transform.position = pos;
            itemList[indexItem].transform.Translate(0, UnityEngine.Random.Range(-20, 40), 0);
            itemList[indexItem].SetActive(true);
            indexItem++;
            if (indexItem == itemList.Count)
            {
                indexItem = 0;
            }
        }
    }

    /// <summary>
    /// Builds one row of 30 blocks at posRow.z for the current stage. It centres the row on the
    /// player's x, advances the stage counter (which may switch the stage and raise the speed), and
    /// sets the anchors the chosen stage needs. Then, for each column, it takes the oldest pooled
    /// block, resets its position and rotation, and lets the switch reshape and move it. Every
    /// seventh row also gets one pickup, and the row's z then moves on by 12.
    /// </summary>
    void CreateOnPlay()
    {
        // The row starts 180 left of the player, so the 30 columns land at player x -180, -168, up
        // to +168. Column 15 sits exactly at the player's x, and several stages use that +180
        // offset to find the centre.
        posRow.x = taget.transform.position.x - 180;
        AMcheck++;
        // Reaching 360 ends the stage: AMcheck goes back to 0, SpeedMove rises, and a new stage is
        // drawn. The row being built already uses the new stage, with AMcheck 0.
        if (AMcheck == 360)
        {
            AMcheck = 0;
            // Speed rises by 0.1 per stage and is clamped to 2 after the addition.
            Player.Instance.SpeedMove += 0.1f;
            if (Player.Instance.SpeedMove > 2)
                Player.Instance.SpeedMove = 2;
            // The draw can repeat the stage that just ended, in which case its formation restarts
            // from AMcheck 0.
            stage = UnityEngine.Random.Range(0, 33);
        }

        // Base height is 15 below the player on every row; every stage and the anchors set just
        // below use it.
        posRow.y = taget.transform.position.y - 15;
        if (stage == 20 || stage == 28 || stage == 29 || stage == 30 || stage == 31 || stage == 32 || stage == 19 ||
            stage == 18 || stage == 17)
        {
            // posMaps17 records where this row starts, for the ring stages only. Because posRow.x
            // is player x - 180, the ring centre posMaps17.x + 180 used in those cases lines up
            // with the player's x at the time the row was built.
            posMaps17 = posRow;
        }

        if (stage == 22 || stage == 23)
        {
            // Stages 22 and 23 draw a new cluster centre every row: anywhere from the row start to
            // 350 right of it, from 100 below to 150 above the base, and 25 ahead in z. All 30
            // blocks of the row are then gathered around it.
            posMaps22 = new Vector3(UnityEngine.Random.Range(posRow.x, posRow.x + 350),
                UnityEngine.Random.Range(posRow.y - 100, posRow.y + 150), posRow.z + 25);
        }

        if (stage == 24 || stage == 25 || stage == 26)
        {
            // Stages 24 to 26 keep each cluster centre for 5 rows, so a single formation builds up
            // in depth before a new one is picked. A stage change starts on AMcheck 0 and a replay
            // on 1, so both pick a centre on their first row.
            if (AMcheck == 1 || AMcheck % 5 == 0)
                posMaps22 = new Vector3(UnityEngine.Random.Range(posRow.x + 50, posRow.x + 250),
                    UnityEngine.Random.Range(posRow.y - 40, posRow.y + 80), posRow.z + 30);
        }

        // This loop runs once, and x is not read inside it.
        for (int x = 0; x < 1; x++)
        {
            // The integer Range gives a column from 10 to 19, so a pickup falls between 60 left
            // and 48 right of the player's x.
            int itemColumn = Random.Range(10, 20);
            for (int t = 0; t < 30; t++)
            {
                // Pickups appear on rows where AMcheck is a multiple of 7, including 0. GetItem
                // runs before the block's step, so the item gets the plain grid point of that
                // column, not the stage's offsets.
                if (itemColumn == t && AMcheck % 7 == 0)
                {
                    GetItem(posRow);
                }

                // The same ring as in Create: the block taken is the oldest one placed, wherever
                // it was.
                var ad = boxList[indexBox];
                indexBox += 1;
                if (indexBox == boxList.Count)
                {
                    indexBox = 0;
                }

                ad.SetActive(true);
                ad.transform.position = posRow;
                // Each block is put back on its grid point with zero rotation because pooled
                // blocks keep the position, rotation and scale of their last use. Translate in the
                // switch moves along the block's own axes, which match the world axes only until a
                // case rotates the block.
                ad.transform.eulerAngles = Vector3.zero;
                // Stages 0 to 5 keep blocks on the row grid and vary shape and height. Stages 6,
                // 11 and 16 build a channel and then a frame. Stages 7 to 9, 21 and 27 scatter
                // blocks. Stages 17 to 20 and 28 to 32 place blocks around posMaps17, and stages
                // 22 to 26 cluster them around posMaps22.
                switch (stage)
                {
                    case 0:
                        // Range(1, 4) gives 1 to 3, so a third of the blocks are thin posts up to
                        // 149 high and the rest are wide slabs.
                        int bn = UnityEngine.Random.Range(1, 4);
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 8),
                                UnityEngine.Random.Range(2, 150),
                                UnityEngine.Random.Range(2, 8));
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(20, 30),
                                UnityEngine.Random.Range(8, 12),
                                UnityEngine.Random.Range(15, 25));
                        }

                        break;
                    case 1:
                        // One block in seven is a thicker pillar, 5 to 14 wide and 20 to 149 high;
                        // the rest are slabs.
                        bn = UnityEngine.Random.Range(1, 8);
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(5, 15),
                                UnityEngine.Random.Range(20, 150),
                                UnityEngine.Random.Range(5, 15));
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(20, 30),
                                UnityEngine.Random.Range(8, 12),
                                UnityEngine.Random.Range(15, 25));
                        }

                        break;
                    case 2:
                        // One block in 24 is tall. The rest alternate: even columns stay on the
                        // base line, and odd columns rise 40, plus 40 - AMcheck more while AMcheck
                        // is under 40. So odd columns start 79 up on row 1 and settle at 40 from
                        // row 40, giving a stepped surface.
                        bn = UnityEngine.Random.Range(1, 25);
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(10, 35),
                                UnityEngine.Random.Range(20, 150),
                                UnityEngine.Random.Range(10, 25));
                        }
                        else
                        {
                            if (t % 2 == 0)
                            {
                                ad.transform.Translate(new Vector3(0, 0, 0));
                            }
                            else
                            {
                                ad.transform.Translate(new Vector3(0, 40, 0));
                                if (AMcheck < 40)
                                {
                                    ad.transform.Translate(new Vector3(0, 40 - AMcheck, 0));
                                }
                            }

                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(25, 35),
                                UnityEngine.Random.Range(8, 12),
                                UnityEngine.Random.Range(20, 25));
                        }

                        break;
                    case 3:
                        bn = UnityEngine.Random.Range(1, 25);
                        // y starts at 65 and drops by 1 every 10 rows, to 30 at row 359. AMcheck /
                        // 10 is integer division, done before the conversion to float.
                        float y = (65 - (AMcheck / 10));
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(10, 35),
                                UnityEngine.Random.Range(20, 150),
                                UnityEngine.Random.Range(10, 25));
                            // Only the tall blocks on even columns are raised by y; those on odd
                            // columns stay on the base line.
                            if (t % 2 == 0)
                            {
                                ad.transform.Translate(new Vector3(0, y, 0));
                            }
                        }
                        else
                        {
                            if (t % 2 == 0)
                            {
                                ad.transform.Translate(new Vector3(0, 0, 0));
                            }
                            else
                            {
                                if (AMcheck < 40)
                                {
                                    ad.transform.Translate(new Vector3(0, 40 - AMcheck, 0));
                                }

                                // Odd columns get stage 2's early lift plus y. At row 10 that is
                                // 30 + 64 = 94 above the base, while even columns stay level.
                                ad.transform.Translate(new Vector3(0, y, 0));
                            }

                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(25, 35),
                                UnityEngine.Random.Range(8, 12),
                                UnityEngine.Random.Range(20, 25));
                        }

                        break;
                    case 4:
                        bn = UnityEngine.Random.Range(1, 5);
                        // Both shapes get the same offsets: even columns go up by y (65 falling to
                        // 30 over the stage) and odd columns drop 5, so the row alternates high
                        // and low. One block in four is a thin pole 40 to 99 high.
                        y = (65 - (AMcheck / 10));
                        if (bn == 1)
                        {
                            if (t % 2 == 0)
                            {
                                ad.transform.Translate(new Vector3(0, y, 0));
                            }
                            else
                            {
                                ad.transform.Translate(new Vector3(0, -5, 0));
                            }

                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                UnityEngine.Random.Range(40, 100),
                                UnityEngine.Random.Range(2, 4));
                        }
                        else
                        {
                            if (t % 2 == 0)
                            {
                                ad.transform.Translate(new Vector3(0, y, 0));
                            }
                            else
                            {
                                ad.transform.Translate(new Vector3(0, -5, 0));
                            }

                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(35, 40),
                                UnityEngine.Random.Range(10, 12),
                                UnityEngine.Random.Range(30, 35));
                        }

                        break;
                    case 5:
                        bn = UnityEngine.Random.Range(1, 5);
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                UnityEngine.Random.Range(2, 250),
                                UnityEngine.Random.Range(2, 4));
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(35, 40),
                                UnityEngine.Random.Range(10, 12),
                                UnityEngine.Random.Range(30, 35));
                        }

                        // The whole row is raised 60 - AMcheck for the first 20 rows (60 at row 0,
                        // 41 at row 19) and 40 after that, so the start of the stage eases down
                        // one unit a row. Thin posts come one in four and reach up to 249.
                        if (AMcheck < 20)
                        {
                            ad.transform.Translate(new Vector3(0, 60 - AMcheck, 0));
                        }
                        else
                        {
                            ad.transform.Translate(new Vector3(0, 40, 0));
                        }

                        break;

                    case 6:
                        bn = UnityEngine.Random.Range(1, 7);
                        // For the first 50 rows the row is a channel. Columns 10 and 20 are walls
                        // whose height grows by 2 a row. Columns 0 to 9 and 21 to 29 are raised by
                        // AMcheck, and columns 11 to 19 stay on the base line. While AMcheck is
                        // under 20 everything is lowered by 20 - AMcheck, so at row 5 the outer
                        // slabs sit 10 below the base and the middle ones 15 below.
                        if (AMcheck < 50)
                        {
                            if (t == 10 || t == 20)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(30, 35),
                                    (AMcheck * 2),
                                    UnityEngine.Random.Range(16, 30));
                            }
                            else
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(35, 40),
                                    UnityEngine.Random.Range(10, 12),
                                    UnityEngine.Random.Range(30, 35));
                                // On row 49, the last row before the frame, the outer columns
                                // become 150-high pillars. Column 15, at the player's x, becomes a
                                // 130 by 85 panel raised 102 across the channel.
                                if (AMcheck == 49)
                                {
                                    if (t < 10 || t > 20)
                                    {
                                        ad.transform.localScale = new Vector3(UnityEngine.Random.Range(16, 20),
                                            UnityEngine.Random.Range(150, 150),
                                            UnityEngine.Random.Range(16, 20));
                                    }

                                    if (t == 15)
                                    {
                                        ad.transform.localScale = new Vector3(130, 85, 1);
                                        ad.transform.Translate(0, 102, 0);
                                    }
                                }
                            }

                            if (t < 10)
                            {
                                ad.transform.Translate(new Vector3(0, AMcheck, 0));
                            }

                            if (t > 20)
                            {
                                ad.transform.Translate(new Vector3(0, AMcheck, 0));
                            }

                            if (AMcheck < 20)
                            {
                                ad.transform.Translate(new Vector3(0, -(20 - AMcheck), 0));
                            }
                        }
                        else
                        {
                            // From row 50 the columns are regrouped into a rectangular frame
                            // around the player's path, each offset cancelling the 12-per-column
                            // step where needed. Counting the final shift of 34, columns 0 to 6
                            // stack at player x -51 from 0 to 72 high. Columns 7 to 14 form a
                            // floor 20 below, from -62 to +22. Columns 15 to 21 stack at +44 from
                            // -10 to 62. Columns 22 to 29 form a roof 60 up, from -32 to +52.
                            if (t < 7)
                            {
                                // bn runs 1 to 6, so one block in six in each group is thin
                                // instead: long flat bars in columns 0 to 6 and 15 to 21, thin
                                // posts in the other two groups.
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(15, 60),
                                        UnityEngine.Random.Range(10, 32),
                                        UnityEngine.Random.Range(30, 35));
                                }

                                ad.transform.Translate(new Vector3(-(t * 12) + 95, t * 12, 0));
                            }

                            if (t >= 7 && t < 15)
                            {
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(10, 30),
                                        UnityEngine.Random.Range(15, 60),
                                        UnityEngine.Random.Range(30, 35));
                                }

                                ad.transform.Translate(new Vector3(0, -20, 0));
                            }

                            if (t >= 15 && t < 22)
                            {
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(15, 60),
                                        UnityEngine.Random.Range(10, 32),
                                        UnityEngine.Random.Range(30, 35));
                                }


                                ad.transform.Translate(new Vector3(-(t * 12) + 190, (t * 12) - 190, 0));
                            }

                            if (t >= 22 && t < 30)
                            {
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(10, 30),
                                        UnityEngine.Random.Range(15, 60),
                                        UnityEngine.Random.Range(30, 35));
                                }


                                ad.transform.Translate(new Vector3(-150, 60, 0));
                            }

                            // This shift applies to every frame column and is already counted in
                            // the positions given above.
                            ad.transform.Translate(new Vector3(34, 0, 0));
                        }

                        break;
                    case 7:
                        // One block in 49 is large, up to 74 on each axis; the rest are 1 to 19.
                        bn = UnityEngine.Random.Range(1, 50);
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 75),
                                UnityEngine.Random.Range(1, 75),
                                UnityEngine.Random.Range(2, 75));
                            if (ad.transform.localScale.z > 100)
                            {
                                ad.transform.Translate(0, 0, 100);
                            }
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(1, 20),
                                UnityEngine.Random.Range(1, 20),
                                UnityEngine.Random.Range(1, 20));
                        }

                        // x becomes posRow.x - 4t + 100, so columns are 8 apart from player x -80
                        // to +152. Each block then jumps up to 80 either way on x and y, giving a
                        // loose cloud 20 above the base.
                        ad.transform.position = new Vector3(ad.transform.position.x - (4 * t) + 100,
                            ad.transform.position.y + 20, ad.transform.position.z);
                        ad.transform.Translate(UnityEngine.Random.Range(-80, 80),
                            UnityEngine.Random.Range(-80, 80), 0);


                        break;
                    case 8:
                        // One block in 29 is large; z scale runs 30 to 249 for those and 30 to 99
                        // for the rest, so the blocks are long along the path.
                        bn = UnityEngine.Random.Range(1, 30);
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 50),
                                UnityEngine.Random.Range(1, 50),
                                UnityEngine.Random.Range(30, 250));
                            // Blocks longer than 100 on z are pushed 100 further ahead.
                            if (ad.transform.localScale.z > 100)
                            {
                                ad.transform.Translate(0, 0, 100);
                            }
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(1, 20),
                                UnityEngine.Random.Range(1, 20),
                                UnityEngine.Random.Range(30, 100));
                        }

                        ad.transform.position = new Vector3(ad.transform.position.x - (4 * t) + 100,
                            ad.transform.position.y + 20, ad.transform.position.z);
                        // Same narrowed row as stage 7, but each block scatters up to 150 on x and
                        // y.
                        ad.transform.Translate(UnityEngine.Random.Range(-150, 150),
                            UnityEngine.Random.Range(-150, 150), 0);


                        break;
                    case 9:
                        // One block in 24 is a cube with sides 15 to 59. The float Range gives the
                        // others any size from 0.2 to 15, so most are small shards.
                        bn = UnityEngine.Random.Range(1, 25);
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(15, 60),
                                UnityEngine.Random.Range(15, 60),
                                UnityEngine.Random.Range(15, 60));
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(.2f, 15),
                                UnityEngine.Random.Range(.2f, 15),
                                UnityEngine.Random.Range(.2f, 15));
                        }

                        // Columns are 8 apart from player x -60 to +172, scattered up to 100 and
                        // then turned to a random angle.
                        ad.transform.position = new Vector3(ad.transform.position.x - (4 * t) + 120,
                            ad.transform.position.y + 20, ad.transform.position.z);
                        ad.transform.Translate(UnityEngine.Random.Range(-100, 100),
                            UnityEngine.Random.Range(-100, 100), 0);
                        ad.transform.Rotate(UnityEngine.Random.Range(0, 360),
                            UnityEngine.Random.Range(0, 360), Random.Range(0, 360));
                        break;
                    case 10:
                        // bn runs 1 to 99: one block in 99 is huge, bn 2 to 9 (8 in 99) gives
                        // medium blocks of 20 to 49, and the rest are 12 to 19. Blocks stay on the
                        // grid but get a random rotation.
                        bn = UnityEngine.Random.Range(1, 100);
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 100),
                                UnityEngine.Random.Range(2, 100),
                                UnityEngine.Random.Range(2, 120));
                        }
                        else if (bn > 1 && bn < 10)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(20, 50),
                                UnityEngine.Random.Range(20, 50),
                                UnityEngine.Random.Range(20, 50));
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(12, 20),
                                UnityEngine.Random.Range(12, 20),
                                UnityEngine.Random.Range(12, 20));
                        }

                        // For the first 30 rows the row is sunk by twice the remaining count: 60
                        // below at row 0, 2 below at row 29, level after that.
                        if (AMcheck < 30)
                        {
                            ad.transform.Translate(new Vector3(0, -((30 - AMcheck) * 2), 0));
                        }


                        ad.transform.Rotate(UnityEngine.Random.Range(0, 360),
                            UnityEngine.Random.Range(0, 360), Random.Range(0, 360));

                        break;
                    case 11:
                        // Same channel-then-frame layout as stage 6, but bn is 1 or 2, so half the
                        // frame blocks are thin. Frame blocks are also spun at random after being
                        // placed.
                        bn = UnityEngine.Random.Range(1, 3);
                        if (AMcheck < 50)
                        {
                            if (t == 10 || t == 20)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(30, 35),
                                    (AMcheck * 2),
                                    UnityEngine.Random.Range(16, 30));
                            }
                            else
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(35, 40),
                                    UnityEngine.Random.Range(10, 12),
                                    UnityEngine.Random.Range(30, 35));
                                if (AMcheck == 49)
                                {
                                    if (t < 10 || t > 20)
                                    {
                                        ad.transform.localScale = new Vector3(UnityEngine.Random.Range(16, 20),
                                            UnityEngine.Random.Range(150, 150),
                                            UnityEngine.Random.Range(16, 20));
                                    }

                                    if (t == 15)
                                    {
                                        ad.transform.localScale = new Vector3(130, 85, 1);
                                        ad.transform.Translate(0, 102, 0);
                                    }
                                }
                            }

                            if (t < 10)
                            {
                                ad.transform.Translate(new Vector3(0, AMcheck, 0));
                            }

                            if (t > 20)
                            {
                                ad.transform.Translate(new Vector3(0, AMcheck, 0));
                            }

                            if (AMcheck < 20)
                            {
                                ad.transform.Translate(new Vector3(0, -(20 - AMcheck), 0));
                            }
                        }
                        else
                        {
                            if (t < 7)
                            {
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(15, 60),
                                        UnityEngine.Random.Range(10, 32),
                                        UnityEngine.Random.Range(30, 35));
                                }

                                ad.transform.Translate(new Vector3(-(t * 12) + 95, t * 12, 0));
                            }

                            if (t >= 7 && t < 15)
                            {
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(10, 30),
                                        UnityEngine.Random.Range(15, 60),
                                        UnityEngine.Random.Range(30, 35));
                                }

                                ad.transform.Translate(new Vector3(0, -20, 0));
                            }

                            if (t >= 15 && t < 22)
                            {
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(15, 60),
                                        UnityEngine.Random.Range(10, 32),
                                        UnityEngine.Random.Range(30, 35));
                                }


                                ad.transform.Translate(new Vector3(-(t * 12) + 190, (t * 12) - 190, 0));
                            }

                            if (t >= 22 && t < 30)
                            {
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(10, 30),
                                        UnityEngine.Random.Range(15, 60),
                                        UnityEngine.Random.Range(30, 35));
                                }


                                ad.transform.Translate(-150, 60, 0);
                            }

                            ad.transform.Translate(34, 0, 0);

                            ad.transform.Rotate(UnityEngine.Random.Range(0, 360),
                                UnityEngine.Random.Range(0, 360), Random.Range(0, 360));
                        }

                        break;
                    case 12:

                        bn = UnityEngine.Random.Range(1, 3);
                        // y starts at 100 and falls one unit every 10 rows, to 65 at row 359. Half
                        // the blocks are thin poles 60 to 199 high and half are cubes 20 to 59.
                        // Even columns are lifted by y and odd ones dropped 5, then every block
                        // gets a random rotation.
                        y = (100 - (AMcheck / 10));
                        if (bn == 1)
                        {
                            if (t % 2 == 0)
                            {
                                ad.transform.Translate(new Vector3(0, y, 0));
                            }
                            else
                            {
                                ad.transform.Translate(new Vector3(0, -5, 0));
                            }

                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                UnityEngine.Random.Range(60, 200),
                                UnityEngine.Random.Range(2, 4));
                        }
                        else
                        {
                            if (t % 2 == 0)
                            {
                                ad.transform.Translate(new Vector3(0, y, 0));
                            }
                            else
                            {
                                ad.transform.Translate(new Vector3(0, -5, 0));
                            }

                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(20, 60),
                                UnityEngine.Random.Range(20, 60),
                                UnityEngine.Random.Range(20, 60));
                        }

                        ad.transform.Rotate(UnityEngine.Random.Range(0, 360),
                            UnityEngine.Random.Range(0, 360), Random.Range(0, 360));

                        break;
                    case 13:
                        // One block in 29 is a tall block 50 to 199 high; the rest are cubes 12 to
                        // 19, all on the row grid.
                        bn = UnityEngine.Random.Range(1, 30);
                        if (bn == 1)
                        {
                            ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(24, 30),
                                UnityEngine.Random.Range(50, 200),
                                UnityEngine.Random.Range(8, 30)));
                            // indexBox has already moved past ad, so indexBox - 1 is ad itself and
                            // indexBox - 2, counted round the ring, is the block placed just before
                            // it in this row. That earlier block is reshaped to sit on top of the
                            // tall one as a cap.
                            int d = indexBox - 2;
                            // At column 0 the block before is the last block of the previous row.
                            if (d < 0)
                            {
                                d += boxList.Count;
                            }

                            // Between rows 101 and 199 the earlier block becomes a flat cap. It is
                            // 1.33 to 1.93 times as wide and deep as the tall block (20 to 29 over
                            // 15) and a tenth of its height, centred on it in x and z and lifted
                            // by half its y scale. On rows up to 100, and on row 200, the earlier
                            // block is left as it was.
                            if (AMcheck > 100 && AMcheck < 200)
                            {
                                boxList[d].transform.localScale = new Vector3(
                                    ad.transform.localScale.x * UnityEngine.Random.Range(20, 30) / 15,
                                    ad.transform.localScale.y / 10,
                                    ad.transform.localScale.z * UnityEngine.Random.Range(20, 30) / 15);
                                boxList[d].transform.position = new Vector3(ad.transform.position.x,
                                    ad.transform.position.y + (ad.transform.localScale.y / 2), ad.transform.position.z);
                            }
                            else if (AMcheck > 200)
                            {
                                // Above row 200 the cap is as high as the tall block is wide, and
                                // turned 45 degrees about z so it shows as a diamond.
                                boxList[d].transform.localScale = new Vector3(ad.transform.localScale.x,
                                    ad.transform.localScale.x, ad.transform.localScale.z);
                                boxList[d].transform.position = new Vector3(ad.transform.position.x,
                                    ad.transform.position.y + (ad.transform.localScale.y / 2), ad.transform.position.z);
                                boxList[d].transform.eulerAngles = new Vector3(boxList[d].transform.eulerAngles.x,
                                    boxList[d].transform.eulerAngles.y, boxList[d].transform.eulerAngles.z + 45);
                            }
                        }
                        else
                        {
                            ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(12, 20),
                                UnityEngine.Random.Range(12, 20),
                                UnityEngine.Random.Range(12, 20)));
                        }


                        break;

                    case 14:
                        // One block in five is a thin post up to 249 high; the rest are cubes 18
                        // to 27.
                        bn = UnityEngine.Random.Range(1, 6);
                        if (bn == 1)
                        {
                            ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(2, 4),
                                UnityEngine.Random.Range(2, 250),
                                UnityEngine.Random.Range(2, 4)));
                        }
                        else
                        {
                            ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(18, 28),
                                UnityEngine.Random.Range(18, 28),
                                UnityEngine.Random.Range(18, 28)));
                        }

                        // Stages 14 and 15 use a fixed pivot for the whole row. posRow.x has
                        // already advanced 12 * t by this column, so posRow.x - 12t + 180 always
                        // equals the row start + 180, which is the player's x. The row is rotated
                        // AMcheck * 3 degrees about z, so each successive row turns 3 degrees
                        // further, giving a full twist every 120 rows.
                        ad.transform.RotateAround(new Vector3(posRow.x - (t * 12) + 180, posRow.y, posRow.z),
                            new Vector3(0, 0, 10), AMcheck * 3);

                        break;
                    case 15:
                        bn = UnityEngine.Random.Range(1, 6);
                        // y starts at 70 and falls one unit every 9 rows, to 31 at row 359. Even
                        // columns go up by y and odd ones drop 5, then the row is twisted as in
                        // stage 14.
                        y = (70 - (AMcheck / 9));
                        if (bn == 1)
                        {
                            if (t % 2 == 0)
                            {
                                ad.transform.Translate(new Vector3(0, y, 0));
                            }
                            else
                            {
                                ad.transform.Translate(new Vector3(0, -5, 0));
                            }

                            ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(2, 4),
                                UnityEngine.Random.Range(2, 250),
                                UnityEngine.Random.Range(2, 4)));
                        }
                        else
                        {
                            if (t % 2 == 0)
                            {
                                ad.transform.Translate(new Vector3(0, y, 0));
                            }
                            else
                            {
                                ad.transform.Translate(new Vector3(0, -5, 0));
                            }

                            ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(22, 33),
                                UnityEngine.Random.Range(18, 28),
                                UnityEngine.Random.Range(22, 33)));
                        }

                        ad.transform.RotateAround(new Vector3(posRow.x - (t * 12) + 180, posRow.y, posRow.z),
                            new Vector3(0, 0, 10), AMcheck * 3);
                        break;

                    case 16:
                        // Same channel for the first 50 rows as stages 6 and 11, then a narrower
                        // frame. Here bn is drawn from 2 to 6, so the bn == 1 branches below do
                        // not run and each frame block takes the sized shape.
                        bn = UnityEngine.Random.Range(2, 7);
                        if (AMcheck < 50)
                        {
                            if (t == 10 || t == 20)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(30, 35),
                                    (AMcheck * 2),
                                    UnityEngine.Random.Range(16, 30));
                            }
                            else
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(35, 40),
                                    UnityEngine.Random.Range(10, 12),
                                    UnityEngine.Random.Range(30, 35));
                                if (AMcheck == 49)
                                {
                                    if (t < 10 || t > 20)
                                    {
                                        ad.transform.localScale = new Vector3(UnityEngine.Random.Range(16, 20),
                                            UnityEngine.Random.Range(150, 150),
                                            UnityEngine.Random.Range(16, 20));
                                    }

                                    if (t == 15)
                                    {
                                        ad.transform.localScale = new Vector3(130, 85, 1);
                                        ad.transform.Translate(0, 102, 0);
                                    }
                                }
                            }

                            if (t < 10)
                            {
                                ad.transform.Translate(new Vector3(0, AMcheck, 0));
                            }

                            if (t > 20)
                            {
                                ad.transform.Translate(new Vector3(0, AMcheck, 0));
                            }

                            if (AMcheck < 20)
                            {
                                ad.transform.Translate(new Vector3(0, -(20 - AMcheck), 0));
                            }
                        }
                        else
                        {
                            if (t < 7)
                            {
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(39, 41),
                                        UnityEngine.Random.Range(30, 33),
                                        UnityEngine.Random.Range(15, 15));
                                }

                                // Counting the final shift of 34, columns 0 to 6 stack at player x
                                // -46 from 0 to 72 high. Columns 7 to 14 form a floor at base
                                // height from -42 to +42. Columns 15 to 21 stack at +44 from -10
                                // to 62. Columns 22 to 29 form a roof 60 up from -42 to +42.
                                ad.transform.Translate(new Vector3(-(t * 12) + 100, t * 12, 0));
                            }

                            if (t >= 7 && t < 15)
                            {
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(15, 17),
                                        UnityEngine.Random.Range(19, 21),
                                        UnityEngine.Random.Range(15, 17));
                                }

                                ad.transform.Translate(new Vector3(20, 0, 0));
                            }

                            if (t >= 15 && t < 22)
                            {
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(33, 35),
                                        UnityEngine.Random.Range(15, 17),
                                        UnityEngine.Random.Range(15, 15));
                                }


                                ad.transform.Translate(new Vector3(-(t * 12) + 190, (t * 12) - 190, 0));
                            }

                            if (t >= 22 && t < 30)
                            {
                                if (bn == 1)
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                        UnityEngine.Random.Range(2, 150),
                                        UnityEngine.Random.Range(2, 4));
                                }
                                else
                                {
                                    ad.transform.localScale = new Vector3(UnityEngine.Random.Range(15, 17),
                                        UnityEngine.Random.Range(15, 17),
                                        UnityEngine.Random.Range(15, 17));
                                }

                                ad.transform.Translate(new Vector3(-160, 60, 0));
                            }

                            ad.transform.Translate(new Vector3(34, 0, 0));
                            // Between rows 151 and 349, column 22's block becomes a long thin bar
                            // moved 45 right and 30 down and spun in place 15 degrees per row, a
                            // full turn every 24 rows. Above row 250, column 7 does the same 30
                            // up, with a 90 degree offset. Rows 140 to 150 and 350 to 359 get no
                            // bars.
                            if (AMcheck > 150 && AMcheck < 350)
                            {
                                if (t == 7 && AMcheck > 250)
                                {
                                    ad.transform.Translate(new Vector3(45, 30, 0));
                                    ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(60, 150),
                                        UnityEngine.Random.Range(5, 5),
                                        UnityEngine.Random.Range(1, 1)));
                                    ad.transform.RotateAround(ad.transform.position, new Vector3(0, 0, 10),
                                        AMcheck * 15 + 90);
                                }

                                if (t == 22)
                                {
                                    ad.transform.Translate(new Vector3(45, -30, 0));
                                    ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(60, 150),
                                        UnityEngine.Random.Range(5, 5),
                                        UnityEngine.Random.Range(1, 1)));
                                    ad.transform.RotateAround(ad.transform.position, new Vector3(0, 0, 10),
                                        AMcheck * 15);
                                }
                            }
                            else if (AMcheck < 140)
                            {
                                // Below row 140, column 22 from row 50 and column 7 from row 81
                                // become thinner bars, 2 thick, at a random angle each row.
                                if (t == 7 && AMcheck > 80)
                                {
                                    ad.transform.Translate(new Vector3(45, 30, 0));
                                    ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(60, 150),
                                        UnityEngine.Random.Range(2, 2),
                                        UnityEngine.Random.Range(1, 1)));
                                    ad.transform.RotateAround(ad.transform.position, new Vector3(0, 0, 10),
                                        UnityEngine.Random.Range(-360, 360));
                                }

                                if (t == 22)
                                {
                                    ad.transform.Translate(new Vector3(45, -30, 0));
                                    ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(60, 150),
                                        UnityEngine.Random.Range(2, 2),
                                        UnityEngine.Random.Range(1, 1)));
                                    ad.transform.RotateAround(ad.transform.position, new Vector3(0, 0, 10),
                                        UnityEngine.Random.Range(-360, 360));
                                }
                            }
                        }

                        break;
                    case 17:
                        // One block in nine is a thin post whose height bound falls from 200 by
                        // one every 5 rows. The rest are plates whose width bound grows from 40 by
                        // one every 10 rows, for example 30 to 69 at row 300.
                        bn = UnityEngine.Random.Range(1, 10);
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                UnityEngine.Random.Range(2, 200 - AMcheck / 5),
                                UnityEngine.Random.Range(2, 4));
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(30, 40 + AMcheck / 10),
                                UnityEngine.Random.Range(8, 16),
                                UnityEngine.Random.Range(30, 40 + AMcheck / 10));
                        }

                        // angleRing is the angle in radians along the ring. It is never wrapped
                        // and is only cleared by OnReplay, so it keeps growing across rows and
                        // stages. Adding t spaces the boxes unevenly: 0, 1, 3, 6, and so on.
                        angleRing += t;
                        // The radius 100 - AMcheck / 5, with integer division, shrinks from 100 at
                        // row 0 to 29 at row 359. The ring is built around the origin and then
                        // moved to its centre; rotation is still zero, so that move is in world
                        // axes.
                        ad.transform.position = new Vector3(Mathf.Cos(angleRing) * (100 - (AMcheck / 5)),
                            Mathf.Sin(angleRing) * (100 - (AMcheck / 5)), ad.transform.position.z);
                        if (AMcheck > 490)
                        {
                            ad.transform.Translate(posMaps17.x + 180, posMaps17.y + AMcheck - 490, 0);
                        }
                        else
                        {
                            ad.transform.Translate(posMaps17.x + 180, posMaps17.y, 0);
                        }

                        // LookAt turns the block's z axis toward the ring centre at its own depth.
                        // The 90 degree pitch then lays its y axis along the radius, so plates
                        // line the ring like tunnel walls and thin posts point at the centre.
                        ad.transform.LookAt(new Vector3(posMaps17.x + 180, posMaps17.y, posRow.z));
                        ad.transform.Rotate(90, 0, 0);

                        break;
                    case 18:
                        // Like stage 17 but without LookAt, so blocks stay axis-aligned. One block
                        // in 14 is a thin post with height bound 350 - AMcheck / 5; the rest are
                        // cubes 30 to 39 on the shrinking ring.
                        bn = UnityEngine.Random.Range(1, 15);
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                UnityEngine.Random.Range(2, 350 - AMcheck / 5),
                                UnityEngine.Random.Range(2, 4));
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(30, 40),
                                UnityEngine.Random.Range(30, 40),
                                UnityEngine.Random.Range(30, 40));
                        }

                        angleRing += t;
                        ad.transform.position = new Vector3(Mathf.Cos(angleRing) * (100 - (AMcheck / 5)),
                            Mathf.Sin(angleRing) * (100 - (AMcheck / 5)), ad.transform.position.z);
                        ad.transform.Translate(posMaps17.x + 180, posMaps17.y, 0);

                        break;
                    case 19:
                        bn = UnityEngine.Random.Range(1, 30);
                        {
                            // t / 2 is integer division, so angleRing grows by 0, 0, 1, 1, 2, 2
                            // and so on across the row, and each step is half that of stage 17.
                            angleRing += t / 2;
                            // plateStep sets which columns become scattered plates: every 2nd
                            // column until row 299, then every 3rd. It only applies on every 5th
                            // row. plateStep is held at 2 or more so the modulus is never zero.
                            var plateStep = AMcheck / 100;
                            if (plateStep < 2) plateStep = 2;

                            if (t % plateStep == 0 && AMcheck % 5 == 0)
                            {
                                ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(5, 20),
                                    2,
                                    UnityEngine.Random.Range(5, 50)));
                                // Plates land anywhere from 0 to 89 from the centre, inside the
                                // ring, on the chosen columns of every fifth row.
                                var radiusSpread = UnityEngine.Random.Range(0, 90);
                                ad.transform.position = new Vector3(Mathf.Cos(angleRing) * radiusSpread,
                                    Mathf.Sin(angleRing) * radiusSpread, ad.transform.position.z);
                            }
                            else
                            {
                                // The other columns are fixed 35 by 16 by 35 blocks on the
                                // shrinking ring.
                                ad.transform.localScale = (new Vector3(35,
                                    16,
                                    35));
                                ad.transform.position = new Vector3(Mathf.Cos(angleRing) * (100 - (AMcheck / 5)),
                                    Mathf.Sin(angleRing) * (100 - (AMcheck / 5)), ad.transform.position.z);
                            }

                            ad.transform.Translate(posMaps17.x + 180, posMaps17.y, 0);
                            ad.transform.LookAt(new Vector3(posMaps17.x + 180, posMaps17.y, posRow.z));
                            ad.transform.Rotate(90, 0, 0);
                        }
                        break;
                    case 20:
                        // Rows 281 to 359 replace the disc with two layers that close in. Even
                        // columns drop 2 × (360 - AMcheck) and odd ones rise 40 plus the same
                        // amount: at row 281 that is 158 below and 198 above, and at row 359 it is
                        // 2 below and 42 above.
                        if (AMcheck > 280)
                        {
                            bn = UnityEngine.Random.Range(1, 70);
                            if (t % 2 == 0)
                            {
                                ad.transform.Translate(new Vector3(0, -((360 - AMcheck) * 2), 0));
                            }
                            else
                            {
                                ad.transform.Translate(new Vector3(0, 40, 0));
                                ad.transform.Translate(new Vector3(0, ((360 - AMcheck) * 2), 0));
                            }

                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(16, 35),
                                UnityEngine.Random.Range(16, 32),
                                UnityEngine.Random.Range(16, 32));
                        }
                        else
                        {
                            // Up to row 280 the blocks form a disc around posMaps17. Half sit
                            // within 9 of the centre, nudged -20 to 19 on z. The other half lie
                            // anywhere out to AMcheck / 3, for example 79 at row 240.
                            bn = UnityEngine.Random.Range(1, 3);
                            angleRing += t / 2;
                            // Below row 60 the scale ends as 1 by 1 by 1, because AMcheck / 60 is
                            // 0 and x is at most 1. From row 60, with x at 2 or more, each axis is
                            // drawn up to AMcheck / 20, so at row 200 x and y are 1 to 9 and z is
                            // 3 to 9.
                            ad.transform.localScale = new Vector3(AMcheck / 30, AMcheck / 60,
                                AMcheck / 30);
                            if (ad.transform.localScale.y < 1)
                            {
                                ad.transform.localScale = new Vector3(1, 1, 1);
                            }

                            if (ad.transform.localScale.x > 1)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(1, AMcheck / 20)
                                    , UnityEngine.Random.Range(1, AMcheck / 20), UnityEngine.Random.Range(3, AMcheck / 20));
                            }

                            if (bn == 1)
                            {
                                float radius = UnityEngine.Random.Range(0, 10);
                                ad.transform.position = new Vector3(Mathf.Cos(angleRing) * radius,
                                    Mathf.Sin(angleRing) * radius, ad.transform.position.z);
                                ad.transform.Translate(0, 0, UnityEngine.Random.Range(-20, 20));
                            }
                            else
                            {
                                float radiusSpread = UnityEngine.Random.Range(0, (AMcheck / 3));
                                ad.transform.position = new Vector3(Mathf.Cos(angleRing) * radiusSpread,
                                    Mathf.Sin(angleRing) * radiusSpread, ad.transform.position.z);
                            }

                            ad.transform.Translate(posMaps17.x + 180, posMaps17.y, 0);
                            ad.transform.LookAt(new Vector3(posMaps17.x + 180, posMaps17.y, posRow.z));
                            ad.transform.Rotate(90, 0, 0);
                        }

                        break;
                    case 21:
                        // One block in three is a long beam 20 to 129 along one axis chosen at
                        // random and 4 to 7 thick; the rest are 2 to 19 on each side.
                        bn = UnityEngine.Random.Range(1, 4);
                        if (bn == 1)
                        {
                            int ccong = UnityEngine.Random.Range(0, 3);
                            if (ccong == 0)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(4, 8),
                                    UnityEngine.Random.Range(20, 130),
                                    UnityEngine.Random.Range(4, 8));
                            }

                            if (ccong == 1)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(20, 130),
                                    UnityEngine.Random.Range(4, 8),
                                    UnityEngine.Random.Range(4, 8));
                            }

                            if (ccong == 2)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(4, 8),
                                    UnityEngine.Random.Range(4, 8),
                                    UnityEngine.Random.Range(20, 130));
                            }
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 20),
                                UnityEngine.Random.Range(2, 20),
                                UnityEngine.Random.Range(2, 20));
                        }

                        // x becomes posRow.x - 4t + 120 plus -100 to 99, so the row narrows to 8
                        // per column from player x -60 to +172 before scattering. y is 20 above
                        // the base, give or take 100.
                        ad.transform.position = new Vector3(
                            ad.transform.position.x - (4 * t) + 120 + UnityEngine.Random.Range(-100, 100),
                            ad.transform.position.y + 20 + UnityEngine.Random.Range(-100, 100),
                            ad.transform.position.z);
                        break;
                    case 22:
                        // One block in four is a long bar, upright on even columns and lying along
                        // x on odd ones; the rest are 1 to 34 on each side.
                        bn = UnityEngine.Random.Range(1, 5);
                        if (bn == 1)
                        {
                            if (t % 2 == 0)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                    UnityEngine.Random.Range(10, 200),
                                    UnityEngine.Random.Range(2, 4));
                            }
                            else
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(10, 200),
                                    UnityEngine.Random.Range(2, 4),
                                    UnityEngine.Random.Range(2, 4));
                            }
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(1, 35),
                                UnityEngine.Random.Range(1, 35),
                                UnityEngine.Random.Range(1, 35));
                        }

                        // Every block of the row goes to the row's centre and jitters up to 25 on
                        // each axis, so the row is one tight cluster.
                        ad.transform.position = posMaps22;
                        ad.transform.Translate(UnityEngine.Random.Range(-25, 25), UnityEngine.Random.Range(-25, 25),
                            UnityEngine.Random.Range(-25, 25));

                        break;
                    case 23:
                        // Same clusters as stage 22, but each block is also turned to a random
                        // angle.
                        bn = UnityEngine.Random.Range(1, 5);
                        if (bn == 1)
                        {
                            if (t % 2 == 0)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, 4),
                                    UnityEngine.Random.Range(10, 200),
                                    UnityEngine.Random.Range(2, 4));
                            }
                            else
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(10, 200),
                                    UnityEngine.Random.Range(2, 4),
                                    UnityEngine.Random.Range(2, 4));
                            }
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(1, 35),
                                UnityEngine.Random.Range(1, 35),
                                UnityEngine.Random.Range(1, 35));
                        }

                        ad.transform.position = new Vector3(ad.transform.position.x - (4 * t) + 120,
                            ad.transform.position.y + 20, ad.transform.position.z);
                        ad.transform.position = posMaps22;

                        ad.transform.Translate(UnityEngine.Random.Range(-25, 25), UnityEngine.Random.Range(-25, 25),
                            UnityEngine.Random.Range(-25, 25));
                        ad.transform.Rotate(UnityEngine.Random.Range(0, 360),
                            UnityEngine.Random.Range(0, 360), Random.Range(0, 360));
                        break;
                    case 24:

                        // Flat panels 3 to 24 across and 1 deep, scattered around the centre drawn
                        // every fifth row.
                        bn = UnityEngine.Random.Range(1, 55);
                        ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(3, 25),
                            UnityEngine.Random.Range(3, 25),
                            UnityEngine.Random.Range(1, 1)));
                        ad.transform.position = new Vector3(ad.transform.position.x - (4 * t) + 120,
                            ad.transform.position.y + 20, ad.transform.position.z);
                        ad.transform.position = posMaps22;
                        // Each block picks one of three spreads with equal odds: within 20, 35 or
                        // 70 on each axis. Mixing them gives a dense core with sparser outer
                        // blocks.
                        int scatter = UnityEngine.Random.Range(0, 3);
                        if (scatter == 0)
                        {
                            ad.transform.Translate(UnityEngine.Random.Range(-20, 20),
                                UnityEngine.Random.Range(-20, 20), UnityEngine.Random.Range(-20, 20));
                        }
                        else if (scatter == 1)
                        {
                            ad.transform.Translate(UnityEngine.Random.Range(-35, 35),
                                UnityEngine.Random.Range(-35, 35), UnityEngine.Random.Range(-35, 35));
                        }
                        else if (scatter == 2)
                        {
                            ad.transform.Translate(UnityEngine.Random.Range(-70, 70),
                                UnityEngine.Random.Range(-70, 70), UnityEngine.Random.Range(-70, 70));
                        }

                        // LookAt points each panel's thin z axis at the centre, so every panel
                        // faces it.
                        ad.transform.LookAt(posMaps22);
                        break;

                    case 25:

                        // Needles 1 to 2 thick and 20 to 89 long on z. LookAt lines that long axis
                        // up with the centre, so they radiate from posMaps22 like spines.
                        bn = UnityEngine.Random.Range(1, 55);
                        ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(1, 3),
                            UnityEngine.Random.Range(1, 3),
                            UnityEngine.Random.Range(20, 90)));
                        ad.transform.position = new Vector3(ad.transform.position.x - (4 * t) + 120,
                            ad.transform.position.y + 20, ad.transform.position.z);
                        ad.transform.position = posMaps22;
                        scatter = UnityEngine.Random.Range(0, 3);
                        if (scatter == 0)
                        {
                            ad.transform.Translate(UnityEngine.Random.Range(-25, 25),
                                UnityEngine.Random.Range(-25, 25), UnityEngine.Random.Range(-25, 25));
                        }
                        else if (scatter == 1)
                        {
                            ad.transform.Translate(UnityEngine.Random.Range(-40, 40),
                                UnityEngine.Random.Range(-40, 40), UnityEngine.Random.Range(-40, 40));
                        }
                        else if (scatter == 2)
                        {
                            ad.transform.Translate(UnityEngine.Random.Range(-70, 70),
                                UnityEngine.Random.Range(-70, 70), UnityEngine.Random.Range(-60, 60));
                        }

                        ad.transform.LookAt(posMaps22);
                        break;
                    case 26:

                        bn = UnityEngine.Random.Range(1, 55);
                        // Mixed small blocks around the centre. The random rotation after LookAt
                        // leaves them at arbitrary angles, making a loose heap.
                        ad.transform.localScale = (new Vector3(UnityEngine.Random.Range(1, 10),
                            UnityEngine.Random.Range(1, 20),
                            UnityEngine.Random.Range(1, 20)));
                        ad.transform.position = new Vector3(ad.transform.position.x - (4 * t) + 120,
                            ad.transform.position.y + 20, ad.transform.position.z);
                        ad.transform.position = posMaps22;
                        scatter = UnityEngine.Random.Range(0, 3);
                        if (scatter == 0)
                        {
                            ad.transform.Translate(UnityEngine.Random.Range(-25, 25),
                                UnityEngine.Random.Range(-25, 25), UnityEngine.Random.Range(-25, 25));
                        }
                        else if (scatter == 1)
                        {
                            ad.transform.Translate(UnityEngine.Random.Range(-35, 35),
                                UnityEngine.Random.Range(-35, 35), UnityEngine.Random.Range(-35, 35));
                        }
                        else if (scatter == 2)
                        {
                            ad.transform.Translate(UnityEngine.Random.Range(-80, 80),
                                UnityEngine.Random.Range(-80, 80), UnityEngine.Random.Range(-80, 80));
                        }

                        ad.transform.LookAt(posMaps22);
                        ad.transform.Rotate(UnityEngine.Random.Range(0, 360),
                            UnityEngine.Random.Range(0, 360), Random.Range(0, 360));
                        break;

                    case 27:
                        // Range(1, 1) returns 1, so every block takes the first branch: a bar up
                        // to 179 long, upright on even columns and along x on odd ones.
                        bn = UnityEngine.Random.Range(1, 1);
                        if (bn == 1)
                        {
                            if (t % 2 == 0)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(1, 4),
                                    UnityEngine.Random.Range(10, 180),
                                    UnityEngine.Random.Range(2, 3));
                            }
                            else
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(10, 180),
                                    UnityEngine.Random.Range(1, 4),
                                    UnityEngine.Random.Range(2, 3));
                            }
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(1, 15),
                                UnityEngine.Random.Range(1, 15),
                                UnityEngine.Random.Range(1, 15));
                        }

                        ad.transform.position = new Vector3(ad.transform.position.x - (4 * t) + 120,
                            ad.transform.position.y + 20, ad.transform.position.z);
                        // Around the narrowed row from player x -60 to +172, each bar scatters
                        // -100 to 99 on x and -90 to 89 on y, then turns at random.
                        ad.transform.Translate(UnityEngine.Random.Range(-100, 100),
                            UnityEngine.Random.Range(-90, 90), 0);
                        ad.transform.Rotate(UnityEngine.Random.Range(0, 360),
                            UnityEngine.Random.Range(0, 360), Random.Range(0, 360));
                        break;
                    case 28:
                        // Rows 281 to 359 form two converging layers like stage 20 with half the
                        // offset: 79 below and 119 above at row 281, 1 below and 41 above at row
                        // 359. One block in 69 is a small block that gets no offset.
                        if (AMcheck > 280)
                        {
                            bn = UnityEngine.Random.Range(1, 70);
                            if (bn == 1)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(5, 15),
                                    UnityEngine.Random.Range(15, 10),
                                    UnityEngine.Random.Range(5, 15));
                            }
                            else
                            {
                                if (t % 2 == 0)
                                {
                                    ad.transform.Translate(new Vector3(0, -(360 - AMcheck), 0));
                                }
                                else
                                {
                                    ad.transform.Translate(new Vector3(0, 40, 0));
                                    ad.transform.Translate(new Vector3(0, (360 - AMcheck), 0));
                                }

                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(22, 36),
                                    UnityEngine.Random.Range(2, 8),
                                    UnityEngine.Random.Range(22, 36));
                            }
                        }
                        else
                        {
                            // Up to row 280 the ring is a disc of flat plates, 1 thick, facing the
                            // centre after LookAt and the pitch. Half sit within 9 of the centre,
                            // and the rest lie up to AMcheck / 2 out, which is 100 at row 200.
                            bn = UnityEngine.Random.Range(1, 3);
                            angleRing += t / 2;
                            // Rows 30 to 59 give 1 by 1 by 1 blocks. From row 60 the width on x
                            // and z is drawn from 2 up to AMcheck / 10 - 1, for example up to 19
                            // at row 200.
                            ad.transform.localScale = new Vector3(AMcheck / 30, 1,
                                AMcheck / 30);
                            if (ad.transform.localScale.x < 1)
                            {
                                ad.transform.localScale = new Vector3(2, 1, 2);
                            }

                            if (ad.transform.localScale.x > 1)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(2, AMcheck / 10)
                                    , 1, UnityEngine.Random.Range(2, AMcheck / 10));
                            }

                            if (bn == 1)
                            {
                                float radius = UnityEngine.Random.Range(0, 10);
                                ad.transform.position = new Vector3(Mathf.Cos(angleRing) * radius,
                                    Mathf.Sin(angleRing) * radius, ad.transform.position.z);
                            }
                            else
                            {
                                float radiusSpread = UnityEngine.Random.Range(0, (float) AMcheck / 2);
                                ad.transform.position = new Vector3(Mathf.Cos(angleRing) * radiusSpread,
                                    Mathf.Sin(angleRing) * radiusSpread, ad.transform.position.z);
                            }

                            ad.transform.Translate(posMaps17.x + 180, posMaps17.y, 0);
                            ad.transform.LookAt(new Vector3(posMaps17.x + 180, posMaps17.y, posRow.z));
                            ad.transform.Rotate(90, 0, 0);
                        }

                        break;

                    case 29:
                        // Rows 301 to 359 are the converging layers with plates 12 to 35 wide, and
                        // no block is exempt from the offset.
                        if (AMcheck > 300)
                        {
                            bn = UnityEngine.Random.Range(1, 70);
                            {
                                if (t % 2 == 0)
                                {
                                    ad.transform.Translate(new Vector3(0, -(360 - AMcheck), 0));
                                }
                                else
                                {
                                    ad.transform.Translate(new Vector3(0, 40, 0));
                                    ad.transform.Translate(new Vector3(0, (360 - AMcheck), 0));
                                }

                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(12, 36),
                                    UnityEngine.Random.Range(2, 8),
                                    UnityEngine.Random.Range(12, 36));
                            }
                        }
                        else
                        {
                            bn = UnityEngine.Random.Range(1, 3);
                            angleRing += t / 2;
                            // Below row 30 each block is 1 by 2 by 1, and rows 30 to 59 keep 1
                            // wide with a height of 1 to 9. From row 60 blocks are thin posts 1 to
                            // 3 wide and 2 to AMcheck / 5 - 1 high, up to 39 at row 200, and the
                            // pitch below points them along the radius.
                            ad.transform.localScale = new Vector3(AMcheck / 30,
                                UnityEngine.Random.Range(1, 10)
                                ,
                                AMcheck / 30);
                            if (ad.transform.localScale.x < .5f)
                            {
                                ad.transform.localScale = new Vector3(1, 2, 1);
                            }

                            if (ad.transform.localScale.x > 1)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(1, 4),
                                    UnityEngine.Random.Range(2, AMcheck / 5), UnityEngine.Random.Range(1, 4));
                            }

                            if (bn == 1)
                            {
                                float radius = UnityEngine.Random.Range(0, 15);
                                ad.transform.position = new Vector3(Mathf.Cos(angleRing) * radius,
                                    Mathf.Sin(angleRing) * radius, ad.transform.position.z);
                            }
                            else
                            {
                                // Half sit within 14 of the centre; the rest lie up to AMcheck /
                                // 2.5 out, which is 80 at row 200.
                                float radiusSpread = UnityEngine.Random.Range(0, (float) AMcheck / 2.5f);
                                ad.transform.position = new Vector3(Mathf.Cos(angleRing) * radiusSpread,
                                    Mathf.Sin(angleRing) * radiusSpread, ad.transform.position.z);
                            }

                            ad.transform.Translate(posMaps17.x + 180, posMaps17.y, 0);
                            ad.transform.LookAt(new Vector3(posMaps17.x + 180, posMaps17.y, posRow.z));
                            ad.transform.Rotate(90, 0, 0);
                        }


                        break;
                    case 30:
                        // Rows 301 to 359 are the converging layers built from cubes 22 to 32; one
                        // block in 69 is a small block left unshifted.
                        if (AMcheck > 300)
                        {
                            bn = UnityEngine.Random.Range(1, 70);
                            if (bn == 1)
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(5, 15),
                                    UnityEngine.Random.Range(15, 10),
                                    UnityEngine.Random.Range(5, 15));
                            }
                            else
                            {
                                if (t % 2 == 0)
                                {
                                    ad.transform.Translate(new Vector3(0, -(360 - AMcheck), 0));
                                }
                                else
                                {
                                    ad.transform.Translate(new Vector3(0, 40, 0));
                                    ad.transform.Translate(new Vector3(0, (360 - AMcheck), 0));
                                }

                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(22, 33),
                                    UnityEngine.Random.Range(22, 33),
                                    UnityEngine.Random.Range(22, 33));
                            }
                        }
                        else
                        {
                            bn = UnityEngine.Random.Range(1, 3);
                            angleRing += t / 2;
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(AMcheck / 15, AMcheck / 30),
                                UnityEngine.Random.Range(AMcheck / 15, AMcheck / 13)
                                ,
                                UnityEngine.Random.Range(AMcheck / 30, AMcheck / 40));
                            // Whatever the first draw gives, the scale ends either as 1 by 1 by 1
                            // when its x is under 0.5, or with each axis drawn from 1 to AMcheck /
                            // 15 - 1, up to 9 at row 150.
                            if (ad.transform.localScale.x < .5f)
                            {
                                ad.transform.localScale = new Vector3(1, 1, 1);
                            }
                            else
                            {
                                ad.transform.localScale = new Vector3(UnityEngine.Random.Range(1, AMcheck / 15),
                                    UnityEngine.Random.Range(1, AMcheck / 15),
                                    UnityEngine.Random.Range(1, AMcheck / 15));
                            }

                            if (bn == 1)
                            {
                                float radius = UnityEngine.Random.Range(0, 5);
                                ad.transform.position = new Vector3(Mathf.Cos(angleRing) * radius,
                                    Mathf.Sin(angleRing) * radius, ad.transform.position.z);
                            }
                            else
                            {
                                // The spread radius reaches AMcheck / 1.8, about 111 at row 200.
                                // Blocks then get a random rotation instead of the ring pitch.
                                float radiusSpread = UnityEngine.Random.Range(0, (float) AMcheck / 1.8f);
                                ad.transform.position = new Vector3(Mathf.Cos(angleRing) * radiusSpread,
                                    Mathf.Sin(angleRing) * radiusSpread, ad.transform.position.z);
                            }

                            ad.transform.Translate(posMaps17.x + 180, posMaps17.y, 0);
                            ad.transform.LookAt(new Vector3(posMaps17.x + 180, posMaps17.y, posRow.z));
                            ad.transform.Rotate(UnityEngine.Random.Range(0, 360),
                            UnityEngine.Random.Range(0, 360), Random.Range(0, 360));
                        }


                        break;

                    case 32:
                        bn = UnityEngine.Random.Range(1, 50);
                        ad.transform.localScale =
                            new Vector3(UnityEngine.Random.Range(12, 25), UnityEngine.Random.Range(8, 16),
                                UnityEngine.Random.Range(12, 25));

                        angleRing += t;
                        // On column 0 of each of the first 50 rows, rCicle shrinks by 1.6 while it
                        // is above 20, so from 100 it reaches about 20 by row 49. The field is
                        // shared with stage 31 and keeps its value between rows and stages.
                        if (AMcheck < 50 && t == 0 && rCicle > 20)
                        {
                            rCicle -= 1.6f;
                            ad.transform.localScale =
                                new Vector3(UnityEngine.Random.Range(50, 100), UnityEngine.Random.Range(4, 8),
                                    UnityEngine.Random.Range(50, 100));
                        }

                        // The first 50 rows use wide flat plates 30 to 49 across and 4 to 7 thick;
                        // later rows keep the 12 to 24 blocks drawn above.
                        if (AMcheck < 50)
                        {
                            ad.transform.localScale =
                                new Vector3(UnityEngine.Random.Range(30, 50), UnityEngine.Random.Range(4, 8),
                                    UnityEngine.Random.Range(30, 50));
                        }

                        // The ring sits 20 above posMaps17's base around its x + 180, with the
                        // same LookAt and pitch as stage 17.
                        ad.transform.position = new Vector3(Mathf.Cos(angleRing) * rCicle,
                            Mathf.Sin(angleRing) * rCicle, ad.transform.position.z);
                        ad.transform.Translate(posMaps17.x + 180, posMaps17.y + 20, 0);
                        ad.transform.LookAt(new Vector3(posMaps17.x + 180, posMaps17.y + 20, posRow.z));
                        ad.transform.Rotate(90, 0, 0);
                        // On the last column of row 359 the radius is set to 70, so the next ring
                        // stage that reads rCicle starts from 70.
                        if (AMcheck == 359 && t == 29)
                        {
                            rCicle = 70;
                        }

                        // Column 0 is taken off the ring and rebuilt at posRow + (180, 20), which
                        // is the ring centre, since posMaps17 equals posRow at column 0. It
                        // becomes a jittered 5 by 5 by 10 block on rows 66 to 99, a 100-long
                        // horizontal bar on rows 101 to 109, a 300-high post on rows 111 to 119,
                        // and a bar spinning 15 degrees per row on rows 126 to 224.
                        if (t == 0 && AMcheck > 65)
                        {
                            if (AMcheck < 100)
                            {
                                ad.transform.eulerAngles = Vector3.zero;
                                ad.transform.position = posRow;
                                ad.transform.localScale = new Vector3(5, 5, 10);
                                ad.transform.Translate(180, 20, 0);
                                ad.transform.Translate(UnityEngine.Random.Range(-10, 10),
                                    UnityEngine.Random.Range(-10, 10), UnityEngine.Random.Range(-10, 10));
                            }

                            if (AMcheck > 100 && AMcheck < 110)
                            {
                                ad.transform.eulerAngles = Vector3.zero;
                                ad.transform.position = posRow;
                                ad.transform.localScale = new Vector3(100, 3, 3);
                                ad.transform.Translate(180, 20, 0);
                            }

                            if (AMcheck > 110 && AMcheck < 120)
                            {
                                ad.transform.eulerAngles = Vector3.zero;
                                ad.transform.position = posRow;
                                ad.transform.localScale = new Vector3(3, 300, 3);
                                ad.transform.Translate(180, 20, 0);
                            }

                            if (AMcheck > 125 && AMcheck < 225)
                            {
                                ad.transform.eulerAngles = Vector3.zero;
                                ad.transform.position = posRow;
                                ad.transform.localScale = new Vector3(100, 3, 3);
                                ad.transform.Translate(180, 20, 0);
                                ad.transform.RotateAround(ad.transform.position, new Vector3(0, 0, 10), AMcheck * 15);
                            }
                        }

                        // For column 0 this repeats the spinning bar and carries it on to row 349.
                        // Column 10, 120 past the row start, moves 58 more to 2 left of the
                        // player's x and spins from row 226 to 349, 65 degrees ahead of column 0,
                        // so two bars turn together.
                        if (t == 0 || t == 10)
                        {
                            if (t == 0 && AMcheck > 125 && AMcheck < 350)
                            {
                                ad.transform.eulerAngles = Vector3.zero;
                                ad.transform.position = posRow;
                                ad.transform.localScale = new Vector3(100, 3, 3);
                                ad.transform.Translate(180, 20, 0);
                                ad.transform.RotateAround(ad.transform.position, new Vector3(0, 0, 10), AMcheck * 15);
                            }

                            if (t == 10 && AMcheck > 225 && AMcheck < 350)
                            {
                                ad.transform.eulerAngles = Vector3.zero;
                                ad.transform.position = posRow;
                                ad.transform.localScale = new Vector3(100, 3, 3);
                                ad.transform.Translate(58, 20, 0);
                                ad.transform.RotateAround(ad.transform.position, new Vector3(0, 0, 10),
                                    AMcheck * 15 + 65);
                            }
                        }

                        break;

                    case 31:
                        // One block in 19 is a post 1 wide and up to 149 high; the rest are 10 to
                        // 24. While rCicle shrinks, column 0 is a 20 to 29 cube, and every block
                        // gets a random spin at the end.
                        bn = UnityEngine.Random.Range(1, 20);
                        if (bn == 1)
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(1, 1),
                                UnityEngine.Random.Range(1, 150),
                                UnityEngine.Random.Range(1, 1));
                        }
                        else
                        {
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(10, 25),
                                UnityEngine.Random.Range(12, 25),
                                UnityEngine.Random.Range(10, 25));
                        }

                        angleRing += t;
                        if (AMcheck < 50 && t == 0 && rCicle > 20)
                        {
                            rCicle -= 1.6f;
                            ad.transform.localScale = new Vector3(UnityEngine.Random.Range(20, 30),
                                UnityEngine.Random.Range(20, 30),
                                UnityEngine.Random.Range(20, 30));
                        }

                        ad.transform.position = new Vector3(Mathf.Cos(angleRing) * (rCicle),
                            Mathf.Sin(angleRing) * (rCicle), ad.transform.position.z);
                        ad.transform.Translate(posMaps17.x + 180, posMaps17.y + 20, 0);
                        ad.transform.LookAt(new Vector3(posMaps17.x + 120, posMaps17.y + 20, posRow.z));
                        ad.transform.Rotate(UnityEngine.Random.Range(0, 360),
                            UnityEngine.Random.Range(0, 360), Random.Range(0, 360));
                        // The value is shared with stage 32, so a later ring stage starts from
                        // radius 70.
                        if (AMcheck == 359 && t == 29)
                        {
                            rCicle = 70;
                        }


                        break;
                }

                posRow.x += 12;
            }

            // Only half the row width is subtracted here. This value does not carry over, because
            // CreateOnPlay resets posRow.x from the player's position at the start of every call.
            posRow.x = posRow.x - 180;
            // This step carries the course forward: the next call builds 12 further along z, while
            // x and y are taken from the player again.
            posRow.z += 12;
        }
    }

    #endregion
}
