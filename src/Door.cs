/*
 * Toggles a door by turning it 90 degrees about its y axis each time it is used.
 */
using UnityEngine;
public class Door : Interactiable
{
    private bool open = false;
    // Use this for initialization
    void Start()
    {
        open = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void Use()
    {
        base.Use();
        // Start sets open to false, so the starting pose counts as closed; opening turns +90 and
        // closing turns -90.
        if(open)
        {
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y-90, transform.eulerAngles.z);
            open = false;
            print("close");
        }
        else
        {
            transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y+90, transform.eulerAngles.z);
            open = true;
            print("open");
        }
    }

}
