/*
 * Holds an examination case id and the list of its questions.
 */
using System.Collections.Generic;

namespace Calrilio.Membership.Models
{
    public class ExamCase
    {
        public int ExaminationCaseId { get; set; }
        public List<Question> Questions { get; set; }
    }
}
