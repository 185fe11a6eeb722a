using UnityEngine;
public class Toilet : Interactiable
{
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
        // Use only plays the sound.
        GetComponent<AudioSource>().Play();
    }
}
