using System.IO;
using System.Text;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.XWPF.Extractor;
using NPOI.XWPF.UserModel;

namespace ReboundAnalyzer.Tests
{
    /// <summary>
    /// Reads a written report back as plain text: a Word file's paragraphs and tables, or every
    /// cell of every sheet of a workbook.
    /// </summary>
    public static class Report
    {
        public static string Text(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                if (path.EndsWith(".docx"))
                    return new XWPFWordExtractor(new XWPFDocument(stream)).Text;

                var text = new StringBuilder();
                IWorkbook book = new XSSFWorkbook(stream);
                for (int s = 0; s < book.NumberOfSheets; s++)
                    foreach (IRow row in book.GetSheetAt(s))
                        foreach (NPOI.SS.UserModel.ICell cell in row)
                            text.Append(cell.ToString()).Append('\t');
                return text.ToString();
            }
        }
    }
}
