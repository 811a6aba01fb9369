/*
 * Tests for the consent screen, the level map, the Gui menu and the sound enabler. Each test
 * builds its component through a helper or Anfitrion.Agregar and sets public fields before the
 * first frame. It then advances time with Anfitrion.Cuadro or Esperar, passing a click position or
 * a key, and checks the loaded level, the quit request, the stored preferences and what GUI
 * recorded.
 */
using UnityEngine;
using Xunit;

public class Menus : Escena
{
	MENUprincipalONGUI Consentimiento(GameObject banner)
	{
		MENUprincipalONGUI consentimiento = Anfitrion.Agregar<MENUprincipalONGUI>(new GameObject("Consentimiento"));
		consentimiento.LuegoIrA = "niveles";
		consentimiento.acepto = Textura();
		consentimiento.skip = Textura();
		consentimiento.propaLeadbolt = banner;
		return consentimiento;
	}

	[Fact]
	public void AceptoEnciendeElBannerGuardaEstadoPYLuegoCarga()
	{
		GameObject banner = new GameObject("PropagLeadbolt");
		banner.SetActiveRecursively(false);
		Consentimiento(banner);
		// The click at (500, 410) hits accept: the banner is switched on and estadoP becomes 25 at
		// once, but the level load is held back.
		Anfitrion.Cuadro(0.02f, new Vector3(500, 410, 0));
		Assert.True(banner.active);
		Assert.Equal(25, PlayerPrefs.GetInt("estadoP"));
		Assert.Null(Application.loadedLevelName);
		// Waiting 1.6 seconds in 0.1-second steps passes the delay, so LuegoIrA is loaded.
		Anfitrion.Esperar(1.6f, 0.1f);
		Assert.Equal("niveles", Application.loadedLevelName);
	}

	[Fact]
	public void SkipCargaEnseguidaYEscapeSale()
	{
		Consentimiento(new GameObject("PropagLeadbolt"));
		// The click at (200, 410) hits skip, which loads at once and stores nothing, so GetInt
		// returns its default of 0.
		Anfitrion.Cuadro(0.02f, new Vector3(200, 410, 0));
		Assert.Equal("niveles", Application.loadedLevelName);
		Assert.Equal(0, PlayerPrefs.GetInt("estadoP"));
		Anfitrion.Cuadro(0.02f, null, KeyCode.Escape);
		Assert.True(Application.quitRequested);
	}

	MenuLevels1 Mapa()
	{
		MenuLevels1 mapa = Anfitrion.Agregar<MenuLevels1>(new GameObject("Mapa"));
		mapa.botonBatallaverde = new Texture(200, 200);
		mapa.botonBatallaRojo = new Texture(200, 200);
		return mapa;
	}

	[Fact]
	public void UnNivelGuardadoEsVerdeYCargaYLevel3MuestraLasBarras()
	{
		// A stored value of 1 marks a level as open; level0 needs no key, so the first click at
		// (70, 30) loads it.
		PlayerPrefs.SetInt("level1", 1);
		PlayerPrefs.SetInt("level3", 1);
		MenuLevels1 mapa = Mapa();
		Anfitrion.Cuadro(0.02f, new Vector3(70, 30, 0));
		Assert.Equal("level0", Application.loadedLevelName);
		// The texture at index 1 is the green button while level1 is stored; the next test shows
		// it red when level1 is not stored.
		Assert.Same(mapa.botonBatallaverde, GUI.textures[1]);
		// These two lines are drawn because level3 is stored.
		Assert.Equal(new[] { "Please, wait the update", "for more levels" }, GUI.texts);
		Anfitrion.Cuadro(0.02f, new Vector3(200, 50, 0));
		Assert.Equal("level1", Application.loadedLevelName);
		Anfitrion.Cuadro(0.02f, new Vector3(360, 310, 0));
		Assert.Equal("level3", Application.loadedLevelName);
		Anfitrion.Cuadro(0.02f, null, KeyCode.Escape);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void UnNivelCerradoEsRojoYNoHaceNada()
	{
		MenuLevels1 mapa = Mapa();
		Anfitrion.Cuadro(0.02f, new Vector3(200, 50, 0));
		Assert.Same(mapa.botonBatallaRojo, GUI.textures[1]);
		Assert.Null(Application.loadedLevelName);
		Assert.DoesNotContain("Please, wait the update", GUI.texts);
	}

	[Fact]
	public void GuiApareceTrasLaEsperaConBackQuitYLogo()
	{
		Gui menu = Anfitrion.Agregar<Gui>(new GameObject("Gui"));
		menu.conReturnIrA = "principal";
		menu.aparecerEnSegundos = 1;
		menu.habilitoLogo = true;
		menu.logoEmpresa = Textura();
		// Half a second is under aparecerEnSegundos, so nothing is drawn and the click has no
		// effect.
		Anfitrion.Cuadro(0.5f, new Vector3(300, 240, 0));
		Assert.Empty(GUI.texts);
		Assert.Null(Application.loadedLevelName);
		// At 1.1 seconds the menu is shown, and (300, 240) lands on Back, which loads
		// conReturnIrA.
		Anfitrion.Cuadro(0.6f, new Vector3(300, 240, 0));
		Assert.Equal(new[] { "Back", "Quit" }, GUI.texts);
		Assert.Same(menu.logoEmpresa, Assert.Single(GUI.textures));
		Assert.Equal("principal", Application.loadedLevelName);
		Assert.False(Application.quitRequested);
		Anfitrion.Cuadro(0.1f, new Vector3(300, 340, 0));
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void SonidoGeneralFijaElVolumenSoloCon10O20()
	{
		GameObject musica = new GameObject("Musica");
		AudioSource fuente = musica.AddComponent<AudioSource>();
		Anfitrion.Agregar<HabilitadorSonidoMenus>(musica);
		PlayerPrefs.SetInt("SonidoGeneral", 20);
		// The asserted sequence is: 20 leaves the volume at 0, 15 keeps it at 0, and 10 raises it
		// to 1.
		Anfitrion.Cuadro(0.1f);
		Assert.Equal(0, fuente.volume);
		PlayerPrefs.SetInt("SonidoGeneral", 15);
		Anfitrion.Cuadro(0.1f);
		Assert.Equal(0, fuente.volume);
		PlayerPrefs.SetInt("SonidoGeneral", 10);
		Anfitrion.Cuadro(0.1f);
		Assert.Equal(1, fuente.volume);
	}
}
