using Word = Microsoft.Office.Interop.Word;
using System;
using System.IO;
using Xunit;

namespace LC_WordDocument.Tests
{
    public class DocumentTests
    {
        private readonly Document d = new Document();

        private static string Picture()
        {
            // Every call writes a blank 200×100 PNG to the same temp path and overwrites the
            // previous one, so tests that insert two pictures load identical images.
            string path = Path.Combine(Path.GetTempPath(), "lc_worddocument_test.png");
            using (var bitmap = new System.Drawing.Bitmap(200, 100)) bitmap.Save(path, System.Drawing.Imaging.ImageFormat.Png);
            return path;
        }

        private string Printout()
        {
            TextWriter console = Console.Out;
            var printout = new StringWriter();
            Console.SetOut(printout);
            // The finally block puts the real console writer back even when the show call throws,
            // so later output is not captured by a dead StringWriter.
            try { d.Ustawienia._PokazDokument(); }
            finally { Console.SetOut(console); }
            // Line endings become "\n" so the expected strings below match on Windows, where
            // Console.Out may write "\r\n".
            return printout.ToString().Replace("\r\n", "\n");
        }

        private Word.Range Range(int start, int end)
        {
            // Word's Range takes its bounds as ref object, so the ints are boxed into locals
            // first.
            object s = start, e = end;
            return d.document.Range(ref s, ref e);
        }

        /// <summary>
        /// Always reads from the first table in d.Tables, so this is meant for tests that insert a
        /// single table.
        /// </summary>
        private Word.Cell Cell(int row, int column) => d.Tables[0].Tbl.Cell(row, column);

        [Fact]
        public void StartsWordWithAnEmptyDocumentAndDefaultStyles()
        {
            // A new document holds only its final paragraph mark.
            Assert.Equal("\r", d.document.Range().Text);
            Assert.Equal("Calibri", d.Normal.Font.Name);
            Assert.Equal(11f, d.Normal.Font.Size);
            Assert.Equal(14f, d.Heading1.Font.Size);
            Assert.Equal(9f, d.Caption.Font.Size);
            Assert.Equal("Calibri", d.PageNumbers.Font.Name);
            Assert.Equal(11f, d.PageNumbers.Font.Size);
        }

        [Fact]
        public void SetsStyleSpacingAndZeroKeepsAValue()
        {
            d.Ustawienia._UstawOdstepyNaglowkow(N_before: 6f, H1_after: 12f, H2_lineSpacing: 13f, H3_before: 3f, H4_after: 4f);
            // This call passes only N_after; the asserts show that the values set by the first
            // call survive it.
            d.Ustawienia._UstawOdstepyNaglowkow(N_after: 2f);
            Assert.Equal(6f, d.Normal.ParagraphFormat.SpaceBefore);
            Assert.Equal(2f, d.Normal.ParagraphFormat.SpaceAfter);
            Assert.Equal(12f, d.Heading1.ParagraphFormat.SpaceAfter);
            Assert.Equal(13f, d.Heading2.ParagraphFormat.LineSpacing);
            Assert.Equal(3f, d.Heading3.ParagraphFormat.SpaceBefore);
            Assert.Equal(4f, d.Heading4.ParagraphFormat.SpaceAfter);
        }

