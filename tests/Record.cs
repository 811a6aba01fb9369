/*
 * Tests for MetrosGui's tilt readout and best-run record, and for MENUretryONgui's buttons and
 * timed exit. Correr plays one run by keeping the static MetrosGui.fin false for the given seconds
 * and then true for a second, which saves the record. It resets fin afterwards because the static
 * carries over to the next scene and test.
 */
using UnityEngine;
using Xunit;

public class Record : Escena
{
	static void Correr(float segundos)
	{
		// A fresh scene drops any earlier MetrosGui, so only this run is timed.
		Anfitrion.NuevaEscena();
		MetrosGui.fin = false;
		Anfitrion.Agregar<MetrosGui>(new GameObject("Metros"));
		Anfitrion.Esperar(segundos, 0.1f);
		MetrosGui.fin = true;
		Anfitrion.Esperar(1, 0.1f);
		MetrosGui.fin = false;
	}

	MENUretryONgui Retry()
	{
		MENUretryONgui retry = Anfitrion.Agregar<MENUretryONgui>(new GameObject("Retry"));
		retry.areaWidth = 300;
		retry.nivelParaRetry = "level2";
		return retry;
	}

	[Fact]
	public void MetrosMuestraLaInclinacionNegadaYEscapeVaAlMenu()
	{
		Input.acceleration = new Vector3(0.25f, -0.5f, 2);
		Anfitrion.Agregar<MetrosGui>(new GameObject("Metros"));
		Anfitrion.Cuadro(0.1f);
		// Each axis is shown negated: 0.25 becomes -0.25, -0.5 becomes 0.5, and 2 becomes -2. Each
		// is formatted with F2 in the current culture.
		Assert.Equal(new[] { (-0.25f).ToString("F2") + "Valor X", 0.5f.ToString("F2") + "Valor Y", (-2f).ToString("F2") + "Valor Z" }, GUI.texts);
		Anfitrion.Cuadro(0.1f, null, KeyCode.Escape);
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void SoloUnaCorridaMasLargaGuardaElRecord()
	{
		Correr(3);
		Assert.Equal(3, PlayerPrefs.GetFloat("record"), 2);
		Correr(2);
		// The 2-second run is shorter than 3, so the record stays at 3 (checked to 2 decimals).
		Assert.Equal(3, PlayerPrefs.GetFloat("record"), 2);
		Correr(4);
		Assert.Equal(4, PlayerPrefs.GetFloat("record"), 2);
	}

	[Fact]
	public void RetryMuestraElRecordQueGuardoMetros()
	{
		Correr(2.5f);
		Anfitrion.NuevaEscena();
		Retry();
		Anfitrion.Cuadro(0.1f);
		// The third text is "Top" followed by the record that Correr saved.
		Assert.Equal(2.5, float.Parse(GUI.texts[2].Replace("Top", "")), 2);
	}

	[Fact]
	public void RetryCargaElNivelQuitSaleYEscapeVaAMenu()
	{
		Retry();
		Anfitrion.Cuadro(0.1f, new Vector3(300, 150, 0));
		Assert.Equal("level2", Application.loadedLevelName);
		Anfitrion.Cuadro(0.1f, new Vector3(300, 180, 0));
		Assert.True(Application.quitRequested);
		Anfitrion.Cuadro(0.1f, null, KeyCode.Escape);
		Assert.Equal("Menu", Application.loadedLevelName);
		Screen.width = 1600;
		Screen.height = 960;
		// At double the screen size, (600, 300) is (300, 150) scaled by 2 and still hits retry, so
		// the layout scales with the screen.
		Anfitrion.Cuadro(0.1f, new Vector3(600, 300, 0));
		Assert.Equal("level2", Application.loadedLevelName);
	}

	[Fact]
	public void ConHabilitoSalidaCargaPrincipalTras07Segundos()
	{
		Retry().habilitoSalida = true;
		Anfitrion.Esperar(0.6f, 0.1f);
		// Loading happens between 0.6 and 0.8 seconds.
		Assert.Null(Application.loadedLevelName);
		Anfitrion.Esperar(0.2f, 0.1f);
		Assert.Equal("principal", Application.loadedLevelName);
	}
}
