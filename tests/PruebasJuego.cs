/*
 * Each test builds the normal scene with Juego.Construir, drives it with launcher commands through
 * Juego.Ejecutar, and checks the returned status line, either by substring or through Valor. A few
 * tests also inspect scene objects found with Juego.Buscar. Time.time is never reset between
 * tests, so checks on time compare values rather than fix them.
 */
using System.Linq;
using Xunit;

// Una prueba por trabajo del juego, por los comandos del arranque. El motor sustituto guarda su
// estado en campos estáticos: las pruebas quedan en una sola clase para no correr en paralelo.
public class PruebasJuego
{
    /// <summary>
    /// Returns the text after "key=" in the first space-separated field starting with it, so
    /// Valor("t=0.20 escena=Juego", "t") gives "0.20". Values containing spaces would be cut short.
    /// </summary>
    static string Valor(string estado, string clave) => estado.Split(' ').First(p => p.StartsWith(clave + "=")).Substring(clave.Length + 1);

    [Fact]
    public void CaminaConLaCamaraYElFondo()
    {
        Juego.Construir("Juego");
        string e = Juego.Ejecutar("derecha 10");
        // Ten frames of 0.02 s at speed 5 give x=1.00, and the weapon starting at 0.6 ends at
        // 1.60.
        Assert.Contains("conejo=(1.00,0.00) giro=-10 flipX=False velocidad=5 ", e);
        Assert.Contains("arma=1.60 ", e);
        Assert.Contains("camara=(0.10,0.00,-10.00) ", e);
        Assert.Equal(Valor(e, "t"), Valor(e, "fondo"));
        e = Juego.Ejecutar("izquierda 10");
        Assert.Contains("giro=10 flipX=True ", e);
        Assert.Contains("arma=-1.40 ", e);
    }

    [Fact]
    public void SaltaSoloDesdeElSuelo()
    {
        Juego.Construir("Juego");
        Assert.Contains("salto=0.00 sonidos=0/0 ", Juego.Ejecutar("salta"));
        Juego.Buscar("Personaje").GetComponent<ControlPersonaje>().Valorsalto = 12;
        Juego.Ejecutar("toca Personaje Suelo");
        Assert.Contains("salto=12.00 sonidos=1/0 ", Juego.Ejecutar("salta"));
        // Sobre dos suelos, dejar uno no le quita el salto
        Juego.Ejecutar("toca Personaje Suelo2");
        Juego.Ejecutar("deja Personaje Suelo");
        // The stub has no gravity, so each jump adds Valorsalto to velocity.y: 12 after the first
        // jump and 24 after the second.
        Assert.Contains("salto=24.00 sonidos=2/0 ", Juego.Ejecutar("salta"));
        Juego.Ejecutar("deja Personaje Suelo2");
        Assert.Contains("salto=24.00 sonidos=2/0 ", Juego.Ejecutar("salta"));
    }

    [Fact]
    public void ElArmaMataSoloAlAtacar()
    {
        Juego.Construir("Juego");
        Juego.Ejecutar("toca Arma Enemigo1");
        Assert.Contains("Enemigo1", Juego.Ejecutar("espera 2"));
        string e = Juego.Ejecutar("ataca 2");
        Assert.DoesNotContain("Enemigo1", e);
        Assert.Contains("sonidos=0/1 ", e);
        // Enemigo1 was built at x=8, so the Carne copy is expected where it was killed.
        Assert.Equal(8, Juego.Buscar("Carne").transform.position.x);
    }

    [Fact]
    public void TresGolpesDanGameOverYReiniciarEmpiezaDeNuevo()
    {
        Juego.Construir("Juego");
        Assert.Contains("sonidos=1/0 arma=0.60 puntos=0 vidas=2 paneles=PanelInicio ", Juego.Ejecutar("toca Personaje Enemigo1"));
        Assert.Contains("vidas=1 paneles=PanelInicio ", Juego.Ejecutar("toca Personaje Enemigo1"));
        Assert.Contains("vidas=0 paneles=PanelGameOver,PanelInicio ", Juego.Ejecutar("toca Personaje Enemigo1"));
        Juego.Ejecutar("toca Personaje Comida1");
        Juego.Ejecutar("reiniciar");
        string e = Juego.Ejecutar("espera");
        // The rebuilt scene has new AudioSources, so both sound counts are back to 0.
        Assert.Contains("sonidos=0/0 arma=0.60 puntos=0 vidas=3 paneles=PanelInicio ", e);
        Assert.Contains("Comida1", e);
    }

    [Fact]
    public void CadaComidaSumaDiez()
    {
        Juego.Construir("Juego");
        string e = Juego.Ejecutar("toca Personaje Comida1");
        Assert.Contains("puntos=10 ", e);
        Assert.DoesNotContain("Comida1", e);
        Assert.Contains("puntos=20 ", Juego.Ejecutar("toca Personaje Comida2"));
    }

    [Fact]
    public void PanelesDeCaidaYDeInicio()
    {
        Juego.Construir("Juego");
        Assert.Contains("paneles=PanelInicio ", Juego.Ejecutar("toca Enemigo1 ZonaMuerte"));
        Assert.Contains("paneles=PanelInicio,PanelMuerte ", Juego.Ejecutar("toca Personaje ZonaMuerte"));
        Assert.Contains("paneles=PanelMuerte ", Juego.Ejecutar("iniciar"));
    }

    [Fact]
    public void ElJefeDisparaCadaDosSegundosYElMuroBorraLasBalas()
    {
        Juego.Construir("Juego");
        Assert.Contains("escena=Juego ", Juego.Ejecutar("toca Enemigo1 PuertaJefe"));
        Assert.Contains("escena=PeleaJefe ", Juego.Ejecutar("toca Personaje PuertaJefe"));
        Assert.DoesNotContain("Bala", Juego.Ejecutar("espera 90"));
        // 90 frames after entering the boss scene are 1.8 s with no bullet; 20 more reach 2.2 s.
        // Bullets are listed last, since objects appear in creation order.
        Assert.EndsWith("Muro,Bala", Juego.Ejecutar("espera 20"));
        Assert.Equal(10, Juego.Buscar("Bala").transform.position.x);
        Assert.EndsWith("Muro,Bala,Bala", Juego.Ejecutar("espera 100"));
        // Buscar finds the first Bala, and touching the wall removes one of the two.
        Assert.EndsWith("Muro,Bala", Juego.Ejecutar("toca Muro Bala"));
    }
}
