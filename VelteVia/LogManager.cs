/*
 * Static WriteLn accepts a log message and returns without acting on it.
 */
namespace VelteVia
{
    internal class LogManager
    {
        public static void WriteLn(string Message)
        {
        }
    }

}
