/*
 * Runs the game's scripts scene by scene in the host and prints what they did. Each scene is
 * emptied with Anfitrion.NuevaEscena, given scripts whose fields are set by hand as an inspector
 * would set them, and then driven with frames of chosen length, clicks, keys and tilt. After the
 * frames it prints what was drawn, which level was asked for, whether quitting was asked, and
 * which objects were spawned and where. The scenes run in order and share static state.
 * PlayerPrefs survive NuevaEscena, so they are deleted wherever a later scene must start without
 * them. Static script flags such as MetrosGui.fin are reset by hand.
 */
using System;
using System.Linq;
using UnityEngine;

// Each scene below holds what a scene of the game would: the scripts with the inspector values it
// would give them, blank textures and plain objects for the prefabs. The host then runs frames
// with clicks (screen pixels of an 800x480 screen), keys and tilt, and prints what the scripts did.

Texture Textura(string nombre, int ancho, int alto)
{
	Texture textura = new Texture(ancho, alto);
	// Only the name reaches the output, because Dibujado lists each drawn texture by its name.
	textura.name = nombre;
	return textura;
}
void Ver(string que)
{
	Console.WriteLine("   " + que);
}
string Dibujado()
{
	// Lists all drawn textures first and then all texts in quotes, so the order across the two
	// kinds is not the drawing order. Cuadro clears both lists at the start of each frame, so this
	// shows only the last frame.
	return string.Join(", ", GUI.textures.Select(t => t.name).Concat(GUI.texts.Select(t => "\"" + t + "\"")));
}
string Pose(Transform t)
{
	// "0.####" keeps up to four decimals and drops trailing zeros, so -10 prints as "-10" and 2.5
	// as "2.5".
	return "(" + t.position.x.ToString("0.####") + ", " + t.position.y.ToString("0.####") + ", " + t.position.z.ToString("0.####") + ")";
}
// Runs frames of a tenth of a second and prints each object that appears, with when and where.
void Vigilar(float segundos)
{
	// The GameObject constructor appends to the scene, and Instantiate builds a new GameObject, so
	// objects made during a frame sit after this count and Skip(antes) yields just them.
	int antes = GameObject.scene.Count;
	// For 50 seconds this runs 500 frames, and the time printed for a frame is the time at its
	// end.
	for (int cuadro = 1; cuadro <= segundos * 10; cuadro++)
	{
		Anfitrion.Cuadro(0.1f);
		// Prints the tag as the prefab because Prefab sets each tag to its name and Instantiate
		// copies the tag to the clone.
		foreach (GameObject nuevo in GameObject.scene.Skip(antes))
			Ver((cuadro / 10f).ToString("F1") + " s: \"" + nuevo.name + "\" from prefab " + nuevo.tag + " at " + Pose(nuevo.transform));
		antes = GameObject.scene.Count;
	}
}
GameObject Prefab(string nombre)
{
	GameObject prefab = new GameObject(nombre);
	// The prefab itself also stays in the scene; the tag is what ties a clone back to it.
	prefab.tag = nombre;
	return prefab;
}

Console.WriteLine("Consent screen, MENUprincipalONGUI");
// Kept outside Consentimiento so the printing lines can read the banner's active flag after each
// rebuild.
GameObject banner = null;
void Consentimiento()
{
	// This clears the scene, the scripts, the level asked for and the quit flag, but not
	// PlayerPrefs, which the rebuild further down relies on.
	Anfitrion.NuevaEscena();
	banner = new GameObject("PropagLeadbolt");
	// Starts inactive so that the next print shows whether the acepto click turned it on.
	banner.SetActiveRecursively(false);
	MENUprincipalONGUI consentimiento = Anfitrion.Agregar<MENUprincipalONGUI>(new GameObject("Consentimiento"));
	consentimiento.areaWidth = 800;
	consentimiento.areaHeight = 480;
	consentimiento.LuegoIrA = "niveles";
	consentimiento.acepto = Textura("acepto", 128, 64);
	consentimiento.skip = Textura("skip", 128, 64);
	consentimiento.propaLeadbolt = banner;
}
Consentimiento();
// The first frame runs Start, then Update, then OnGUI, so Dibujado shows the screen as it is first
// drawn.
Anfitrion.Cuadro(0.02f);
Ver("drawn: " + Dibujado());
// The click is in screen pixels from the top left and is tested against each button's rect, placed
// by the current GUI area and GUI.matrix; the first button it falls in takes it.
Anfitrion.Cuadro(0.02f, new Vector3(500, 410, 0));
Ver("click on acepto: banner active " + banner.active + ", estadoP " + PlayerPrefs.GetInt("estadoP") + ", loads " + (Application.loadedLevelName ?? "nothing yet"));
// Esperar(1.4, 0.1) loops while t < 1.35, which is 14 frames. Together with the two frames further
// down, that makes 1.6 s after the click.
Anfitrion.Esperar(1.4f, 0.1f);
Ver("1.4 s later loads " + (Application.loadedLevelName ?? "nothing yet"));
Anfitrion.Esperar(0.2f, 0.1f);
Ver("1.6 s later loads " + Application.loadedLevelName);
// estadoP was written by the acepto click and survives NuevaEscena, so this rebuilt screen starts
// with it stored.
Consentimiento();
Anfitrion.Cuadro(0.02f);
Ver("estadoP 25 stored: a new screen loads " + Application.loadedLevelName + " at once");
// Clears estadoP so the third screen starts with nothing stored, like the first one.
PlayerPrefs.DeleteAll();
Consentimiento();
Anfitrion.Cuadro(0.02f, new Vector3(200, 410, 0));
Ver("skip loads " + Application.loadedLevelName);
Anfitrion.Cuadro(0.02f, null, KeyCode.Escape);
Ver("Escape: quit " + Application.quitRequested);

