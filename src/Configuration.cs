/*
 * Holds static thumbnail dimensions and an output folder name, all set once in the static
 * constructor.
 */
using System.IO;

namespace Syrazo.eR.DocTypes {
    public class Configuration {
        static string dir;
        public static int ImageHeight;
        public static int ImageWidth;

        static Configuration() {
            ImageWidth = 67;
            ImageHeight = 31;
            dir = "output";
        }

        public Configuration() {

        }

        /// <summary>
        /// Resolves against the process's current working directory, so the result follows any
        /// change to it.
        /// </summary>
        public static string Dir() {
            return Path.Combine(Directory.GetCurrentDirectory(), dir);
        }
    }
}
