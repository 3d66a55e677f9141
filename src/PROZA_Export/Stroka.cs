namespace PROZA_Export
{
    /// <summary>
    /// Одна строка выгрузки: документ по шаблону (Shablon и NonTable) или прикрепленный файл (FileGiperBD).
    /// </summary>
    public class Stroka
    {
        public Shablon Shablon;
        public NonTable NonTable;
        public object IsTable;
        public string NameFile;
        public string FileGiperBD;
    }
}
