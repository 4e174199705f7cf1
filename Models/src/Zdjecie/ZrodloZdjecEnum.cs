/*
 * Defines three source values, Atrybut, Folder and Zalacznik, numbered 0 to 2 without display
 * labels.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Models.Zdjecie
{
    public enum ZrodloZdjecEnum
    {
        Atrybut = 0,
        Folder = 1,
        Zalacznik = 2
    }
}
