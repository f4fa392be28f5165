/*
 * Hands out one shared FindSmcSettings, created lazily on the first GetFinder call and reused on
 * every later call.
 */
namespace Sydeza.SmcView.FindSettings
{
    class FindSmcSettingsFactory
    {
      private static IFindSmcSettings finder = null;
      public static IFindSmcSettings GetFinder ()
      {
        if (finder == null)
          finder = new FindSmcSettings ();

        return finder;
      }
    }
}
