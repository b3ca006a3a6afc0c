// Level mechanisms.
using System.Linq;
using UnityEngine;
using Xunit;

public class Mecanismos : Cena
{
	/// <summary>
	/// The tomato's Rigidbody2D, read again each time it is used.
	/// </summary>
	static Rigidbody2D Corpo => Fase1.tomate.GetComponent<Rigidbody2D>();

	[Fact]
	public void Movimentos_voltam_nos_seus_tempos()
	{
		var plataforma = Novo<moveplataforma>("plataforma");
		plataforma.eixox = 2;
		var boia = Novo<Bobber>("boia");
		boia.maximo = 4; boia.retorno = 2; boia.velo1 = 0.01f;
		var serra = Novo<movimentoserra>("serra");
		serra.vaivolta = true; serra.voltar = 1; serra.EndTime = 2;
		var piso = Novo<correrpiso>("piso");
		var fundo = Novo<DescendingScroller>("fundo");
		var rolo = Novo<rolamento>("rolo");
		rolo.roldana = rolo.transform;
		var lancador = Novo<UpwardLauncher>("lancador");
		lancador.ligar = 1;
		lancador.Body = Objeto("corpo").AddComponent<Rigidbody2D>();
		lancador.Body.gravityScale = 0;
		// Assert.Equal with a precision rounds both values to that many decimals, so 0 compares
		// whole numbers. After 1 s: saw x ≈ 15 and z past 200, background y −0.5, floor y −10,
		// roller z ≈ 40.
		Host.Run(1);
		Assert.Equal(15, serra.transform.position.x, 0);
		Assert.True(serra.transform.eulerAngles.z > 200);
		Assert.Equal(-0.5f, fundo.transform.position.y, 2);
		Assert.Equal(-10, piso.transform.position.y);
		Assert.Equal(40, rolo.transform.eulerAngles.z, 0);
		// One more step sends the launcher's body upward faster than 100.
		Host.Step();
		Assert.True(lancador.Body.velocity.y > 100);
		// At 2 s: bobber y ≈ 1.2 and the saw back at x 0; at 3 s the platform is at x ≈ 6; at 4 s
		// the bobber is at 0; at 6 s the platform is back at 0.
		Host.Run(1);
		Assert.Equal(1.2f, boia.transform.position.y, 1);
		Assert.Equal(0, serra.transform.position.x, 0);
		Host.Run(1);
		Assert.Equal(6, plataforma.transform.position.x, 1);
		Host.Run(1);
		Assert.Equal(0, boia.transform.position.y, 1);
		Host.Run(2);
		Assert.Equal(0, plataforma.transform.position.x, 1);
	}

	[Fact]
	public void Vento_empurra_so_dentro_da_sua_zona_e_mais_forte_perto()
	{
		Montar();
		var vento = Novo<vento>("vento", 95, 0.8f);
		vento.tomat = Corpo;
		// Points A and B, at y 3 and −1, bound the wind in height; C, at x 110 and 112, is each
		// wind's far point.
		vento.pontoA = Objeto("a", 0, 3).transform;
		vento.pontoB = Objeto("b", 0, -1).transform;
		vento.pontoC = Objeto("c", 110).transform;
		var esquerda = Novo<ventoesquerda>("vento esquerda", 120);
		esquerda.tomat = Corpo;
		esquerda.pontoA = vento.pontoA; esquerda.pontoB = vento.pontoB;
		esquerda.pontoC = Objeto("c2", 112).transform;
		// From the tomato's starting place the right wind pushes it right, and forcafinal comes
		// out at 500.
		Host.Step();
		Assert.True(Corpo.velocity.x > 1);
		Assert.Equal(500, vento.forcafinal, 0);
		// At x 115 the left wind (placed at 120) pushes it left.
		Fase1.tomate.transform.position = new Vector3(115, 0.8f, 0);
		Corpo.velocity = Vector2.zero;
		Host.Step();
		Assert.True(Corpo.velocity.x < -1);
		// At y 5 the tomato is above point A, so neither wind pushes and vx stays 0.
		Fase1.tomate.transform.position = new Vector3(111, 5, 0);
		Corpo.velocity = Vector2.zero;
		Host.Step();
		Assert.Equal(0, Corpo.velocity.x);
	}

