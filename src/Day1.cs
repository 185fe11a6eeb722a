using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The text fields are only held here; Day1 adds no behaviour to Shit.
/// </summary>
public class Day1 : Shit
{
    public Text text_shit;
    public Text text_consume;
    public Text text_meds;
    public Text text_cleanSelf;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

   

}
