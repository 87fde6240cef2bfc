using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuPrincipalController : MonoBehaviour {

    //Fluxo quando acontece o click no start 
	public void StartGame() {
		// Starting a game does not reset the static score or level.
		SceneManager.LoadScene ("level1");
	}

    //Fluxo do body do click para os creditos 
	public void Credits()
	{
		SceneManager.LoadScene("Credits");
	}
}
