/*
 * Resets the controller's rate-us limit counter when shown; rating increments a saved "ratedCount"
 * and opens the store page, while declining decrements the limit and switches to screen 0.
 */
using UnityEngine;
using UnityEngine.Analytics;

public class RateUsScreen : MonoBehaviour
{

    private void  OnEnable()
    {
        Singleton<GameController>.Instance.rateUsLimitCount = 0;

    }

    void Start()
    {

    }
    public void RateUsPressed()
    {
       
        // A missing key reads as 0, so the first rating stores 1.
        int rated = PlayerPrefs.GetInt("ratedCount", 0);
        rated++;
        PlayerPrefs.SetInt("ratedCount", rated);

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.examplegames.elite.military.modern.war");

    }

    public void NoPressed()
    {
        Singleton<GameController>.Instance.rateUsLimitCount--;
        FindObjectOfType<UIScreensHandler>().setScreen(0);
    }
  
}
