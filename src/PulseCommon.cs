/*
 * Shared fixed settings: an app pool name, URL paths rooted at /Pulse, a version string and an
 * integer URL version. Being static readonly rather than const, they are read at run time, so
 * other assemblies see a changed value without recompiling.
 */
using TELTATRO.CoreKit;

namespace TELTATRO.LiveHelpCommonKit
{
    public static class PulseCommon
    {
		public static readonly string smAppPoolName = "PulseAppPool";
		public static readonly string smPulsePath = "/Pulse";
		public static readonly string smPulseAuthPath = "/Pulse/Auth";
		public static readonly string smPulseServicesPath = "/Pulse/Services";
		public static readonly string smWindowsAuthPath = "/Pulse/Auth/Windows";
		public static readonly string smPrivateServicePath = "/Pulse/Services/Private";
		public static readonly string smPublicServicePath = "/Pulse/Services/Public";
		public static readonly string smFeedbackPath = "/Pulse/Feedback";
		public static readonly string smVersion = "4.2.6.0";
		public static readonly int smCommunityUrlVersion = 6;
    }
}
