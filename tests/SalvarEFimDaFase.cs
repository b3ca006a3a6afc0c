// Save game; stage completion.
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SalvarEFimDaFase : Cena
{
	[Fact]
	public void Niveis_e_fase_ficam_no_arquivo_e_voltam_em_objetos_novos_de_outra_execucao()
	{
		var save = Novo<savegame>("banco");
		Host.Step();
		save.dvermelho = 2;
		save.dazul = 3;
		save.damarelo = 4;
		save.faseatual = 5;
		Host.Step();
		// After the reset, the prefs are copied to a new temp file and Host points at it, so the
		// fresh objects can read only what was written to disk.
		Host.Reset();
		var outro = Path.GetTempFileName();
		File.Copy(Host.prefsFile, outro, true);
		Host.prefsFile = outro;
		var novo = Novo<savegame>("banco");
		var teste = Novo<testesalvar>("teste");
		Host.Step();
		Assert.Equal((2, 3, 4, 5), (novo.dvermelho, novo.dazul, novo.damarelo, novo.faseatual));
		Assert.Equal(2, teste.dvermelho);
	}

	/// <summary>
	/// Each row gives the starting stage, whether a final-stage activator exists, and the scene
	/// expected at the end.
	/// </summary>
	[Theory]
	[InlineData(3, false, "selecionar fase")]
	[InlineData(2, true, "chefe final")]
	public void Abacaxi_libera_o_fim_que_conta_a_fase_e_5s_depois_carrega_a_proxima_cena(int fase, bool final, string cena)
	{
		File.WriteAllText(Host.prefsFile, $"faseatual={fase}\n");
		Host.Open("fase 1");
		Montar(54);
		if (final) Novo<ativadordefasefinal>("ativador");
		var fim = GameObject.FindWithTag("Finish").GetComponent<estagiocompleto>();
		var banco = Fase1.banco.GetComponent<bancodedados>();
		// A nonzero count lets the later check see it reset to 0.
		banco.contador = 7;
		Host.Step();
		Assert.False(fim.passou);
		Host.Step("p");
		Host.Run(0.5f, "d");
		Assert.True(fim.passou);
		// From stage 3 the stage becomes 4, and from stage 2 with the activator it stays 2.
		Assert.Equal(fase == 3 ? 4 : fase, Save.faseatual);
		Host.Step();
		Assert.Equal(0, banco.contador);
		Assert.True(fim.MovingTransform.position.z < 0);
		// With the earlier 0.5 s, the run so far is about 4.8 s, so the scene must not yet change
		// but the passage sound has played once; after 0.8 s more, about 5.6 s in, the next scene
		// is active.
		Host.Run(4.3f);
		Assert.Equal("fase 1", SceneManager.GetActiveScene().name);
		Assert.Equal(1, GameObject.Find("passagem").GetComponent<fimdafase>().sond.plays);
		Host.Run(0.8f);
		Assert.Equal(cena, SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void Tocar_a_batalha_carrega_o_chefe_1()
	{
		Host.Open("fase 1");
		Montar();
		var batalha = NaCabeca<batalhaboss>("batalha");
		Host.Step();
		Assert.Equal("fase 1", SceneManager.GetActiveScene().name);
		// Until the battle object is moved 3 units down, the scene stays "fase 1", and once it is
		// moved, "chefe 1" loads.
		batalha.transform.position += new Vector3(0, -3, 0);
		Host.Step();
		Assert.Equal("chefe 1", SceneManager.GetActiveScene().name);
	}
}
