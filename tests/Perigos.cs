// Health and hazards.
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Perigos : Cena
{
	[Fact]
	public void Serra_tira_2_a_cada_meio_segundo_no_alcance_e_a_dor_passa_em_0_4s()
	{
		// Montar(17) starts the tomato in the saw's reach, so 2 lives are gone at once (10 → 8)
		// and dor is set.
		Montar(17);
		Assert.Equal(8, Vida);
		Assert.True(Mover.dor);
		Host.Step();
		Assert.True(Fase1.tomate.GetComponent<Animator>().GetBool("dor"));
		// Still 8 at 0.4 s, 6 at 0.5 s: 2 every half second.
		Host.Run(0.4f);
		Assert.Equal(8, Vida);
		Host.Run(0.1f);
		Assert.Equal(6, Vida);
		// At x 0 it is out of reach: life stays 6, the pain is over, and the bar's scale is 6/10 =
		// 0.6.
		Fase1.tomate.transform.position = new Vector3(0, 0.8f, 0);
		Host.Run(1);
		Assert.Equal(6, Vida);
		Assert.False(Mover.dor || Fase1.tomate.GetComponent<Animator>().GetBool("dor"));
		Assert.True(Mover.sondedor.plays > 0);
		Assert.Equal(0.6f, Fase1.controle.GetComponent<controledevida>().barradevida.transform.localScale.x, 3);
	}

	[Fact]
	public void Vida_limitada_a_10_barra_pela_tabela_e_zero_chama_o_fim()
	{
		Montar();
		var vida = Fase1.controle.GetComponent<controledevida>();
		var barra = vida.barradevida.transform;
		// 15 is clamped to 10. For each life value the bar's scale is p/10 and its x comes from a
		// fixed table, read after two steps.
		vida.pvida = 15;
		Host.Step();
		Assert.Equal(10, vida.pvida);
		foreach (var (p, x) in new[] { (9f, -240f), (5f, -300f), (1f, -360f), (10f, -230f) })
		{
			vida.pvida = p;
			Host.Step();
			Host.Step();
			Assert.Equal(p / 10, barra.localScale.x, 3);
			Assert.Equal(x, barra.localPosition.x);
		}
		// At 0 the bar has scale 0 and x −1.05, and zerarvida is set on the end handler.
		vida.pvida = 0;
		Host.Step();
		Host.Step();
		Assert.Equal(0, barra.localScale.x);
		Assert.Equal(-1.05f, barra.localPosition.x, 3);
		Assert.True(GameObject.FindWithTag("morte").GetComponent<GameOverHandler>().zerarvida);
	}

	[Theory]
	[InlineData("PistonTrap", true, 5)]
	[InlineData("PistonTrap", false, 0)]
	[InlineData("pistao", true, 10)]
	[InlineData("pistao", false, 0)]
	[InlineData("caixasobdesse", true, 5)]
	[InlineData("caixasobdesse", false, 0)]
	[InlineData("estacadegelo", true, 1)]
	[InlineData("ponta", true, 2)]
	[InlineData("ataquedasalsicha", true, 1)]
	[InlineData("armadilha", true, 1)]
	[InlineData("latinha", true, 1)]
	[InlineData("serradanohorizon", true, 2)]
	[InlineData("FireAttack", true, 1)]
	[InlineData("facas", true, 2)]
	[InlineData("ataquegarra", true, 3)]
	[InlineData("torrar", true, 1)]
	[InlineData("colisaoobjeto", true, 1)]
	public void Cada_perigo_tira_sua_parte_so_na_sua_condicao(string nome, bool dentro, int perda)
	{
		// Each hazard is built beside the tomato, then lowered by 3 onto it and run for its own
		// time. Pain is expected on any loss except from armadilha and latinha.
		Montar();
		var (perigo, segundos) = Perigo(nome, dentro);
		Host.Step();
		perigo.transform.position += new Vector3(0, -3, 0);
		Host.Run(segundos);
		Assert.Equal(10 - perda, Vida);
		Assert.Equal(perda > 0 && nome != "armadilha" && nome != "latinha", Mover.dor);
		if (perigo is facas faca) Assert.Equal(1, faca.sond.plays);
	}

	[Theory]
	[InlineData(true, "fim de jogo")]
	[InlineData(false, "fase 1")]
	public void Latinha_na_cabeca_acaba_o_jogo(bool naCabeca, string cena)
	{
		// A can landing on its own latinha point loads "fim de jogo"; with that point at (100, 0)
		// instead, the scene stays "fase 1".
		Host.Open("fase 1");
		Montar();
		var lata = NaCabeca<destruirlatinha>("lata");
		lata.latinha = naCabeca ? lata.transform : Objeto("abaixo", 100, 0).transform;
		Host.Step();
		lata.transform.position += new Vector3(0, -3, 0);
		Host.Step();
		Assert.Equal(cena, SceneManager.GetActiveScene().name);
	}

	/// <summary>
	/// A point at the tomato's x and dy above it.
	/// </summary>
	static Transform Ponto(float dy = 0) => Objeto("ponto", Posicao.x, Posicao.y + dy).transform;
	/// <summary>
	/// A body far below, at y −50, away from the tomato.
	/// </summary>
	static Rigidbody2D Corpo() => Objeto("corpo", 0, -50).AddComponent<Rigidbody2D>();

	/// <summary>
	/// Builds the named hazard and returns it with the seconds to run. For pistao and
	/// caixasobdesse, dentro puts the bottom point 1 above the tomato and otherwise 1 below.
	/// </summary>
	static (Component, float) Perigo(string nome, bool dentro)
	{
		GameObject tomate = Fase1.tomate, controle = Fase1.controle;
		var t = tomate.transform;
		switch (nome)
		{
			case "PistonTrap":
				var a = NaCabeca<PistonTrap>(nome);
				a.pistao = Corpo().gameObject; a.pontobaixo = Ponto(1); a.tomate = t; a.hpcontro = controle; a.alvo = tomate;
				// Outside: under it once, then its bottom as low as the tomato.
				if (!dentro) { Host.Step(); a.pontobaixo.position += new Vector3(0, -1, 0); }
				return (a, 0.02f);
			case "pistao":
				var b = NaCabeca<pistao>(nome);
				b.PistonBody = Corpo().gameObject; b.pontobaixo = Ponto(dentro ? 1 : -1); b.tomate = t; b.alvo = tomate;
				return (b, 0.02f);
			case "caixasobdesse":
				var c = NaCabeca<caixasobdesse>(nome);
				c.caixa = Corpo().gameObject; c.ponto = Ponto(0.91f); c.pontobaixo = Ponto(dentro ? 1 : -1); c.tomate = t; c.hpcontro = controle; c.alvo = tomate;
				return (c, 0.02f);
			case "estacadegelo":
				var d = NaCabeca<estacadegelo>(nome);
				d.estaca = Corpo().gameObject; d.animador = d.gameObject.AddComponent<Animator>(); d.sond = d.gameObject.AddComponent<AudioSource>();
				return (d, 0.02f);
			case "ponta":
				return (NaCabeca<ponta>(nome), 0.02f);
			case "ataquedasalsicha":
				var e = NaCabeca<ataquedasalsicha>(nome);
				e.animador = e.gameObject.AddComponent<Animator>(); e.espada = e.alvo = t; e.hpcomtro = controle;
				e.ataquep1 = Ponto(); e.ataquep2 = Ponto(); e.ataquep3 = Ponto();
				return (e, 0.02f);
			case "armadilha":
			case "latinha":
				// armadilha and latinha get no hazard script, only an Animator and their name as
				// the tag.
				var f = NaCabeca<Animator>(nome);
				f.tag = nome;
				return (f, 0.02f);
			case "serradanohorizon":
				var g = NaCabeca<serradanohorizon>(nome);
				g.ponto1 = g.ponto2 = Ponto(0.91f); g.alvo = tomate; g.tomate = t; g.tomatergb = tomate.GetComponent<Rigidbody2D>();
				return (g, 0.3f);
			case "FireAttack":
				var h = Novo<FireAttack>(nome);
				h.corte = Ponto(); h.tomat = t; h.Animador = h.gameObject.AddComponent<Animator>();
				return (h, 0.35f);
			case "facas":
				var i = Novo<facas>(nome);
				i.corte = Ponto(); i.tomat = t; i.Animador = i.gameObject.AddComponent<Animator>(); i.sond = i.gameObject.AddComponent<AudioSource>();
				return (i, 2.35f);
			case "ataquegarra":
				var j = Novo<ataquegarra>(nome, Posicao.x, Posicao.y + 3);
				j.tomate = t; j.braco = Objeto("braco"); j.animacao = Objeto("animacao"); j.hpcomtro = controle; j.sond = j.gameObject.AddComponent<AudioSource>();
				return (j, 0.7f);
			case "torrar":
				var k = Novo<torrar>(nome);
				k.resi = Ponto(); k.tomat = t; k.tomatrb = tomate.GetComponent<Rigidbody2D>();
				return (k, 0.02f);
			default:
				var l = NaCabeca<colisaoobjeto>(nome);
				// colisaoobjeto gets limite 1 and a ground point 5 below the tomato; a
				// SpriteRenderer is added to the tomato as well.
				l.tomate = t; l.alvo = tomate; l.hpcomtro = controle; l.limite = 1; l.chao = Ponto(-5);
				l.camada = tomate; tomate.AddComponent<SpriteRenderer>();
				return (l, 0.02f);
		}
	}
}
