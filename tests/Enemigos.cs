/*
 * xUnit tests that run the three spawners and the enemy mover on 0.5 s frames. Each instance first
 * makes a spawner object at (-20, 1, 5), and the scripts are then added to it. The spawn tests add
 * up elapsed time across Esperar calls and check which prefabs have appeared by each point and
 * that each cycle starts again. Every spawn test ends by setting that class's static destruir and
 * checking that the spawner has left the scene.
 */
using UnityEngine;
using Xunit;

public class Enemigos : Escena
{
	readonly GameObject enviador;

	public Enemigos()
	{
		enviador = new GameObject("Enviador");
		enviador.transform.position = new Vector3(-20, 1, 5);
	}

	[Fact]
	public void LasOlasSalenALosTiemposDelCicloYVuelvenAEmpezar()
	{
		EnviadorEnemigos olas = Anfitrion.Agregar<EnviadorEnemigos>(enviador);
		olas.Enemigo1 = Prefab("Enemigo1");
		olas.Enemigo2 = Prefab("Enemigo2");
		olas.Enemigo3 = Prefab("Enemigo3");
		olas.Enemigo4 = Prefab("Enemigo4");
		olas.Enemigo5 = Prefab("Enemigo5");
		olas.Enemigo6 = Prefab("Enemigo6");
		// One 0.5 s frame is expected to release Enemigo1 at the spawner's x of -20.
		Anfitrion.Cuadro(0.5f);
		Assert.Equal(new[] { "Enemigo1" }, Frutas());
		Assert.Equal(-20, GameObject.Find("frutaa").transform.position.x);
		// 18 frames, reaching 9.5 s, and still only one enemy.
		Anfitrion.Esperar(9, 0.5f);
		Assert.Single(Frutas());
		Anfitrion.Esperar(35, 0.5f);
		Assert.Equal(new[] { "Enemigo1", "Enemigo2", "Enemigo3", "Enemigo4", "Enemigo5", "Enemigo6" }, Frutas());
		// At 46 s a seventh enemy appears, Enemigo1 again, so the cycle has restarted.
		Anfitrion.Esperar(1.5f, 0.5f);
		Assert.Equal(7, Frutas().Count);
		Assert.Equal("Enemigo1", Frutas()[6]);
		EnviadorEnemigos.destruir = true;
		Anfitrion.Cuadro(0.5f);
		Assert.DoesNotContain(enviador, GameObject.scene);
	}

	[Fact]
	public void ElEnviadorLentoSueltaTresPorCicloDe70Segundos()
	{
		EnviadorEnemigos2 lento = Anfitrion.Agregar<EnviadorEnemigos2>(enviador);
		lento.Enemigo2 = Prefab("Enemigo2");
		lento.Enemigo4 = Prefab("Enemigo4");
		lento.Enemigo5 = Prefab("Enemigo5");
		// Nothing by 12 s, the three prefabs by 50.5 s, and a fourth, Enemigo2 again, by 83.5 s.
		Anfitrion.Esperar(12, 0.5f);
		Assert.Empty(Frutas());
		Anfitrion.Esperar(38.5f, 0.5f);
		Assert.Equal(new[] { "Enemigo2", "Enemigo4", "Enemigo5" }, Frutas());
		Anfitrion.Esperar(33, 0.5f);
		Assert.Equal(new[] { "Enemigo2", "Enemigo4", "Enemigo5", "Enemigo2" }, Frutas());
		EnviadorEnemigos2.destruir = true;
		Anfitrion.Cuadro(0.5f);
		Assert.DoesNotContain(enviador, GameObject.scene);
	}

	[Fact]
	public void ElEnviadorTardioEsperaElDesfaseEnCadaCiclo()
	{
		EnviadorEnemigos3 tardio = Anfitrion.Agregar<EnviadorEnemigos3>(enviador);
		tardio.empezarApartir = 5;
		tardio.Enemigo2 = Prefab("Enemigo2");
		tardio.Enemigo4 = Prefab("Enemigo4");
		tardio.Enemigo5 = Prefab("Enemigo5");
		// With an offset of 5, nothing by 17 s and three by 55.5 s. There are still three at 91.5
		// s and a fourth by 93.5 s.
		Anfitrion.Esperar(17, 0.5f);
		Assert.Empty(Frutas());
		Anfitrion.Esperar(38.5f, 0.5f);
		Assert.Equal(new[] { "Enemigo2", "Enemigo4", "Enemigo5" }, Frutas());
		Anfitrion.Esperar(36, 0.5f);
		Assert.Equal(3, Frutas().Count);
		Anfitrion.Esperar(2, 0.5f);
		Assert.Equal(4, Frutas().Count);
		EnviadorEnemigos3.destruir = true;
		Anfitrion.Cuadro(0.5f);
		Assert.DoesNotContain(enviador, GameObject.scene);
	}

	[Fact]
	public void ElEnemigoAvanzaYSoloFinEscenarioLoDevuelve()
	{
		// Added to the spawner object itself, so that is the transform which moves.
		EnviadorEnemigosMov mov = Anfitrion.Agregar<EnviadorEnemigosMov>(enviador);
		Anfitrion.Esperar(2, 0.5f);
		// From -20 to -18 in two seconds, which is 1 unit a second along x.
		Assert.Equal(-18, enviador.transform.position.x, 3);
		GameObject pared = new GameObject("Pared");
		pared.tag = "Pared";
		// A tag other than FinEscenario is expected to leave the position unchanged.
		mov.OnTriggerEnter(pared.AddComponent<Collider>());
		Assert.Equal(-18, enviador.transform.position.x, 3);
		GameObject fin = new GameObject("Fin");
		fin.tag = "FinEscenario";
		mov.OnTriggerEnter(fin.AddComponent<Collider>());
		// FinEscenario is expected to move x to 194.3715 and keep y and z.
		Assert.Equal(194.3715f, enviador.transform.position.x);
		Assert.Equal(1, enviador.transform.position.y);
		Assert.Equal(5, enviador.transform.position.z);
	}
}
