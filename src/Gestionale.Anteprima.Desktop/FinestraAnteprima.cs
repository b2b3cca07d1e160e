/*
 * Shows HPGL plot files as outlines in a grid window with a translated title. Percorso turns pen
 * moves into path markup, and ProponiAggiornamento may append a newer version number to the title.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Media;
using static Gestionale.Lingue.Traduttore;

namespace Gestionale.Anteprima.Desktop;

public class FinestraAnteprima : Window
{
    /// <summary>
    /// Read on each access; null when the variable is unset.
    /// </summary>
    public static string LinguaRicordata => Environment.GetEnvironmentVariable("HPGLFIX_LINGUA");

    public FinestraAnteprima(IEnumerable<string> files, bool autonoma)
    {
        Title = Traduci("Anteprima");
        ShowInTaskbar = autonoma;
        var griglia = new UniformGrid();
        griglia.Children.AddRange(files.Select(file => new Avalonia.Controls.Shapes.Path
        {
            Data = Geometry.Parse(Percorso(File.ReadAllText(file))),
            Stroke = Brushes.Black,
            StrokeThickness = 1,
            Stretch = Stretch.Uniform,
            RenderTransform = new ScaleTransform(1, -1)
        }));
        Content = griglia;
    }

    /// <summary>
    /// Keeps only PU/PD commands that carry coordinates, e.g. "PU0,0;PD9,0" becomes "M0,0 L9,0",
    /// while "IN", "SP1" and a bare "PU" are dropped.
    /// </summary>
    public static string Percorso(string hpgl) => string.Join(" ", hpgl.Split(';', StringSplitOptions.TrimEntries)
        .Where(comando => comando.Length > 2 && comando[..2] is "PU" or "PD")
        .Select(comando => (comando[1] == 'U' ? "M" : "L") + comando[2..]));

    public async Task ProponiAggiornamento(Version versione, string sorgente)
    {
        // File.Exists(null) is false, so with neither an argument nor the variable the title stays
        // unchanged.
        sorgente ??= Environment.GetEnvironmentVariable("HPGLFIX_AGGIORNAMENTI");
        if (File.Exists(sorgente) && Version.Parse(await File.ReadAllTextAsync(sorgente)) is var nuova && nuova > versione)
            Title += $" - {Traduci("Nuova versione")} {nuova}";
    }
}
