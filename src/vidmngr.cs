/*
 * On the first load of this scene in a run, shows the second camera with the canvas hidden for six
 * seconds, then swaps them back and sets the static flag, so later loads show the canvas at once.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class vidmngr : MonoBehaviour
{
	public GameObject mainCanvas;
	public GameObject maincam;
    /// <summary>
    /// Static, so it keeps its value across scene reloads until the application restarts.
    /// </summary>
    public static bool vid = false;
    // Start is called before the first frame update
    IEnumerator Start()
    {
        if (vid == false)
        {
            mainCanvas.gameObject.SetActive(false);
            maincam.gameObject.SetActive(true);
            // Start is a coroutine, so this wait pauses only this method.
            yield return new WaitForSeconds(6);
            mainCanvas.gameObject.SetActive(true);
            maincam.gameObject.SetActive(false);
            vid = true;
        }
        else if (vid == true)
        {
            mainCanvas.gameObject.SetActive(true);
            maincam.gameObject.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
    }
}
