using System.Collections.Generic;
using UnityEngine;

public class ObjectsSpawnScript : MonoBehaviour {

	/// <summary>
	/// Five x slots on a common y; positionObjects offsets some of them per child.
	/// </summary>
	Vector2[] spawns = new Vector2 [] { new Vector2(-140f,-68), new Vector2(-8f,-68), new Vector2(124f,-68), new Vector2(440,-68), new Vector2(572,-68)};
    //Context de vetores  de spawn

    List<int> usedValues; //Valores que vão ser guardos 
    List<string> namesSpawned; //Lista dos nomes dos spawnados
    public static List<string> toList; //Lista para entregar a UI para preencher os nomes

	int childrenIException; //Index das childrens
	Transform childrenTransform; //Transform de cada children

	void Awake()
	{
		namesSpawned = new List<string> (); //Inicializar lista
		toList = new List<string> (); //inicializar lista
        usedValues = new List<int>(); //Inicializar lista
        initFunc(); //Inicializar o fluxo
    }
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Function para iniciar o spawn
	/// </summary>
	public void initFunc()
	{
		//Adiciona os dois primeiros net listra de lixo 
		usedValues.Add (0);
		// Children 0 and 1 are always kept and never picked as random slots.
		usedValues.Add (1);

		//Criar laco para fazer os 5 objetos do level em cada spawn
		for (int i = 0; i < spawns.Length; i++) {
			
			//Pega um valor aleatorio ir aos dados da organização
			int childrenIndex = this.funcRandom (2, 7, usedValues);

			//Caso o numero recebido tenha entrado no singular e plural soma mais um 
			if ((childrenIndex == 2 && usedValues.Contains (6)) || (childrenIndex == 6 && usedValues.Contains(2) && i > 3)) {
				//Pega outro número
				while (childrenIndex == 2 || childrenIndex == 6) {
					childrenIndex = this.funcRandom (2, 7, usedValues);
				}
			}


			// Slot 2 never gets child 2 or 6.
			if (i != 2) {

				this.positionObjects (i, childrenIndex); //Aciona a função para posicionar os objetos 

				if (childrenIndex == 2 || childrenIndex == 6) {
					// Children 2 and 6 take up two slots, so the next slot is skipped.
					i++;
				}
			} else {
				//Caso seja o valor de meio pega um especifico para plural único
				while (childrenIndex == 2 || childrenIndex == 6) {
					childrenIndex = this.funcRandom (2, 7, usedValues);
				}

				positionObjects (i, childrenIndex);
			}


			//Adiciona os valores na lista de valores 
			usedValues.Add (childrenIndex);

		}

		//Caso nao seja um valor dentro do usedValues desativar o childrem 
		for (int i = 0; i < 7; i++) {
			// Expects at least seven children; GetChild throws otherwise.
			if (!usedValues.Contains (i))
				transform.GetChild (i).gameObject.SetActive (false);
			else {
				
				// Only children 0 to 3 can become list targets, so the list always draws from at
				// most four names.
				if(i < 4)
				{
				//Caso seja filho colocar na lista para pegar o nome quando for necessario 
					namesSpawned.Add (transform.GetChild (i).gameObject.name);

				}
			}
		}
		List<int> usedRandoms = new List<int> ();
		for (int i = 0; i < 3; i++) {
			// Picks three distinct names; namesSpawned needs at least three entries or this loop
			// never ends.
			int random = Random.Range (0, namesSpawned.Count);
			while (usedRandoms.Contains (random))
				random = Random.Range (0, namesSpawned.Count);

			usedRandoms.Add (random);
			toList.Add (namesSpawned [random]);
		}
	}

	/// <summary>
	/// Functiones que pega um numero aleatorio comparando com a lista de valores que não devem ser pegos 
	/// </summary>
	/// <param name="init">Valor inicial</param>
	/// <param name="fim">Valor final</param>
	/// <param name="valuesException">Lista de valore total</param>
	/// <returns></returns>
	private int funcRandom(int init, int fim, List<int> valuesException)
	{	
		//Pegar os valores aleatorios 
		int value = Random.Range (init, fim);
		//Caso seja algum valor especifico pegar outro aleatorio
		while(valuesException.Contains(value))
		    value = Random.Range (init, fim);
		//retorna o valor 
		return value;
	}

	/// <summary>
	/// Posiciona os objetos no transform certo
	/// </summary>
	/// <param name="i">Index do i</param>
	/// <param name="childrenIndex">Index do children</param>
	private void positionObjects(int i, int childrenIndex)
	{
		//Pegar o transform
		childrenTransform = transform.GetChild (childrenIndex);
		//caso seja os especifos 
		if (childrenIndex == 2) {
			//Passa o transform x pra direita 15 
			// Child 2 ignores the slot y and sits at y 0.
			childrenTransform.localPosition = new Vector2 (spawns [i].x + 15, 0);

		} else if (childrenIndex == 6) {
			//Passa o transform x pra direita 75 
			childrenTransform.localPosition = new Vector2 (spawns [i].x + 75, spawns [i].y);
		} else
			childrenTransform.localPosition = spawns [i]; //posiciona 
	}
}