Console.WriteLine("Level map, MenuLevels1, with level1 and level3 stored as 1");
Anfitrion.NuevaEscena();
PlayerPrefs.SetInt("level1", 1);
PlayerPrefs.SetInt("level3", 1);
MenuLevels1 mapa = Anfitrion.Agregar<MenuLevels1>(new GameObject("Mapa"));
mapa.areaWidth = 800;
mapa.areaHeight = 480;
mapa.botonBatallaverde = Textura("verde", 200, 200);
mapa.botonBatallaRojo = Textura("rojo", 200, 200);
Anfitrion.Cuadro(0.02f);
Ver("drawn: " + Dibujado());
foreach ((string boton, Vector3 clic) in new[] { ("level0", new Vector3(70, 30, 0)), ("level1", new Vector3(200, 50, 0)), ("level2", new Vector3(360, 80, 0)), ("level3", new Vector3(360, 310, 0)) })
{
	// Reset each pass so that a click that loads nothing prints "nothing" instead of the previous
	// button's level.
	Application.loadedLevelName = null;
	Anfitrion.Cuadro(0.02f, clic);
	Ver("click on the " + boton + " button: loads " + (Application.loadedLevelName ?? "nothing"));
}
Anfitrion.Cuadro(0.02f, null, KeyCode.Escape);
Ver("Escape loads " + Application.loadedLevelName);
// Deleted so the level keys don't reach later scenes.
PlayerPrefs.DeleteAll();

Console.WriteLine("Aiming overlay, BOTONERACAMARA, with the camera rotators and the shot sound");
Anfitrion.NuevaEscena();
GameObject contenedor = new GameObject("Contenedor");
Anfitrion.Agregar<contenedorCamaraMov>(contenedor);
GameObject camara = new GameObject("Camara");
camara.transform.position = new Vector3(0, 2, -10);
// Added with AddComponent, not Agregar, so the host calls nothing on them; scripts reach them
// through Component.camera and audio, which return the first component of that type.
Camera lente = camara.AddComponent<Camera>();
AudioSource disparo = camara.AddComponent<AudioSource>();
Anfitrion.Agregar<MovCamaraAcelerometro>(camara);
Anfitrion.Agregar<sonidoCamara>(camara);
BOTONERACAMARA mira = Anfitrion.Agregar<BOTONERACAMARA>(camara);
mira.areaWidth = 800;
mira.areaHeight = 480;
foreach (string nombre in new[] { "boton", "botonHab", "mira", "gatillo", "miraLejos", "sangre" })
	typeof(BOTONERACAMARA).GetField(nombre).SetValue(mira, Textura(nombre, 100, 100));
