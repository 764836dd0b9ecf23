/*
 * Reads a GPU table from a text resource and finds the entry naming the running graphics device.
 * LoadGpuData must run before GetGPU, or GetGPU logs a message and returns null.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

namespace Quadario.PerformanceTool {

    class GpuQuality {

        private List<GPU> GPUList;

        public void LoadGpuData() {
            TextAsset content  = Resources.Load<TextAsset>("PerformanceTool/Data/GPU");

            string[] lines = content.text.Split('\n');
            lines = lines.Skip(1).Take(lines.Length - 2).ToArray();

            GPUList = new List<GPU>();
            foreach (var lineStr in lines)
            {
                // Only text before any tab is used, and its first three comma fields are the name,
                // memory and cores.
                var fields = lineStr.Split('\t')[0].Split(',');
                GPUList.Add(new GPU(fields[0], fields[1], fields[2]));
            }

        }

        public void Print() {
            if (GPUList != null) {
                foreach (var item in GPUList)
                {
                    Debug.Log(item);
                }
            }
        }

        public GPU GetGPU(){
            if (GPUList == null || GPUList.Count == 0) {
                Debug.Log("GpuQuality.LoadGpuData() should be called first!!! ");
                return null;
            }

            string gName = SystemInfo.graphicsDeviceName;
            // Returns the first entry in file order whose name is a substring of the device name,
            // or null if none matches.
            return GPUList.Find(item => gName.Contains(item.ProductName));
        }

    }

}
