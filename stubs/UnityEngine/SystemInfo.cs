// Stand-in for UnityEngine (Unity's engine API): facts about this machine; no graphics device here. Written from the callers.
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

namespace UnityEngine
{
	public static class SystemInfo
	{
		static string uniqueId;

		// Megabytes of memory the runtime can use.
		public static int systemMemorySize { get { return (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes / (1024 * 1024)); } }
		public static int processorCount { get { return Environment.ProcessorCount; } }
		/// <summary>
		/// Gives the process architecture name, not the processor model name that Unity reports.
		/// </summary>
		public static string processorType { get { return RuntimeInformation.ProcessArchitecture.ToString(); } }
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
		public static string deviceName { get { return Environment.MachineName; } }
		/// <summary>
		/// Not a hardware model as in Unity: the OS architecture and the runtime description joined
		/// by a space.
		/// </summary>
		public static string deviceModel { get { return RuntimeInformation.OSArchitecture + " " + RuntimeInformation.FrameworkDescription; } }
		public static DeviceType deviceType { get { return DeviceType.Desktop; } }

		// A stable hex id made from this machine's and user's names.
		public static string deviceUniqueIdentifier
		{
			get
			{
				if (uniqueId == null)
				{
					byte[] hash = SHA1.HashData(Encoding.UTF8.GetBytes(Environment.MachineName + "/" + Environment.UserName));
					uniqueId = Convert.ToHexString(hash).ToLowerInvariant();
				}
				return uniqueId;
			}
		}

		// No graphics device: the null device with nothing to offer.
		public static string graphicsDeviceName { get { return "Null Device"; } }
		public static string graphicsDeviceVendor { get { return ""; } }
		public static string graphicsDeviceVersion { get { return "NULL 1.0 [1.0]"; } }
		public static int graphicsDeviceID { get { return 0; } }
		public static int graphicsDeviceVendorID { get { return 0; } }
		public static int graphicsMemorySize { get { return 0; } }
		public static int graphicsPixelFillrate { get { return -1; } }
		public static int graphicsShaderLevel { get { return 0; } }
		public static int maxTextureSize { get { return 0; } }
		public static NPOTSupport npotSupport { get { return NPOTSupport.None; } }
		public static int supportedRenderTargetCount { get { return 0; } }
		public static int supportsStencil { get { return 0; } }
		public static bool supports3DTextures { get { return false; } }
		public static bool supportsAccelerometer { get { return false; } }
		public static bool supportsComputeShaders { get { return false; } }
		public static bool supportsGyroscope { get { return false; } }
		public static bool supportsImageEffects { get { return false; } }
		public static bool supportsInstancing { get { return false; } }
		public static bool supportsLocationService { get { return false; } }
		public static bool supportsRenderTextures { get { return false; } }
		public static bool supportsRenderToCubemap { get { return false; } }
		public static bool supportsShadows { get { return false; } }
		public static bool supportsVertexPrograms { get { return false; } }
		public static bool supportsVibration { get { return false; } }
	}
}
