// Stand-in for the tracker server's contract types: attentiveness questions and their log.
using System;
using Elbeto.Admin.TrackerApplication;
using Elbeto.Admin.UserAttentiveness.Enums;

namespace Elbeto.Admin.UserAttentiveness.Enums
{
    /// <summary>How an attentiveness question was answered.</summary>
    public enum AnswerTypeEnum
    {
        CorrectAnswer = 0,
        WrongAnswer = 1,
        NoResponse = 2
    }

    /// <summary>The kind of question asked.</summary>
    public enum QuestionTypeEnum
    {
        PriorAllSixties = 0
    }
}

namespace Elbeto.Admin.UserAttentiveness.Dtos
{
    /// <summary>One answered (or unanswered) attentiveness question.</summary>
    public class CreateUserAttentivenessLogDto
    {
        public long UserId { get; set; }

        public DateTime QuestionShownAt { get; set; }

        public AnswerTypeEnum AnswerType { get; set; }

        public int TimeTaken { get; set; }

        public LogForEnum ActivityType { get; set; }
    }
}
