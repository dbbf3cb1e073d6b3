/*
 * Renders text as five lines of block letters from a five-pixel-wide font, writing each pixel as
 * the fill or blank string and following each glyph with gap.
 */
namespace banner;

static class Banner
{
    const string Letters = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
    // 5 rows a glyph, blank first; a row's low five bits are its pixels.
    const string Font = @"@@@@@NQ_QQ^Q^Q^OPPPO^QQQ^_P^P__P^PPOPSQNQQ_QQ_DDD_GBBRLQR\RQPPPP_Q[UQQQYUSQNQQQN^Q^PPNQURM^Q^RQOPNA^_DDDDQQQQNQQQJDQQU[QQJDJQQJDDD_BDH_NSUYNDLDDNNQFH_^ANA^QQ_AA_P^A^NP^QN_ABDDNQNQNNQOAN";
    public static string CreateBanner(string text, string fill, string gap, string blank, bool italic)
    {
        string banner = "";
        for(int row = 0; row < 5; row++)
        {
            // Italic indents row r by 4 - r blanks, so row 0 gets four and row 4 none, leaning
            // glyphs right.
            for(int i = row; italic && i < 4; i++)
                banner += blank;
            foreach(char c in text)
            {
                // Characters absent from Letters give IndexOf -1, which the +1 turns into the
                // first, blank glyph.
                int pixels = Font[(Letters.IndexOf(char.ToUpperInvariant(c)) + 1) * 5 + row];
                // bit runs 16, 8, 4, 2, 1, so bit 16 is the leftmost pixel.
                for(int bit = 16; bit > 0; bit /= 2)
                    banner += (pixels & bit) != 0 ? fill : blank;
                banner += gap;
            }
            banner += "\n";
        }
        return banner;
    }
}
