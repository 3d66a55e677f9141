/*
 * Writes each row of a batch into the output folder, in order. A row without a template is copied
 * from the Files folder under the current directory and keeps the stored file's extension. A row
 * with a template gets a copy of the .docx, which Fill_Docx then fills. There, tag names map to
 * values without regard to case, and the content of each bookmark with a matching name, in the
 * body, headers and footers, is replaced by a single run built by Make_Run. Existing files with
 * the same name are overwritten.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;

namespace PROZA_Export
{
    /// <summary>
    /// Выгрузка пакета в каталог: документы по шаблонам и прикрепленные файлы.
    /// </summary>
    public static class Vigruz
    {
        /// <summary>
        /// folder - каталог выгрузки с завершающим разделителем ("...\").
        /// </summary>
        public static void Start_Massive(MassivStrok massiv, string folder)
        {
            foreach (Stroka stroka in massiv.strokas)
            {
                // Only the row's name is cleaned, not the folder: "1_АОСР от 01.03.2026 0:00:00"
                // becomes "1_АОСР от 01.03.2026 0_00_00".
                string name = folder + Clean_Name(stroka.NameFile);

                if (stroka.Shablon == null)
                {
                    // Прикрепленный файл из папки Files
                    string from = Directory.GetCurrentDirectory() + "\\Files\\" + stroka.FileGiperBD;
                    // The extension comes from the stored name, so a stored "x.pdf" gives name +
                    // ".pdf".
                    File.Copy(from, name + Path.GetExtension(stroka.FileGiperBD), true);
                }
                else
                {
                    // Документ по шаблону
                    File.Copy(stroka.Shablon.FullAdres, name + ".docx", true);
                    // A template row needs NonTable set, because its table is read here.
                    Fill_Docx(name + ".docx", stroka.NonTable.Table);
                }
            }
        }

        // Заполнение закладок значениями тегов
        private static void Fill_Docx(string path, DataTable table)
        {
            // If two rows carry the same tag, in any case, the later value wins.
            Dictionary<string, string> tegs = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (DataRow row in table.Rows)
            {
                tegs[row["is_tegs_for_document"].ToString()] = row["Znachenie"].ToString();
            }

            // The file is opened for editing, and the changes are saved when the document is
            // disposed.
            using (WordprocessingDocument doc = WordprocessingDocument.Open(path, true))
            {
                MainDocumentPart main = doc.MainDocumentPart;
                List<OpenXmlElement> roots = new List<OpenXmlElement>() { main.Document };
                roots.AddRange(main.HeaderParts.Select(p => p.Header));
                roots.AddRange(main.FooterParts.Select(p => p.Footer));

                foreach (OpenXmlElement root in roots)
                {
                    // The bookmark list is copied first so that inserting and removing runs below
                    // does not disturb this walk.
                    foreach (BookmarkStart start in root.Descendants<BookmarkStart>().ToList())
                    {
                        string text;
                        // A bookmark with no name, or with no matching tag, is left as it is.
                        if (start.Name == null || !tegs.TryGetValue(start.Name.Value, out text))
                        {
                            continue;
                        }

                        // Прогоны между началом и концом закладки
                        List<Run> runs = new List<Run>();
                        bool inside = false;
                        // Walks the part in document order from this start to the end with the
                        // same Id, collecting every run between them, even across paragraphs. If
                        // no matching end follows, every run up to the end of the part is taken.
                        foreach (OpenXmlElement el in root.Descendants())
                        {
                            if (el == start)
                            {
                                inside = true;
                            }
                            else if (inside && el is BookmarkEnd end && end.Id?.Value == start.Id?.Value)
                            {
                                break;
                            }
                            else if (inside && el is Run run)
                            {
                                runs.Add(run);
                            }
                        }

                        // The value takes the formatting of the first old run, and then all old
                        // runs go, so the bookmark holds only the value. For example, "___"
                        // between the start and the end becomes the tag's text.
                        if (runs.Count > 0)
                        {
                            runs[0].InsertBeforeSelf(Make_Run(text, runs[0].RunProperties));
                            runs.ForEach(r => r.Remove());
                        }
                        else if (start.Parent is Paragraph)
                        {
                            start.InsertAfterSelf(Make_Run(text, null));
                        }
                    }
                }
            }
        }

        // Прогон с текстом, переводы строк - разрывы
        private static Run Make_Run(string text, RunProperties props)
        {
            Run run = new Run();
            if (props != null)
            {
                // The properties are cloned because an element can belong to only one parent, and
                // the old run still owns them.
                run.Append(props.CloneNode(true));
            }

            // "a\r\nb" loses its "\r" and splits into "a" and "b", which are written as Text,
            // Break, Text.
            string[] lines = text.Replace("\r", "").Split('\n');
            for (int i = 0; i < lines.Length; i++)
            {
                if (i > 0)
                {
                    run.Append(new Break());
                }
                // Preserve keeps leading and trailing spaces, such as the one in "Кабель ВВГ; ".
                run.Append(new Text(lines[i]) { Space = SpaceProcessingModeValues.Preserve });
            }
            return run;
        }

        // Замена недопустимых в имени файла символов
        private static string Clean_Name(string name)
        {
            // The Windows set of characters is added on top of the platform's list, which on Unix
            // holds only '\0' and '/', so names come out the same everywhere.
            char[] bad = Path.GetInvalidFileNameChars().Concat("\\/:*?\"<>|").ToArray();
            char[] chars = name.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
            {
                // Control characters below the space are replaced as well. The name keeps its
                // length.
                if (chars[i] < ' ' || bad.Contains(chars[i]))
                {
                    chars[i] = '_';
                }
            }
            return new string(chars);
        }
    }
}
