/*
 * Holds one graphics card record (name, memory size, core count) parsed from text, and ranks it
 * into a QualityLevel tier purely from its core count.
 */
namespace Quadario.PerformanceTool {

    public class GPU {

        private const int cudaCoresUltra = 2944;
        private const int cudaCoresVeryHigh = 2560;
        private const int cudaCoresHigh = 2176;
        private const int cudaCoresMedium = 1408;
        private const int cudaCoresLow = 1024;

        public string ProductName {get;set;}
        public float MemorySize {get;set;}
        public int CudaCores {get;set;}

        public QualityLevel QualityLevel {
            get {
                // Thresholds are checked from highest to lowest, so the first one met wins; for
                // example, 2300 cores fails 2944 and 2560, meets 2176, and gives High.
                if (CudaCores >= cudaCoresUltra) {
                    return QualityLevel.Ultra;
                } else if (CudaCores >= cudaCoresVeryHigh) {
                    return QualityLevel.VeryHigh;
                } else if (CudaCores >= cudaCoresHigh) {
                    return QualityLevel.High;
                } else if (CudaCores >= cudaCoresMedium) {
                    return QualityLevel.Medium;
                } else if (CudaCores >= cudaCoresLow) {
                    return QualityLevel.Low;
                } else {
                    return QualityLevel.VeryLow;
                }
            }
        }

        /// <summary>
        /// float.Parse and int.Parse use the current culture and throw on text that isn't a number,
        /// so one bad record stops construction.
        /// </summary>
        public GPU(string name, string size, string cores) {
            this.ProductName = name;
            this.MemorySize = float.Parse(size);
            this.CudaCores = int.Parse(cores);
        }

        public override string ToString()
        {
            return string.Format("ProductName:{0},MemorySize:{1},CudaCores:{2},QualityLevel:{3},",ProductName, MemorySize, CudaCores, this.QualityLevel );
        }

    }

}
