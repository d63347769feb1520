using System;

/// <summary>
/// Start of the game: reads the host's commands, one a line, from standard input and runs them.
/// </summary>
public static class Program
{
    public static void Main()
    {
        Anfitrion anfitrion = new Anfitrion();
        string linea;
        while (!anfitrion.terminado && (linea = Console.ReadLine()) != null)
        {
            anfitrion.Ejecutar(linea);
        }
    }
}
