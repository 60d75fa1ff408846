using System.Collections.Generic;

namespace SelvaRa.DB
{
    /// <summary>Một câu hỏi trong file export (ImExData): tên cột - giá trị của dòng Question</summary>
    public class QuestionData
    {
        /// <summary>
        /// Keys are Question column names; Import requires a Guid in QuestionID.
        /// </summary>
        public int Id { get; set; }
        public Dictionary<string, object> Columns { get; set; }
    }
}
