// Enemies take power damage and die.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class DanoNosInimigos : Cena
{
	[Fact]
	public void Salsicha_perde_o_nivel_do_poder_uma_vez_por_espera_some_as_vidas_e_morre_largando_semente()
	{
		// The prefs file is written before Montar so the red power level is 1; each accepted hit
		// then takes 1 life, so the sausage goes 3 → 2 → 1 → 0 over the three hits that count
		// below.
		File.WriteAllText(Host.prefsFile, "dvermelho=1\n");
		Montar(0);
		var salsicha = Fase1.salsichaO.GetComponent<danonasalsicha>();
		var texto = Novo<TextMesh>("numero");
		var tela = texto.gameObject.AddComponent<danonatela>();
		tela.inimigo = Fase1.salsichaO;
		tela.salsicha = true;
		tela.texto = Objeto("texto do numero");
		tela.texto.AddComponent<TextMesh>();
		// The tomato stands 0.8 to the sausage's left so its attack reaches the sausage.
		Fase1.tomate.transform.position = Fase1.salsichaO.transform.position - new Vector3(0.8f, 0, 0);
		Host.Step("p");
		Assert.Equal(2, salsicha.vida);
		Assert.False(Fase1.salsichaO.GetComponent<salsicha>().andando2);
		Host.Step();
		Assert.Equal("1", tela.texto.GetComponent<TextMesh>().text);
		Assert.True(tela.texto.activeSelf);
		Assert.False(salsicha.tresvidas[0].activeSelf);
		// This second press comes inside the same wait, so it is ignored and life stays at 2.
		Host.Step("p");
		Assert.Equal(2, salsicha.vida);
		// After 0.6 s the wait is over: the sausage walks again and the number is hidden.
		Host.Run(0.6f);
		Assert.True(Fase1.salsichaO.GetComponent<salsicha>().andando2);
		Assert.False(tela.texto.activeSelf);
		// Two more presses, 0.7 s apart, each fall after a wait and take the remaining two lives.
		Host.Step("p");
		Host.Run(0.7f);
		Host.Step("p");
		Assert.Equal(0, salsicha.vida);
		Assert.True(salsicha.dropar.activeSelf && salsicha.Animador.GetBool("morrer"));
		Host.Run(0.6f);
		// Assert.False on a UnityEngine.Object uses Unity's bool conversion, so this passes once
		// the sausage object has been destroyed.
		Assert.False(Fase1.salsichaO);
		Assert.NotNull(GameObject.Find("semente(Clone)"));
	}

	[Fact]
	public void Numero_sobe_um_segundo_desce_outro_e_vira_com_o_inimigo()
	{
		var inimigo = Objeto("inimigo");
		var numero = Novo<danonatela2>("numero");
		numero.inimigo = inimigo;
		numero.objeto = numero.gameObject;
		inimigo.transform.localScale = new Vector3(-1, 1, 1);
		Host.Run(1);
		Assert.Equal(1, numero.transform.position.y, 1);
		Assert.Equal(-1, numero.transform.localScale.x);
		Host.Run(1);
		Assert.Equal(0, numero.transform.position.y, 1);
	}

	/// <summary>
	/// Builds one enemy of the given kind at the sword's x, with a child "arma" 0.5 to its right,
	/// and returns its damage component; the sausage comes ready-made from Fase1.Salsicha instead.
	/// </summary>
	static MonoBehaviour Inimigo(string tipo)
	{
		var espada = GameObject.FindWithTag("espada");
		var g = Objeto(tipo, espada.transform.position.x, 0.8f);
		var arma = Fase1.Novo("arma", "Untagged", 0.5f, 0, g.transform).transform;
		var animador = g.AddComponent<Animator>();
		var som = g.AddComponent<AudioSource>();
		switch (tipo)
		{
			case "salsicha":
				return (MonoBehaviour)Fase1.Salsicha(espada.transform.position.x).GetComponent<danonasalsicha>();
			case "linguica":
				var l = g.AddComponent<linguica>();
				l.animador = animador; l.Weapon = arma; l.tomaterg = Fase1.tomate.GetComponent<Rigidbody2D>();
				var dl = g.AddComponent<danonalinguica>();
				dl.linguicaO = g; dl.espada = espada; dl.Animador = animador; dl.vida = 3;
				Fase1.Vidas(g, out dl.tresvidas, out dl.dropar);
				return dl;
			case "minitikem":
				var m = g.AddComponent<minitikem>();
				m.animador = animador; m.Weapon = m.espada = arma; m.sond = som;
				var dm = g.AddComponent<danonominitikem>();
				dm.minitikemO = g; dm.Animador = animador; dm.sond = som; dm.vida = 3;
				Fase1.Vidas(g, out dm.tresvidas, out dm.dropar);
				return dm;
			default:
				g.AddComponent<SpriteRenderer>();
				var de = g.AddComponent<danonoespeto>();
				de.espetoob = g; de.espada = espada; de.sond = som; de.vida = 3; de.sprit1 = new Sprite();
				Fase1.Vidas(g, out de.tresvidas, out de.dropar);
				return de;
		}
	}

	[Theory]
	[InlineData("salsicha")]
	[InlineData("linguica")]
	[InlineData("minitikem")]
	[InlineData("espeto")]
	public void Dano_e_o_nivel_do_poder_menos_a_defesa_por_tecla_ou_toque(string tipo)
	{
		// Prefs give levels 2, 3 and 4 and every defense is 1, so "p" expects 2−1=1, "i" 3−1=2 and
		// "o" 4−1=3; the touch button "fogo" expects 1, the same as "p".
		foreach (var (entrada, dano) in new[] { ("p", 1), ("i", 2), ("o", 3), ("fogo", 1) })
		{
			// Reset runs before every input, so each one starts from 3 lives in a fresh scene.
			Host.Reset();
			File.WriteAllText(Host.prefsFile, "dvermelho=2\ndazul=3\ndamarelo=4\n");
			Montar();
			// The damage components have the same field names but share no shown type, so dynamic
			// lets one block set and read all four.
			dynamic inimigo = Inimigo(tipo);
			inimigo.defver = 1;
			inimigo.defazul = 1;
			inimigo.defama = 1;
			Host.Step();
			if (entrada == "fogo")
			{
				Mover.dor = false;
				Tocar(Fase1.botoes[1], true);
				Host.Step();
			}
			else Host.Step(entrada);
			// The input is part of both tuples, so a failure shows which input gave the wrong
			// life.
			Assert.Equal((entrada, 3f - dano), (entrada, Convert.ToSingle(inimigo.vida)));
			Assert.Equal(dano, (int)inimigo.dano);
		}
	}
}