	[Theory]
	[InlineData("rolamento")]
	[InlineData("escorregar")]
	[InlineData("PlayerXLock")]
	[InlineData("inpulso")]
	[InlineData("transporte")]
	public void Tocar_o_tomate_age_so_enquanto_encosta(string tipo)
	{
		Montar();
		MonoBehaviour tocado;
		switch (tipo)
		{
			case "rolamento": var r = NaCabeca<rolamento>(tipo); r.tomate = Corpo; r.roldana = r.transform; tocado = r; break;
			case "escorregar": var e = NaCabeca<escorregar>(tipo); e.tomateninja = Fase1.tomate; tocado = e; break;
			case "PlayerXLock": var p = NaCabeca<PlayerXLock>(tipo); p.fixo = 100.3f; tocado = p; break;
			case "inpulso": var i = NaCabeca<inpulso>(tipo); i.yorgut = Fase1.tomate.transform; tocado = i; break;
			default: var t = NaCabeca<transporte>(tipo); t.tomate = Fase1.tomate.transform; t.camer = GameObject.FindWithTag("MainCamera").transform; tocado = t; break;
		}
		// After one step the object is lowered by 3 to touch the tomato, and two steps later each
		// effect is checked: roller vx −8; slide drag 0 and gravity 0; lock keeps x at 100.3;
		// impulse sets mass 1; transport moves the tomato to x 103 and the camera to 3.
		Host.Step();
		tocado.transform.position += new Vector3(0, -3, 0);
		Host.Step();
		Host.Step();
		switch (tipo)
		{
			case "rolamento": Assert.Equal(-8, Corpo.velocity.x, 0); break;
			case "escorregar": Assert.Equal((0f, 0f), (Corpo.drag, Corpo.gravityScale)); break;
			case "PlayerXLock": Assert.Equal(100.3f, Posicao.x, 2); break;
			case "inpulso": Assert.Equal(1, Corpo.mass); break;
			default:
				Assert.Equal(103, Posicao.x, 1);
				Assert.Equal(3, GameObject.FindWithTag("MainCamera").transform.position.x);
				break;
		}
		// Raising it by 3 ends the touch; the roller then leaves vx at 0, and the slide sets drag
		// back to 5 and gravity to 8.
		tocado.transform.position += new Vector3(0, 3, 0);
		Corpo.velocity = Vector2.zero;
		Host.Step();
		Host.Step();
		if (tipo == "rolamento") Assert.Equal(0, Corpo.velocity.x, 0);
		if (tipo == "escorregar") Assert.Equal((5f, 8f), (Corpo.drag, Corpo.gravityScale));
	}

	[Fact]
	public void Corda_puxa_o_tomate_que_chega_perto_e_caixa_escorrega_na_rampa()
	{
		Montar();
		var varal = Objeto("varal", 0, -5);
		// The rope hangs under varal with its anchor at x 100.3; one step later it is swinging and
		// pulls the tomato left faster than 10.
		var corda = Fase1.Novo("corda", "Untagged", 100.3f, 5.8f, varal.transform).AddComponent<corda>();
		corda.Anchor = Objeto("ancora", 100.3f);
		corda.tomate = Fase1.tomate;
		corda.tomat = Corpo;
		corda.animador = corda.gameObject.AddComponent<Animator>();
		Host.Step();
		Assert.True(corda.balanco && corda.animador.GetBool("balanco"));
		Assert.True(Corpo.velocity.x < -10);

		var caixa = NaCabeca<caixadeslis>("caixa");
		caixa.caixa = Objeto("corpo da caixa").AddComponent<Rigidbody2D>();
		caixa.caixa.gravityScale = 0;
		caixa.destroi = 1;
		// The tomato takes the "caixadeslis" tag before the box is set on it 0.91 above its
		// position.
		Fase1.tomate.tag = "caixadeslis";
		Host.Step();
		caixa.transform.position = Posicao + new Vector3(0, 0.91f, 0);
		// After 0.05 s the box slides at vx −4; with destroi 1 it is gone within 1 s, which
		// Unity's bool conversion shows as false.
		Host.Run(0.05f);
		Assert.Equal(-4, caixa.caixa.velocity.x);
		Host.Run(1);
		Assert.False(caixa);
	}

	[Fact]
	public void Caixa_garrafas_e_canhao_reagem_aos_ataques_so_ate_o_seu_limite()
	{
		Montar();
		var vira = Novo<viracaixa>("vira", 100);
		vira.caixa = Objeto("caixa", 101);
		var corpo = vira.caixa.AddComponent<Rigidbody2D>();
		corpo.gravityScale = 0;
		vira.animacao = vira.gameObject.AddComponent<Animator>();
		vira.sond = vira.gameObject.AddComponent<AudioSource>();
		var deitada = Novo<garrafadeitada>("deitada", 101.5f);
		deitada.garrafa = deitada.transform;
		deitada.ponto = deitada.mcamera = Objeto("ponto").transform;
		deitada.animador = deitada.animador2 = deitada.animador3 = deitada.gameObject.AddComponent<Animator>();
		deitada.tampa = Objeto("tampa").AddComponent<Rigidbody2D>();
		deitada.tampa.simulated = false;
		var empe = Novo<garrafaempe>("em pe", 102);
		empe.garrafa = empe.transform;
		empe.espuma = Objeto("espuma").transform;
		empe.animador = empe.gameObject.AddComponent<Animator>();
		empe.tampa = Objeto("tampa2").AddComponent<Rigidbody2D>();
		Fase1.tomate.AddComponent<cameraseguir>();
		var canhao = Novo<CerealLauncher>("canhao", 101);
		canhao.Animador = canhao.Animador2 = canhao.gameObject.AddComponent<Animator>();
		canhao.uvavoando = Objeto("uva").AddComponent<Rigidbody2D>();
		canhao.uvavoando.simulated = false;
		canhao.cereal1 = Objeto("cereal1").transform;
		canhao.cereal2 = Objeto("cereal2").transform;
		canhao.sondcanhao = canhao.sondserial = canhao.gameObject.AddComponent<AudioSource>();
		// One attack with "p": the box tips over and flies right faster than 100, and the cannon's
		// grape leaves at 5.33 on both axes.
		Host.Step();
		Host.Step("p");
		Assert.True(vira.caida && vira.animacao.GetBool("girar") && corpo.velocity.x > 100);
		Assert.Equal(5.33, canhao.uvavoando.velocity.x, 2);
		Assert.Equal(5.33, canhao.uvavoando.velocity.y, 2);
		// 0.1 s later both bottles react and the cannon has fired once.
		Host.Run(0.1f);
		Assert.True(deitada.tampa.simulated && deitada.animador3.GetBool("tombando"));
		Assert.True(empe.animador.GetBool("borbulhando2") && empe.espuma.localScale.x == 1);
		Assert.Equal(1, canhao.tiro1);
		// The caps are turned off so that any new reaction would be seen when they are simulated
		// again.
		deitada.tampa.simulated = empe.tampa.simulated = false;
		// Six more attacks 0.5 s apart: the box sound stays at one play, neither bottle reacts
		// again and the cannon stops at 3 shots, leaving cereal scales 0.7 and 1.
		for (int n = 0; n < 6; n++)
		{
			Host.Run(0.5f);
			Host.Step("p");
		}
		Assert.Equal(1, vira.sond.plays);
		Assert.False(deitada.tampa.simulated || empe.tampa.simulated);
		Assert.Equal(3, canhao.tiro1);
		Assert.Equal((0.7f, 1f), (canhao.cereal1.localScale.x, canhao.cereal2.localScale.x));
	}

