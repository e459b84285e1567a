using UnityEngine;
using UnityEngine.UI;


public class sizeContents : MonoBehaviour
{

    /// <summary>
    /// Holds content objects. Update is empty, so nothing changes here.
    /// </summary>
    public GameObject[] content;

    // Update is called once per frame
    void Update()
    {

    }
}
