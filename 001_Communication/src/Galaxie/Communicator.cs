/*
 * Holds a process-wide switch choosing https or http for server URLs.
 */
namespace Communication.Galaxie
{
    public class Communicator
    {
        public static bool HttpsEnabled = true;
    }
}
