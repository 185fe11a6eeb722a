using UnityEngine;

/// <summary>
/// Boy.Pickup uses the Rigidbody, so Unity adds one when this is attached.
/// </summary>
[RequireComponent(typeof(Rigidbody))]
public class Grabbable : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
}
