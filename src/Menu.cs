/*
 * Fades the image i out each frame until Go is called, then fades it back in and loads Day1 once
 * alpha passes 0.9.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;
public class Menu : MonoBehaviour
{
    public Image i;
    private bool start;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(start)
        {
            FadeIn();
        }
        else
        {
            FadeOut();
        }
    }

    public void LoadScene(string s)
    {
        SceneManager.LoadScene(s);
    }

    public void Go()
    {
        start = true;
    }
    void FadeOut()
    {
        Color color = i.color;
        color.a = Mathf.Lerp(i.color.a, 0, Time.deltaTime*1);
        i.color = color;
    }

    void FadeIn()
    {
        Color color = i.color;
        color.a = Mathf.Lerp(i.color.a, 1, Time.deltaTime*1);
        i.color = color;
        print("wow");
        // The Lerp never quite reaches 1, so a 0.9 threshold lets the load happen.
        if(i.color.a>.9f)
        {
            LoadScene("Day1");
        }
    }
}
