/*
 * xUnit tests for the aiming rig, built as in the example's camera scene. xUnit makes a new
 * instance for each test, so the constructor builds a fresh rig every time. It also resets the
 * static flags and rotator speeds, which outlive any one scene, to their wide-view values. The
 * tests then drive the rig with the zoom and trigger clicks and tilt, and check the field of view,
 * the speeds, the shell, the sound and what was drawn.
 */
using UnityEngine;
using Xunit;

public class Camara : Escena
{
	readonly GameObject contenedor;
	readonly GameObject camara;
	readonly BOTONERACAMARA mira;
	/// <summary>
	/// Screen pixels of the zoom and trigger buttons, the same ones the example clicks.
	/// </summary>
	static readonly Vector3 zoom = new Vector3(90, 400, 0);
	static readonly Vector3 gatillo = new Vector3(670, 400, 0);

	public Camara()
	{
		contenedor = new GameObject("Contenedor");
		camara = new GameObject("Camara");
		Anfitrion.Agregar<contenedorCamaraMov>(contenedor);
		camara.transform.position = new Vector3(0, 2, -10);
		camara.AddComponent<Camera>();
		camara.AddComponent<AudioSource>();
		Anfitrion.Agregar<MovCamaraAcelerometro>(camara);
		Anfitrion.Agregar<sonidoCamara>(camara);
		mira = Anfitrion.Agregar<BOTONERACAMARA>(camara);
		mira.boton = Textura();
		mira.botonHab = Textura();
		mira.mira = Textura();
		mira.gatillo = Textura();
		mira.miraLejos = Textura();
		mira.sangre = Textura();
		mira.bala = Prefab("Bala");
		// These statics could have been left set by an earlier test.
		BOTONERACAMARA.meDieron = false;
		sonidoCamara.huboDisparo = false;
		contenedorCamaraMov.velRotacion = 20;
		MovCamaraAcelerometro.veloRota = 20;
	}

	[Fact]
	public void ZoomGatilloYVueltaAlPlanoAbierto()
	{
		// Turned 90 degrees about y so that the shell-rotation check can tell a copied rotation
		// from identity.
		camara.transform.rotation = Quaternion.Euler(0, 90, 0);
		// The trigger is pressed before zooming, and the test expects no shell yet.
		Anfitrion.Cuadro(0.1f, gatillo);
		Assert.Null(GameObject.Find("Disparo"));
		Anfitrion.Cuadro(0.1f, zoom);
		Assert.Equal(20, mira.camera.fieldOfView);
		Assert.Equal(5, contenedorCamaraMov.velRotacion);
		Assert.Equal(5, MovCamaraAcelerometro.veloRota);
		Assert.Contains(mira.mira, GUI.textures);
		Anfitrion.Cuadro(0.1f, gatillo);
		GameObject bala = Assert.Single(GameObject.scene, o => o.name == "Disparo");
		// The shell is expected to start at the camera's z of -10.
		Assert.Equal(-10, bala.transform.position.z);
		Assert.Equal(camara.transform.rotation, bala.transform.rotation);
		Anfitrion.Cuadro(0.1f, zoom);
		Assert.Equal(60, mira.camera.fieldOfView);
		Assert.Equal(20, contenedorCamaraMov.velRotacion);
		Assert.Equal(20, MovCamaraAcelerometro.veloRota);
		Anfitrion.Cuadro(0.1f, null, KeyCode.Escape);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void LaSangreSeBorraALos04SegundosYDeshabilitarOcultaTodo()
	{
		BOTONERACAMARA.meDieron = true;
		// Three frames, 0.3 s: the blood is still drawn and the flag is still set. The fourth
		// frame, at 0.4 s, is expected to clear it.
		Anfitrion.Esperar(0.3f, 0.1f);
		Assert.Contains(mira.sangre, GUI.textures);
		Assert.True(BOTONERACAMARA.meDieron);
		Anfitrion.Cuadro(0.1f);
		Assert.False(BOTONERACAMARA.meDieron);
		BOTONERACAMARA.deshabilitar = true;
		// Once disabled, even a click on the zoom spot draws nothing and leaves the view at 60.
		Anfitrion.Cuadro(0.1f, zoom);
		Assert.Empty(GUI.textures);
		Assert.Equal(60, mira.camera.fieldOfView);
	}

	[Fact]
	public void ConZoomLaMismaInclinacionGiraUnCuartoDeLoQueGira()
	{
		// Half tilt at 20 degrees a second for one second gives 10 degrees. Zoomed at 5 degrees a
		// second, the same tilt should give 2.5, a quarter of that.
		Input.acceleration = new Vector3(0.5f, 0.5f, 0);
		Anfitrion.Esperar(1, 0.1f);
		float abierto = Quaternion.Angle(Quaternion.identity, contenedor.transform.rotation);
		Assert.Equal(10, abierto, 3);
		Assert.Equal(10, Quaternion.Angle(Quaternion.identity, camara.transform.rotation), 1);
		Input.acceleration = Vector3.zero;
		Anfitrion.Cuadro(0.1f, zoom);
		contenedor.transform.rotation = Quaternion.identity;
		camara.transform.rotation = Quaternion.identity;
		Input.acceleration = new Vector3(0.5f, 0.5f, 0);
		Anfitrion.Esperar(1, 0.1f);
		Assert.Equal(abierto / 4, Quaternion.Angle(Quaternion.identity, contenedor.transform.rotation), 3);
		Assert.Equal(abierto / 4, Quaternion.Angle(Quaternion.identity, camara.transform.rotation), 3);
	}

	[Fact]
	public void UnDisparoSuenaUnaVez()
	{
		Anfitrion.Cuadro(0.1f, zoom);
		Anfitrion.Cuadro(0.1f, gatillo);
		// Five more frames after the shot check that the cleared flag doesn't play the sound
		// again.
		Anfitrion.Esperar(0.5f, 0.1f);
		Assert.Equal(1, camara.GetComponent<AudioSource>().playCount);
		Assert.False(sonidoCamara.huboDisparo);
	}
}
