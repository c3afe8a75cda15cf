/*
 * Integer codes for the choices in a copy operation; the class holds no state, so callers compare
 * plain ints against these constants.
 */
namespace FlashCommander
{
    /// <summary>
    /// Kopierbetrieb
    /// </summary>
    class CopyMode
    {
        public const int CANCEL = -1;
        public const int DEFAULT = 0;
        public const int MERGE = 1;
        public const int SKIP_DIR = 2;
        public const int SKIP_FILE = 20;
        public const int OVERWRITE = 30;

        public CopyMode()
        {
        }
    }
}
