/*
 * Marks the key as collected for FinalDoor and hides it when used.
 */
using UnityEngine;

public class Keys : Interactiable
{
    public bool got;

    public override void Use()
    {
        base.Use();
        got = true;
        gameObject.SetActive(false);
    }
}
