using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Classe que sera aplicada a todos os objetos, funcionalid. 
/// </summary>
public class AparelhosScript : MonoBehaviour {

	public GameObject LoadProgressbar; //Pegar o Prefabrica do objeto "LoadPregressbar" 
	public Image fillImg;//Variavel publica para chamar a partição 
	bool flagPressed;//Flag para saber se o objeto foi pressionado
	bool flagPluged; // Flag para saber se o objeto foi desconectado
	float time; //Time responsavel pela partição 
	public float timeAmt = 10; //Quantidade de tempo até a partição 
	public float speed = 1; //Velocidade do preenchimento da partição 

	/// <summary>
	/// Fluxo de inicialização do objeto 
	/// </summary>
	void Awake()
	{
		flagPressed = false;
		// Starts plugged in so the first complete hold can score.
		flagPluged = true;
		time = 0;
	}

	// Use this for initialization
	void Start () {
		LoadProgressbar.SetActive (flagPressed);
	}
	
	// Update is called once per frame
	void Update () {
		//Função de verificação caso o mouse tenha soltado ou pressionado
		if (flagPressed && flagPluged) {
			LoadProgressbar.SetActive (flagPressed);//Ativa a partição
		} else {
			LoadProgressbar.SetActive(false);//Destivar a partição 
		}
        //função para preencher a partição
		if (time < timeAmt && flagPressed && flagPluged) {
			// With the defaults (timeAmt 10, speed 1) a full hold lasts ten seconds; speed scales
			// that down.
			time += speed*Time.deltaTime; //Tempo recebe o contador de tempo menos a velocidade 
			fillImg.fillAmount = time / timeAmt;//Especificar que preenche a partição aos poucos 
		} else if (time >= timeAmt ) {//Caso não seja pressionado 
			//Verificar se na lista exisete o objeto especifico que foi desligado
			if(ObjectsSpawnScript.toList.Contains (this.gameObject.name) && flagPluged)
			{
				// A right appliance earns 10 and counts toward the three needed for the next
				// level.
				GCScript.pontos += 10f; //Adiciona os pontos
				GCScript.cont ++; //Adiciona o contador de acertos
				Debug.Log ("Pontos" + GCScript.pontos);//Mostra no Debug a quantidade de pontos
			} 
            else if(!ObjectsSpawnScript.toList.Contains(this.gameObject.name) && flagPluged)
			{
				// A wrong one costs 15, so the score can go negative.
				GCScript.pontos -= 15f;//Retira os pontos
				Debug.Log ("Pontos" + GCScript.pontos); //Mostra no Debug a quantidade de pontos
			}
			// Clearing the flag makes scoring run once per appliance; afterwards the bar stays
			// hidden and later presses do nothing.
			flagPluged = false;  //Coloca ele para ser desligado e não aparecer mais o partição 
		} 
	}

	//Função para caso verifcar se o objeto foi clicado 
	void OnMouseDown()
	{
		flagPressed = true;
	}

    //Função para caso verifcar se o objeto foi clicado e soltado
	void OnMouseUp()
	{
		flagPressed = false;
		// Releasing early resets progress, so the hold must be unbroken to score.
		time = 0;
	}
}
