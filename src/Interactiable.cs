/*
 * Base for usable objects: Boy shows shitToSay and calls Use on E.
 */
using UnityEngine;

public class Interactiable : MonoBehaviour
{
    public Shit mainShit;
    public string shitToSay;

    public virtual void Start()
    {

    }

    void Update()
    {

    }

    public virtual void Use()
    {
       
    }
}
