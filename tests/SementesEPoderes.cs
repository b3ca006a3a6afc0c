// Seeds and powers.
using System.Linq;
using UnityEngine;
using Xunit;

public class SementesEPoderes : Cena
{
	/// <summary>
	/// Reads the GameOverHandler on the object tagged morte, whose counts must match those in the
	/// bank and Save.
	/// </summary>
	static GameOverHandler Fim => GameObject.FindWithTag("morte").GetComponent<GameOverHandler>();

	[Fact]
	public void Semente_conta_no_banco_e_no_fim_de_jogo_toca_e_some()
	{
		Montar(0);
		var som = GameObject.FindWithTag("sondsemente").GetComponent<AudioSource>();
		// Holding "d" for 1 s must collect two seeds, giving 2 in the bank, 2 in the handler, two
		// sound plays and no "semente" left.
		Host.Run(1, "d");
		Assert.Equal(2, Fase1.banco.GetComponent<bancodedados>().contador);
		Assert.Equal(2, Fim.sementes);
		Assert.Equal(2, som.plays);
		Assert.Null(GameObject.Find("semente"));
	}

	[Theory]
	[InlineData("svermelho")]
	[InlineData("sazul")]
	[InlineData("samarelo")]
	[InlineData("sverde")]
	public void Semente_de_poder_sobe_o_seu_nivel_e_a_verde_cura(string cor)
	{
		Montar();
		// Life starts at 3, so only the green seed's cure to 10 changes Vida.
		Fase1.controle.GetComponent<controledevida>().pvida = 3;
		var semente = Objeto("semente de poder", 99.3f, 0.8f, cor);
		Fase1.Caixa(semente, 0.5f, 0.5f, true);
		semente.AddComponent<sementedopoder>();
		// Within 0.1 s the seed must be picked up and destroyed.
		Host.Run(0.1f);
		Assert.False(semente);
		// Only the matching level becomes 1, so sazul gives (0, 1, 0) and sverde leaves all three
		// at 0.
		Assert.Equal(new[] { cor == "svermelho", cor == "sazul", cor == "samarelo" }.Select(s => s ? 1 : 0),
			new[] { Save.dvermelho, Save.dazul, Save.damarelo });
		Assert.Equal(new[] { Save.dvermelho, Save.dazul, Save.damarelo }, new[] { Fim.sverm, Fim.sazul, Fim.samar });
		Assert.Equal(cor == "sverde" ? 10 : 3, Vida);
		Assert.Equal(cor == "sverde" ? 1 : 0, GameObject.FindWithTag("sondecura").GetComponent<AudioSource>().plays);
	}

	[Fact]
	public void Com_50_sementes_o_painel_deixa_escolher_um_nivel_por_50()
	{
		Montar();
		var poder = Novo<poderup>("poderup");
		poder.paineldeescolha = Objeto("painel de escolha");
		poder.paineldeescolha.SetActive(false);
		poder.morrer = GameObject.FindWithTag("morte");
		poder.sond = poder.gameObject.AddComponent<AudioSource>();
		var banco = Fase1.banco.GetComponent<bancodedados>();
		// A count of 49 keeps the panel hidden, and 120 opens it.
		banco.contador = 49;
		Host.Step();
		Assert.False(poder.paineldeescolha.activeSelf);
		banco.contador = 120;
		Host.Step();
		Assert.True(poder.paineldeescolha.activeSelf);
		// Choosing blue closes the panel, takes 50 (120 → 70), raises blue to 1 in Save and the
		// handler, and plays the sound once.
		poder.azul();
		Assert.False(poder.paineldeescolha.activeSelf);
		Assert.Equal((70, 1, 1, 1), (banco.contador, Save.dazul, Fim.sazul, poder.sond.plays));
		// Red and yellow each take 50 more, 70 → 20 → -30, so the count goes below zero.
		poder.vermelho();
		poder.amarelo();
		Assert.Equal((-30, 1, 1), (banco.contador, Save.dvermelho, Save.damarelo));
	}

	[Fact]
	public void Trofeu_escondido_poe_todos_os_niveis_em_9()
	{
		Montar();
		var trofeu = Objeto("trofeu", 99.3f, 0.8f);
		Fase1.Caixa(trofeu, 0.5f, 0.5f, true);
		trofeu.AddComponent<trofelescondido>();
		Host.Run(0.1f);
		// One pickup sets all three levels to 9 and plays the cure sound once.
		Assert.Equal((9, 9, 9), (Save.dvermelho, Save.dazul, Save.damarelo));
		Assert.Equal(1, GameObject.FindWithTag("sondecura").GetComponent<AudioSource>().plays);
	}

	[Fact]
	public void Itens_caem_a_cada_5s_num_x_sorteado_e_o_som_toca_quando_a_semente_sai()
	{
		Montar();
		var item = Novo<instaceitem>("instanciador");
		item.posicionador = Objeto("posicionador", 0, 10);
		item.semente = Host.Prefab(Objeto("semente", 0, 0, "semente"));
		item.semente.AddComponent<sementes>();
		item.sverde = Host.Prefab(Objeto("verde", 0, 0, "sverde"));
		item.sverde.AddComponent<sementedopoder>();
		foreach (var prefab in new[] { item.semente, item.sverde })
		{
			prefab.AddComponent<Rigidbody2D>();
			Fase1.Caixa(prefab, 0.5f, 0.5f);
			Fase1.Caixa(prefab, 0.5f, 0.5f, true);
		}
		var chao = Novo<colocadordeaudio>("chao do som", 169, 5);
		Fase1.Caixa(chao.gameObject, 24, 1);
		chao.son1 = chao.gameObject.AddComponent<AudioSource>();
		chao.son2 = chao.gameObject.AddComponent<AudioSource>();
		// Nothing may drop within 4.9 s, and one clone of either prefab must exist by 5.1 s.
		Host.Run(4.9f);
		Assert.Null(GameObject.Find("semente(Clone)") ?? GameObject.Find("verde(Clone)"));
		Host.Run(0.2f);
		var caiu = GameObject.Find("semente(Clone)") ?? GameObject.Find("verde(Clone)");
		Assert.NotNull(caiu);
		// The drawn x must fall within 169 ± 11.
		Assert.InRange(caiu.transform.position.x, 158, 179);
		// After 2 s for the item to fall, the tomato is moved onto it, and 0.05 s later it must be
		// gone.
		Host.Run(2);
		Fase1.tomate.transform.position = caiu.transform.position;
		Host.Run(0.05f);
		Assert.False(caiu);
		// The item's tag picks the sound: son1 for "semente" and son2 for the green seed, each
		// heard once.
		Assert.Equal(1, caiu.tag == "semente" ? chao.son1.plays : chao.son2.plays);
	}
}
