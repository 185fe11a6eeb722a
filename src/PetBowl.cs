/*
 * Shows the chewed mesh at start if Shit.daysStarvePet is positive; using the bowl plays a sound
 * and sets petFed.
 */
using UnityEngine;
public class PetBowl : Interactiable
{
    public Mesh chewed;
    public override void Start()
    {
       if(Shit.daysStarvePet>0)
        {
            GetComponent<MeshFilter>().mesh =  chewed;
            print("chewed");
        }
    }
    public override void Use()
    {
        GetComponent<AudioSource>().Play();
        mainShit.petFed = true;
    }
}
