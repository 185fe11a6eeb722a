using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The day controller: counts the days and the days the pet went unfed, and ends the day.
/// </summary>
public class Shit : MonoBehaviour
{
    /// <summary>
    /// Static, so the counts survive scene loads, like Boy.totalPills.
    /// </summary>
    public static int day = 1;
    public static int daysStarvePet;
    public Boy boy;
    /// <summary>
    /// The scene the next day plays in, set in the Inspector.
    /// </summary>
    public string nextScene;
    /// <summary>
    /// Set by PetBowl.Use; a day that ends without it counts as a starved day.
    /// </summary>
    public bool petFed;

    public void EndDay()
    {
        day++;
        if (!petFed)
        {
            daysStarvePet++;
        }
        SceneManager.LoadScene(nextScene);
    }
}
