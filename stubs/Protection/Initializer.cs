// Stand-in for the protection runtime's start-up hook (namespace Startup). Every constructor calls
// it; there is nothing to start here.
namespace Startup
{
    public static class Initializer
    {
        public static void Initialize()
        {
        }
    }
}
