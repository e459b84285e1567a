/*
 * Each frame, copies the age slider's value as a whole number into this object's Text, and toggles
 * two buttons: zero shows the error button and any positive value shows the normal button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GetAgeScript : MonoBehaviour
{
    public GameObject scrollcontent;
    public GameObject contentItem;
    public GameObject btnError;
    public GameObject btnNormal;

    public Slider sliderObject;

    private Text guitext;
    // Use this for initialization
    void Start()
    {

        // Needs a Text component on the same GameObject, or Update throws on every frame.
        guitext = GetComponent<Text>();
    }

    // Update is called once per frame
    void Update()
    {
        // "F0" rounds to no decimals, so 12.6 shows as "13".
        guitext.text = sliderObject.value.ToString("F0");

        if (sliderObject.value > 0)
        {
            btnError.SetActive(false);
            btnNormal.SetActive(true);
        }
        else
        {
            btnError.SetActive(true);
            btnNormal.SetActive(false);
        }
    }
}
