/*
 * Plays the attached AudioSource after the base Use.
 */
using UnityEngine;
public class CerealBox : Interactiable
{
    public override void Use()
    {
        base.Use();
        GetComponent<AudioSource>().Play();
    }
}
