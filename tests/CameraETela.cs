// Camera and screen.
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Utility;
using Xunit;

public class CameraETela : Cena
{
	static Transform Camera => GameObject.FindWithTag("MainCamera").transform;

	[Fact]
	public void Camera_segue_o_tomate_suave_com_altura_perto_do_chao_e_para_sem_seguir()
	{
		Montar(0);
		var seguir = Fase1.tomate.AddComponent<cameraseguir>();
		seguir.tomate = Fase1.tomate.transform;
		seguir.teto = Objeto("teto", 0, 100).transform;
		seguir.dist1 = 5;
		seguir.dist2 = 5;
		seguir.altura = 2;
		Host.Run(1, "d");
		var x = Camera.position.x;
		Assert.InRange(x, 1, Posicao.x - 1);
		Host.Run(3);
		Assert.Equal(Posicao.x, Camera.position.x, 1);
		Assert.Equal(Posicao.y + 2, Camera.position.y, 1);

		seguir.dist1 = 20;
		seguir.mod = 15;
		Host.Run(3);
		Assert.Equal(Posicao.y + 15 - seguir.distancia, Camera.position.y, 1);

		Host.Step();
		seguir.seguir = false;
		Host.Run(1, "d");
		Assert.NotEqual(Posicao.x, Camera.position.x, 1);
	}

	[Fact]
	public void Camera_lateral_fica_no_ponto_fixo_de_cada_trecho_de_parede()
	{
		Montar(0);
		var seguir = Fase1.tomate.AddComponent<cameraseguir>();
		seguir.tomate = seguir.teto = Fase1.tomate.transform;
		var lateral = Novo<cameralaretal>("camera lateral", 0, 3);
		lateral.mcamera = Camera;
		lateral.tomate = Fase1.tomate.transform;
		lateral.ativador = Fase1.tomate;
		for (int n = 1; n <= 7; n++) typeof(cameralaretal).GetField("parede" + n).SetValue(lateral, Objeto("parede" + n, n * 100).transform);
		foreach (var (x, camera) in new[] { (105f, -17f), (195f, 17f), (205f, 38f), (495f, 180.5f), (695f, 289f) })
		{
			Fase1.tomate.transform.position = new Vector3(x, 0.8f, 0);
			Host.Step();
			Assert.Equal(camera, Camera.localPosition.x);
			Assert.False(seguir.seguir);
		}
		Assert.Equal(3, Camera.position.y);
	}

	[Fact]
	public void Seguidores_copiam_x_e_y_ou_alvo_mais_deslocamento_e_a_cabeca_reposiciona_a_camera()
	{
		Montar();
		var copia = Novo<seguircamera>("fundo");
		copia.cameraa = Camera;
		var sombra = Novo<sombra>("sombra", 0, -3);
		sombra.tomate = Fase1.tomate.transform;
		var segue = Novo<FollowTarget>("segue");
		segue.target = Fase1.tomate.transform;
		var cabeca = Novo<reposicaodecamera>("cabeca", 150);
		cabeca.alvo = Camera;
		Host.Step();
		Assert.Equal((0f, 2f), (copia.transform.position.x, copia.transform.position.y));
		Assert.Equal((100f, -3f), (sombra.transform.position.x, sombra.transform.position.y));
		Assert.Equal(Posicao + new Vector3(0, 7.5f, 0), segue.transform.position);
		Assert.Equal(2, Camera.position.y);
		Camera.position = new Vector3(151, 2, 0);
		Host.Step();
		Assert.Equal(50, Camera.position.y);
	}

	[Fact]
	public void Garrafa_deitada_aproxima_a_camera_de_perto_e_solta_longe()
	{
		Montar();
		Time.timeScale = 2; // frames of 1/30 s
		var seguir = Fase1.tomate.AddComponent<cameraseguir>();
		seguir.tomate = seguir.teto = Fase1.tomate.transform;
		var garrafa = Novo<garrafadeitada>("garrafa", 102);
		garrafa.garrafa = garrafa.transform;
		garrafa.ponto = Objeto("ponto", 102, 4).transform;
		garrafa.mcamera = Camera;
		Host.Step();
		Assert.False(seguir.seguir);
		Host.Run(2);
		Assert.Equal(102, Camera.position.x, 1);
		Assert.Equal(4, Camera.position.y, 1);
		Fase1.tomate.transform.position = new Vector3(90, 0.8f, 0);
		Host.Step();
		Assert.True(seguir.seguir);
		Assert.Equal(-12, Camera.position.z);
	}

	[Theory]
	[InlineData(1280, 720, 1.16f, 1.2f)]
	[InlineData(480, 320, 1.16f, 1.5f)]
	[InlineData(1000, 1000, 1, 1)]
	public void Canvas_escala_pelo_tamanho_da_tela_e_fator_largura_por_1000(int largura, int altura, float x, float y)
	{
		Screen.width = largura;
		Screen.height = altura;
		var canvas = Novo<tamanhodacanvas>("canvas");
		canvas.canvas = canvas.gameObject;
		var escala = canvas.gameObject.AddComponent<CanvasScaler>();
		Host.Step();
		Screen.width = 1280;
		Screen.height = 720;
		Assert.Equal((x, y), (canvas.transform.localScale.x, canvas.transform.localScale.y));
		Assert.Equal(largura / 1000f, escala.scaleFactor, 3);
	}

	[Fact]
	public void Ordem_de_desenho_troca_atras_e_na_frente()
	{
		Montar();
		var desenho = Fase1.tomate.AddComponent<SpriteRenderer>();
		var cubo = Novo<cubogelo>("cubo", 100, 0);
		cubo.tomateo = Fase1.tomate;
		cubo.pes = Objeto("pes", 100, 1).transform;
		cubo.@base = Objeto("base").transform;
		Host.Step();
		Assert.Equal(4, desenho.sortingOrder);
		cubo.pes.position = new Vector3(100, -1, 0);
		Host.Step();
		Assert.Equal(10, desenho.sortingOrder);
		Object.Destroy(cubo);
		desenho.sortingOrder = 0;
		var perto = Novo<tamanho>("frente", 0, 0);
		perto.camada = Fase1.tomate;
		perto.chao = Objeto("chao", 0, 0).transform;
		perto.chao.position = new Vector3(0, 0, 1);
		Host.Step();
		Assert.Equal(10, desenho.sortingOrder);
	}
}
