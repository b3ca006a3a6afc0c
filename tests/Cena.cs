// Each test starts from an empty scene and its own PlayerPrefs file; the engine stand-in is one for all,
// so tests run one at a time.
using System.IO;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Cena
{
	protected Cena()
	{
		Host.Reset();
		Host.prefsFile = Path.GetTempFileName();
	}

	protected static T Novo<T>(string nome, float x = 0, float y = 0, string tag = "Untagged") where T : Component
		=> Fase1.Novo(nome, tag, x, y).AddComponent<T>();

	protected static GameObject Objeto(string nome, float x = 0, float y = 0, string tag = "Untagged") => Fase1.Novo(nome, tag, x, y);

	protected static void Tocar(GameObject botao, bool apertado)
	{
		var b = botao.GetComponent<button>();
		if (apertado) b.OnPointerDown(new PointerEventData()); else b.OnPointerUp(new PointerEventData());
	}

	// Stage 1, with the tomato standing at x 100, away from its hazards.
	protected static void Montar(float x = 100)
	{
		Fase1.Montar();
		Fase1.tomate.transform.position = new Vector3(x, 0.8f, 0);
		Host.Step();
	}

	// A solid box 3 above the tomato's head: moved down by 3, it touches it.
	protected static T NaCabeca<T>(string nome) where T : Component
	{
		var g = Objeto(nome, Posicao.x, Posicao.y + 3.91f);
		Fase1.Caixa(g, 1, 0.2f);
		return g.AddComponent<T>();
	}

	protected static movertomate Mover => Fase1.tomate.GetComponent<movertomate>();
	protected static Vector3 Posicao => Fase1.tomate.transform.position;
	protected static float Vida => Fase1.controle.GetComponent<controledevida>().pvida;
	protected static savegame Save => Fase1.banco.GetComponent<savegame>();
}
