namespace PROZA_Export
{
    /// <summary>
    /// Шаблон документа .docx: полный путь к файлу.
    /// </summary>
    public class Shablon
    {
        public string FullAdres;
    }
}
