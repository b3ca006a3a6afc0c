// Rescue friends.
using System.IO;
using UnityEngine;
using Xunit;

public class Resgates : Cena
{
	/// <summary>
	/// Sets a public field by name through reflection, and the null-conditional skips any field a
	/// rescue type lacks, so one binding list serves every row.
	/// </summary>
	static void Ligar(Component c, string campo, object valor) => c.GetType().GetField(campo)?.SetValue(c, valor);

	/// <summary>
	/// Each row gives a rescue type, the distance at which the friend must react, and the two
	/// animator bools that freeing sets.
	/// </summary>
	[Theory]
	[InlineData("RescueBeetroot", 2, "salvar beterraba", "beterraba livre")]
	[InlineData("salvarcocofinal", 3, "coco libertando", "coco livre")]
	[InlineData("salvarmilhi", 3, "salvar milho", "milho livre")]
	[InlineData("salvarmilhofinal", 2, "salvar milho", "milho livre")]
	[InlineData("CarrotRescue", 2, "salvar cenoura", "cenoura livre")]
	[InlineData("salvarabacaxi", 2, "abacaxi libertando", "abacaxi livre")]
	[InlineData("salvarabacaxifinal", 3, "abacaxi libertando", "abacaxi livre")]
	[InlineData("salvarbrocolis", 3, "salvando broculis", "broculis livre")]
	[InlineData("salvarbroculisfinal", 2.5f, "salvando broculis", "broculis livre")]
	public void Ataque_no_alcance_liberta_o_amigo_uma_vez(string tipo, float alcance, string animacao1, string animacao2)
	{
		// Writes faseatual=5 before building the scene, so the final assert can tell a stage left
		// at 5 from one moved to 6.
		File.WriteAllText(Host.prefsFile, "faseatual=5\n");
		Montar();
		// CarrotRescue measures its range from the object tagged espada, and the other types
		// measure it from the tomato.
		var referencia = tipo == "CarrotRescue" ? GameObject.FindWithTag("espada").transform : Fase1.tomate.transform;
		// Places the friend 0.3 beyond its range: with alcance 2 it sits at x + 2.3, so the first
		// attack must not free it, and the later 0.4 shift to x + 1.9 brings it inside.
		var amigo = Objeto(tipo, referencia.position.x + alcance + 0.3f, 0.8f).transform;
		// The rescue type is looked up by name in the assembly that holds movertomate.
		var resgate = amigo.gameObject.AddComponent(typeof(movertomate).Assembly.GetType(tipo));
		var animador = amigo.gameObject.AddComponent<Animator>();
		var som = amigo.gameObject.AddComponent<AudioSource>();
		var fim = GameObject.FindWithTag("Finish").GetComponent<estagiocompleto>();
		var passagem = Novo<fimdafase>("passagem");
		foreach (var (campo, valor) in new (string, object)[] { ("Animador", animador), ("sond", som), ("sondsalvar", som), ("alvo", Fase1.tomate.transform),
			("espada", referencia), ("tomate", Fase1.tomate), ("canopassar", passagem.gameObject), ("estagio", fim.gameObject) })
			Ligar(resgate, campo, valor);
		var amigos = Fase1.banco.GetComponent<amigossalvos>();
		Host.Step();
		Host.Step("p");
		Host.Run(1);
		Assert.False(animador.GetBool(animacao1));
		amigo.position += new Vector3(-0.4f, 0, 0);
		Host.Step();
		Assert.False(animador.GetBool(animacao1));
		Host.Step("p");
		Host.Run(0.6f);
		Assert.True(animador.GetBool(animacao1) && animador.GetBool(animacao2));
		Assert.Equal(1, som.plays);
		// A third attack after the rescue must not change the single count.
		Host.Step("p");
		// salvarmilhi counts into salvoesp_, and the others count into salvos, except that
		// salvarabacaxi and salvarbrocolis add none.
		var salvos = tipo == "salvarmilhi" ? amigos.salvoesp_ : amigos.salvos;
		Assert.Equal(tipo is "salvarabacaxi" or "salvarbrocolis" ? 0 : 1, salvos);
		// Only salvarabacaxi sets passagem.passou, and only salvarbrocolis sets fim.passou and
		// moves the stage from 5 to 6.
		Assert.Equal(tipo == "salvarabacaxi", passagem.passou);
		Assert.Equal(tipo == "salvarbrocolis", fim.passou);
		Assert.Equal(tipo == "salvarbrocolis" ? 6 : 5, Save.faseatual);
	}
}
