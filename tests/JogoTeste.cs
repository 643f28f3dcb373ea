using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The game scenes as the example makes them, started from the menu.</summary>
public class JogoTeste
{
	/// <summary>
	/// Keys, numbered 1 to 24, that get a ledger line under each clef; the tests compare
	/// ScriptTraco objects against this set.
	/// </summary>
	static readonly Dictionary<string, int[]> Tracos = new Dictionary<string, int[]>
	{
		{ "Sol", new[] { 1, 2, 22, 23, 24 } },
		{ "Fa", new[] { 1, 2, 3, 4, 5 } },
	};

	[Theory]
	[InlineData("Sol", 1)]
	[InlineData("Sol", 2)]
	[InlineData("Sol", 3)]
	[InlineData("Sol", 4)]
	[InlineData("Fa", 1)]
	[InlineData("Fa", 2)]
	[InlineData("Fa", 3)]
	[InlineData("Fa", 4)]
	public void InicioDesenhaQuatroColunasNasAlturasDaClave(string clave, int notas)
	{
		// Level 2 has both colour and scrolling off, so only placement is under test.
		Jogo.Comecar(clave, notas, 2);
		Assert.Contains("hearts shown: coracao_cheio1 coracao_cheio2 coracao_cheio3\nQuadroScroll shown: no\n", Programa.Tela());
		List<List<int>> colunas = Jogo.Colunas();
		Assert.Equal(4, colunas.Count);
		Assert.Equal(4 * notas, Jogo.Desenhos<ScriptNota>().Count);
		for (int k = 0; k < 4; k++)
		{
			// Columns stand 3 apart: k = 0 to 3 gives x = -4.5, -1.5, 1.5 and 4.5.
			float x = -4.5f + 3 * k;
			Assert.Equal(notas, colunas[k].Count);
			// A distinct count equal to the full count means no key repeats within a column.
			Assert.Equal(notas, colunas[k].Distinct().Count());
			foreach (int nota in colunas[k])
			{
				Assert.InRange(nota, 1, 24);
				float y = Jogo.Altura(nota);
				Assert.NotEmpty(Jogo.Em<ScriptNota>(x, y));
			}
			// Ledger lines and sharps are tied to a column only by their x offset, so the counts
			// per column must equal its notes in Tracos and its black keys.
			Assert.Equal(colunas[k].Count(Tracos[clave].Contains), Jogo.Desenhos<ScriptTraco>().Count(t => Math.Abs(t.position.x - (x - 0.3f)) < 0.001));
			Assert.Equal(colunas[k].Count(Jogo.Preta), Jogo.Desenhos<ScriptSustenido>().Count(s => Math.Abs(s.position.x - (x - 0.85f)) < 0.001));
		}
	}

	[Theory]
	[InlineData("Sol", 2.35f)]
	[InlineData("Fa", 1.95f)]
	public void CadaTeclaBrancaSobeUmPassoEASustenidaFicaComANatural(string clave, float base_)
	{
		Jogo.Comecar(clave, 1, 2);
		// A black key shares its natural's height: for Sol, note 6 has four white keys up to it,
		// so 2.35 + 0.2 × 3 = 2.95, while note 2 stays at 2.35 like note 1.
		for (int nota = 1; nota <= 24; nota++)
			Assert.Equal(base_ + 0.2f * (Jogo.Brancas.Count(branca => branca <= nota) - 1), Jogo.Altura(nota), 3);
	}

	[Theory]
	[InlineData("Sol")]
	[InlineData("Fa")]
	public void TracoESustenidoSaoDasTeclasQueOCodigoNomeia(string clave)
	{
		HashSet<int> vistas = new HashSet<int>();
		// Notes are random, so games repeat until all 24 keys have been drawn, for at most 300
		// games; the assert after the loop fails if they never were.
		for (int vez = 0; vez < 300 && vistas.Count < 24; vez++)
		{
			Jogo.Comecar(clave, 1, 2);
			List<List<int>> colunas = Jogo.Colunas();
			for (int k = 0; k < 4; k++)
			{
				int nota = colunas[k][0];
				float x = -4.5f + 3 * k, y = Jogo.Altura(nota);
				// The ledger line sits 0.4 below the note, except for keys 3 and 4 under Fa, where
				// it sits 0.2 below.
				float abaixo = clave == "Fa" && (nota == 3 || nota == 4) ? 0.2f : 0.4f;
				Assert.Equal(Tracos[clave].Contains(nota), Jogo.Em<ScriptTraco>(x - 0.3f, y - abaixo).Count == 1);
				Assert.Equal(Jogo.Preta(nota), Jogo.Em<ScriptSustenido>(x - 0.85f, y - 0.45f).Count == 1);
				vistas.Add(nota);
			}
		}
		Assert.Equal(24, vistas.Count);
	}

