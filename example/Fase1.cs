// The host's part of the scene "fase 1", as Unity would load it: the objects the stage holds, with the real
// scripts, joined by tags and fields.
using UnityEngine;

/// <summary>
/// Builds the objects of stage "fase 1" by hand and wires the scripts on them to one another. Novo
/// and Caixa place each object and give it a box, Semente, Vidas and Salsicha build repeated
/// pieces, and Montar lays out the whole stage from left to right. Program calls Montar from
/// sceneLoaded, so the objects are made only once the previous scene's objects are gone. Montar
/// fills the static fields with the player, the data object, the life controller, the sausage enemy
/// and the buttons, which Program reads after every frame.
/// </summary>
public static class Fase1
{
	public static GameObject tomate;
	public static GameObject banco;
	public static GameObject controle;
	public static GameObject salsichaO;
	public static GameObject[] botoes;

	/// <summary>
	/// x and y are local to pai when one is given, so a child moves with its parent, and z is
	/// always 0.
	/// </summary>
	public static GameObject Novo(string nome, string tag, float x, float y, Transform pai = null)
	{
		var g = new GameObject(nome) { tag = tag };
		g.transform.parent = pai;
		g.transform.localPosition = new Vector3(x, y, 0);
		return g;
	}

	/// <summary>
	/// The size is in the object's own units, and gatilho makes a trigger that lets bodies pass
	/// through instead of blocking them.
	/// </summary>
	public static BoxCollider2D Caixa(GameObject g, float largura, float altura, bool gatilho = false)
	{
		var caixa = g.AddComponent<BoxCollider2D>();
		caixa.size = new Vector2(largura, altura);
		caixa.isTrigger = gatilho;
		return caixa;
	}

	/// <summary>
	/// Each sound source gets its own object, named "som " plus its tag, so it can be found by that
	/// tag.
	/// </summary>
	static AudioSource Som(string tag) => Novo("som " + tag, tag, 0, 0).AddComponent<AudioSource>();

	static GameObject Semente(float x)
	{
		// The box runs from y 0.25 to 0.75, just above the floor's top at 0, and as a trigger it
		// is not pushed or stood on.
		var semente = Novo("semente", "semente", x, 0.5f);
		Caixa(semente, 0.5f, 0.5f, true);
		semente.AddComponent<sementes>();
		return semente;
	}

	// An enemy's three life pips and its drop, which spawns a seed.
	public static void Vidas(GameObject inimigo, out GameObject[] tresvidas, out GameObject dropar)
	{
		tresvidas = new GameObject[3];
		// i = 0, 1, 2 gives x -0.3, 0 and 0.3, one unit above the enemy, as children that move
		// with it.
		for (int i = 0; i < 3; i++) tresvidas[i] = Novo("vida " + i, "Untagged", i * 0.3f - 0.3f, 1, inimigo.transform);
		dropar = Novo("dropar", "Untagged", 0, 0, inimigo.transform);
		// The drop starts hidden, and the seed built here at x 0 is handed to Host.Prefab, whose
		// result becomes droparsemente's template.
		dropar.SetActive(false);
		dropar.AddComponent<droparsemente>().semente = Host.Prefab(Semente(0));
	}

	public static GameObject Salsicha(float x)
	{
		// This local hides the static salsichaO field, which is set only in Montar from the
		// returned object.
		var salsichaO = Novo("salsicha", "Untagged", x, 0.8f);
		var salsicha = salsichaO.AddComponent<salsicha>();
		salsicha.animador = salsichaO.AddComponent<Animator>();
		salsicha.Body = salsichaO.transform;
		salsicha.espada = Novo("garfo", "Untagged", -0.5f, 0, salsichaO.transform).transform;
		var dano = salsichaO.AddComponent<danonasalsicha>();
		dano.salsichaO = salsichaO;
		dano.Animador = salsicha.animador;
		dano.sond = salsichaO.AddComponent<AudioSource>();
		dano.vida = 3;
		dano.distanciapraatacar = 1.5f;
		// The out arguments write straight into the danonasalsicha fields.
		Vidas(salsichaO, out dano.tresvidas, out dano.dropar);
		return salsichaO;
	}

