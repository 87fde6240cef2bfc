using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Game Controller 
/// </summary>
public class GCScript : MonoBehaviour {

	public static float pontos = 0f; //Variavel publica para conseguir pegar pontos
	public float tempoLvl = 10; // Variavel para preencher o tempo maximo do level
	float timeLvl;//Context do tempo 
	public Text txtPoints; //Variavel para preencher referenciar o texto que a pontuação aparece
	public static int contLvl = 1; //Variavel de contagem de level
	public static int cont;  //Variavel para referenciar a quantidade de itens desativados com acerto 
	List<string> listaAcertos = new List<string>(); //Lista de acertos

	/// <summary>
	/// Fluxo de de preenchimento do iniciar de variaveis para o objeto de controle 
	/// </summary>
	void Awake()
	{
		// cont is static, so resetting it here is what stops the count carrying into a reloaded
		// level.
		cont = 0;
		timeLvl = tempoLvl; //preenche o contexto com o tempo 
	}

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		//Verfifica se todos os itens da Lista foi desativados e vai pro proximo level
		if (cont >= 3) {
			// Reloads the same scene; contLvl is static and survives the reload, which raises
			// difficulty and the level shown.
			SceneManager.LoadScene ("level1"); //Scena de level 
			contLvl ++;//Adiciona com contador de level 
		} if(timeLvl < 0) {//Caso o tempo seja zerado 
			// Past zero this only logs, every frame, and play continues.
			Debug.Log ("Game Over"); //Game Over no Debug

		} txtPoints.text = pontos.ToString();//Seta a string dos pontos com o flot 
		// The level clock runs faster each level: at level 3 it drops 0.3 per second, so tempoLvl
		// 10 ends in about 33 seconds.
		timeLvl -= Time.deltaTime*contLvl/10; //Seta o tempo*level para diminuir o tempo no context 
	}
}