mira.bala = Prefab("Bala");
// At the wide-view speed of 20 degrees a second, full tilt over ten 0.1 s frames turns each
// rotator 2 degrees a frame, 20 degrees in all.
Input.acceleration = new Vector3(1, 1, 0);
Anfitrion.Esperar(1, 0.1f);
string Giros()
{
	// Quaternion.Angle from identity gives the total turn whatever the axis; each rotator turns
	// only its own object, so each number is that object's own turn.
	return "container turned " + Quaternion.Angle(Quaternion.identity, contenedor.transform.rotation).ToString("F1") + " deg, camera " + Quaternion.Angle(Quaternion.identity, camara.transform.rotation).ToString("F1") + " deg; drawn: " + Dibujado();
}
Ver("wide view, full tilt for 1 s: " + Giros());
Anfitrion.Cuadro(0.1f, new Vector3(90, 400, 0));
Ver("zoom button: field of view " + lente.fieldOfView + ", rotator speeds " + contenedorCamaraMov.velRotacion + " and " + MovCamaraAcelerometro.veloRota);
// Both rotations are zeroed so that the zoomed one-second turn is measured from nothing and can be
// set beside the wide-view one.
contenedor.transform.rotation = Quaternion.identity;
camara.transform.rotation = Quaternion.identity;
Anfitrion.Esperar(1, 0.1f);
Ver("zoomed, full tilt for 1 s: " + Giros());
// No tilt, so nothing turns during the trigger frame.
Input.acceleration = Vector3.zero;
Anfitrion.Cuadro(0.1f, new Vector3(670, 400, 0));
GameObject bala = GameObject.Find("Disparo");
Ver("trigger: shell \"" + bala.name + "\" at " + Pose(bala.transform));
// sonidoCamara was added before BOTONERACAMARA, so its Update has already run by the time the
// trigger sets huboDisparo within a frame. The sound is therefore played only in the following
// frame.
Anfitrion.Cuadro(0.1f);
Ver("shot sound played " + disparo.playCount + " time(s)");
// Set directly on the static flag, as a hit from anywhere else would set it.
BOTONERACAMARA.meDieron = true;
Anfitrion.Cuadro(0.1f);
Ver("hit: drawn " + Dibujado());
// Four frames of 0.1 s, which is the 0.4 s mark after the hit.
Anfitrion.Esperar(0.4f, 0.1f);
Ver("after 0.4 s: drawn " + Dibujado());
Anfitrion.Cuadro(0.1f, new Vector3(90, 400, 0));
Ver("un-zoom button: field of view " + lente.fieldOfView + ", rotator speeds " + contenedorCamaraMov.velRotacion + " and " + MovCamaraAcelerometro.veloRota);
BOTONERACAMARA.deshabilitar = true;
Anfitrion.Cuadro(0.1f);
Ver("deshabilitar: drawn \"" + Dibujado() + "\"");
Anfitrion.Cuadro(0.1f, null, KeyCode.Escape);
Ver("Escape: quit " + Application.quitRequested);

Console.WriteLine("Wave spawner, EnviadorEnemigos, for 50 s");
Anfitrion.NuevaEscena();
GameObject enviador = new GameObject("Enviador");
enviador.transform.position = new Vector3(-20, 0, 5);
EnviadorEnemigos olas = Anfitrion.Agregar<EnviadorEnemigos>(enviador);
foreach (string nombre in new[] { "Enemigo1", "Enemigo2", "Enemigo3", "Enemigo4", "Enemigo5", "Enemigo6" })
	typeof(EnviadorEnemigos).GetField(nombre).SetValue(olas, Prefab(nombre));
// 500 frames of 0.1 s with each new object printed as it appears.
Vigilar(50);
// destruir is a static flag; one more frame is run so the spawner's scripts can act on it before
// the scene is checked.
EnviadorEnemigos.destruir = true;
Anfitrion.Cuadro(0.1f);
Ver("destruir: spawner in the scene " + GameObject.scene.Contains(enviador));

Console.WriteLine("Slow spawner, EnviadorEnemigos2, for 85 s");
Anfitrion.NuevaEscena();
// This spawner stays at the default position (0, 0, 0).
EnviadorEnemigos2 lento = Anfitrion.Agregar<EnviadorEnemigos2>(new GameObject("Enviador2"));
lento.Enemigo2 = Prefab("Enemigo2");
lento.Enemigo4 = Prefab("Enemigo4");
lento.Enemigo5 = Prefab("Enemigo5");
Vigilar(85);

Console.WriteLine("Delayed spawner, EnviadorEnemigos3, empezarApartir 5, for 95 s");
Anfitrion.NuevaEscena();
EnviadorEnemigos3 tardio = Anfitrion.Agregar<EnviadorEnemigos3>(new GameObject("Enviador3"));
tardio.empezarApartir = 5;
tardio.Enemigo2 = Prefab("Enemigo2");
tardio.Enemigo4 = Prefab("Enemigo4");
tardio.Enemigo5 = Prefab("Enemigo5");
Vigilar(95);

