/*
 * Gives UI buttons a physical press feel by playing shared, tagged sounds and moving one or two
 * child RectTransforms down on press and back up on release. Start puts the children in the
 * released pose. onBtnSelect and onBtnSelectError move them to the pressed pose and differ only in
 * the sound they play. onBtnRelease restores the released pose, and onBtnReleaseError simply
 * reuses it. The audio sources are looked up by tag once in Start, so every handler depends on
 * Start having run and on the scene containing objects with those tags and an AudioSource; if one
 * is missing, Start throws and the handlers later fail. playPopSound works on a single pop source
 * shared through its tag, separate from the press animation.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class btnSelectScript : MonoBehaviour
{
    /// <summary>
    /// Always moved on press and release.
    /// </summary>
    public Transform btnChild;
    /// <summary>
    /// Moved only when hasTwo is set and this reference is assigned; otherwise only btnChild moves.
    /// </summary>
    public Transform btnChildSecond;

    GameObject gameManager;

    AudioSource btnPressSound;
    AudioSource btnPressErrorSound;
    AudioSource btnReleaseSound;

    /// <summary>
    /// Kept as a GameObject; its AudioSource is fetched again on every playPopSound call.
    /// </summary>
    GameObject popSound;

    public bool hasTwo;

    // Use this for initialization
    void Start()
    {
        // The lookup by tag returns the same scene object for every button, so all buttons share
        // these sources.
        popSound = GameObject.FindGameObjectWithTag("popSound");

        btnPressSound = GameObject.FindGameObjectWithTag("btnPress").GetComponent<AudioSource>();
        btnPressErrorSound = GameObject.FindGameObjectWithTag("btnPressError").GetComponent<AudioSource>();
        btnReleaseSound = GameObject.FindGameObjectWithTag("btnRelease").GetComponent<AudioSource>();

        // Released pose: the second child sits at y 28.4 and the first at y 0.75. x is kept and z
        // is forced to 0.
        if (hasTwo && btnChildSecond != null)
        {
            btnChildSecond.GetComponent<RectTransform>().localPosition = new Vector3(btnChildSecond.GetComponent<RectTransform>().localPosition.x,
                                                                    28.4f, 0f);

            btnChild.GetComponent<RectTransform>().localPosition = new Vector3(btnChild.GetComponent<RectTransform>().localPosition.x,
                                                                         0.75f, 0f);
        }
        else
        {
            btnChild.GetComponent<RectTransform>().localPosition = new Vector3(btnChild.GetComponent<RectTransform>().localPosition.x,
                                                         0.75f, 0f);
        }
    }

    public void onBtnSelect()
    {
        btnPressSound.Play();
        if (hasTwo && btnChildSecond != null)
        {
            // Pressed pose: each child drops by exactly 3 units (28.4 to 25.4 and 0.75 to -2.25).
            // The positions are absolute, not offsets, so repeated presses never accumulate. Any
            // change here must stay matched with Start, onBtnSelectError and onBtnRelease.
            btnChildSecond.GetComponent<RectTransform>().localPosition = new Vector3(btnChildSecond.GetComponent<RectTransform>().localPosition.x,
                                                                    25.4f, 0f);

            btnChild.GetComponent<RectTransform>().localPosition = new Vector3(btnChild.GetComponent<RectTransform>().localPosition.x,
                                                                         -2.25f, 0f);
        }
        else
        {
            btnChild.GetComponent<RectTransform>().localPosition = new Vector3(btnChild.GetComponent<RectTransform>().localPosition.x,
                                                                         -2.25f, 0f);
        }
    }

    public void onBtnSelectError()
    {
        // Same motion as onBtnSelect; only the sound differs.
        btnPressErrorSound.Play();
        if (hasTwo && btnChildSecond != null)
        {
            btnChildSecond.GetComponent<RectTransform>().localPosition = new Vector3(btnChildSecond.GetComponent<RectTransform>().localPosition.x,
                                                                    25.4f, 0f);

            btnChild.GetComponent<RectTransform>().localPosition = new Vector3(btnChild.GetComponent<RectTransform>().localPosition.x,
                                                                         -2.25f, 0f);
        }
        else
        {
            btnChild.GetComponent<RectTransform>().localPosition = new Vector3(btnChild.GetComponent<RectTransform>().localPosition.x,
                                                                         -2.25f, 0f);
        }
    }

    public void onBtnRelease()
    {
        btnReleaseSound.Play();
        if (hasTwo && btnChildSecond != null)
        {
            // Restores exactly the values set in Start.
            btnChildSecond.GetComponent<RectTransform>().localPosition = new Vector3(btnChildSecond.GetComponent<RectTransform>().localPosition.x,
                                                                    28.4f, 0f);

            btnChild.GetComponent<RectTransform>().localPosition = new Vector3(btnChild.GetComponent<RectTransform>().localPosition.x,
                                                                         0.75f, 0f);

        }
        else
        {
            btnChild.GetComponent<RectTransform>().localPosition = new Vector3(btnChild.GetComponent<RectTransform>().localPosition.x,
                                                                         0.75f, 0f);

        }
    }

    public void onBtnReleaseError()
    {
        // An error press is released with the normal release sound and pose.
        onBtnRelease();
    }

    public void playPopSound(float pitch)
    {
        // The pitch stays set on the shared source, so it also applies to later plays by any other
        // button until it is changed again.
        popSound.GetComponent<AudioSource>().pitch = pitch;
        popSound.GetComponent<AudioSource>().Play();
    }
}
