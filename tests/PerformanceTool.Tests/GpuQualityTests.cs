/*
 * Checks how the device name picks a GPU row and how that row's core count sets the quality level.
 * The name "NVIDIA GeForce GTX 1080 Ti" must find a row named "GeForce GTX 1080 Ti", rated Ultra.
 * A name with no row gives a null GPU and the level Medium. The theory tests both sides of each
 * core-count threshold: 2944 gives Ultra and 2943 gives VeryHigh, and so on down to 1023, which
 * gives VeryLow.
 */
using Quadario.PerformanceTool;
using UnityEngine;
using Xunit;

public class GpuQualityTests
{
    [Fact]
    public void PicksTheBundledRowNamedByTheDevice()
    {
        SystemInfo.graphicsDeviceName = "NVIDIA GeForce GTX 1080 Ti";
        Assert.Equal("GeForce GTX 1080 Ti", PerformanceTool.GPU.ProductName);
        Assert.Equal(QualityLevel.Ultra, PerformanceTool.GPUQualityLevel);

        SystemInfo.graphicsDeviceName = "AMD Radeon RX 580";
        Assert.Null(PerformanceTool.GPU);
        Assert.Equal(QualityLevel.Medium, PerformanceTool.GPUQualityLevel);
    }

    [Theory]
    [InlineData(2944, QualityLevel.Ultra)]
    [InlineData(2943, QualityLevel.VeryHigh)]
    [InlineData(2560, QualityLevel.VeryHigh)]
    [InlineData(2559, QualityLevel.High)]
    [InlineData(2176, QualityLevel.High)]
    [InlineData(2175, QualityLevel.Medium)]
    [InlineData(1408, QualityLevel.Medium)]
    [InlineData(1407, QualityLevel.Low)]
    [InlineData(1024, QualityLevel.Low)]
    [InlineData(1023, QualityLevel.VeryLow)]
    public void QualityLevelFollowsTheCoreThresholds(int cores, QualityLevel level)
    {
        // Only the third constructor argument, the core count given as a string, changes between
        // cases.
        Assert.Equal(level, new GPU("card", "8", cores.ToString()).QualityLevel);
    }
}
