/*
 * Selects the native language setting from a flag: true passes the Japanese language identifier to
 * the native setLanguage call, and false passes the Windows identifier instead.
 */
using SharpZalvabexMath;

namespace SharpZalvabexBase
{
    public class Locale
    {

        public static void setJapanese(bool flg)
        {
            zalvabexBase.Locale.LANGUAGEID languageid;


            if (flg)
            {
                languageid = zalvabexBase.Locale.LANGUAGEID.LANGUAGE_JAPANESE;
            }
            else
            {
                languageid = zalvabexBase.Locale.LANGUAGEID.LANGUAGE_WINDOWS;
            }

            unsafe
            {
                zalvabexBase.Locale.setLanguage(languageid);
            }

        }

    }
}