	[Theory]
	[InlineData(3)]
	[InlineData(4)]
	public void AcordesSobemPelosPassosDoCodigo(int notas)
	{
		// Allowed gaps between neighbouring notes in a chord, bottom to top.
		string[] passos = notas == 3
			? new[] { "3 3", "3 4", "4 3", "4 4" }
			: new[] { "4 3 2", "3 4 2", "4 3 4", "4 3 3", "4 2 4", "4 4 2", "3 4 3", "3 4 4" };
		HashSet<string> vistos = new HashSet<string>();
		for (int vez = 0; vez < 40; vez++)
		{
			Jogo.Comecar("Sol", notas, 2);
			foreach (List<int> acorde in Jogo.Colunas())
			{
				// A column 1, 5, 8 gives "4 3".
				string passo = string.Join(" ", acorde.Skip(1).Select((nota, i) => nota - acorde[i]));
				Assert.Contains(passo, passos);
				Assert.InRange(acorde.Last(), 1, 24);
				vistos.Add(passo);
			}
		}
		// Every listed pattern must turn up within the 40 games.
		Assert.Equal(passos.Length, vistos.Count);
	}

	[Fact]
	public void Nivel1ColoreTeclasENotasENivel2Nao()
	{
		Jogo.Comecar("Fa", 4, 1);
		string[] cores = { "dó", "ré", "mi", "fá", "sol", "lá", "si" };
		foreach (ScriptTecla tecla in Jogo.Desenhos<ScriptTecla>().Select(t => t.GetComponent<ScriptTecla>()))
		{
			// White keys take their natural's colour: key 15 has nine white keys up to it, and (9
			// − 1) % 7 = 1 gives "ré".
			string esperada = Jogo.Preta(tecla.NotaUsuario) ? "tecla_preta" : cores[Jogo.NomeDaNota(tecla.NotaUsuario)];
			Assert.Equal(esperada, tecla.GetComponent<Renderer>().material.name);
			Assert.Equal(esperada, tecla.materialUp.name);
		}
		List<List<int>> colunas = Jogo.Colunas();
		for (int k = 0; k < 4; k++)
			foreach (int nota in colunas[k])
			{
				string cor = cores[Jogo.NomeDaNota(nota)];
				// Both child renderers of a note take its key's colour.
				Assert.Contains(cor + " " + cor, Jogo.Em<ScriptNota>(-4.5f + 3 * k, Jogo.Altura(nota)).Select(Jogo.Materiais));
			}

		Jogo.Comecar("Fa", 4, 2);
		Assert.All(Jogo.Desenhos<ScriptNota>(), nota => Assert.Equal("nota nota", Jogo.Materiais(nota)));
		Assert.All(Jogo.Desenhos<ScriptTecla>(), tecla => Assert.StartsWith("tecla_", tecla.GetComponent<Renderer>().material.name));
	}

	[Fact]
	public void Nivel3RolaUmaColunaParaAEsquerdaERenova()
	{
		// Until the column has a ledger line and a sharp to follow.
		int vez = 0;
		do
			Jogo.Comecar("Fa", 4, 3);
		while (++vez < 100 && (Jogo.Desenhos<ScriptTraco>().Count == 0 || Jogo.Desenhos<ScriptSustenido>().Count == 0));
		Assert.Contains("QuadroScroll shown: yes", Programa.Tela());
		// Level 3 holds one column at a time.
		Assert.Single(Jogo.Colunas());
		List<Transform> notas = Jogo.Desenhos<ScriptNota>();
		Assert.Equal(4, notas.Count);
		// Started one frame ago, at x = 5, 4.7 and 4.
		Assert.All(notas, nota => Assert.Equal(4.95f, nota.position.x, 3));
		Assert.All(Jogo.Desenhos<ScriptTraco>(), traco => Assert.Equal(4.65f, traco.position.x, 3));
		Assert.All(Jogo.Desenhos<ScriptSustenido>(), sustenido => Assert.Equal(3.95f, sustenido.position.x, 3));

		Programa.Quadros(1);
		// Each frame moves the column 0.05 to the left.
		Assert.Equal(4.9f, notas[0].position.x, 3);
		int quadros = 1;
		// Counts frames until the first note leaves the live set, capped at 300.
		while (Jogo.Desenhos<ScriptNota>().Contains(notas[0]) && quadros < 300)
		{
			Programa.Quadros(1);
			quadros++;
		}
		// At 0.05 a frame, 198 to 200 frames carry the note about 9.9 to 10 units left of 4.95.
		Assert.InRange(quadros, 198, 200);
		Assert.Empty(Jogo.Desenhos<ScriptNota>().Intersect(notas));
		// One frame after the old notes go, a new column of four stands back at the start.
		Programa.Quadros(1);
		Assert.Single(Jogo.Colunas());
		Assert.Equal(4, Jogo.Desenhos<ScriptNota>().Count);
		Assert.All(Jogo.Desenhos<ScriptNota>(), nota => Assert.Equal(4.95f, nota.position.x, 3));
	}
}
