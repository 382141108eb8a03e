/*
 * Sets page-wide options through Ustawienia first, then writes paragraph text, fills and formats a
 * table cell by cell, adds a picture and captions through Przypis, and refers to the table,
 * picture and table of contents by the number 1. The table of contents is updated once all content
 * is in, then the document is shown, and d is not used after the last call.
 */
using System;
using System.IO;
using LC_WordDocument;

namespace Example
{
    /// <summary>
    /// A caller's part: builds a short report, shows it and closes Word.
    /// </summary>
    class Program
    {
        static void Main()
        {
            var d = new Document();
            // Only the named spacings are passed, so the other optional parameters keep their
            // defaults.
            d.Ustawienia._UstawOdstepyNaglowkow(N_after: 6f, H1_before: 12f, H1_after: 6f);
            d.Ustawienia._NaglowekGlowny("Raport kwartalny", 9f, "Calibri", HorizontalAligment.right, Color.Gray50);
            d.Ustawienia._NaglowekNaPierwszejStronie("Firma Przykładowa", 12f, "Arial", HorizontalAligment.center, Color.DarkBlue);
            d.Ustawienia._StopkaGlowna("Dokument wewnętrzny", 8f);
            d.Ustawienia._StopkaNaPierwszejStronie("Strona tytułowa", 8f, aligment: HorizontalAligment.center);
            d.Ustawienia._NumeracjaStron(false, HorizontalAligment.right);
            d.Ustawienia._WstawSpisTresci(1);

            d.Paragraf._Enter(1);
            d.Paragraf._DopiszTekstDoParagrafu("Raport kwartalny", bold: true, fontColor: Color.DarkBlue, fontSize: 16f);
            d.Paragraf._Enter(1);
            d.Paragraf._DopiszTekstDoParagrafu("Sprzedaż wzrosła o ");
            d.Paragraf._DopiszTekstDoParagrafu("12%", bold: true, backgroundColor: Color.Yellow);
            d.Paragraf._DopiszTekstDoParagrafu(" w porównaniu z poprzednim kwartałem.", italics: true, fontName: "Georgia");
            d.Paragraf._PodzialStrony();

            // The leading 1 is the table ID, and every later Tabela call and the table caption
            // pass the same 1 to reach this table.
            d.Tabela._WstawTabele(1, 3, 2);
            // The loops below count rows and columns from 1, and values[row - 1, column - 1] maps
            // cell (3, 2) to values[2, 1], "135", so the loop bounds must stay within this 3 by 2
            // array.
            string[,] values = { { "Miesiąc", "Sprzedaż" }, { "Styczeń", "120" }, { "Luty", "135" } };
            for (int row = 1; row <= 3; row++)
                for (int column = 1; column <= 2; column++)
                    d.Tabela._WpiszWartoscDoKomorki(1, column, row, values[row - 1, column - 1]);
            d.Tabela.FormatujTabele._KolorKomorek(1, 1, 1, 1, 2, Color.Gray15);
            d.Tabela.FormatujTekst._Pogrubienie(1, 1, 1, 1, 2, true);
            d.Tabela.FormatujTekst._WyrownanieTekstu(1, 2, 2, 3, 2, HorizontalAligment.right, CellVerticalAligment.bottom);
            d.Tabela.FormatujTabele._ObramowanieZewnetrzneKomorek(1, 1, 1, 3, 2, Color.DarkBlue, LineStyle.@double, LineWidth.width_150pkt);
            d.Tabela.FormatujTabele._UstawWysokoscWierszy(1, 1, 24);
            d.Tabela.FormatujTabele._DopasujSzerokoscKolumn(1);
            d.Przypis._WstawPrzypisDoTabeli(": Sprzedaż w kwartale", 1);

            d.Paragraf._Enter(1);
            // BaseDirectory is the executable's folder, not the working directory, so obraz.png
            // has to be there.
            d.Obraz._WstawObraz(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "obraz.png"), 1, scaleRatio: 50f);
            d.Przypis._WstawPrzypisDoObrazka(": Wykres sprzedaży", 1);

            // Uses the ID 1 given to _WstawSpisTresci, and runs after all content is written.
            d.Ustawienia._AktualizujSpisTresci(1);
            d.Ustawienia._PokazDokument();
            d._ZamknijOrazUsunProces();
        }
    }
}
