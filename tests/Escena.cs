using System;
using System.IO;
using Xunit;

// The game and the engine keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene on a new host, as the start does, and reads what the game
/// printed.
/// </summary>
public abstract class Escena
{
    readonly Anfitrion anfitrion = new Anfitrion();
    readonly StringWriter salida = new StringWriter();

    protected Escena()
    {
        Console.SetOut(salida);
    }

    // Runs the host's commands, one a line, and returns what they printed.
    protected string Correr(string ordenes)
    {
        salida.GetStringBuilder().Clear();
        foreach (string linea in ordenes.Split('\n')) anfitrion.Ejecutar(linea);
        return salida.ToString();
    }
}