	public static void Montar()
	{
		// All four data scripts share one object tagged "bancodedados", and Program reads three of
		// them from it.
		banco = Novo("banco", "bancodedados", 0, 0);
		banco.AddComponent<bancodedados>();
		banco.AddComponent<savegame>();
		banco.AddComponent<amigossalvos>();
		banco.AddComponent<calculodedano>();
		Novo("qualfase", "qualfase", 0, 0).AddComponent<Stage>().fasesint = 1;
		Novo("Main Camera", "MainCamera", 0, 2);
		// The floor is centred at x 40 and is 140 wide and 2 tall, so it spans x -30 to 110 with
		// its top at y 0.
		Caixa(Novo("chao", "cenario", 40, -1), 140, 2);
		Som("sondsemente");
		Som("audiosemente");
		Som("sondecura");

		var teclado = Novo("teclado", "Untagged", 0, 0);
		teclado.AddComponent<controletest>();
		botoes = new GameObject[6];
		string[] nomes = { "pular", "fogo", "raio", "agua", "besquerda", "bdireita" };
		for (int i = 0; i < 6; i++)
		{
			// Only the last two buttons get a tag, "besquerda" and "bdireita", taken from their
			// names.
			botoes[i] = Novo("botao " + nomes[i], i < 4 ? "Untagged" : nomes[i], 0, 0);
			botoes[i].AddComponent<button>();
		}

		// At y 0.8 with a 1.6-tall box, the tomato's bottom edge sits at y 0, on the floor's top.
		tomate = Novo("tomate", "Player", 0, 0.8f);
		var corpo = tomate.AddComponent<Rigidbody2D>();
		corpo.mass = 1.5f;
		corpo.gravityScale = 8;
		corpo.drag = 5;
		Caixa(tomate, 1, 1.6f);
		var animador = tomate.AddComponent<Animator>();
		var pes = new Transform[5];
		float[,] pontos = { { 0, -0.6f }, { 0, 0 }, { 0, 0.6f }, { -0.4f, -0.7f }, { 0.4f, -0.7f } };
		// The five points go up the middle at y -0.6, 0 and 0.6, then sit at x -0.4 and 0.4 at y
		// -0.7. pes[0] to pes[4] fill pes to pes5 in that order.
		for (int i = 0; i < 5; i++) pes[i] = Novo("pes" + (i + 1), "Untagged", pontos[i, 0], pontos[i, 1], tomate.transform).transform;
		var espada = Novo("espada", "espada", 0.8f, 0, tomate.transform);

		var mover = tomate.AddComponent<movertomate>();
		mover.pes = pes[0]; mover.pes2 = pes[1]; mover.pes3 = pes[2]; mover.pes4 = pes[3]; mover.pes5 = pes[4];
		mover.sondpulo = tomate.AddComponent<AudioSource>();
		mover.Sataque1 = tomate.AddComponent<AudioSource>();
		mover.ataque2 = tomate.AddComponent<AudioSource>();
		mover.ataque3 = tomate.AddComponent<AudioSource>();
		mover.sondedor = tomate.AddComponent<AudioSource>();
		mover.tomate = corpo;
		mover.Animador = animador;
		mover.tomateninja = tomate;
		// The first four buttons go to movertomate and the last two to moverlateral. Each touch
		// and tecla array has one slot per button or key object, and the same teclado object fills
		// every key slot.
		mover.botao = new[] { botoes[0], botoes[1], botoes[2], botoes[3] };
		mover.touch = new bool[4];
		mover.teclaob = new[] { teclado, teclado, teclado, teclado };
		mover.tecla = new bool[4];

		var lateral = tomate.AddComponent<moverlateral>();
		// moverlateral takes only the first four points, leaving out pes5.
		lateral.pes = pes[0]; lateral.pes2 = pes[1]; lateral.pes3 = pes[2]; lateral.pes4 = pes[3];
		lateral.Spassos = tomate.AddComponent<AudioSource>();
		lateral.tomate = corpo;
		lateral.Animador = animador;
		lateral.tomateninja = tomate;
		lateral.touchob = new[] { botoes[4], botoes[5] };
		lateral.touch = new bool[2];
		lateral.teclaob = new[] { teclado, teclado };
		lateral.tecla = new bool[2];

		controle = Novo("controle de vida", "GameController", 0, 0);
		controle.AddComponent<controledevida>().barradevida = Novo("barra de vida", "Untagged", 0, 0, controle.transform);

		var morte = Novo("morte", "morte", 0, -10);
		var fim = morte.AddComponent<GameOverHandler>();
		fim.fimdejogo = Novo("fim de jogo", "Untagged", 0, 0);
		fim.fimdejogo.SetActive(false);
		fim.sommorte = morte.AddComponent<AudioSource>();
		Novo("Respawn", "Respawn", 0, 0).AddComponent<voutaraomenuinicial>();

		// The pickups are two seeds at x 5 and 7 and a red seed at x 10, each with the same
		// trigger box.
		Semente(5);
		Semente(7);
		var poder = Novo("semente vermelha", "svermelho", 10, 0.5f);
		Caixa(poder, 0.5f, 0.5f, true);
		poder.AddComponent<sementedopoder>();

		var serra = Novo("serra", "Untagged", 20, 2.5f).AddComponent<serradano>();
		serra.tomate = tomate.transform;
		serra.alvo = tomate;
		serra.sond = serra.gameObject.AddComponent<AudioSource>();

		// The sausage is placed at x 35 and is kept in the static field that Program reads each
		// frame.
		salsichaO = Salsicha(35);

		var cenoura = Novo("cenoura", "Untagged", 45, 0.8f).AddComponent<CarrotRescue>();
		cenoura.Animador = cenoura.gameObject.AddComponent<Animator>();
		cenoura.sond = cenoura.gameObject.AddComponent<AudioSource>();
		// The carrot is given the tomato's sword child, not an object of its own.
		cenoura.espada = espada.transform;

		var estagio = Novo("fim da fase", "Finish", 60, 5).AddComponent<estagiocompleto>();
		estagio.MovingTransform = Novo("tela de fim", "Untagged", 0, 0).transform;
		estagio.carregando = Novo("carregando", "Untagged", 0, 0);
		estagio.carregando.SetActive(false);
		// passagem at x 57 is linked to the stage-end object at x 60 and becomes the pineapple's
		// canopassar.
		var passagem = Novo("passagem", "Untagged", 57, 0.8f).AddComponent<fimdafase>();
		passagem.alvo = tomate.transform;
		passagem.estagio = estagio.gameObject;
		passagem.sond = passagem.gameObject.AddComponent<AudioSource>();
		var abacaxi = Novo("abacaxi", "Untagged", 55, 0.8f).AddComponent<salvarabacaxi>();
		abacaxi.alvo = tomate.transform;
		abacaxi.Animador = abacaxi.gameObject.AddComponent<Animator>();
		abacaxi.sond = abacaxi.gameObject.AddComponent<AudioSource>();
		abacaxi.canopassar = passagem.gameObject;
	}
}
