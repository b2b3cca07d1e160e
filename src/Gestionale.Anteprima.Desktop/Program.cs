/*
 * Starts an Avalonia desktop app and hands the command-line arguments to the application object;
 * once the framework is ready, it sets the translation language, opens a preview window on
 * arguments that name existing files, and passes the assembly version to that window after it
 * opens.
 */
using Avalonia;
using System;
using Avalonia.Controls.ApplicationLifetimes;
using System.Linq;
using System.IO;

namespace Gestionale.Anteprima.Desktop;

static class Program
{
    // Initialization code. Don't use any Avalonia, third-party APIs or any
    // SynchronizationContext-reliant code before AppMain is called: things aren't initialized
    // yet and stuff might break.
    [STAThread]
    public static void Main(string[] args) => AppBuilder.Configure(() => new AppAnteprima(args))
        .UsePlatformDetect()
        .WithInterFont()
        .StartWithClassicDesktopLifetime(args);
}

internal sealed class AppAnteprima : Application
{
    private string[] args;

    public AppAnteprima(string[] daAprire) => args = daAprire;

    /// <summary>
    /// Delegates with an empty array so args is never null and the file filter still works.
    /// </summary>
    public AppAnteprima() : this([])
    {

    }

    public override void Initialize()
    {
        Name = "Fashion HPGLFix";
        Styles.Add(new Avalonia.Themes.Fluent.FluentTheme());
    }

    public override void OnFrameworkInitializationCompleted()
    {
        Gestionale.Lingue.Traduttore.Installa();
        Gestionale.Lingue.Traduttore.Imposta(
            FinestraAnteprima.LinguaRicordata ?? Gestionale.Lingue.Traduttore.DelSistema());
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            // Arguments that are not paths of existing files are dropped.
            var finestra = new FinestraAnteprima(args.Where(File.Exists), true);
            desktop.MainWindow = finestra;
            // Falls back to version 0.0.0 when the assembly has none.
            var versione = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version ?? new Version(0, 0, 0);
            finestra.Opened += async (_, _) => await finestra.ProponiAggiornamento(versione, null);
        }

        base.OnFrameworkInitializationCompleted();
    }
}
