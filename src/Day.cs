/*
 * Shows a full-screen image and text, then after two seconds fades both toward transparent each
 * frame.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Day : MonoBehaviour
{
    public Image i;
    public Text t;
    public string nextScene;
    Timer wait;
    
    void Start()
    {
        wait = new Timer(2);
    }


    void Update()
    {
        if(wait.Check())
        {
            FadeOut();
        }
    }


    void FadeOut()
    {
        Color color = i.color;
        // A Lerp by deltaTime each frame removes about that fraction of the remaining alpha, so
        // the fade slows and nears zero without reaching it.
        color.a = Mathf.Lerp(i.color.a, 0, Time.deltaTime * 1);
        i.color = color;

        Color textColor = t.color;
        textColor.a = Mathf.Lerp(t.color.a, 0, Time.deltaTime * 1);
        t.color = textColor;
    }

    void FadeIn()
    {
        Color color = i.color;
        color.a = Mathf.Lerp(i.color.a, 1, Time.deltaTime * 1);
        i.color = color;
        if (i.color.a > .9f)
        {
            LoadScene("Day1");
        }
    }

    public void LoadScene(string s)
    {
        SceneManager.LoadScene(nextScene);
    }
}
