/*
 * Restarts the program before each test in the constructor and drives the menu with text commands,
 * reading state back from Programa.Tela. Its first line names the loaded scene, its second lists
 * the shown panels and its last holds the choices kept on _GMMenu. The tests cover the two-second
 * splash, moving between panels with the back buttons, which scene and flags each clef, count and
 * level lead to, and quitting.
 */
using UnityEngine;
using Xunit;

// The engine's scene is one for the whole process, so the tests take turns.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The menu of scene 0, as the example makes it, driven by the example's commands.</summary>
public class MenuTeste
{
	public MenuTeste()
	{
		Programa.Iniciar();
	}

	static string Paineis()
	{
		// Line index 1 of the screen dump is the panel list, e.g. "panels shown: menuJogar".
		return Programa.Tela().Split('\n')[1].Trim();
	}

	static void Clicar(params string[] botoes)
	{
		// Any click that does not return null fails the test at that button.
		foreach (string botao in botoes)
			Assert.Null(Programa.Executar("click " + botao));
	}

	[Fact]
	public void SplashMostraLogoDoisSegundosUmaVezSo()
	{
		Assert.Equal("panels shown: ImagemLogo", Paineis());
		// The logo still shows at 1.9 s and is gone by 2.1 s.
		Programa.Executar("wait 1.9");
		Assert.Equal("panels shown: ImagemLogo", Paineis());
		Programa.Executar("wait 0.2");
		Assert.Equal("panels shown: menuJogar", Paineis());

		// The menu loaded again finds the kept ControlClass with Splash cleared.
		Application.LoadLevel(0);
		Programa.Quadros(3);
		Assert.Equal("panels shown: menuJogar", Paineis());
	}

	[Fact]
	public void CaminhoPelosPaineisComVoltar()
	{
		// Waiting out the splash first puts menuJogar up.
		Programa.Executar("wait 2");
		Clicar("ButtonJogar");
		Assert.Equal("panels shown: menuClave", Paineis());
		Clicar("ButtonClaveFa");
		Assert.Equal("panels shown: menuNumNotas", Paineis());
		Clicar("ButtonVoltarNumNotas");
		Assert.Equal("panels shown: menuClave", Paineis());
		Clicar("ButtonClaveSol", "ButtonUmaNota");
		Assert.Equal("panels shown: menuNivel", Paineis());
		Clicar("ButtonVoltarNivel");
		Assert.Equal("panels shown: menuNumNotas", Paineis());
		Clicar("ButtonVoltarNumNotas", "ButtonVoltarClave");
		Assert.Equal("panels shown: menuJogar", Paineis());
	}

	[Theory]
	[InlineData("ButtonClaveSol", "ButtonQuatroNotas", "ButtonNivel1", "level 1", "clave 1, numeronotas 4, colorido on, Scroll off")]
	[InlineData("ButtonClaveFa", "ButtonDuasNotas", "ButtonNivel3", "level 2", "clave 2, numeronotas 2, colorido off, Scroll on")]
	[InlineData("ButtonClaveSol", "ButtonTresNotas", "ButtonNivel2", "level 1", "clave 1, numeronotas 3, colorido off, Scroll off")]
	public void EscolhasFicamEmControlClassECarregamAClave(string clave, string notas, string nivel, string cena, string escolhas)
	{
		Programa.Executar("wait 2");
		Clicar("ButtonJogar", clave, notas, nivel);
		// Sol loads level 1 and Fa level 2; the level chosen only sets the colorido and Scroll
		// flags.
		Assert.StartsWith(cena + "\n", Programa.Tela());
		Assert.EndsWith("\n_GMMenu: " + escolhas, Programa.Tela());
	}

	[Fact]
	public void SemClaveNaoCarregaNada()
	{
		// Going back clears the clef, so picking count and level leaves scene 0 loaded with clave
		// 0.
		Clicar("ButtonJogar", "ButtonClaveSol", "ButtonVoltarClave", "ButtonUmaNota", "ButtonNivel2");
		Assert.StartsWith("level 0\n", Programa.Tela());
		Assert.Contains("clave 0", Programa.Tela());
	}

	[Theory]
	[InlineData("click ButtonSair")]
	[InlineData("escape")]
	public void SairEEscapeFechamOJogo(string comando)
	{
		Programa.Executar(comando);
		// Both the button and the escape key set the engine's quit flag.
		Assert.True(Engine.QuitCalled);
	}
}
