/*
 * Checks that input elements round-trip through their save strings and that scanning reports a
 * held key before any axis.
 */
using UnityEngine;
using Xunit;

public class KeyMappingTests : GameTest
{
    [Fact]
    public void KeyAndAxisElementsComeBackFromTheirSaveStrings()
    {
        string key = new InputElementKey(KeyCode.J).ToSaveString();
        string axis = new InputElementAxis("Joy2Axis3", -1).ToSaveString();
        Assert.Equal("Key:J", key);
        Assert.Equal("Axis:Joy2Axis3:-1", axis);

        InputElement keyBack = InputElement.FromSaveString(key);
        InputElement axisBack = InputElement.FromSaveString(axis);
        Assert.Equal(KeyCode.J, Assert.IsType<InputElementKey>(keyBack).keyCode);
        // The -1 direction shows as < 0 and flips the reading, so an axis at -0.5 gives 0.5.
        Assert.Equal("Joy2Axis3 < 0", Assert.IsType<InputElementAxis>(axisBack).DisplayName());
        Host.SetAxis("Joy2Axis3", -0.5f);
        Assert.Equal(0.5f, axisBack.Value());
        // An unknown save-string prefix yields null.
        Assert.Null(InputElement.FromSaveString("Button:Submit"));
    }

    [Fact]
    public void ScanningFindsTheHeldKeyFirstElseAnAxisPastAQuarter()
    {
        Host.SetAxis("Joy1Axis1", 0.25f);
        // Exactly 0.25 is not enough; an axis has to pass a quarter.
        Assert.Null(InputElement.ScanForAnyInput());

        Host.SetAxis("Joy2Axis4", -0.3f);
        Assert.Equal("Joy2Axis4 < 0", InputElement.ScanForAnyInput().DisplayName());
        Host.SetAxis("Joy1Axis2", 0.9f);
        // With both axes past a quarter, the scan reports Joy1Axis2.
        Assert.Equal("Joy1Axis2 > 0", InputElement.ScanForAnyInput().DisplayName());

        Host.PressKey(KeyCode.Space);
        Assert.Equal("Space", InputElement.ScanForAnyInput().DisplayName());
    }
}
