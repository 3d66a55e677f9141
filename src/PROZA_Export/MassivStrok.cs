using System.Collections.Generic;

namespace PROZA_Export
{
    /// <summary>
    /// Пакет выгрузки: строки (акты и прикрепленные файлы) и вид пакета ("AVK" или "AOSR").
    /// </summary>
    public class MassivStrok
    {
        public List<Stroka> strokas;
        public string name;
    }
}
