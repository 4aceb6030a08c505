/*
 * Checks Thai text adjustment. ThaiFontAdjuster.Adjust rewrites marks into other code points
 * depending on the letters around them. SceneTextAdjuster applies it each frame to the Text
 * components it found at start.
 */
using UnityEngine.UI;
using Xunit;

public class ThaiTextTests : Play
{
    [Fact]
    public void TextsFoundAtStartAreAdjustedEachFrame()
    {
        Make("label").AddComponent<Text>();
        var title = Make("title").AddComponent<Text>();
        title.text = "\u0E1B\u0E34\u0E48\u0E19";
        Make("adjuster").AddComponent<SceneTextAdjuster>();
        Run(0.02f);
        // Created after the first frame, so it is not among the texts found at start and keeps its
        // text unchanged.
        var late = Make("late").AddComponent<Text>();
        late.text = "\u0E1B\u0E34";
        Run(0.04f);
        Assert.Equal("\u0E1B\uF701\uF713\u0E19", title.text);
        Assert.Equal("\u0E1B\u0E34", late.text);
    }

    [Theory]
    [InlineData("\u0E1B\u0E34\u0E1F\u0E31", "\u0E1B\uF701\u0E1F\uF710")]
    [InlineData("\u0E01\u0E34", "\u0E01\u0E34")]
    [InlineData("\u0E01\u0E48", "\u0E01\uF70A")]
    [InlineData("\u0E1D\u0E49", "\u0E1D\uF706")]
    [InlineData("\u0E1B\u0E35\u0E4B", "\u0E1B\uF702\uF716")]
    [InlineData("\u0E01\u0E35\u0E4B", "\u0E01\u0E35\u0E4B")]
    [InlineData("\u0E0E\u0E38\u0E0F\u0E39", "\u0E0E\uF718\u0E0F\uF719")]
    [InlineData("\u0E0D\u0E38\u0E10\u0E39\u0E01\u0E38", "\uF70F\u0E38\uF700\u0E39\u0E01\u0E38")]
    [InlineData("\u0E1B\u0E39\u0E48", "\u0E1B\u0E39\uF705")]
    [InlineData("\u0E1C\u0E39\u0E49", "\u0E1C\u0E39\uF70B")]
    [InlineData("Score 9/9", "Score 9/9")]
    public void MarksTakeTheFormTheirNeighboursNeedOnce(string text, string adjusted)
    {
        // Adjusting the output again must return the same string, so adjusting every frame changes
        // a text only once. Latin text such as "Score 9/9" passes through unchanged.
        Assert.Equal(adjusted, ThaiFontAdjuster.Adjust(text));
        Assert.Equal(adjusted, ThaiFontAdjuster.Adjust(adjusted));
    }
}
