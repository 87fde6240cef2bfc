using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreenScript : MonoBehaviour
{
    // Update is called once per frame
    void Update()
    {
        // Starts a new coroutine every frame; the first to finish loads the scene and the rest end
        // with it.
        StartCoroutine(Splash());
    }

    /// <summary>
    /// Fluxo para o aparecimento da SplaceScreen
    /// </summary>
    /// <returns> Fluxo para passar o level porém, devagar </returns>
    IEnumerator Splash()
    {
        yield return new WaitForSeconds(3);

        // Three seconds after the first frame, the level loads and replaces the splash.
        SceneManager.LoadScene("level1", LoadSceneMode.Single);
    }
}
