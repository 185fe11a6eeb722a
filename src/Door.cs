using UnityEngine;
public class Door : Interactiable
{
    private Transform ot;
    private bool open = false;
    // Use this for initialization
    void Start()
    {
        // ot refers to this same Transform, not a copy, so each turn works from the current
        // angles.
        ot = transform;
        open = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void Use()
    {
        base.Use();
        // Each use turns 90 degrees about Y, so open then close returns to the start.
        if(open)
        {
            transform.eulerAngles = new Vector3(ot.eulerAngles.x, ot.eulerAngles.y-90, ot.eulerAngles.z);
            open = false;
            print("close");
        }
        else
        {
            transform.eulerAngles = new Vector3(ot.eulerAngles.x, ot.eulerAngles.y+90, ot.eulerAngles.z);
            open = true;
            print("open");
        }
    }

}
