/*
 * Drives the game through Program's scene builders and commands, the same path the console uses,
 * and checks scene changes, device placement, the list panel, scoring and game over. Each test
 * first resets the static score and level through Carregar. Engine.Load then clears the previous
 * scene's objects and coroutines. Time moves only through Esperar or Executar, in frames of
 * Program.passo (0.125 s), so every wait is rounded to whole frames.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

//Pontos, level, lista e cena são estáticos: os testes de uma classe correm um de cada vez
public class JogoTests {

	static void Carregar(string cena, int nivel = 1) {
		// Engine.Load clears objects but not these statics, so they are reset here before building
		// the scene.
		GCScript.pontos = 0;
		GCScript.contLvl = nivel;
		// Must run before Load, which looks up the scene by name and throws on an unregistered
		// one; re-registering only overwrites.
		Program.RegistrarCenas ();
		Engine.Load (cena);
	}

	/// <summary>
	/// Find skips inactive objects, so this throws when the name is not on screen.
	/// </summary>
	static string Texto(string nome) => GameObject.Find (nome).GetComponent<Text> ().text;

	static Text[] TextosDaLista() => GameObject.Find ("Lista").GetComponent<Lista> ().txtLista;

	[Fact]
	public void SplashDaLugarAoLevel1DepoisDe3Segundos() {
		Carregar ("SplashScreen");
		// 2.9 s rounds to 23 frames (2.875 s). The next 0.3 s adds 2 frames, reaching 3.125 s; the
		// scene change applies at the end of that frame.
		Program.Executar ("esperar 2.9");
		Assert.Equal ("SplashScreen", Engine.cena);
		Program.Executar ("esperar 0.3");
		Assert.Equal ("level1", Engine.cena);
	}

	[Fact]
	public void MenuLevaAoLevel1EAosCreditos() {
		Carregar ("MenuPrincipal");
		Program.Executar ("clicar Credits");
		Assert.Equal ("Credits", Engine.cena);
		Carregar ("MenuPrincipal");
		Program.Executar ("clicar Start");
		Assert.Equal ("level1", Engine.cena);
	}

	[Fact]
	public void Level1EscolheEPosicionaOsAparelhos() {
		// Repeats the load 200 times so that several different outcomes of each load are checked.
		for (int n = 0; n < 200; n++) {
			Carregar ("level1");
			Transform spawner = GameObject.Find ("Aparelhos").transform;
			Assert.True (spawner.GetChild (0).gameObject.activeSelf && spawner.GetChild (1).gameObject.activeSelf);
			//Os escolhidos saem da posição da cena (y 60) para um lugar; os outros ficam desativados
			for (int i = 2; i < 7; i++)
				Assert.Equal (spawner.GetChild (i).localPosition.y != 60, spawner.GetChild (i).gameObject.activeSelf);
			//O lugar 2 (x 124) nunca recebe o filho 2 (x + 15) nem o 6 (x + 75)
			Assert.NotEqual (139f, spawner.GetChild (2).localPosition.x);
			Assert.NotEqual (199f, spawner.GetChild (6).localPosition.x);
			Assert.Equal (3, ObjectsSpawnScript.toList.Distinct ().Count ());
			// Every chosen name must be an active object whose name is one of the first four
			// entries of aparelhos.
			foreach (string nome in ObjectsSpawnScript.toList)
				Assert.InRange (Array.IndexOf (Program.aparelhos, GameObject.Find (nome)?.name), 0, 3);
		}
	}

	[Fact]
	public void ListaMostraOsAlvosEscondeSeEAlternaNoToque() {
		Carregar ("level1", 2);
		// Start runs on the first frame, not in Load, so one frame is needed before the list has
		// text.
		Program.Esperar (Program.passo);
		Assert.Equal (new[] { "Level 2" }.Concat (ObjectsSpawnScript.toList), TextosDaLista ().Select (t => t.text));
		Transform itens = GameObject.FindGameObjectWithTag ("ListaItens").transform;
		Assert.All (TextosDaLista (), t => Assert.Same (itens, t.transform.parent));
		Animator animator = GameObject.Find ("Lista").GetComponent<Animator> ();
		// The list is still shown after 1.625 s in total and hidden after 1.875 s.
		Program.Esperar (1.5f);
		Assert.False (animator.GetBool ("hide"));
		Program.Esperar (0.25f);
		Assert.True (animator.GetBool ("hide"));
		Program.Executar ("tocar");
		Assert.False (animator.GetBool ("hide"));
	}

	[Fact]
	public void SegurarDesligaEPontua() {
		Carregar ("level1");
		Program.Esperar (Program.passo);
		GameObject alvo = GameObject.Find (ObjectsSpawnScript.toList [0]);
		AparelhosScript aparelho = alvo.GetComponent<AparelhosScript> ();
		alvo.SendMessage ("OnMouseDown");
		// 40 frames of holding leave the bar half filled.
		Program.Esperar (5);
		Assert.True (aparelho.LoadProgressbar.activeSelf);
		Assert.Equal (0.5f, aparelho.fillImg.fillAmount);
		alvo.SendMessage ("OnMouseUp");
		//Soltar antes do tempo não pontua e o progresso recomeça
		Program.Executar ("segurar " + alvo.name + " 6");
		// 0.6 after a 6 s hold means the earlier 5 s did not carry over; compared to 3 decimals.
		Assert.Equal (0.6f, aparelho.fillImg.fillAmount, 3);
		Assert.Equal (0f, GCScript.pontos);
		Program.Executar ("segurar " + alvo.name + " 10.5");
		Assert.Equal ("10", Texto ("Pontos"));
		Program.Executar ("segurar " + alvo.name + " 10.5");
		Assert.Equal (10f, GCScript.pontos);
		string outro = Program.aparelhos.First (n => GameObject.Find (n) != null && !ObjectsSpawnScript.toList.Contains (n));
		Program.Executar ("segurar " + outro + " 10.5");
		Assert.Equal (-5f, GCScript.pontos);
	}

	[Fact]
	public void TresAcertosRecarregamOLevel1UmLevelAcima() {
		Carregar ("level1");
		foreach (string nome in ObjectsSpawnScript.toList.ToArray ())
			Program.Executar ("segurar " + nome + " 10.5");
		// The reload at a higher level happens within this second of frames.
		Program.Esperar (1);
		Assert.Equal (2, GCScript.contLvl);
		Assert.Equal ("Level 2", TextosDaLista () [0].text);
		Assert.Equal ("30", Texto ("Pontos"));
	}

	[Fact]
	public void GameOverQuandoORelogioPassaDeZero() {
		TextWriter saida = Console.Out;
		StringWriter log = new StringWriter ();
		// Debug.Log writes to Console, so its output is captured here.
		Console.SetOut (log);
		try {
			//No level 10 o relógio de 10 s desce 1 por segundo
			Carregar ("level1", 10);
			// 76 frames (9.5 s), then 8 more reach 10.5 s.
			Program.Esperar (9.5f);
			Assert.DoesNotContain ("Game Over", log.ToString ());
			Program.Esperar (1);
			Assert.Contains ("Game Over", log.ToString ());
		} finally {
			Console.SetOut (saida);
		}
	}
}