Console.WriteLine("Enemy motion, EnviadorEnemigosMov");
Anfitrion.NuevaEscena();
GameObject fruta = new GameObject("frutaa");
fruta.transform.position = new Vector3(150, 3, 7);
EnviadorEnemigosMov mov = Anfitrion.Agregar<EnviadorEnemigosMov>(fruta);
Anfitrion.Esperar(2, 0.1f);
Ver("after 2 s at " + Pose(fruta.transform));
// Called by hand because there is no physics to raise it; the collider's object keeps the default
// tag "Untagged".
mov.OnTriggerEnter(new GameObject("Pared").AddComponent<Collider>());
Ver("touches an untagged trigger: at " + Pose(fruta.transform));
GameObject fin = new GameObject("Fin");
fin.tag = "FinEscenario";
mov.OnTriggerEnter(fin.AddComponent<Collider>());
Ver("touches \"FinEscenario\": at " + Pose(fruta.transform));

Console.WriteLine("Back/Quit menu, Gui, appearing after 2 s");
Anfitrion.NuevaEscena();
Gui menu = Anfitrion.Agregar<Gui>(new GameObject("Gui"));
menu.areaWidth = 800;
menu.areaHeight = 480;
menu.conReturnIrA = "principal";
menu.aparecerEnSegundos = 2;
menu.habilitoLogo = true;
menu.logoEmpresa = Textura("logoEmpresa", 300, 80);
Anfitrion.Cuadro(0.1f);
Ver("at first: drawn \"" + Dibujado() + "\"");
// Twenty more frames after the first one, 2.1 s in all.
Anfitrion.Esperar(2, 0.1f);
Ver("after 2 s: drawn " + Dibujado());
Anfitrion.Cuadro(0.1f, new Vector3(300, 240, 0));
Ver("Back loads " + Application.loadedLevelName);
Anfitrion.Cuadro(0.1f, new Vector3(300, 340, 0));
Ver("Quit: quit " + Application.quitRequested);

Console.WriteLine("Menu sound, HabilitadorSonidoMenus");
Anfitrion.NuevaEscena();
GameObject musica = new GameObject("Musica");
AudioSource fuente = musica.AddComponent<AudioSource>();
Anfitrion.Agregar<HabilitadorSonidoMenus>(musica);
// Each value gets one frame, and the volume is read after that frame.
foreach (int valor in new[] { 20, 15, 10 })
{
	PlayerPrefs.SetInt("SonidoGeneral", valor);
	Anfitrion.Cuadro(0.1f);
	Ver("SonidoGeneral " + valor + ": volume " + fuente.volume);
}

Console.WriteLine("Timer HUD, MetrosGui: a 12.5 s run, then a 5 s one");
// PlayerPrefs are not cleared between the two runs, so "record" from the 12.5 s run is still
// stored when the 5 s run ends. The second print shows what the shorter run leaves there.
foreach (float segundos in new[] { 12.5f, 5f })
{
	Anfitrion.NuevaEscena();
	// Static, so NuevaEscena leaves it alone; it has to be false again before each run.
	MetrosGui.fin = false;
	Input.acceleration = new Vector3(0.25f, -0.5f, 0.75f);
	MetrosGui metros = Anfitrion.Agregar<MetrosGui>(new GameObject("Metros"));
	metros.areaWidth = 200;
	metros.areaHeight = 100;
	Anfitrion.Esperar(segundos, 0.1f);
	Ver("tilt (0.25, -0.5, 0.75): drawn " + Dibujado());
	MetrosGui.fin = true;
	// A frame of zero seconds lets the scripts react to fin without adding time.
	Anfitrion.Cuadro(0);
	Ver("fin after " + segundos + " s: record " + PlayerPrefs.GetFloat("record").ToString("F1"));
}
// Reset so fin doesn't stay true for the scenes after this one.
MetrosGui.fin = false;

Console.WriteLine("Retry screen, MENUretryONgui");
Anfitrion.NuevaEscena();
MENUretryONgui retry = Anfitrion.Agregar<MENUretryONgui>(new GameObject("Retry"));
retry.areaWidth = 300;
retry.areaHeight = 200;
retry.nivelParaRetry = "level2";
Anfitrion.Cuadro(0.1f);
Ver("drawn: " + Dibujado());
Anfitrion.Cuadro(0.1f, new Vector3(300, 150, 0));
Ver("Retry loads " + Application.loadedLevelName);
Anfitrion.Cuadro(0.1f, new Vector3(300, 180, 0));
Ver("Quit: quit " + Application.quitRequested);
Anfitrion.Cuadro(0.1f, null, KeyCode.Escape);
Ver("Escape loads " + Application.loadedLevelName);
retry.habilitoSalida = true;
// Eight frames of 0.1 s.
Anfitrion.Esperar(0.8f, 0.1f);
Ver("habilitoSalida, 0.8 s later: loads " + Application.loadedLevelName);
