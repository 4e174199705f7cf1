/*
 * Lists the kinds of task, each with a fixed integer value and a Polish label that
 * DisplayAttribute readers can show; the labels mark the Przesylanie members as exports and the
 * Pobieranie members as imports.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Zadanie
{
    /// <summary>
    /// Values are set explicitly, so reordering members leaves each number unchanged.
    /// </summary>
    public enum ZadanieTypEnum
    {
        [Display(Name = "Eksport grup towarowych")]
        PrzesylanieGrupTowarowych = 0,
        [Display(Name = "Eksport towarów")]
        PrzesylanieTowarowDoSklepu = 2,
        [Display(Name = "Import towarów")]
        PobieranieTowarowZeSklepu = 3,
        [Display(Name = "Eksport stanów magazynowych")]
        PrzesylanieStanowMag = 4,
        [Display(Name = "Eksport cen towarów")]
        PrzesylanieCen = 5,
        [Display(Name = "Import zamówień")]
        PobieranieZamowien = 6,
        [Display(Name = "Aktualizacja statusów zamówień")]
        AktualizowanieStatusowZam = 7,
        [Display(Name = "Eksport faktur")]
        PrzesylanieFaktur = 8,
        [Display(Name = "Eksport zdjęć")]
        PrzesylanieZdjec = 9,
        [Display(Name = "Eksport numerów listów przewozowych")]
        PrzesylanieNrListowPrzewozowych = 10,
        [Display(Name = "Import numerów listów przewozowych")]
        PobieranieNrListowPrzewozowych = 11,
    }
}
