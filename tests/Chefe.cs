// The chicken boss.
using System.IO;
using UnityEngine;
using Xunit;

public class Chefe : Cena
{
	GameObject galinha;
	galinha fase1;
	vidadagalinha vida;
	estagiocompleto fim;

	/// <summary>
	/// Builds the boss with both phases sharing one body, animator, sound, egg prefab and bullet
	/// prefab. Every waypoint is the same child point, so the boss stays put unless a test replaces
	/// one.
	/// </summary>
	void Galinha(float x)
	{
		galinha = Objeto("galinha", x, 0.8f, "galinha");
		var corpo = galinha.AddComponent<Rigidbody2D>();
		corpo.gravityScale = 0;
		var animador = galinha.AddComponent<Animator>();
		var bala = Host.Prefab(Objeto("bala"));
		bala.AddComponent<balas>().bala = bala.transform;
		var ovo = Host.Prefab(Objeto("ovo"));
		ovo.AddComponent<Rigidbody2D>().gravityScale = 0;
		var quebrar = ovo.AddComponent<quebrarovo>();
		quebrar.Egg = ovo.transform;
		quebrar.ovos = ovo;
		quebrar.animador = ovo.AddComponent<Animator>();
		var ponto = Fase1.Novo("ponto", "Untagged", 0, 0, galinha.transform).transform;
		var som = galinha.AddComponent<AudioSource>();
		fase1 = galinha.AddComponent<galinha>();
		fase1.ChickenBody = galinha.transform;
		var fase2 = galinha.AddComponent<galinha2>();
		fase2.galinha = galinha.transform;
		// dynamic lets one loop set fields of the same name on two unrelated component types. A
		// misspelled name fails only when the test runs.
		foreach (dynamic fase in new MonoBehaviour[] { fase1, fase2 })
		{
			fase.galiob = fase.controle = galinha;
			fase.Egg = ovo;
			fase.balas = bala;
			fase.buraco = fase.mira = fase.mirareal = fase.posi0 = fase.posi1 = fase.posi3 = fase.posi5 = ponto;
			fase.animadorgalinha = animador;
			fase.sond = som;
		}
		vida = galinha.AddComponent<vidadagalinha>();
		vida.galinha = galinha;
		vida.galinharg = corpo;
		vida.barradevida = Objeto("barra da galinha");
		Objeto("som passou", 0, 0, "sondpassou").AddComponent<AudioSource>();
		// Expects an object tagged "Finish" with estagiocompleto to exist already. Every test
		// calls Montar before Galinha.
		fim = GameObject.FindWithTag("Finish").GetComponent<estagiocompleto>();
	}

	[Fact]
	public void Atira_em_leque_bota_ovo_cai_no_ovo_quebrado_e_so_caida_perde_vida_ate_o_fim()
	{
		// faseatual starts at 2, so beating the boss must advance it to 3 (checked below).
		File.WriteAllText(Host.prefsFile, "dvermelho=7\nfaseatual=2\n");
		Montar();
		Galinha(105);
		fase1.ciclo = 2;
		Host.Run(1.1f);
		// With ciclo 2, two shots have gone out after 1.1 s, and the spread has reached 170
		// degrees.
		Assert.Equal(2, fase1.tiros);
		Assert.Equal(170, fase1.grau);
		Assert.NotNull(GameObject.Find("bala(Clone)"));
		Host.Step("p");
		// A hit while the chicken stands does no damage; life starts at 1.
		Assert.Equal(1, vida.vida);
		Host.Run(9);
		var ovo = GameObject.Find("ovo(Clone)");
		Assert.NotNull(ovo);
		// The tomato is put 1 unit beside the egg so the attack reaches it. The chicken only falls
		// on the step after the egg breaks.
		Fase1.tomate.transform.position = ovo.transform.position + new Vector3(1, 0, 0);
		Host.Run(0.2f);
		Assert.False(fase1.Fallen);
		Host.Step("p");
		Assert.True(ovo.GetComponent<Animator>().GetBool("quebrar"));
		Host.Step();
		Assert.True(fase1.Fallen && vida.caida);

		// Switching off simulation pins the tomato where it is placed, so physics cannot carry it
		// away between hits.
		Fase1.tomate.GetComponent<Rigidbody2D>().simulated = false;
		Fase1.tomate.transform.position = galinha.transform.position + new Vector3(1, 0, 0);
		Host.Step("p");
		// A hit on the fallen chicken costs 0.5. The life bar's x scale follows on the next frame.
		Assert.Equal(0.5f, vida.vida, 3);
		Host.Step();
		Assert.Equal(0.5f, vida.barradevida.transform.localScale.x, 3);
		Host.Step("p");
		// A second hit right after the first is ignored. Only after waiting 0.6 s does the next
		// hit finish the boss.
		Assert.Equal(0.5f, vida.vida, 3);
		Host.Run(0.6f);
		Host.Step("p");
		Host.Step();
		Assert.True(vida.vida <= 0 && fim.passou && galinha.GetComponent<Animator>().GetBool("morrer"));
		Assert.Equal(3, Save.faseatual);
		Host.Run(0.5f);
		Assert.Equal(1, GameObject.FindWithTag("sondpassou").GetComponent<AudioSource>().plays);
	}

