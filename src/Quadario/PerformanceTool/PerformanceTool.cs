/*
 * Gives static access to the detected GPU and its quality tier, building and loading the GPU table
 * on first use and reusing it afterwards.
 */
namespace Quadario.PerformanceTool {

    public enum QualityLevel {
        VeryLow = 0,
        Low = 1,
        Medium = 2,
        High = 3,
        VeryHigh = 4,
        Ultra = 5
    }

    public static class PerformanceTool {

        static GpuQuality _GpuQualityInstance;
        static GpuQuality GpuQualityInstance { 
            get {
                if (_GpuQualityInstance == null) {
                    _GpuQualityInstance = new GpuQuality();
                    _GpuQualityInstance.LoadGpuData();
                }
                return _GpuQualityInstance;
            }
        }

        static public GPU GPU {
            get {
                // Each read searches the list again and does not cache the match.
                return GpuQualityInstance.GetGPU();
            }
        }

        static public QualityLevel GPUQualityLevel {
            get {
                var gpu = GPU;
                if ( gpu == null) {
                    // Medium is the fallback when the device matches no table entry.
                    return QualityLevel.Medium;
                }
                return gpu.QualityLevel;
            } 
        }

    }

}
