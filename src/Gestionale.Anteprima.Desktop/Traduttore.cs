/*
 * Holds text tables per language code. Installa must run before Imposta selects one, and Traduci
 * then looks each text up in the selected table.
 */
namespace Gestionale.Lingue;

public static class Traduttore
{
    private static readonly Dictionary<string, Dictionary<string, string>> lingue = [];
    private static Dictionary<string, string> corrente = [];

    public static void Installa() => lingue["en"] = new() { ["Anteprima"] = "Preview", ["Nuova versione"] = "New version" };

    /// <summary>
    /// An unknown language selects an empty table, so Traduci returns its input unchanged.
    /// </summary>
    public static void Imposta(string lingua) => corrente = lingue.GetValueOrDefault(lingua, []);

    public static string DelSistema() => System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

    public static string Traduci(string testo) => corrente.GetValueOrDefault(testo, testo);
}