	[Fact]
	public void A_30_quadros_por_segundo_a_galinha_ainda_desliza_aos_seus_pontos()
	{
		Montar();
		Galinha(105);
		Time.timeScale = 2; // frames of 1/30 s
		fase1.posi1 = Objeto("volta", 120, 5).transform;
		// Even with 1/30 s frames, the boss must travel from 105 past 110 toward the point at 120.
		Host.Run(11);
		Assert.True(galinha.transform.position.x > 110);
		var fase2 = galinha.GetComponent<galinha2>();
		fase2.posi0 = fase2.posi1 = Objeto("volta 2", 140, 5).transform;
		// Dropping life to 0.3 makes galinha2's waypoint at 140 pull the body more than 5 units in
		// a second.
		vida.vida = 0.3f;
		var x = galinha.transform.position.x;
		Host.Run(1);
		Assert.True(galinha.transform.position.x > x + 5);
	}

	[Theory]
	[InlineData(1.5f, 2, true)]
	[InlineData(2.5f, 2, false)]
	[InlineData(1.5f, 5, false)]
	public void Ovo_quebra_so_com_ataque_perto_e_so_derruba_a_galinha_perto_dele(float tomate, float galinhaLonge, bool cai)
	{
		Montar();
		Galinha(100 + galinhaLonge);
		var ovo = Object.Instantiate(fase1.Egg, new Vector3(100 + tomate, 0.8f, 0), Quaternion.identity);
		Host.Step();
		Host.Step("p");
		Host.Step();
		// The egg breaks only when the tomato attacks within 2 units of it. The chicken falls only
		// if it is near that egg: 0.5 units away falls, 3.5 does not.
		Assert.Equal(tomate < 2, ovo.GetComponent<quebrarovo>().quebrado);
		Assert.Equal(cai, vida.caida);
	}

	[Fact]
	public void Galinha_em_pe_e_viva_chuta_o_tomate_caida_nao()
	{
		Montar();
		Galinha(101);
		var chute = NaCabeca<TomatoKicker>("chute");
		chute.galinha = galinha.transform;
		chute.tomate = Fase1.tomate.transform;
		chute.tomat = Fase1.tomate.GetComponent<Rigidbody2D>();
		chute.animador = chute.gameObject.AddComponent<Animator>();
		Host.Step();
		chute.transform.position += new Vector3(0, -3, 0);
		Host.Step();
		// One kick takes 10 lives down to 9, stuns the tomato, and frees it within 0.8 s.
		Assert.Equal(9, Vida);
		Assert.True(Mover.parado && Mover.dor && chute.animador.GetBool("chutar"));
		Host.Run(0.8f);
		Assert.False(Mover.parado);

		chute.transform.position += new Vector3(0, 3, 0);
		Host.Step();
		// Once the chicken is marked fallen, new contact must not kick.
		vida.caida = fase1.Fallen = true;
		chute.transform.position += new Vector3(0, -3, 0);
		Host.Step();
		Assert.Equal(9, Vida);
	}

	[Fact]
	public void Chefe_galinha_chuta_de_perto_anda_e_atira_no_ciclo_e_bota_ovo_a_cada_15s()
	{
		Montar();
		var chefe = Novo<galinhachefe>("galinha chefe", 110);
		chefe.galinha = chefe.transform;
		chefe.vida = 5;
		chefe.animador = chefe.gameObject.AddComponent<Animator>();
		chefe.alvo = Fase1.tomate.transform;
		chefe.GameController = Fase1.controle;
		chefe.tomate = Fase1.tomate;
		chefe.Egg = Host.Prefab(Objeto("ovo"));
		chefe.balas = Host.Prefab(Objeto("bala"));
		chefe.saidadebala = chefe.localovo = chefe.transform;
		Host.Run(1);
		Assert.True(chefe.transform.position.x < 110);
		Assert.Equal(10, Vida);
		Host.Run(4);
		Assert.True(chefe.animador.GetBool("atacar"));
		Assert.NotNull(GameObject.Find("bala(Clone)"));
		Host.Run(11);
		Assert.NotNull(GameObject.Find("ovo(Clone)"));
		Fase1.tomate.GetComponent<Rigidbody2D>().simulated = false;
		// Zeroing tempochut makes the kick fire on the next step. The next kick lands between 0.9
		// s and 1.1 s later.
		chefe.tempochut = 0;
		chefe.transform.position = Posicao + new Vector3(1, 0, 0);
		var antes = Vida;
		Host.Step();
		Assert.Equal(antes - 1, Vida);
		Assert.True(Mover.parado && chefe.animador.GetBool("chutar"));
		Host.Run(0.9f);
		Assert.Equal(antes - 1, Vida);
		Host.Run(0.2f);
		Assert.Equal(antes - 2, Vida);
	}

	[Fact]
	public void Posicao_segue_o_x_do_alvo_e_a_bala_voa_e_some_em_7s()
	{
		Montar();
		Time.timeScale = 2; // frames of 1/30 s
		var posi = Novo<posigalinha>("posicao", 90);
		posi.alvo = Fase1.tomate.transform;
		var bala = Novo<balas>("bala", 90);
		bala.bala = bala.transform;
		Host.Run(1);
		// posi takes the tomato's x of 100. The bullet flies about 4 units per second (90 to 94)
		// and is gone by about 7 s.
		Assert.Equal(100, posi.transform.position.x, 0);
		Assert.Equal(94, bala.transform.position.x, 1);
		Host.Run(6.1f);
		Assert.False(bala);
	}
}
