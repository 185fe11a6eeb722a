using UnityEngine;

public class Closet : Interactiable
{    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public override void Use()
    {
        // Use only plays the attached sound; state is unchanged.
        GetComponent<AudioSource>().Play();
    }
}
