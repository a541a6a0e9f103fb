// Stand-in for the maker's P/Invoke declarations: the share types of NetShareEnum (SHARE_INFO_2.shi2_type).
namespace Sage.PInvoke
{
    public enum ShareType : uint
    {
        STYPE_DISKTREE = 0
    }
}
