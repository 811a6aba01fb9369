// Stand-in for Boo's runtime (Boo.Lang), which is not served here: the scripts only name the
// namespace, so an empty declaration is all they need.
namespace Boo.Lang
{
}
