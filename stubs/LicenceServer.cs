// Stand-in for the licence server, which cannot be had here. It refuses every page: it holds no
// page id, so cls_Common.CheckPageExistsInLicense answers 0 for each of them.
public static class LicenceServer
{
    public static bool HoldsPage(int pageId)
    {
        return false;
    }
}
