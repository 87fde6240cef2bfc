// Faz o papel da engine: monta as cenas em código, como o inspector as ligaria, carrega-as e
// passa a entrada do jogador (comandos lidos da entrada padrão) aos scripts.
using System;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public static class Program {

	public const float passo = 0.125f; //Passo fixo de cada frame, em segundos
	//Aparelhos na ordem dos filhos do spawner; 2 e 6 ocupam dois lugares
	public static readonly string[] aparelhos = { "Geladeira", "Televisao", "Computador", "Ventilador", "Abajur", "Liquidificador", "Microondas" };

	/// <summary>
	/// Registra as cenas que os scripts carregam ou em que vivem
	/// </summary>
	public static void RegistrarCenas() {
		Engine.Register ("SplashScreen", () => new GameObject ("SplashScreen").AddComponent<SplashScreenScript> ());
		Engine.Register ("MenuPrincipal", () => new GameObject ("MenuPrincipal").AddComponent<MenuPrincipalController> ());
		Engine.Register ("Credits", () => new GameObject ("Credits"));
		Engine.Register ("level1", () => {
			new GameObject ("GC").AddComponent<GCScript> ().txtPoints = new GameObject ("Pontos").AddComponent<Text> ();
			GameObject spawner = new GameObject ("Aparelhos");
			spawner.AddComponent<ObjectsSpawnScript> ();
			for (int i = 0; i < aparelhos.Length; i++) {
				GameObject aparelho = new GameObject (aparelhos [i]);
				aparelho.transform.SetParent (spawner.transform);
				//A cena põe todos em y 60; o script move os escolhidos, nunca os filhos 0 e 1
				aparelho.transform.localPosition = new Vector2 (-300 + 600 * i, 60);
				GameObject barra = new GameObject ("LoadProgressbar");
				barra.transform.SetParent (aparelho.transform);
				AparelhosScript script = aparelho.AddComponent<AparelhosScript> ();
				script.LoadProgressbar = barra;
				script.fillImg = barra.AddComponent<RadialProgressBarScript> ().fillImg = barra.AddComponent<Image> ();
			}
			GameObject painel = new GameObject ("Lista");
			painel.AddComponent<Animator> ();
			Lista lista = painel.AddComponent<Lista> ();
			new GameObject ("ListaItens") { tag = "ListaItens" }.transform.SetParent (painel.transform);
			lista.txtLista = new Text[4];
			for (int i = 0; i < 4; i++) {
				GameObject item = new GameObject ("Item" + i);
				item.AddComponent<ItemDaLista> ();
				lista.txtLista [i] = item.AddComponent<Text> ();
			}
		});
	}

	public static void Main(string[] args) {
		RegistrarCenas ();
		Engine.Load (args.Length > 0 ? args [0] : "SplashScreen");
		Mostrar ();
		string linha;
		while ((linha = Console.ReadLine ()) != null) {
			Executar (linha);
			Mostrar ();
		}
	}

	/// <summary>
	/// esperar N | segurar NOME N | tocar | clicar Start | clicar Credits
	/// </summary>
	public static void Executar(string linha) {
		string[] p = linha.Trim ().Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (p.Length == 0)
			return;
		if (p [0] == "esperar") {
			Esperar (Segundos (p [1]));
		} else if (p [0] == "segurar") {
			//Um nome que não está na tela é como um clique no vazio
			GameObject aparelho = GameObject.Find (p [1]);
			aparelho?.SendMessage ("OnMouseDown");
			Esperar (Segundos (p [2]));
			aparelho?.SendMessage ("OnMouseUp");
		} else if (p [0] == "tocar") {
			//Como o event system: pointer down e depois up, no inicio de um frame
			GameObject painel = GameObject.Find ("Lista");
			PointerEventData dados = new PointerEventData ();
			painel?.GetComponent<IPointerDownHandler> ().OnPointerDown (dados);
			painel?.GetComponent<IPointerUpHandler> ().OnPointerUp (dados);
			Engine.Frame (passo);
		} else if (p [0] == "clicar") {
			MenuPrincipalController menu = GameObject.Find ("MenuPrincipal")?.GetComponent<MenuPrincipalController> ();
			if (menu != null && p [1] == "Start")
				menu.StartGame ();
			else if (menu != null && p [1] == "Credits")
				menu.Credits ();
			Engine.Frame (passo);
		} else {
			Console.WriteLine ("Comando desconhecido: " + linha);
		}
	}

	public static void Esperar(float segundos) {
		for (int i = 0; i < Math.Round (segundos / passo); i++)
			Engine.Frame (passo);
	}

	static float Segundos(string texto) => float.Parse (texto, CultureInfo.InvariantCulture);

	/// <summary>
	/// O que a tela mostra
	/// </summary>
	static void Mostrar() {
		Console.WriteLine ("Cena: " + Engine.cena);
		if (Engine.cena != "level1")
			return;
		GameObject painel = GameObject.Find ("Lista");
		Console.WriteLine ("Pontos: " + GameObject.Find ("Pontos").GetComponent<Text> ().text);
		Console.WriteLine ("Lista: " + string.Join (" | ", Array.ConvertAll (painel.GetComponent<Lista> ().txtLista, t => t.text))
			+ (painel.GetComponent<Animator> ().GetBool ("hide") ? " (escondida)" : ""));
		Transform spawner = GameObject.Find ("Aparelhos").transform;
		for (int i = 0; i < spawner.childCount; i++) {
			GameObject aparelho = spawner.GetChild (i).gameObject;
			AparelhosScript script = aparelho.GetComponent<AparelhosScript> ();
			if (aparelho.activeSelf)
				Console.WriteLine (string.Format (CultureInfo.InvariantCulture, "  {0} ({1}, {2}) barra {3} {4:0.00}", aparelho.name,
					aparelho.transform.localPosition.x, aparelho.transform.localPosition.y, script.LoadProgressbar.activeSelf ? "visivel" : "oculta", script.fillImg.fillAmount));
		}
	}
}
