// Plays the host's part: Unity would set the device name; here it is the first argument.
using Quadario.PerformanceTool;
using UnityEngine;

SystemInfo.graphicsDeviceName = args.Length > 0 ? args[0] : "";
Debug.Log(PerformanceTool.GPU);
Debug.Log(PerformanceTool.GPUQualityLevel);
