using UnityEngine;
public class Bathtub : Interactiable
{
    
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Plays this object's AudioSource; a missing AudioSource throws here.
    /// </summary>
    public override void Use()
    {
        GetComponent<AudioSource>().Play();
    }



}
