using System.Data;

namespace PROZA_Export
{
    /// <summary>
    /// Теги документа: столбцы is_tegs_for_document, Znachenie и Comment.
    /// </summary>
    public class NonTable
    {
        public DataTable Table;
    }
}
