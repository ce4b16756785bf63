/*
 * Empty class with only a no-op constructor and no state.
 */
namespace QuameTia
{
    class DataHelper
    {
        public DataHelper()
        {
            
        }
    }
}