	[Fact]
	public void Geradores_fazem_copias_no_seu_tempo_e_o_cubo_volta_ao_cair()
	{
		Montar();
		var caixas = Novo<spawcaixa>("gerador de caixas");
		caixas.caixa = Host.Prefab(Objeto("caixa"));
		caixas.spawn = Objeto("saida", 5, 5).transform;
		caixas.tempspawn = 1;
		var latas = Novo<latinha>("gerador de latas");
		latas.Projectile = Host.Prefab(Objeto("lata"));
		latas.onde = caixas.spawn;
		latas.frequencia = 0.5f;
		var lata = Novo<moverlatinha>("lata que corre", 103);
		lata.tomate = Fase1.tomate.transform;
		lata.distan = 5;
		lata.velo = 0.1f;
		var cubo = Novo<reposicionarcubo>("cubo", 0, -20);
		cubo.sumir = -10;
		cubo.aparecer = new Vector3(3, 4, 0);
		cubo.transform.rotation = Quaternion.Euler(0, 0, 30);
		// In 2.1 s the 1 s box spawner makes 2 boxes at (5, 5) and the 0.5 s can spawner makes 4
		// cans; the running can at 103 reaches x ≈ 105.
		Host.Run(2.1f);
		var nomes = Host.Objects.Select(g => g.name).ToList();
		Assert.Equal(2, nomes.Count(n => n == "caixa(Clone)"));
		Assert.Equal(4, nomes.Count(n => n == "lata(Clone)"));
		Assert.Equal(new Vector3(5, 5, 0), GameObject.Find("caixa(Clone)").transform.position);
		Assert.Equal(105, lata.transform.position.x, 0);
		// The cube began at y −20, below sumir −10, so it is put back at (3, 4, 0) with no
		// rotation.
		Assert.Equal(new Vector3(3, 4, 0), cubo.transform.position);
		Assert.Equal(0, cubo.transform.rotation.z);
	}

	[Fact]
	public void Seta_olha_a_alavanca_escolhida_e_os_balancos_ligam()
	{
		var controle = Novo<alavanccontrol>("alavancas");
		var seta = Novo<setaolhar>("seta");
		seta.controle = controle.gameObject;
		seta.alavancas0 = Objeto("alavanca0", 0, 5).transform;
		seta.alavancas1 = Objeto("alavanca1", 5, 0).transform;
		seta.alavancas2 = Objeto("alavanca2", -5, 0).transform;
		seta.alavancas3 = Objeto("alavanca3", 0, -5).transform;
		var animador = controle.gameObject.AddComponent<Animator>();
		controle.gameObject.AddComponent<Swing1>().Animador = animador;
		controle.gameObject.AddComponent<balanço2>().Animador = animador;
		controle.gameObject.AddComponent<balanço3>().Animador = animador;
		// qualala 0 to 3 picks the lever, and the arrow's forward must point at it: up, right,
		// left, down, within 3 decimals.
		foreach (var (qual, direcao) in new[] { (0, Vector3.up), (1, Vector3.right), (2, -Vector3.right), (3, -Vector3.up) })
		{
			controle.qualala = qual;
			Host.Step();
			Assert.Equal(0, Vector3.Distance(direcao, seta.transform.forward), 3);
		}
		// Each swing component sets its own bal flag on the shared Animator.
		Assert.True(animador.GetBool("bal1") && animador.GetBool("bal2") && animador.GetBool("bal3"));
	}
}
