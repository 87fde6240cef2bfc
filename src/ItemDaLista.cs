using UnityEngine;

/// <summary>
/// Each list item moves itself under the object tagged "ListaItens"; without that tag the lookup
/// returns null and SetParent throws.
/// </summary>
public class ItemDaLista : MonoBehaviour {


    /// <summary>
    /// Fluxo de inicialização. Ela serve para associar o prefabrica da lista de item no pai da lista de itens 
    /// </summary>
	void Awake () {

        //Caçar o prefabrica da lista de itens
		GameObject listaItens =  GameObject.FindGameObjectWithTag ("ListaItens");
        //Estabebelece o a lista como pai da lista do prefabrica 
		this.transform.SetParent (listaItens.transform);
	}
}
