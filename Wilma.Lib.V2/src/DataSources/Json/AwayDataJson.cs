namespace Wilma.Lib.V2.DataSources.Json;

public class AwayDataJson
{
    /// <summary>
    /// Tallentaneen tietojen tyypin ID
    /// </summary>
    public int AwayDataType { get; set; }

    /// <summary>
    /// Onko tiedon muokkaaminen sallittu.
    /// </summary>
    public bool Edit { get; set; }

    /// <summary>
    /// Näkyykö muistiinmerkitsijän nimi ja muistiinmerkintä huoltajille
    /// </summary>
    public bool NoteVisible { get; set; }

    /// <summary>
    /// Muistiinmerkitsijän nimi
    /// </summary>
    public string Notifier { get; set; }

    /// <summary>
    /// Muistiinmerkintä
    /// </summary>
    public string Note { get; set; }

    /// <summary>
    /// Muistiinmerkintä 2
    /// </summary>
    public string Note2 { get; set; }
}
