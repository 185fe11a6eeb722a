using UnityEngine;
public class PillBottle : Interactiable
{
    /// <summary>
    /// Static, so the 14 pills are shared across scenes and bottles.
    /// </summary>
    public static int pills = 14;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void Use()
    {
        // At zero nothing happens and no sound plays.
        if(pills!=0)
        {
            pills--;
            GetComponent<AudioSource>().Play();
            // currentPills is per Boy, totalPills is global.
            mainShit.boy.currentPills++;
            Boy.totalPills++;
        }
    }
}
