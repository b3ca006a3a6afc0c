// Plays "fase 1": each line of standard input holds the keys held in one frame ("d", "d w", "p", or
// nothing); each frame prints one line. Ends at the end of input, or when a scene other than the stage
// becomes active.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
	public static void Main()
	{
		SceneManager.sceneLoaded += (cena, modo) =>
		{
			if (cena.name == "fase 1") Fase1.Montar();
			Console.WriteLine("cena ativa: " + cena.name);
		};
		Host.Open("fase 1");
		string linha;
		while ((linha = Console.ReadLine()) != null)
		{
			Host.Step(linha.Split(' ', StringSplitOptions.RemoveEmptyEntries));
			var cena = SceneManager.GetActiveScene().name;
			if (cena != "fase 1") return;
			var pos = Fase1.tomate.transform.position;
			var save = Fase1.banco.GetComponent<savegame>();
			var salsicha = Fase1.salsichaO ? Fase1.salsichaO.GetComponent<danonasalsicha>().vida.ToString() : "-";
			Console.WriteLine($"quadro {Host.frame} | {cena} | x {pos.x:F2} y {pos.y:F2} | pvida {Fase1.controle.GetComponent<controledevida>().pvida}" +
				$" | sementes {Fase1.banco.GetComponent<bancodedados>().contador} | poderes {save.dvermelho} {save.dazul} {save.damarelo}" +
				$" | salvos {Fase1.banco.GetComponent<amigossalvos>().salvos} | salsicha {salsicha}");
		}
	}
}
