/*
 * Plain data holder for one stored file's ID, name, comment, two locations and hash, with no
 * change notification.
 */
namespace GALLERIO.Classes
{
    public class FileInfo
    {
        public int ID { get; set; }
        public string FileName { get; set; }
        public string Comment { get; set; }
        //расположение в БД
        public string GipersBD { get; set; }
        //расположение в оригинале
        public string GipersOrig { get; set; }
        public string Hesh { get; set; }

    }
}
