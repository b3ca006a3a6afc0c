// The three power attacks, by keys and touch; a power's touch button hidden while its level is 0.
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class Poderes : Cena
{
	/// <summary>
	/// Each row pairs a key with an index into Fase1.botoes and the animator bool that attack sets,
	/// and botao - 1 picks the matching sound and attack flag, so "o" with botao 2 checks
	/// Mover.ataque2 and Mover.atacraio.
	/// </summary>
	[Theory]
	[InlineData("p", 1, "atacar")]
	[InlineData("o", 2, "atacar 2")]
	[InlineData("i", 3, "atacar 3")]
	public void Tecla_ou_toque_ataca_com_som_e_limpa_depois_de_meio_segundo(string tecla, int botao, string animacao)
	{
		Fase1.Montar();
		Host.Step();
		var animador = Fase1.tomate.GetComponent<Animator>();
		AudioSource[] sons = { Mover.Sataque1, Mover.ataque2, Mover.ataque3 };
		bool Atacando() => new[] { Mover.atacfogo, Mover.atacraio, Mover.atacagua }[botao - 1];
		Host.Step(tecla);
		Assert.True(Atacando() && animador.GetBool(animacao));
		Assert.Equal(1, sons[botao - 1].plays);
		Host.Run(0.6f);
		// After 0.6 s both the flag and the animator bool must be false again.
		Assert.False(Atacando() || animador.GetBool(animacao));

		Host.Run(0.2f);
		// Pressing the touch button and then stepping must start the same attack and play its
		// sound a second time.
		Tocar(Fase1.botoes[botao], true);
		Host.Step();
		Assert.True(Atacando());
		Assert.Equal(2, sons[botao - 1].plays);
		Tocar(Fase1.botoes[botao], false);
		Host.Run(0.8f);

		// While Mover.dor is set, the key must not start an attack.
		Mover.dor = true;
		Host.Step(tecla);
		Assert.False(Atacando());
	}

	[Fact]
	public void Botao_de_poder_some_com_nivel_0_e_o_nivel_aparece_em_texto()
	{
		Fase1.Montar();
		var painel = Novo<poderesnatela>("painel de poder");
		painel.povermelho = Novo<Text>("vermelho").gameObject;
		painel.poazul = Novo<Text>("azul").gameObject;
		painel.poamarelo = Novo<Text>("amarelo").gameObject;
		var desativar = Novo<desativarbotao>("desativar");
		desativar.paineldepoder = painel.gameObject;
		desativar.fogo = Fase1.botoes[1];
		desativar.raio = Fase1.botoes[2];
		desativar.agua = Fase1.botoes[3];
		Host.Step();
		// Red level 2 with blue and yellow left at 0 must leave only botoes[1] shown, and the
		// panel texts must read "2" and "0".
		Save.dvermelho = 2;
		Host.Step();
		Host.Step();
		Assert.True(Fase1.botoes[1].activeSelf);
		Assert.False(Fase1.botoes[2].activeSelf || Fase1.botoes[3].activeSelf);
		Assert.Equal("2", painel.povermelho.GetComponent<Text>().text);
		Assert.Equal("0", painel.poazul.GetComponent<Text>().text);
	}
}
