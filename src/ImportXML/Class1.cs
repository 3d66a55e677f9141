using System.Xml;

namespace ImportXML
{
    /// <summary>
    /// Чтение файла XML, выбранного в диалоге MainWindow.OpenF.
    /// </summary>
    public class Class1
    {
        /// <summary>
        /// Корневой элемент выбранного файла; null, если выбор отменен.
        /// </summary>
        public XmlElement Main()
        {
            string path = GALLERIO.MainWindow.OpenF();
            if (path == "") return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            return doc.DocumentElement;
        }
    }
}
