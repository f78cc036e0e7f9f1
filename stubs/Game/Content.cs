// Stand-in for the game's own content: the vanilla templates that the mod looks up by name.
using DM;

public static class VanillaContent
{
    internal static ContentDatabase Build() { return new ContentDatabase(); }
}
