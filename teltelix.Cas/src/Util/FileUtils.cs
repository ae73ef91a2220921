/*
 * Writes the bytes to a file that must not already exist, since CreateNew throws otherwise, and
 * returns the same path.
 */
using System.IO;

namespace teltelix.Cas.Util {
    public class FileUtils {
        public static string SaveByteArray(byte[] bite, string path) {
            FileStream fs = new FileStream(path, FileMode.CreateNew);
            BinaryWriter bw = new BinaryWriter(fs);

            foreach (byte b in bite) {
                bw.Write(b);
            }

            bw.Close();
            fs.Close();

            return path;
        }
    }
}
