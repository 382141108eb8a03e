/*
 * Option sets that callers pass to the helper methods, and that are handed to Commands for
 * conversion.
 */
namespace LC_WordDocument
{

    public enum HeadingType { none, I, II, III, IV }

    /// <summary>
    /// _NumeracjaStron puts justify page numbers in the centre, because Word page numbers have no
    /// justify position.
    /// </summary>
    public enum HorizontalAligment { right, left, center, justify }

    /// <summary>
    /// None means "leave unchanged" in _DopiszTekstDoParagrafu, which applies a colour only when it
    /// differs from None.
    /// </summary>
    public enum Color { None, Aqua, Black, Blue, BlueGray, BrightGreen, Brown, DarkBlue, DarkGreen, DarkRed, DarkTeal, DarkYellow,
        Gold, Gray05, Gray10, Gray125, Gray15, Gray20, Gray25, Gray30, Gray35, Gray375, Gray40, Gray45, Gray50, Gray55, Gray60, Gray625, Gray65, Gray70,
        Gray75, Gray80, Gray85, Gray875, Gray90, Gray95,Green, Indigo, Lavender, LigthBlue, LightGreen, LightOrange, LightTurquoise, LightYellow,
        Lime, OliveGreen, Orange,PaleBlue, Pink, Plum, Red, Rose, SeaGreen, SkyBlue, Tan, Teal, Turquoise, Violet, White, Yellow }

    public enum CaptionType { figure, table }

    /// <summary>
    /// Vertical placement of text inside table cells, used by _WyrownanieTekstu.
    /// </summary>
    public enum CellVerticalAligment { top , center, bottom }

    /// <summary>
    /// Word's plain border line styles.
    /// </summary>
    public enum LineStyle { none, single, dot, dashSmallGap, dashLargeGap, dashDot, dashDotDot, @double }

    /// <summary>
    /// Word's border widths, in points: width_025pkt is 0.25 pt.
    /// </summary>
    public enum LineWidth { width_025pkt, width_050pkt, width_075pkt, width_100pkt, width_150pkt, width_225pkt, width_300pkt, width_450pkt, width_600pkt }
}
