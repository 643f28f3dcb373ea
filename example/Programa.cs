using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// The example host: it plays the part of the Unity engine's player. It loads the scenes, runs the
/// frames, turns typed commands into clicks, touches and keys, and shows the screen as text.
/// </summary>
public static class Programa
{
	public const float Quadro = 1f / 60;

	public static void Main()
	{
		Iniciar();
		Console.WriteLine(Tela());
		string linha;
		while (!Engine.QuitCalled && (linha = Console.ReadLine()) != null)
		{
			Console.WriteLine("> " + linha);
			Console.WriteLine(Executar(linha) ?? Tela());
		}
	}

	/// <summary>A new run: registers the scenes and loads the menu.</summary>
	public static void Iniciar()
	{
		Engine.Reset();
		Engine.Scenes[0] = Cenas.CenaMenu;
		Engine.Scenes[1] = Engine.Scenes[2] = Cenas.CenaJogo;
		Application.LoadLevel(0);
		Quadros(3);
	}

	/// <summary>Carries out one command; returns an error message, or null.</summary>
	public static string Executar(string linha)
	{
		string[] partes = linha.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string argumento = partes.Length > 1 ? partes[1] : "";
		switch (partes.FirstOrDefault())
		{
		case "click":
			Menu menu = Procurar<Menu>();
			MethodInfo botao = typeof(Menu).GetMethod(argumento);
			if (menu == null || botao == null || !argumento.StartsWith("Button"))
				return "no button " + argumento + " on the screen";
			botao.Invoke(menu, null);
			break;
		case "escape":
			Engine.KeysDown.Add(KeyCode.Escape);
			break;
		case "touch":
			int nota;
			if (!int.TryParse(argumento, out nota) || !Tocar(nota, TouchPhase.Began))
				return "no key " + argumento + " on the screen";
			Tocar(nota, TouchPhase.Ended);
			break;
		case "wait":
			double segundos;
			if (!double.TryParse(argumento, NumberStyles.Float, CultureInfo.InvariantCulture, out segundos))
				return "wait takes a number of seconds";
			Quadros((int)Math.Round(segundos / Quadro));
			return null;
		default:
			return "commands: click BUTTON, touch KEY, escape, wait SECONDS";
		}
		Quadros(3);
		return null;
	}

	/// <summary>One frame with a finger, in that phase, on the middle of key N; false if there is no key N.</summary>
	public static bool Tocar(int nota, TouchPhase fase)
	{
		ScriptTecla tecla = Todos<ScriptTecla>().FirstOrDefault(t => t.NotaUsuario == nota);
		if (tecla == null)
			return false;
		Vector3 lugar = tecla.transform.position;
		Engine.Touches.Add(new Touch { fingerId = 0, position = new Vector2(lugar.x, lugar.y), phase = fase });
		Quadros(1);
		return true;
	}

	/// <summary>Runs that many frames, or fewer if the game quits.</summary>
	public static void Quadros(int quantos)
	{
		for (int i = 0; i < quantos && !Engine.QuitCalled; i++)
			Engine.Frame(Quadro);
	}

	/// <summary>The components of that class in the scene, in the scene's order.</summary>
	public static IEnumerable<T> Todos<T>() where T : Component
	{
		return Engine.Objects.Select(objeto => objeto.GetComponent<T>()).Where(componente => componente != null);
	}

	/// <summary>The first component of that class in the scene, or null.</summary>
	public static T Procurar<T>() where T : Component
	{
		return Todos<T>().FirstOrDefault();
	}

	/// <summary>Each drawn object with that script: its x and y, and the materials of its children.</summary>
	static void Desenhos<T>(string titulo, StringBuilder tela) where T : Component
	{
		tela.AppendLine(titulo + ":");
		foreach (T desenho in Todos<T>())
		{
			Transform posicao = desenho.transform;
			tela.AppendFormat(CultureInfo.InvariantCulture, "  x {0:0.00} y {1:0.00}", posicao.position.x, posicao.position.y);
			for (int i = 0; i < posicao.childCount; i++)
				tela.Append(i == 0 ? " " : ", ").Append(posicao.GetChild(i).GetComponent<Renderer>().material.name);
			tela.AppendLine();
		}
	}

	/// <summary>The screen as text.</summary>
	public static string Tela()
	{
		StringBuilder tela = new StringBuilder();
		if (Engine.QuitCalled)
			return "quit";
		tela.AppendLine("level " + Application.loadedLevel);
		Menu menu = Procurar<Menu>();
		if (menu != null)
			tela.AppendLine("panels shown: " + string.Join(" ", typeof(Menu).GetFields()
				.Where(campo => ((GameObject)campo.GetValue(menu)).activeInHierarchy).Select(campo => campo.Name)));
		GameObject vidas = GameObject.Find("Vidas");
		if (vidas != null)
		{
			tela.AppendLine("hearts shown: " + string.Join(" ", Engine.Objects.Where(objeto => objeto.transform.parent == vidas.transform
				&& objeto.activeSelf).Select(objeto => objeto.name)));
			tela.AppendLine("QuadroScroll shown: " + (GameObject.Find("QuadroScroll") != null ? "yes" : "no"));
			Desenhos<ScriptNota>("notes", tela);
			Desenhos<ScriptTraco>("ledger lines", tela);
			Desenhos<ScriptSustenido>("sharps", tela);
			tela.AppendLine("keys: " + string.Join(", ", Todos<ScriptTecla>().OrderBy(tecla => tecla.NotaUsuario).Select(tecla => tecla.NotaUsuario + " " + tecla.GetComponent<Renderer>().material.name)));
		}
		ControlClass control = (ControlClass)GameObject.Find("_GMMenu").GetComponent(typeof(ControlClass));
		tela.AppendFormat("_GMMenu: clave {0}, numeronotas {1}, colorido {2}, Scroll {3}", control.clave,
			control.numeronotas, control.colorido ? "on" : "off", control.Scroll ? "on" : "off");
		return tela.ToString();
	}
}
