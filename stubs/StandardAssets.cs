// Stand-in for Unity's Standard Assets: plain behaviours with the members that src/ calls.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class RigidbodyFirstPersonController : MonoBehaviour { }
}

namespace UnityStandardAssets.ImageEffects
{
    public class Blur : MonoBehaviour { }

    public class Twirl : MonoBehaviour
    {
        public float angle;
    }
}
