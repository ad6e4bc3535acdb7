using UnityEngine;

// The state the scenes hand on to each other. It is made on first use and lives across scenes, so
// each scene resets the values it starts from.
public class GameManager
{
    static GameManager instance;

    public static GameManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new GameManager();
            }
            return instance;
        }
    }

    // xt is the layout picked in collect_clothes, 1 to 4. The others are counters, step numbers
    // and flags of the scene that is running.
    public int xt, rectno, count, ctr, ctr2, length, len2, len3, len4;
    public bool flag, flag1, mov_belt, start_ani, stop_ani, i_time, i_time2, i_time3, i_time4;
    public float i_timer, i_timer2, i_timer3, i_timer4;
    // Where the item held by Drag was pressed; a drop outside every target goes back there.
    public Vector3 is_old_position;
    // The sticker chosen for each garment in stitchSticker and the button style for each garment
    // in stitchButton, 1-based, -1 for none.
    public int[] clothes, Btnclothes;
}
