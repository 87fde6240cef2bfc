using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Lista : MonoBehaviour , IPointerDownHandler, IPointerUpHandler {

	private Animator animator; //Variavel de animação 
	public Text[] txtLista; //Variavel para chamar o txt
	private bool isHide; // Flag de se esta escondida ou aparecendo
	public float timeList = 1.5f; // Variavel publica do tempo para aparecer sem o click
	private float timel; // Context do timeList
	private bool flagInit; // Flag para verificar se ele aconteceu a primeira função de aparecer

	// Use this for initialization
	void Awake () {
		flagInit = true;
	}

	/// <summary>
	/// Reads toList in Start, relying on ObjectsSpawnScript.Awake having filled it with at least
	/// three names first.
	/// </summary>
	void Start () {
		//Pegar o animatior
		animator = GetComponent<Animator> ();
		//Preenche o timel com o timeList
		timel = timeList;
		//Preenchimento dos textos da lista com os nomes do level e os neimes dos itens 
		txtLista [0].text = "Level " + GCScript.contLvl;
		txtLista [1].text = ObjectsSpawnScript.toList[0];

		txtLista [2].text = ObjectsSpawnScript.toList[1];
	
		txtLista [3].text = ObjectsSpawnScript.toList[2];
	}
	
	// Update is called once per frame
	void Update () {
		// The bool is only pushed outside transitions, so a tap during an animation applies once
		// it ends.
		if (!animator.IsInTransition (0)) 
		{
			//Verficar se esta acontecendo alguma animação 
			animator.SetBool ("hide", isHide); //Colocar o bool de hide para true
		}
		//Caso o tempo tenha zerado e foi a tentativa de acionar o aparecimento 
		if (timel < 0 && flagInit) {
			// Auto-hides once after timeList seconds; flagInit stops it repeating.
			isHide = true;
			flagInit = false;
		}
		timel -= Time.deltaTime; //Preenchimento do context do timel
	}

	//Verificar se o object foi pressionado
	public void OnPointerDown(PointerEventData eventData)
	{
		

	}

	//Verificar se o object foi soltado 
	public void OnPointerUp(PointerEventData eventData)
	{
        //Modificar a flag 
		isHide = !isHide;
	}

}
