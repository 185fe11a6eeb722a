/*
 * Runs the player each frame: pill-driven camera effects, a 2-unit look ray from the main camera,
 * left click to pick up or drop a Grabbable, and E to Use an Interactiable whose shitToSay is
 * shown in e.
 */
using UnityEngine;
using UnityStandardAssets.Characters.FirstPerson;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityEngine.EventSystems;


public class Boy : MonoBehaviour
{
    public Shit shitController;
    public Text e;
    public float distance;
    public float smooth;
    private Timer depTimer;
    public bool dep=true;
    public bool blur;
    public bool jerk;
    private Timer jerkTimer;
    public bool shake;
    public bool drunk;
    /// <summary>
    /// Static, so the count is shared by all Boy instances and kept across scene loads.
    /// </summary>
    public static int totalPills;
    public int currentPills;
    private bool carrying;
    private GameObject carried;
    private float rate;

    // Use this for initialization
    void Start()
    {
        // After one second without input the slump begins, and the first jerk waits two seconds.
        depTimer = new Timer(1);
        jerkTimer = new Timer(2);
    }

    // Update is called once per frame
    void Update()
    {
        Debug.DrawLine(Camera.main.transform.position, Camera.main.transform.position + Camera.main.transform.forward, Color.black, 1);
        Effects();

        //Raycast stuff
        RaycastHit hit;
        // hit is only valid when spotted is true, and nothing beyond 2 units counts as looked at.
        bool spotted = Physics.Raycast(Camera.main.transform.position, Camera.main.transform.forward, out hit, 2);
        // moving stuff
        if (carrying)
        {
            Carry();
            print("carrying");
        }

        //interactable stuff
        if (Input.GetMouseButtonDown(0))
        {
            // While carrying, a click always drops, whatever the ray hits.
            if (carrying)
            {
                Drop();
            }
            else if(spotted)
            {
                if (hit.transform.GetComponent<Grabbable>() != null)
                {
                    Pickup(hit.transform.gameObject);
                }
            }

        }
        // The prompt is hidden unless the ray hits an Interactiable.
        if (spotted)
        {
            if(hit.transform.GetComponent<Interactiable>() != null)
            {
                e.gameObject.SetActive(true);
                e.text = hit.transform.GetComponent<Interactiable>().shitToSay;

                if (Input.GetKeyDown("e"))
                {
                    hit.transform.GetComponent<Interactiable>().Use();
                }
            }
            else
            {
                e.gameObject.SetActive(false);
            }
        }
        else
        {
            e.gameObject.SetActive(false);
        }
    }

    void Effects()
    {
        // Integer division: with 7 pills on day 3, 7/2 is 3, so blur (3 > 2) is on and drunk (3 >
        // 3) is off; with 0 pills, jerk (0 < 1) and shake (0 < 2) are on. Blur and shake are never
        // on together.
        if (totalPills / 2 > Shit.day-1)
        {
            blur = true;
        }
        else
        {
            blur = false;
        }

        if (totalPills / 2 > Shit.day )
        {
            drunk = true;
        }
        else
        {
            drunk = false;
        }

        if (totalPills / 2 < Shit.day - 2)
        {
            jerk = true;
        }
        else
        {
            jerk = false;
        }

        if (totalPills / 2 < Shit.day - 1)
        {
            shake = true;
        }
        else
        {
            shake = false;
        }

        if(dep)
        {
            // Check stays true until Reset, so the pitch keeps easing toward 60 degrees and
            // movement stays off until any key or mouse motion restores it.
            if(depTimer.Check())
            {
                Camera.main.transform.eulerAngles = new Vector3(Mathf.LerpAngle(Camera.main.transform.eulerAngles.x, 60, Time.deltaTime * .25f), Camera.main.transform.eulerAngles.y, Camera.main.transform.eulerAngles.z);
                GetComponent<RigidbodyFirstPersonController>().enabled = false;
            }
            if (Input.anyKey == true || Input.GetAxis("Mouse X") != 0 || Input.GetAxis("Mouse Y") != 0)
            {
                GetComponent<RigidbodyFirstPersonController>().enabled = true;
                depTimer.Reset();
            }
        }

        //Camera effects
        if (blur == true)
        {
            Camera.main.GetComponent<Blur>().enabled =  true;
        }
        else
        {
            Camera.main.GetComponent<Blur>().enabled = false;
        }
        if (drunk == true)
        {
            Camera.main.GetComponent<Twirl>().enabled = true;
            // rate grows by 0.1 per frame, so the angle swings between -50 and 50 about every 63
            // frames.
            Camera.main.GetComponent<Twirl>().angle = Mathf.Sin(rate)*50;
            rate += .1f;
        }
        else
        {
            Camera.main.GetComponent<Twirl>().enabled = false;
        }
        if(jerk==true && jerkTimer.Check())
        {
            Camera.main.transform.eulerAngles = new Vector3(Mathf.LerpAngle(Camera.main.transform.eulerAngles.x, Random.Range(60,0), Time.deltaTime*10), Mathf.LerpAngle(Camera.main.transform.eulerAngles.y, Random.Range(-10,10), Time.deltaTime * 10), Camera.main.transform.eulerAngles.z);
            // A fresh random 0.5 to 3 second timer spaces the jerks irregularly, while shake does
            // the same nudge every frame.
            jerkTimer = new Timer(Random.Range(.5f,3));
        }
        if(shake == true)
        {
            Camera.main.transform.eulerAngles = new Vector3(Mathf.LerpAngle(Camera.main.transform.eulerAngles.x, Random.Range(60,0), Time.deltaTime*10), Mathf.LerpAngle(Camera.main.transform.eulerAngles.y, Random.Range(-10,10), Time.deltaTime * 10), Camera.main.transform.eulerAngles.z);
        }
       
    }

    //move furniture
    void Pickup(GameObject o)
    {
        // Without gravity the object is not pulled against the easing in Carry, and Drop turns
        // gravity back on.
        o.GetComponent<Rigidbody>().useGravity = false;
        carried = o;
        carrying = true;
    }

    void Drop()
    {
        carried.GetComponent<Rigidbody>().useGravity = true;
        carried = null;
        carrying = false;
    }

    void Carry()
    {
        // Closes deltaTime*smooth of the gap to the point distance units ahead each frame; smooth
        // 10 at 60 fps closes about a sixth of it.
        carried.transform.position = Vector3.Lerp(carried.transform.position, Camera.main.transform.position + Camera.main.transform.forward * distance, Time.deltaTime * smooth);
    }
}
