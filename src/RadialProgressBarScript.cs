using UnityEngine;
using UnityEngine.UI; 

public class RadialProgressBarScript : MonoBehaviour {

	//Varaivel para pegar a referencia da particção 
	public Image fillImg; 
	// Use this for initialization
	void Start () {
		// Overwrites any inspector value with the Image on this object.
		fillImg = GetComponent<Image>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
