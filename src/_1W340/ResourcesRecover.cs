/*
 * Declares an internal class with only an empty constructor, holding no state.
 */
using System.Resources;

namespace _1W340
{
    class ResourcesRecover
    {
        public ResourcesRecover()
        {

        }
    }
}
