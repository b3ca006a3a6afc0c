// Enemies patrol and strike.
using UnityEngine;
using Xunit;

public class Inimigos : Cena
{
	[Fact]
	public void Salsicha_patrulha_virada_para_onde_anda_e_golpeia_no_alcance_depois_de_recarregar()
	{
		Montar(0);
		var salsicha = Fase1.salsichaO.transform;
		// After 1 s the sausage is left of x 35 and faces −1; 2 s later it faces +1, meaning it
		// has turned around.
		Host.Run(1);
		Assert.True(salsicha.position.x < 35);
		Assert.Equal(-1, salsicha.localScale.x);
		Host.Run(2);
		Assert.Equal(1, salsicha.localScale.x);

		// Putting the tomato on the sword point puts it in reach; the first blow lands at once (10
		// → 9).
		Fase1.tomate.transform.position = Fase1.salsichaO.GetComponent<salsicha>().espada.position;
		Host.Step();
		Assert.Equal(9, Vida);
		Assert.True(Mover.dor && Fase1.salsichaO.GetComponent<Animator>().GetBool("atacar"));
		// The next blow is held back by the reload: still 9 at 0.9 s, but 8 by 1.1 s, so the
		// reload ends between those times.
		Host.Run(0.9f);
		Assert.Equal(9, Vida);
		Host.Run(0.2f);
		Assert.Equal(8, Vida);
	}

	/// <summary>
	/// Builds a bare patroller at x with an "arma" child 0.5 to its right; the default branch is a
	/// PatrolMover with speed −2 and flipar 1.
	/// </summary>
	static Component Inimigo(string tipo, float x)
	{
		var g = Objeto(tipo, x, 0.8f);
		var arma = Fase1.Novo("arma", "Untagged", 0.5f, 0, g.transform).transform;
		switch (tipo)
		{
			case "linguica":
				var l = g.AddComponent<linguica>();
				l.animador = g.AddComponent<Animator>(); l.Weapon = arma; l.tomaterg = Fase1.tomate.GetComponent<Rigidbody2D>();
				return l;
			case "minitikem":
				var m = g.AddComponent<minitikem>();
				m.animador = g.AddComponent<Animator>(); m.Weapon = m.espada = arma; m.sond = g.AddComponent<AudioSource>();
				return m;
			case "ataquedasalsicha":
				var a = g.AddComponent<ataquedasalsicha>();
				a.animador = g.AddComponent<Animator>(); a.espada = arma; a.alvo = Fase1.tomate.transform; a.ataquep1 = a.ataquep2 = a.ataquep3 = arma;
				return a;
			default:
				var p = g.AddComponent<PatrolMover>();
				p.velocidade = -2; p.flipar = 1;
				return p;
		}
	}

	/// <summary>
	/// volta is when each kind turns back. The time runs 1 s, then volta−1.2 s more (total
	/// volta−0.2), then 0.2 s: for linguica, x is read at 4.3 s and again at 4.5 s, where it must
	/// have grown.
	/// </summary>
	[Theory]
	[InlineData("linguica", 4.5f)]
	[InlineData("minitikem", 3)]
	[InlineData("ataquedasalsicha", 3)]
	[InlineData("PatrolMover", 91)]
	public void Patrulham_para_um_lado_e_depois_para_o_outro(string tipo, float volta)
	{
		Montar();
		var inimigo = Inimigo(tipo, 0).transform;
		Host.Run(1);
		Assert.True(inimigo.position.x < 0);
		Assert.Equal(-1, inimigo.localScale.x);
		Host.Run(volta - 1.2f);
		var x = inimigo.position.x;
		Host.Run(0.2f);
		Assert.True(inimigo.position.x > x);
		Assert.Equal(1, inimigo.localScale.x);
	}

	[Fact]
	public void Minitikem_segue_golpeia_com_empurrao_e_recarrega_e_linguica_acerta_de_perto()
	{
		Montar();
		// Starting at 103.5 the minitikem follows the tomato, so after 0.5 s it is following and
		// has moved left.
		var mini = (minitikem)Inimigo("minitikem", 103.5f);
		Host.Run(0.5f);
		Assert.True(mini.seguindo && mini.transform.position.x < 103.5f);
		Assert.Equal(10, Vida);
		// At 99.6 it is in reach: one blow costs 1 life and pushes the tomato right faster than 3.
		mini.transform.position = new Vector3(99.6f, 0.8f, 0);
		Host.Step();
		Assert.Equal(9, Vida);
		Assert.True(Mover.dor && Fase1.tomate.GetComponent<Rigidbody2D>().velocity.x > 3);
		// Still 9 after 0.3 s because it is recharging.
		Host.Run(0.3f);
		Assert.Equal(9, Vida);
		Object.Destroy(mini.gameObject);

		// With its body no longer simulated, physics does not move the tomato, so the linguica
		// placed 0.5 away stays close enough to hit within 0.7 s.
		Fase1.tomate.GetComponent<Rigidbody2D>().simulated = false;
		var linguica = (linguica)Inimigo("linguica", Posicao.x + 0.5f);
		Host.Run(0.7f);
		Assert.True(linguica.acertou);
		Assert.Equal(8, Vida);
	}

	[Fact]
	public void Espeto_pula_no_seu_tempo_e_vira_para_o_tomate_que_ve()
	{
		Montar();
		Time.timeScale = 2; // frames of 1/30 s
		var espeto = Novo<moveespeto>("espeto", 90, 0.8f);
		espeto.espetorgb = espeto.gameObject.AddComponent<Rigidbody2D>();
		espeto.espetorgb.gravityScale = 0;
		espeto.espetoob = espeto.gameObject;
		espeto.gameObject.AddComponent<SpriteRenderer>();
		espeto.pulosp = new Sprite();
		espeto.alvo = Fase1.tomate.transform;
		espeto.esp = espeto.transform;
		// By 2.05 s the espeto has jumped: both velocity parts are positive and its sprite is
		// pulosp.
		Host.Run(2.05f);
		Assert.True(espeto.espetorgb.velocity.x > 0 && espeto.espetorgb.velocity.y > 0);
		Assert.Same(espeto.pulosp, espeto.GetComponent<SpriteRenderer>().sprite);
		// Physics is turned off and the espeto is put at 105, to the tomato's right; within 0.2 s
		// it sees the tomato, faces −1, and by 0.3 s later it has moved left of 104.
		espeto.espetorgb.simulated = false;
		espeto.transform.position = new Vector3(105, 0.8f, 0);
		Host.Run(0.2f);
		Assert.False(espeto.naoviu);
		Assert.Equal(-1, espeto.transform.localScale.x);
		Host.Run(0.3f);
		Assert.True(espeto.transform.position.x < 104);
	}

	[Fact]
	public void Soco_da_carne_joga_o_tomate_para_cima_uma_vez_a_cada_2s()
	{
		Montar(0);
		var soco = Novo<sococarne>("soco");
		soco.carne = Fase1.salsichaO;
		soco.tomate = Fase1.tomate.GetComponent<Rigidbody2D>();
		soco.sond = soco.gameObject.AddComponent<AudioSource>();
		// With the sausage marked as attacking, one step throws the tomato up faster than 20;
		// after 1.5 s the sound has still played only once.
		Fase1.salsichaO.GetComponent<salsicha>().atacando = true;
		Host.Step();
		Assert.True(soco.tomate.velocity.y > 20);
		Host.Run(1.5f);
		Assert.Equal(1, soco.sond.plays);
	}
}
