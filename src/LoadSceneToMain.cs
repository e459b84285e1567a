/*
 * Gates entry to bootScene on a stored age. Start skips straight to bootScene once an age is
 * saved. Otherwise it hides gameNameObj so the age can be picked, and confirmButton saves the
 * slider value and continues.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LoadSceneToMain : MonoBehaviour
{
    public Slider sliderObject;

    public GameObject gameNameObj;
    // Use this for initialization
    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so a first run and a saved age of 0 both
        // stay on this screen.
        if (PlayerPrefs.GetInt("playerAge") == 0)
        {
            gameNameObj.SetActive(false);
        }
        else
        {
            gameNameObj.SetActive(true);
            Application.LoadLevel("bootScene");
        }
    }

    public void confirmButton()
    {
        gameNameObj.SetActive(true);
        // The cast truncates, so 12.9 is saved as 12.
        PlayerPrefs.SetInt("playerAge", (int)sliderObject.value);

        // Both branches load bootScene; only the log message differs.
        if (sliderObject.value < 13)
        {
            Debug.Log("player < 13 age, disable some services");
            Application.LoadLevel("bootScene");
        }
        else
        {
            Debug.Log("person is at least at an age of 13, continue");
            Application.LoadLevel("bootScene");
        }
    }
}
