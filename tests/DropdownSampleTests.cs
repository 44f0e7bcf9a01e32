/*
 * Checks DropdownSample in scene 4: with both dropdowns set, the button writes both values, and -1
 * on the one with a placeholder gives the error text instead.
 */
using Xunit;

public class DropdownSampleTests
{
    [Fact]
    public void ReportsBothValuesOrTheMissingSelection()
    {
        using var play = new Play(4);
        play.Run("add DropdownSample", "set dropdownWithoutPlaceholder 1", "set dropdownWithPlaceholder 2", "click DropdownSample.OnButtonClick");
        Assert.Equal("Selected values:\n1 - 2", Play.Text("text"));
        play.Run("set dropdownWithPlaceholder -1", "click DropdownSample.OnButtonClick");
        Assert.Equal("Error: Please make a selection", Play.Text("text"));
    }
}
