/*
 * Internal class with only an empty constructor, holding no state or behaviour.
 */
namespace ExternalKiosk.SQL
{
    internal class Mb
    {
        public Mb()
        {

        }
    }
}
