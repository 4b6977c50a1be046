// Stand-in for EnumHelper<T> of the maker's EHelper library (helpers around enum values). The editor
// only creates one (DisEdit.errorHelper); no member of it is called.
namespace EHelper
{
    public class EnumHelper<T> where T : struct
    {
    }
}
