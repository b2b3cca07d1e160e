/*
 * Runs as a file-based xunit program that checks HPGL conversion and English translation.
 */
#:package xunit.v3@3.2.2
#:project ../src/Gestionale.Anteprima.Desktop
using Xunit;
using Gestionale.Anteprima.Desktop;
using static Gestionale.Lingue.Traduttore;

public class ProveAnteprima
{
    [Fact]
    public void PercorsoHpgl() => Assert.Equal("M0,0 L9,0,9,9", FinestraAnteprima.Percorso("IN;SP1;PU0,0;PD9,0,9,9;SP0;"));

    [Fact]
    public void Traduzione()
    {
        Installa();
        Imposta("en");
        Assert.Equal("Preview", Traduci("Anteprima"));
    }
}