        [Fact]
        public void PutsHeadersAndFootersInTheirPlaces()
        {
            d.Ustawienia._NaglowekGlowny("H", 10f, "Arial", HorizontalAligment.right, Color.Red);
            d.Ustawienia._NaglowekNaPierwszejStronie("H1");
            d.Ustawienia._StopkaGlowna("F");
            d.Ustawienia._StopkaNaPierwszejStronie("F1", 8f, "Tahoma", HorizontalAligment.center, Color.Blue);
            Word.Section section = d.document.Sections[0];
            Word.Range header = section.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range;
            Word.Range firstFooter = section.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range;
            Assert.Equal("H", header.Text);
            Assert.Equal("H1", section.Headers[Word.WdHeaderFooterIndex.wdHeaderFooterFirstPage].Range.Text);
            Assert.Equal("F", section.Footers[Word.WdHeaderFooterIndex.wdHeaderFooterPrimary].Range.Text);
            Assert.Equal("F1", firstFooter.Text);
            Assert.Equal(10f, header.Font.Size);
            Assert.Equal("Arial", header.Font.Name);
            Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphRight, header.ParagraphFormat.Alignment);
            Assert.Equal(Word.WdColor.wdColorRed, header.Font.Color);
            Assert.Equal(8f, firstFooter.Font.Size);
            Assert.Equal("Tahoma", firstFooter.Font.Name);
            Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphCenter, firstFooter.ParagraphFormat.Alignment);
            Assert.Equal(Word.WdColor.wdColorBlue, firstFooter.Font.Color);
        }

        [Fact]
        public void NumbersPagesInThePrimaryFooter()
        {
            d.Ustawienia._NumeracjaStron(true, HorizontalAligment.right);
            // One printout line carries the footer kind, its empty text, the right page-number
            // alignment and FirstPage=True from the first argument.
            Assert.Contains("footer wdHeaderFooterPrimary \"\" PageNumberAlignment=wdAlignPageNumberRight FirstPage=True\n", Printout());
        }

        [Fact]
        public void InsertsTablesOfContentsAndUpdatesTheOneAsked()
        {
            d.Ustawienia._WstawSpisTresci(1);
            d.Ustawienia._WstawSpisTresci(2, 2, 2);
            d.Ustawienia._AktualizujSpisTresci(2);
            // The first argument acts as the id; the list keeps the insertion order.
            Assert.Equal(new[] { 1, 2 }, d.SpisTresci.ConvertAll(x => x.Id));
            string printout = Printout();
            // The first contents table, given only an id, spans levels 1 to 3. The second, given 2
            // and 2, spans only level 2. Only id 2 was updated, so only its line ends with
            // Updated=True.
            Assert.Contains("table of contents UpperHeadingLevel=1 LowerHeadingLevel=3\n", printout);
            Assert.Contains("table of contents UpperHeadingLevel=2 LowerHeadingLevel=2 Updated=True\n", printout);
        }

        [Fact]
        public void WritesFormattedTextAtTheEndOfTheLastParagraph()
        {
            d.Paragraf._DopiszTekstDoParagrafu("Ala ", bold: true);
            d.Paragraf._DopiszTekstDoParagrafu("ma kota", false, true, true, Color.Red, Color.Yellow, 14f, "Arial");
            // Both writes land in the same paragraph before its mark. Range 0 to 4 covers "Ala "
            // and 4 to 11 covers the seven characters of "ma kota".
            Assert.Equal("Ala ma kota\r", d.document.Range().Text);
            Assert.Equal(1, Range(0, 4).Font.Bold);
            Assert.Equal(0, Range(0, 4).Font.Italic);
            Word.Font font = Range(4, 11).Font;
            Assert.Equal(0, font.Bold);
            Assert.Equal(1, font.Italic);
            Assert.Equal(Word.WdUnderline.wdUnderlineSingle, font.Underline);
            Assert.Equal(Word.WdColor.wdColorRed, font.Color);
            Assert.Equal(Word.WdColor.wdColorYellow, font.Shading.BackgroundPatternColor);
            Assert.Equal(14f, font.Size);
            Assert.Equal("Arial", font.Name);
        }

        [Fact]
        public void BreaksThePageBeforeWhatIsWrittenNext()
        {
            d.Paragraf._Enter(1);
            d.Paragraf._DopiszTekstDoParagrafu("A");
            d.Paragraf._PodzialStrony();
            d.Paragraf._DopiszTekstDoParagrafu("B");
            // _Enter(1) adds an empty paragraph "\r". "A" goes into the next paragraph, the page
            // break is a "\f", and "B" follows in that same paragraph.
            Assert.Equal("\rA\fB\r", d.document.Range().Text);
        }

        [Fact]
        public void AddsATableAtTheEndAndWritesColumnBeforeRow()
        {
            d.Tabela._WstawTabele(5, 2, 3, "Arial", 10f, Color.Blue);
            // The arguments run id, column, row, so this fills row 1, column 3.
            d.Tabela._WpiszWartoscDoKomorki(5, 3, 1, "x");
            Word.Table table = d.Tables.Find(x => x.Id == 5).Tbl;
            // The text is the earlier empty paragraph, then the 2×3 cells, each ending in "\a"
            // with "x" in the third, then two paragraph marks. Table.Cell(1, 3) works only because
            // the table has 2 rows and 3 columns.
            Assert.Equal("\r\a\ax\a\a\a\a\r\r", d.document.Range().Text);
            Assert.Equal("x\a", table.Cell(1, 3).Range.Text);
            Assert.Equal("Arial", table.Range.Font.Name);
            Assert.Equal(10f, table.Range.Font.Size);
            Assert.Equal(Word.WdColor.wdColorBlue, table.Range.Font.Color);
            Assert.Equal(Word.WdLineStyle.wdLineStyleSingle, table.Borders.OutsideLineStyle);
        }

        [Fact]
        public void SetsRowsColumnsAndMergesCells()
        {
            d.Tabela._WstawTabele(1, 2, 2);
            d.Tabela._WpiszWartoscDoKomorki(1, 1, 1, "a");
            d.Tabela._WpiszWartoscDoKomorki(1, 2, 1, "bcdef");
            Word.Table table = d.Tables[0].Tbl;
            // Row 2 of table 1 gets height 30, and column 1 gets width 80.
            d.Tabela.FormatujTabele._UstawWysokoscWierszy(1, 2, 30);
            d.Tabela.FormatujTabele._UstawSzerokoscKolumny(1, 1, 80);
            Assert.Equal(30f, table.Rows[2].Height);
            Assert.Equal(80f, table.Columns[1].Width);
            // Under the stub's fit rule, column 1 ("a") becomes 1·7+10 = 17 and column 2 ("bcdef")
            // becomes 5·7+10 = 45. The fit therefore overrides the 80 set above.
            d.Tabela.FormatujTabele._DopasujSzerokoscKolumn(1);
            Assert.True(table.Columns[2].Width > table.Columns[1].Width);
            // Merging the two cells of row 1 joins their texts with a space into the first cell
            // and leaves the second empty.
            d.Tabela.FormatujTabele._ScalKomorki(1, 1, 1, 1, 2);
            Assert.Equal("a bcdef\a", table.Cell(1, 1).Range.Text);
            Assert.Equal("\a", table.Cell(1, 2).Range.Text);
        }

        [Fact]
        public void SetsCellBordersAndColour()
        {
            d.Tabela._WstawTabele(1, 2, 2);
            d.Tabela.FormatujTabele._ObramowanieZewnetrzneKomorek(1, 1, 1, 2, 2, Color.Red, LineStyle.@double, LineWidth.width_300pkt);
            // Called without style arguments, the inner borders come out single, black and 0.5 pt,
            // as the asserts below show.
            d.Tabela.FormatujTabele._ObramowanieWewnetrzneKomorek(1, 1, 1, 2, 2);
            // Both corners are (2, 2), so only that one cell is shaded.
            d.Tabela.FormatujTabele._KolorKomorek(1, 2, 2, 2, 2, Color.Yellow);
            Word.Cells cell = Cell(1, 1).Range.Cells;
            Assert.Equal(Word.WdLineStyle.wdLineStyleDouble, cell.Borders.OutsideLineStyle);
            Assert.Equal(Word.WdColor.wdColorRed, cell.Borders.OutsideColor);
            Assert.Equal(Word.WdLineWidth.wdLineWidth300pt, cell.Borders.OutsideLineWidth);
            Assert.Equal(Word.WdLineStyle.wdLineStyleSingle, cell.Borders.InsideLineStyle);
            Assert.Equal(Word.WdColor.wdColorBlack, cell.Borders.InsideColor);
            Assert.Equal(Word.WdLineWidth.wdLineWidth050pt, cell.Borders.InsideLineWidth);
            Assert.Equal(Word.WdColor.wdColorYellow, Cell(2, 2).Range.Cells.Shading.BackgroundPatternColor);
        }

        [Fact]
        public void FormatsTheTextOfCells()
        {
            d.Tabela._WstawTabele(1, 2, 2);
            FormatujTekst tekst = d.Tabela.FormatujTekst;
            tekst._NazwaCzcionki(1, 1, 1, 1, 2, "Arial");
            tekst._RozmiarCzcionki(1, 1, 1, 1, 2, 15f);
            tekst._Pogrubienie(1, 1, 1, 1, 2, true);
            tekst._Kursywa(1, 1, 1, 1, 2, true);
            tekst._Podkreslenie(1, 1, 1, 1, 2, true);
            tekst._KorolCzcionki(1, 1, 1, 1, 2, Color.Green);
            tekst._WyrownanieTekstu(1, 1, 1, 1, 2, HorizontalAligment.right, CellVerticalAligment.bottom);
            // Cell (1, 2) is the second corner of the formatted span, so it checks that the span
            // includes its end.
            Word.Range cell = Cell(1, 2).Range;
            Assert.Equal("Arial", cell.Font.Name);
            Assert.Equal(15f, cell.Font.Size);
            Assert.Equal(1, cell.Font.Bold);
            Assert.Equal(1, cell.Font.Italic);
            Assert.Equal(Word.WdUnderline.wdUnderlineSingle, cell.Font.Underline);
            Assert.Equal(Word.WdColor.wdColorGreen, cell.Font.Color);
            Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphRight, cell.ParagraphFormat.Alignment);
            Assert.Equal(Word.WdCellVerticalAlignment.wdCellAlignVerticalBottom, cell.Cells.VerticalAlignment);
        }

        [Fact]
        public void InsertsAPictureWithItsSizeAndAlignment()
        {
            d.Obraz._WstawObraz(Picture(), 3, HorizontalAligment.right, 50f, 20f);
            Word.InlineShape shape = d.Shapes.Find(x => x.Id == 3).shape;
            Assert.Equal(50f, shape.Width);
            Assert.Equal(20f, shape.Height);
            // The picture's alignment is read from the paragraph kept in d.para.
            Assert.Equal(Word.WdParagraphAlignment.wdAlignParagraphRight, d.para.Range.ParagraphFormat.Alignment);
        }

        [Fact]
        public void CaptionsTablesAbovePicturesBelowAndNumbersThem()
        {
            d.Tabela._WstawTabele(1, 1, 1);
            d.Obraz._WstawObraz(Picture(), 1);
            d.Obraz._WstawObraz(Picture(), 2);
            d.Przypis._WstawPrzypisDoTabeli(": T", 1);
            d.Przypis._WstawPrzypisDoObrazka(": P", 1);
            d.Przypis._WstawPrzypisDoObrazka(": Q", 2, HorizontalAligment.left);
            string printout = Printout();
            // A table caption comes right before its "table " line, and picture captions right
            // after theirs. Tables and pictures are numbered separately. Captions are centred
            // unless an alignment is passed, as in the third.
            Assert.Contains("paragraph Style=wdStyleCaption Alignment=wdAlignParagraphCenter\n  \"Table 1: T\"\ntable ", printout);
            Assert.Matches("picture [^\n]*\nparagraph Style=wdStyleCaption Alignment=wdAlignParagraphCenter\n  \"Figure 1: P\"\n", printout);
            Assert.Matches("picture [^\n]*\nparagraph Style=wdStyleCaption Alignment=wdAlignParagraphLeft\n  \"Figure 2: Q\"\n", printout);
        }

        [Fact]
        public void ShowsTheDocument()
        {
            d.Paragraf._DopiszTekstDoParagrafu("Hello", bold: true);
            Assert.Contains("\"Hello\" Bold=1", Printout());
            // Showing the document also makes the Word application visible.
            Assert.True(d.WordApp.Visible);
        }

        [Fact]
        public void ClosesTheDocumentAndQuitsWord()
        {
            Word.Document document = d.document;
            Word.Application word = d.WordApp;
            // Closing twice and then calling other members must not throw. After closing, both
            // fields are null, and the stub objects taken earlier throw InvalidOperationException
            // because Word has quit.
            d._ZamknijOrazUsunProces();
            d._ZamknijOrazUsunProces();
            d.Ustawienia._WstawSpisTresci(1);
            d.Ustawienia._AktualizujSpisTresci(1);
            d.Paragraf._Enter(1);
            d.Ustawienia._PokazDokument();
            Assert.Null(d.document);
            Assert.Null(d.WordApp);
            Assert.Throws<InvalidOperationException>(() => document.Range());
            Assert.Throws<InvalidOperationException>(() => word.Visible = true);
        }

        [Fact]
        public void MapsEveryColour()
        {
            Assert.Equal(Word.WdColor.wdColorAutomatic, d.Commands.GetColor(Color.None));
            Assert.Equal(Word.WdColor.wdColorLightBlue, d.Commands.GetColor(Color.LigthBlue));
            Assert.Equal(Word.WdColor.wdColorGray125, d.Commands.GetColor(Color.Gray125));
            // Every member of Color is converted, so a member with no mapping would fail the test
            // by throwing.
            foreach (Color color in Enum.GetValues(typeof(Color))) d.Commands.GetColor(color);
        }

        [Fact]
        public void ScaleRatioWinsOverWidthAndHeightAndZeroKeepsTheOwnSize()
        {
            d.Obraz._WstawObraz(Picture(), 1);
            // With scaleRatio 50, the picture becomes half its own size and the width and height
            // of 10 play no part. The first picture, given no size, keeps its own positive size.
            d.Obraz._WstawObraz(Picture(), 2, width: 10f, height: 10f, scaleRatio: 50f);
            Word.InlineShape own = d.Shapes[0].shape, scaled = d.Shapes[1].shape;
            Assert.True(own.Width > 0f && own.Height > 0f);
            Assert.Equal(own.Width / 2f, scaled.Width);
            Assert.Equal(own.Height / 2f, scaled.Height);
        }

        [Fact]
        public void ACellRangeTouchesOnlyTheRectangleBetweenItsCorners()
        {
            d.Tabela._WstawTabele(1, 3, 3);
            // The corner numbers 1, 2 and 2, 3 pick rows 1 to 2 and columns 2 to 3. The other five
            // cells keep automatic shading.
            d.Tabela.FormatujTabele._KolorKomorek(1, 1, 2, 2, 3, Color.Red);
            for (int row = 1; row <= 3; row++)
                for (int column = 1; column <= 3; column++)
                    Assert.Equal(row <= 2 && column >= 2 ? Word.WdColor.wdColorRed : Word.WdColor.wdColorAutomatic,
                        Cell(row, column).Range.Cells.Shading.BackgroundPatternColor);
        }

        [Fact]
        public void JustifiedPageNumbersAreCentred()
        {
            // Justify is mapped to centred page numbers, and false gives FirstPage=False.
            d.Ustawienia._NumeracjaStron(false, HorizontalAligment.justify);
            Assert.Contains("PageNumberAlignment=wdAlignPageNumberCenter FirstPage=False\n", Printout());
        }

        [Fact]
        public void UnknownIdInACaptionThrows()
        {
            // Id 9 names no picture or table, so both captions fail with NullReferenceException.
            Assert.Throws<NullReferenceException>(() => d.Przypis._WstawPrzypisDoObrazka("x", 9));
            Assert.Throws<NullReferenceException>(() => d.Przypis._WstawPrzypisDoTabeli("x", 9));
        }
    }
}
