using BellaLia.Common;
using BellaLia.DTOModel;
using BellaLia.Helper;
using BellaLia.Service;
using Elbeto.Admin.TrackerApplication;
using Elbeto.Admin.UserAttentiveness.Dtos;
using Elbeto.Admin.UserAttentiveness.Enums;

namespace BellaLia.Tests
{
    [Collection(TrackerCollection.Name)]
    public class AttentivenessTests
    {
        private readonly TestServer server;

        public AttentivenessTests(TestServer server)
        {
            this.server = server;
            Ui.Reset();
            TestEnvironment.Reset(server.BaseUrl);
            TestEnvironment.SignIn("alice", TestEnvironment.AlicePassword);
        }

        private static void SetPopupSeconds(string seconds) => SettingPropertyHelper.SetProperties(new SettingPropertiesDTO
        {
            ScreenShotSettingList = SettingPropertyHelper.UpdateList(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.DisappearQuestionPopupTime, seconds)
        });

        private int ServerCount(AnswerTypeEnum answer) =>
            server.State()["attentivenessLogs"]!.Count(log => (long)log["userId"]! == 1 && (int)log["answerType"]! == (int)answer);

        private void Answer(Func<int, int> fromCorrectAnswer)
        {
            Ui.Invoke(() =>
            {
                var question = new UserAttentiveness();
                question.Show();
                int correct = TestEnvironment.Field<int>(question, "correctAnswer");
                TestEnvironment.Field<TextBox>(question, "txtAnswer").Text = fromCorrectAnswer(correct).ToString();
                TestEnvironment.Invoke(question, "btnSumbit_Click", question, EventArgs.Empty);
            });
        }

        [Fact]
        public void RightWrongAndUnansweredQuestionsAreStoredAndSent()
        {
            SetPopupSeconds("30");
            int right = ServerCount(AnswerTypeEnum.CorrectAnswer), wrong = ServerCount(AnswerTypeEnum.WrongAnswer), none = ServerCount(AnswerTypeEnum.NoResponse);

            Answer(correct => correct);
            TestEnvironment.WaitUntil(() => ServerCount(AnswerTypeEnum.CorrectAnswer) == right + 1, what: "the right answer");
            // Questions are kept by the second they were shown.
            Thread.Sleep(1100);
            Answer(correct => correct + 1);
            TestEnvironment.WaitUntil(() => ServerCount(AnswerTypeEnum.WrongAnswer) == wrong + 1, what: "the wrong answer");
            SetPopupSeconds("1");
            // Questions are kept by the second they were shown.
            Thread.Sleep(1100);
            Ui.Invoke(() => new UserAttentiveness().Show());
            TestEnvironment.WaitUntil(() => ServerCount(AnswerTypeEnum.NoResponse) == none + 1, what: "the unanswered question");

            var stored = DBHandlerService.UserAttentivenessLogService.GetLogs(1);
            Assert.Equal(new long[] { 2, 1, 0 }, stored.Select(log => (long)log["AnswerType"]));
            Assert.All(stored, log => Assert.Equal(1L, (long)log["IsSubmited"]));
        }

        [Fact]
        public void AnAnswerIsRecordedWhenNoPopupTimeIsSet()
        {
            SetPopupSeconds("0");
            int right = ServerCount(AnswerTypeEnum.CorrectAnswer);

            Answer(correct => correct);

            TestEnvironment.WaitUntil(() => ServerCount(AnswerTypeEnum.CorrectAnswer) == right + 1, what: "the right answer");
        }

        [Fact]
        public void TheUploaderSendsTheAnswersNotYetSubmitted()
        {
            var unsent = new CreateUserAttentivenessLogDto
            {
                UserId = 1,
                QuestionShownAt = DateTime.Now.AddMinutes(-3),
                AnswerType = AnswerTypeEnum.WrongAnswer,
                TimeTaken = 12,
                ActivityType = LogForEnum.Meeting
            };
            DBHandlerService.UserAttentivenessLogService.InsertOrUpdateLog(unsent, false);

            var uploader = new UserAttentivenessUploaderHelper();
            ((Task)TestEnvironment.Invoke(uploader, "ProcessLogsAsync")!).Wait();

            Assert.Contains(server.State()["attentivenessLogs"]!, log => (long)log["userId"]! == 1 && (int)log["timeTaken"]! == 12 && (int)log["activityType"]! == (int)LogForEnum.Meeting);
            Assert.Equal(1L, (long)DBHandlerService.UserAttentivenessLogService.GetLogs(1).Single()["IsSubmited"]);
        }
    }
}
