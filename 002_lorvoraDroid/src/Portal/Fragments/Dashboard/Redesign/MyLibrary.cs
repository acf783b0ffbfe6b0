using lorvora.Droid.Theme.Two.Fragments;

namespace lorvora.Droid.Portal.Fragments.Dashboard.Redesign
{
    /// <summary>
    /// "My library" page of the redesigned dashboard: the same library grid as the dashboard's
    /// library tab.
    /// </summary>
    public class MyLibrary : Library
    {
    }
}
