// Replacement for the outside ThaiFontAdjuster, which no registry serves, written from its caller
// (SceneTextAdjuster). Unity's text has no mark positioning, so Thai fonts carry positioned forms of
// the marks in the private use area; Adjust swaps each mark for the form its neighbours need.
public static class ThaiFontAdjuster
{
    private const string Above = "\u0E31\u0E34\u0E35\u0E36\u0E37\u0E47\u0E4D";
    private const string AboveLeft = "\uF710\uF701\uF702\uF703\uF704\uF712\uF711";

    public static string Adjust(string text)
    {
        char[] c = text.ToCharArray();
        for (int i = 1; i < c.Length; i++)
        {
            char ch = text[i];
            char prev = text[i - 1];
            int above = Above.IndexOf(ch);
            if (above >= 0 && IsTall(prev))
            {
                c[i] = AboveLeft[above];
            }
            else if (ch >= '\u0E48' && ch <= '\u0E4C')
            {
                int tone = ch - '\u0E48';
                if (prev >= '\u0E38' && prev <= '\u0E3A' && i > 1)
                {
                    prev = text[i - 2];
                }
                if (IsTall(prev))
                {
                    c[i] = (char)('\uF705' + tone);
                }
                else if (prev >= '\u0E01' && prev <= '\u0E2E')
                {
                    c[i] = (char)('\uF70A' + tone);
                }
                else if (Above.IndexOf(prev) >= 0 && i > 1 && IsTall(text[i - 2]))
                {
                    c[i] = (char)('\uF713' + tone);
                }
            }
            else if (ch >= '\u0E38' && ch <= '\u0E3A')
            {
                if (prev == '\u0E0E' || prev == '\u0E0F')
                {
                    c[i] = (char)('\uF718' + ch - '\u0E38');
                }
                else if (prev == '\u0E0D')
                {
                    c[i - 1] = '\uF70F';
                }
                else if (prev == '\u0E10')
                {
                    c[i - 1] = '\uF700';
                }
            }
        }
        return new string(c);
    }

    private static bool IsTall(char ch)
    {
        return ch == '\u0E1B' || ch == '\u0E1D' || ch == '\u0E1F';
    }
}
