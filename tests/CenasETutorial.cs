// Intro and ending cutscenes; tutorial dialogue.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class CenasETutorial : Cena
{
	static cutcene Abertura()
	{
		var cena = Novo<cutcene>("abertura", 0, 0, "cenario");
		cena.fundo = Objeto("fundo");
		cena.mao = Objeto("mao");
		cena.pegar = cena.gameObject.AddComponent<Animator>();
		cena.cena1 = Objeto("cena1");
		cena.cena2 = Objeto("cena2");
		cena.cena3 = Objeto("cena3");
		cena.cena3.SetActive(false);
		cena.came = Objeto("camera");
		cena.carrinho = Objeto("carrinho");
		cena.fundo2 = Objeto("fundo2");
		cena.jogar = Objeto("jogar");
		cena.jogar.SetActive(false);
		cena.botao = Objeto("pular");
		cena.texto = Enumerable.Range(0, 8).Select(n => Objeto("texto" + n)).ToArray();
		foreach (var t in cena.texto) t.SetActive(false);
		return cena;
	}

	/// <summary>
	/// Returns the index of the one active text, or null when none is active. SingleOrDefault
	/// throws if two are active, so every check also proves only one text shows at a time.
	/// </summary>
	static int? Texto(cutcene cena) => cena.texto.Select((t, i) => (t, i)).Where(p => p.t.activeSelf).Select(p => (int?)p.i).SingleOrDefault();

	[Fact]
	public void Abertura_mostra_os_textos_um_de_cada_vez_e_aos_28s_entra_no_mapa()
	{
		Host.Open("abertura");
		var cena = Abertura();
		Host.Run(0.4f);
		Assert.Null(Texto(cena));
		Assert.True(cena.mao.transform.position.y < 0);
		// Each pair is an absolute time in seconds and the text expected then. The last entry
		// expects null, because no text is left on screen after 22.5 s.
		foreach (var (ate, texto) in new (float, int?)[] { (0.7f, 0), (4.5f, 1), (6.5f, 2), (8.5f, 3), (11.5f, 4), (14.5f, 5), (17.5f, 6), (20.5f, 7), (22.5f, null) })
		{
			// Turns the absolute checkpoint into a duration. For example, at 0.4 s a checkpoint of
			// 0.7 runs 0.3 s.
			Host.Run(ate - Time.time);
			Assert.Equal(texto, Texto(cena));
		}
		Assert.False(cena.cena1.activeSelf);
		Assert.True(cena.came.transform.position.x > 10);
		// Stopping at 27.9 s and then running to 28.1 s brackets the switch to the map at 28 s.
		Host.Run(27.9f - Time.time);
		Assert.Equal("abertura", SceneManager.GetActiveScene().name);
		Host.Run(0.2f);
		Assert.Equal("selecionar fase", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void Pular_entra_no_mapa_e_esconde_o_botao()
	{
		Host.Open("abertura");
		var cena = Abertura();
		Host.Step();
		cena.pular();
		Assert.False(cena.botao.activeSelf);
		Host.Step();
		Assert.Equal("selecionar fase", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void Com_qualfase_81_o_final_guardado_entre_cenas_passa_o_fim_e_volta_ao_mapa()
	{
		cutcene cena = null;
		// This handler fires on the load of "abertura". It rebuilds the cutscene objects there and
		// sets fasesint to 81 in the new scene, replacing the 7 set below.
		SceneManager.sceneLoaded += (c, m) =>
		{
			if (c.name != "abertura") return;
			cena = Abertura();
			Novo<Stage>("qualfase").fasesint = 81;
		};
		Novo<Stage>("qualfase").fasesint = 7;
		var finais = Novo<cenafinais>("cenas finais");
		Host.Step();
		Host.Open("abertura");
		Host.Step();
		// The "cenas finais" object created before the load must still exist after it, and the
		// cutscene must have taken the ending branch.
		Assert.True(finais && cena.cenafinal);
		Host.Run(1);
		Assert.True(cena.cena3.activeSelf && !cena.cena1.activeSelf && !cena.cena2.activeSelf);
		Assert.True(cena.carrinho.transform.position.y < 0 && cena.fundo2.transform.position.y > 0);
		Host.Run(9.1f);
		Assert.True(cena.jogar.activeSelf);
		Host.Run(2.8f);
		Assert.Equal("abertura", SceneManager.GetActiveScene().name);
		Host.Run(0.2f);
		Assert.Equal("selecionar fase", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void Tutorial_prende_o_tomate_e_cada_gatilho_passa_um_texto()
	{
		Montar();
		var controle = Novo<controlador>("controlador");
		controle.painel = Objeto("painel");
		var textos = Enumerable.Range(1, 6).Select(n => Objeto("texto" + n)).ToArray();
		// The fields texto1 to texto6 are looked up by name, so renaming one breaks this
		// reflection.
		for (int n = 1; n <= 6; n++) typeof(controlador).GetField("texto" + n).SetValue(controle, textos[n - 1]);
		var gatilho = NaCabeca<ativadordefala>("gatilho");
		gatilho.control = controle.gameObject;
		Host.Run(0.15f);
		Assert.True(Mover.parado && Fase1.tomate.GetComponent<moverlateral>().parado && controle.painel.activeSelf);
		// The trigger starts clear of the tomato and is lowered 3 units so it touches it.
		gatilho.transform.position += new Vector3(0, -3, 0);
		Host.Step();
		Host.Step();
		Assert.Equal(1, controle.contagem);
		// A destroyed object compares false, so this checks the trigger removed itself after
		// counting once.
		Assert.False(gatilho);
		// Each entry is the 1-based text shown after each step, with 0 for none. The sum of active
		// indices equals it only while at most one text is active.
		var mostrado = new[] { 1, 2, 0, 3, 0, 4, 5, 0, 6, 0 };
		for (int n = 1; n <= 10; n++)
		{
			Host.Step();
			Assert.Equal(mostrado[n - 1], textos.Select((t, i) => t.activeSelf ? i + 1 : 0).Sum());
			// The steps with no text (3, 5, 8, 10) are the ones where the tomato moves and the
			// panel hides.
			var livre = n is 3 or 5 or 8 or 10;
			Assert.Equal(!livre, Mover.parado);
			Assert.Equal(!livre, controle.painel.activeSelf);
			controle.contar();
		}
	}
}
