/*
 * Ends the day through mainShit once the linked Keys are collected.
 */
using UnityEngine;

public class FinalDoor : Interactiable {

    public Keys k;
    public override void Use()
    {
        base.Use();
        if (k.got)
        {
            mainShit.EndDay();
        }
    }
}
