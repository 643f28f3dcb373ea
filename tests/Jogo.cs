using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>Starts a game from the menu as a user would, and reads what the generator drew.</summary>
static class Jogo
{
	public static readonly int[] Brancas = { 1, 3, 5, 6, 8, 10, 12, 13, 15, 17, 18, 20, 22, 24 };

	public static void Comecar(string clave, int notas, int nivel)
	{
		Programa.Iniciar();
		Programa.Executar("wait 2");
		string numero = new[] { "", "UmaNota", "DuasNotas", "TresNotas", "QuatroNotas" }[notas];
		foreach (string botao in new[] { "ButtonJogar", "ButtonClave" + clave, "Button" + numero, "ButtonNivel" + nivel })
			Programa.Executar("click " + botao);
	}

	public static ScriptGerarNota Gerador { get { return Programa.Procurar<ScriptGerarNota>(); } }

	/// <summary>The generator's own list of the notes it drew, each column closed by its marker.</summary>
	public static List<List<int>> Colunas()
	{
		List<int> lista = (List<int>)typeof(ScriptGerarNota).GetField("listaNotaSistema", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Gerador);
		List<List<int>> colunas = new List<List<int>> { new List<int>() };
		foreach (int nota in lista)
			if (nota % 111 == 0)
				colunas.Add(new List<int>());
			else
				colunas.Last().Add(nota);
		colunas.RemoveAt(colunas.Count - 1);
		return colunas;
	}

	public static float Altura(int nota)
	{
		return (float)typeof(ScriptGerarNota).GetMethod("DescobrePosicao", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Gerador, new object[] { nota });
	}

	/// <summary>The live objects that carry that script.</summary>
	public static List<Transform> Desenhos<T>() where T : Component
	{
		return Programa.Todos<T>().Select(desenho => desenho.transform).ToList();
	}

	/// <summary>Those standing at (x, y), give or take a thousandth.</summary>
	public static List<Transform> Em<T>(float x, float y) where T : Component
	{
		return Desenhos<T>().Where(d => Math.Abs(d.position.x - x) < 0.001 && Math.Abs(d.position.y - y) < 0.001).ToList();
	}

	public static bool Preta(int nota)
	{
		return !Brancas.Contains(nota);
	}

	/// <summary>0 for dó up to 6 for si; a black key takes its natural's name.</summary>
	public static int NomeDaNota(int nota)
	{
		return (Brancas.Count(branca => branca <= nota) - 1) % 7;
	}

	public static string Materiais(Transform desenho)
	{
		return string.Join(" ", Enumerable.Range(0, desenho.childCount).Select(i => desenho.GetChild(i).GetComponent<Renderer>().material.name));
	}
}
