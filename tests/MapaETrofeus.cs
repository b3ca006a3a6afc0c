// The stage-select map; trophies.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MapaETrofeus : Cena
{
	/// <summary>
	/// The active scene's name, read after each Host.Step that follows a load.
	/// </summary>
	static string Cena => SceneManager.GetActiveScene().name;

	[Fact]
	public void Botoes_do_mapa_carregam_a_fase_e_o_menu_volta_ao_mapa()
	{
		var mapa = Novo<iniciar>("mapa");
		mapa.but = mapa.gameObject.AddComponent<AudioSource>();
		// selecfase1 to selecfase7 are called through reflection by name; each one loads "fase n".
		// A new mapa with its own AudioSource is built each round, so plays counts from zero
		// again.
		for (int n = 1; n <= 7; n++)
		{
			typeof(iniciar).GetMethod("selecfase" + n).Invoke(mapa, null);
			Host.Step();
			Assert.Equal("fase " + n, Cena);
			Assert.Equal(1, mapa.but.plays);
			mapa = Novo<iniciar>("mapa");
			mapa.but = mapa.gameObject.AddComponent<AudioSource>();
		}
		// nao hides the menu, abrir shows it and sim loads "selecionar fase".
		var voltar = Novo<voltaraomapa>("voltar");
		voltar.menu = Objeto("menu");
		voltar.nao();
		Assert.False(voltar.menu.activeSelf);
		voltar.abrir();
		Assert.True(voltar.menu.activeSelf);
		voltar.sim();
		Host.Step();
		Assert.Equal("selecionar fase", Cena);
	}

	[Fact]
	public void Abertura_carregada_antes_so_entra_quando_selecfase_pede()
	{
		Host.Open("selecionar fase");
		var mapa = Novo<iniciar>("mapa");
		mapa.carregado = Novo<carregarselecionarfase>("carregado").gameObject;
		mapa.loading = Objeto("tela de carregando");
		mapa.loading.SetActive(false);
		var tela = Novo<loading>("loading");
		tela.LoadingScreen = mapa.loading;
		var respawn = Novo<voutaraomenuinicial>("Respawn", 0, 0, "Respawn");
		Novo<Stage>("qualfase", 0, 0, "qualfase").fasesint = 0;
		// With carregar set, one second later the scene is still the map and carregar has been
		// cleared; "abertura" is loaded only after selecfase is called.
		respawn.carregar = true;
		Host.Run(1);
		Assert.Equal("selecionar fase", Cena);
		Assert.False(respawn.carregar);
		tela.loanding();
		Assert.True(mapa.loading.activeSelf);
		mapa.selecfase();
		Host.Step();
		Assert.Equal("abertura", Cena);
	}

	[Fact]
	public void Cada_botao_mostra_so_a_sua_tela_e_a_camera_desliza_ao_seu_ponto()
	{
		Time.timeScale = 2; // frames of 1/30 s
		var mapa = Novo<selesionarfase>("mapa");
		mapa.but = mapa.gameObject.AddComponent<AudioSource>();
		mapa.camer = Objeto("camera").transform;
		// Seven screens and seven points; point n sits at (10n, n).
		var telas = Enumerable.Range(1, 7).Select(n => Objeto("tela" + n)).ToArray();
		var pontos = Enumerable.Range(1, 7).Select(n => Objeto("posi" + n, n * 10, n)).ToArray();
		for (int n = 1; n <= 7; n++)
		{
			typeof(selesionarfase).GetField("tela" + n).SetValue(mapa, telas[n - 1]);
			typeof(selesionarfase).GetField("posi" + n).SetValue(mapa, pontos[n - 1].transform);
		}
		// Buttons 5 and 6 are not pressed. Each pressed button leaves only its own screen active,
		// and within 1 s the camera reaches (10n, n); five presses give five plays.
		foreach (var n in new[] { 1, 2, 3, 4, 7 })
		{
			typeof(selesionarfase).GetMethod("botao" + n).Invoke(mapa, null);
			Assert.Equal(Enumerable.Range(1, 7).Select(i => i == n), telas.Select(t => t.activeSelf));
			Host.Run(1);
			Assert.Equal(n * 10, mapa.camer.position.x, 1);
			Assert.Equal(n, mapa.camer.position.y, 1);
		}
		Assert.Equal(5, mapa.but.plays);
	}

	[Fact]
	public void Trofeu_aparece_sozinho_so_quando_ganho()
	{
		var banco = Novo<bancodedados>("banco", 0, 0, "bancodedados");
		// With trofelint2 set to 1 and all trofelint zero, no trophy shows after a step; botao3
		// shows only index 2 and botao1 shows none.
		banco.trofelint2 = 1;
		var sala = Novo<trofel>("trofeus");
		sala.trofelint = new int[7];
		var trofeus = Enumerable.Range(0, 7).Select(n => Objeto("trofeu" + n)).ToArray();
		for (int n = 0; n < 7; n++) typeof(trofel).GetField("trofel" + n).SetValue(sala, trofeus[n]);
		Host.Step();
		Assert.DoesNotContain(trofeus, t => t.activeSelf);
		sala.botao3();
		Assert.Equal(Enumerable.Range(0, 7).Select(i => i == 2), trofeus.Select(t => t.activeSelf));
		sala.botao1();
		Assert.DoesNotContain(trofeus, t => t.activeSelf);
	}
}
