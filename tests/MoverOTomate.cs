// Move the tomato, by keys and touch; movertomate3d on belt stages.
using UnityEngine;
using Xunit;

public class MoverOTomate : Cena
{
	[Fact]
	public void Teclas_a_e_d_correm_viram_e_soltar_volta_a_velocidade()
	{
		Fase1.Montar();
		var lateral = Fase1.tomate.GetComponent<moverlateral>();
		// After holding "d" for 1 s: one footstep play, facing +1, velo between 9 and 9.3, and x
		// past 5.
		Host.Run(0.5f);
		Host.Run(1, "d");
		Assert.Equal(1, lateral.Spassos.plays);
		Assert.Equal(1, Fase1.tomate.transform.localScale.x);
		Assert.InRange(lateral.velo, 9, 9.3f);
		var x = Posicao.x;
		Assert.True(x > 5);
		Host.Run(0.5f, "a");
		Assert.Equal(-1, Fase1.tomate.transform.localScale.x);
		Assert.True(Posicao.x < x);
		// One step with no key sets velo back to 1 and stops the footsteps.
		Host.Step();
		Assert.Equal(1, lateral.velo);
		Assert.False(lateral.Spassos.isPlaying);
	}

	[Fact]
	public void Parede_a_menos_de_1_nos_pes_segura_o_tomate()
	{
		Fase1.Montar();
		// A wall at x 3 with the tomato at 1.6: holding "d" sets parafrent and x stays 1.6.
		Fase1.Caixa(Objeto("parede", 3, 1), 1, 4);
		Fase1.tomate.transform.position = new Vector3(1.6f, 0.8f, 0);
		Host.Run(0.5f, "d");
		Assert.True(Fase1.tomate.GetComponent<moverlateral>().parafrent);
		Assert.Equal(1.6f, Posicao.x, 2);
	}

	[Fact]
	public void Botoes_de_toque_correm_enquanto_apertados()
	{
		Fase1.Montar();
		// As the asserts show, button 5 runs right and button 4 runs left while held.
		Tocar(Fase1.botoes[5], true);
		Host.Run(0.5f);
		var x = Posicao.x;
		Assert.True(x > 1);
		Tocar(Fase1.botoes[5], false);
		Tocar(Fase1.botoes[4], true);
		Host.Run(0.5f);
		Assert.Equal(-1, Fase1.tomate.transform.localScale.x);
		Assert.True(Posicao.x < x);
	}

	[Fact]
	public void Pulo_so_do_chao_e_nao_parado_por_tecla_ou_toque()
	{
		Fase1.Montar();
		Host.Step();
		// A jump from the ground gives vy above 25; a second "w" and a touch while in the air add
		// no sound, so plays stays 1.
		Host.Step("w");
		Assert.True(Fase1.tomate.GetComponent<Rigidbody2D>().velocity.y > 25);
		Host.Run(0.15f);
		Assert.True(Posicao.y > 2);
		Assert.True(Fase1.tomate.GetComponent<Animator>().GetBool("pular"));
		Host.Step("w");
		Tocar(Fase1.botoes[0], true);
		Host.Step();
		Tocar(Fase1.botoes[0], false);
		Assert.Equal(1, Mover.sondpulo.plays);

		// After 2 s it has landed, so a touch jumps again (2 plays); with parado set, "w" does
		// nothing and y stays 0.8.
		Host.Run(2);
		Tocar(Fase1.botoes[0], true);
		Host.Step();
		Tocar(Fase1.botoes[0], false);
		Assert.Equal(2, Mover.sondpulo.plays);

		Host.Run(2);
		Mover.parado = true;
		Host.Step("w");
		Assert.Equal(2, Mover.sondpulo.plays);
		Assert.Equal(0.8f, Posicao.y, 1);
	}

	[Fact]
	public void Tomate3d_anda_a_8_troca_de_faixa_e_pula_de_volta_ao_chao()
	{
		var tomate = Objeto("tomate", 0, 0, "Player");
		var corpo = tomate.AddComponent<Rigidbody2D>();
		corpo.gravityScale = 0;
		var mover = tomate.AddComponent<movertomate3d>();
		mover.tomate = corpo;
		mover.Animador = tomate.AddComponent<Animator>();
		mover.Audio = tomate.AddComponent<AudioSource>();
		mover.Spassos = mover.Sataque1 = mover.sondpulo = tomate.AddComponent<AudioSource>();
		mover.pes = Fase1.Novo("pes", "Untagged", 0, -0.5f, tomate.transform).transform;
		mover.horizon = Objeto("horizonte", 0, 5).transform;
		mover.chao1 = Objeto("chao1");
		mover.chao2 = Objeto("chao2");
		mover.chao3 = Objeto("chao3");
		mover.barreira = Objeto("barreira");
		// "d"/"a" set vx to ±8 and face that way; "up"/"down" set vy to ±10 and hide all three
		// floors, and a step with no key turns chao1 back on.
		Host.Step("d");
		Assert.Equal(8, corpo.velocity.x);
		Host.Step("a");
		Assert.Equal(-8, corpo.velocity.x);
		Assert.Equal(-1, tomate.transform.localScale.x);
		Host.Step("up");
		Assert.Equal(10, corpo.velocity.y);
		Assert.False(mover.chao1.activeSelf || mover.chao2.activeSelf || mover.chao3.activeSelf);
		Host.Step("down");
		Assert.Equal(-10, corpo.velocity.y);
		Host.Step();
		Assert.True(mover.chao1.activeSelf);

		// With gravity 10, "w" sets pulou, and within 0.5 s the tomato is back at posicaochao; dor
		// then plays Audio once within 0.3 s.
		corpo.velocity = Vector2.zero;
		corpo.gravityScale = 10;
		Host.Step("w");
		Assert.True(mover.pulou);
		Host.Run(0.5f);
		Assert.Equal(mover.posicaochao, tomate.transform.position.y, 3);
		mover.dor = true;
		Host.Run(0.3f);
		Assert.Equal(1, mover.Audio.plays);
	}
}
