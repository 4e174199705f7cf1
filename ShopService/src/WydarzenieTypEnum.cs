/*
 * Event kinds with fixed numeric values 0 to 4, each with a display label given through the
 * DataAnnotations Display attribute.
 */
using System.ComponentModel.DataAnnotations;

namespace ShopService
{
    public enum WydarzenieTypEnum
    {
        [Display(Name = "Utworzono")]
        Tworzenie = 0,
        [Display(Name = "Zaktualizowano")]
        Aktualizacja = 1,
        [Display(Name = "Pominięto")]
        Pominiecie = 2,
        [Display(Name = "Usunięto")]
        Usuniecie = 3,
        [Display(Name = "Błędy")]
        Blad = 4,
    }
}
