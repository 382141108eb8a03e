using Word = Microsoft.Office.Interop.Word;
using System.Windows.Forms;

namespace LC_WordDocument
{
    /// <summary>
    /// Holds no code; the block comment below lists the intended order of use, from starting Word
    /// to closing it.
    /// </summary>
    public class INSTRUKCJA_OBSLUGI
    {

        /* 
         * 
         * Tworzenie dokumnetu
         Uruchomienie Word z nowym, pustym dokumentem
		- Ustawienie stylów, nagłówków i stopek, spisu treści 
		- Wstawienie tabel i podpisów do nich
		- Wstawienie obrazów i podpisów pod nimi
		- Ustawienie formatowania (kolor i rozmiar czcionki)
		- Zamknięcie dokumentu
		- Zamknięcie programu Word
         */


    }

}
