using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Playing on the keyboard, with touches sent as the example sends them.</summary>
public class JogarTeste
{
	static ScriptTecla Tecla(int nota)
	{
		return Jogo.Desenhos<ScriptTecla>().Select(t => t.GetComponent<ScriptTecla>()).Single(t => t.NotaUsuario == nota);
	}

	static string Material(int nota)
	{
		return Tecla(nota).GetComponent<Renderer>().material.name;
	}

	static void Tocar(IEnumerable<int> notas)
	{
		foreach (int nota in notas)
			Assert.Null(Programa.Executar("touch " + nota));
	}

	static string Coracoes()
	{
		return Programa.Tela().Split('\n')[1];
	}

	/// <summary>A key that the column does not hold; a black one if asked.</summary>
	static int Errada(List<int> coluna, bool preta)
	{
		return Enumerable.Range(1, 24).First(nota => !coluna.Contains(nota) && Jogo.Preta(nota) == preta);
	}

	[Fact]
	public void TeclaDesceEnquantoTocadaSobeAoSairETocaUmaVez()
	{
		Jogo.Comecar("Sol", 4, 2);
		Programa.Tocar(3, TouchPhase.Began);
		Assert.Equal("tecla_pressionada", Material(3));
		Programa.Tocar(3, TouchPhase.Stationary);
		Assert.Equal("tecla_pressionada", Material(3));
		Programa.Tocar(3, TouchPhase.Ended);
		Assert.Equal("tecla_branca", Material(3));

		// The same finger slides from key 4 onto key 5: key 4 is left, key 5 held but not struck.
		Programa.Tocar(4, TouchPhase.Began);
		Programa.Tocar(5, TouchPhase.Moved);
		Assert.Equal("tecla_preta", Material(4));
		Assert.Equal("tecla_pressionada", Material(5));
		Assert.Equal(1, Tecla(3).GetComponent<AudioSource>().playCount);
		Assert.Equal(1, Tecla(4).GetComponent<AudioSource>().playCount);
		Assert.Equal(0, Tecla(5).GetComponent<AudioSource>().playCount);
	}

	[Fact]
	public void ColunasTocadasSaoDesenhadasCertasOuErradasECustamUmCoracao()
	{
		Jogo.Comecar("Fa", 2, 2);
		// The round's start slows time tenfold for five game seconds, then restores it.
		Programa.Executar("wait 51");
		Assert.Equal(1f, Time.timeScale);
		List<List<int>> colunas = Jogo.Colunas();
		Tocar(colunas[0]);
		foreach (int nota in colunas[0])
			Assert.Contains("certa certa", Jogo.Em<ScriptNota>(-4.5f, Jogo.Altura(nota)).Select(Jogo.Materiais));
		Assert.Equal("hearts shown: coracao_cheio1 coracao_cheio2 coracao_cheio3", Coracoes());

		// One right note and one wrong black key: the wrong one and its sharp in materialErrada.
		int errada = Errada(colunas[1], true);
		Tocar(new[] { colunas[1][0], errada });
		float y = Jogo.Altura(errada);
		Assert.Contains("certa certa", Jogo.Em<ScriptNota>(-1.5f, Jogo.Altura(colunas[1][0])).Select(Jogo.Materiais));
		Assert.Equal("errada errada", Jogo.Materiais(Jogo.Em<ScriptNota>(-1.5f, y).Last()));
		Assert.Equal("errada errada errada errada", Jogo.Materiais(Jogo.Em<ScriptSustenido>(-1.5f - 0.85f, y - 0.45f).Single()));
		Assert.Equal("hearts shown: coracao_cheio2 coracao_cheio3", Coracoes());

		// Two wrong notes still cost one heart.
		Tocar(new[] { Errada(colunas[2], false), Errada(colunas[2], true) });
		Assert.Equal("hearts shown: coracao_cheio3", Coracoes());

		// The fourth column closes the round: the staff is cleared and drawn anew.
		List<Transform> antes = Jogo.Desenhos<ScriptNota>();
		Tocar(colunas[3]);
		Assert.Empty(Jogo.Desenhos<ScriptNota>().Intersect(antes));
		Assert.Equal(8, Jogo.Desenhos<ScriptNota>().Count);
		Assert.Equal(4, Jogo.Colunas().Count);
		Assert.Equal("hearts shown: coracao_cheio3", Coracoes());
	}

	[Fact]
	public void SemCoracoesVoltaAoMenuComAsEscolhas()
	{
		Jogo.Comecar("Sol", 1, 2);
		List<List<int>> colunas = Jogo.Colunas();
		for (int k = 0; k < 3; k++)
			Tocar(new[] { Errada(colunas[k], false) });
		Assert.Equal("level 0\npanels shown: menuJogar\n_GMMenu: clave 1, numeronotas 1, colorido off, Scroll off", Programa.Tela());
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void Nivel3JulgaSemDesenharERenovaACadaColuna()
	{
		Jogo.Comecar("Sol", 3, 3);
		for (int vez = 0; vez < 2; vez++)
		{
			List<Transform> antes = Jogo.Desenhos<ScriptNota>();
			List<int> coluna = Jogo.Colunas()[0];
			Tocar(coluna);
			Assert.Empty(Jogo.Desenhos<ScriptNota>().Intersect(antes));
			Assert.Equal(3, Jogo.Desenhos<ScriptNota>().Count);
			Assert.Equal(Jogo.Colunas()[0].Count(Jogo.Preta), Jogo.Desenhos<ScriptSustenido>().Count);
			Assert.Equal("hearts shown: coracao_cheio1 coracao_cheio2 coracao_cheio3", Coracoes());
		}
	}
}
