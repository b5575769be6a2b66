// Stand-in for Microsoft.AppCenter (with .Analytics, .Crashes and .Distribute), written from the app's
// uses: App Center is an outside service, so starting it records nothing and sends nothing.
using System;

namespace Microsoft.AppCenter
{
    public static class AppCenter
    {
        // appSecret names the app per platform; services are the typeof of the services to start.
        public static void Start(string appSecret, params Type[] services)
        {
        }
    }
}

namespace Microsoft.AppCenter.Analytics
{
    // Named only as a service to start.
    public static class Analytics
    {
    }
}

namespace Microsoft.AppCenter.Crashes
{
    // Named only as a service to start.
    public static class Crashes
    {
    }
}

namespace Microsoft.AppCenter.Distribute
{
    // Named only as a service to start.
    public static class Distribute
    {
    }
}
