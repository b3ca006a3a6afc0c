// Death and retry.
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class Morte : Cena
{
	/// <summary>
	/// The GameOverHandler found through the "morte" tag, looked up again on each use.
	/// </summary>
	static GameOverHandler Fim => GameObject.FindWithTag("morte").GetComponent<GameOverHandler>();

	[Fact]
	public void Vida_zero_desfaz_a_tentativa_mostra_o_fim_e_2s_depois_ativa_a_fase()
	{
		// Prefs hold dvermelho 3; after Montar(10) and one step it is 4.
		File.WriteAllText(Host.prefsFile, "dvermelho=3\n");
		int ativadas = 0;
		// Counts every scene load, to time when the stage is loaded again.
		SceneManager.sceneLoaded += (cena, modo) => ativadas++;
		Montar(10);
		Host.Step();
		Assert.Equal(4, Save.dvermelho);
		var banco = Fase1.banco;
		banco.GetComponent<bancodedados>().contador = 5;
		banco.GetComponent<amigossalvos>().salvos = 2;
		banco.GetComponent<amigossalvos>().salvoesp_ = 1;
		var fim = Fim;
		// Life 0: the end screen is still hidden at 0.05 s but shown by 0.15 s, with one death
		// sound, the saved counters at zero and dvermelho back to 3.
		Fase1.controle.GetComponent<controledevida>().pvida = 0;
		Host.Run(0.05f);
		Assert.False(fim.fimdejogo.activeSelf);
		Host.Run(0.1f);
		Assert.True(fim.fimdejogo.activeSelf);
		Assert.Equal(1, fim.sommorte.plays);
		Assert.Equal(0, banco.GetComponent<bancodedados>().contador + banco.GetComponent<amigossalvos>().salvos + banco.GetComponent<amigossalvos>().salvoesp_);
		Assert.Equal(3, Save.dvermelho);
		// No load by 1.95 s, one by 2.25 s, which puts the reload about 2 s after the end screen.
		Host.Run(1.8f);
		Assert.Equal(0, ativadas);
		Host.Run(0.3f);
		Assert.Equal(1, ativadas);
		Assert.Equal("fase 1", SceneManager.GetActiveScene().name);
		Assert.False(Fase1.tomate);
		Assert.Equal("dvermelho=3", File.ReadAllLines(Host.prefsFile)[0]);
	}

	[Theory]
	[InlineData(1, "fase 1")]
	[InlineData(7, "fase 7")]
	[InlineData(31, "chefe 1")]
	[InlineData(71, "chefe final")]
	public void A_fase_que_volta_e_a_de_Stage_fasesint(int fase, string cena)
	{
		// Each fasesint leads to a scene: 1 → "fase 1", 7 → "fase 7", 31 → "chefe 1", 71 → "chefe
		// final".
		Fase1.Montar();
		GameObject.Find("qualfase").GetComponent<Stage>().fasesint = fase;
		Host.Step();
		Fase1.controle.GetComponent<controledevida>().pvida = 0;
		Host.Run(2.5f);
		Assert.Equal(cena, SceneManager.GetActiveScene().name);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Cair_perto_da_linha_da_morte_ou_no_buraco_mata(bool buraco)
	{
		// The tomato starts at 120; with the hole it is zerarvida that gets set, without it only
		// caiu, and in both cases life stays 10.
		Montar(120);
		if (buraco)
		{
			var b = Objeto("buraco", 120, -4);
			Fase1.Caixa(b, 4, 1);
			b.AddComponent<morteburaco>().morreu = GameObject.FindWithTag("morte");
		}
		var fim = Fim;
		Host.Run(1.5f);
		Assert.Equal(buraco, fim.zerarvida);
		Assert.True(fim.caiu && fim.fimdejogo.activeSelf);
		Assert.Equal(10, Vida);
	}

	[Fact]
	public void Voltar_ao_menu_desfaz_a_tentativa_sem_o_fim_de_jogo()
	{
		Montar(10);
		Host.Step();
		Fase1.banco.GetComponent<bancodedados>().contador = 5;
		// voltaraomenu zeroes contador and dvermelho but leaves the end screen hidden.
		Fim.voltaraomenu();
		Assert.Equal(0, Fase1.banco.GetComponent<bancodedados>().contador);
		Assert.Equal(0, Save.dvermelho);
		Assert.False(Fim.fimdejogo.activeSelf);
	}
}
