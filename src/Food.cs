using UnityEngine;
public class Food : Interactiable
{
    public AudioSource a;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Play goes through the separate AudioSource a, so it is not cut off when this object is
    /// disabled.
    /// </summary>
    public override void Use()
    {
        base.Use();
        a.Play();
        gameObject.SetActive(false);
    }
}
