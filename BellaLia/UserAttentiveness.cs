/*
 * Shows a one-step arithmetic question and records how the user answered it: correct, wrong, or no
 * response before the time ran out. The constructor draws the question. Load records when it was
 * shown and starts two timers from the same popup-time setting: a one-shot auto-close timer and a
 * one-second countdown label. Either Submit or the auto-close tick sets AnswerType on the shared
 * DTO, calls UpdateUserAttentivenessLogTable, then closes the form. That method posts the DTO to
 * the API and saves it locally, with isSubmitted recording whether the post succeeded.
 */
using System;
using System.Drawing;
using System.Net.Http;
using System.Windows.Forms;
using Elbeto.Admin.UserAttentiveness;
using Elbeto.Admin.UserAttentiveness.Dtos;
using Elbeto.Admin.UserAttentiveness.Enums;
using BellaLia.Common;
using BellaLia.Helper;
using BellaLia.Service;

namespace BellaLia
{
    public partial class UserAttentiveness : Form
    {
        private int num1, num2, correctAnswer;
        private System.Random random = new System.Random();
        public bool isSubmitted = false;
        /// <summary>
        /// Shared between the click, the timer tick and the logging method; each path fills in its
        /// own fields before logging.
        /// </summary>
        CreateUserAttentivenessLogDto createUserAttentivenessLogDto = new CreateUserAttentivenessLogDto();
        private System.Windows.Forms.Timer autoCloseTimer;
        private int remainingSeconds;

        public UserAttentiveness()
        {
            InitializeComponent();
            GenerateQuestion();
            PanelHelper.RoundFormCorners(this, 10);
            PanelHelper.RoundCorners(pnlBtnSubmit, 10);
            TooltipHelper.SetTooltip(txtAnswer, "Enter answer here");
        }

        private void GenerateQuestion()
        {
            // Next's upper bound is exclusive, so num1 is 10..99 and num2 is 0..9. A difference
            // can never go negative; for example, 10 - 9 = 1 and 47 - 9 = 38.
            num1 = random.Next(10, 100);
            num2 = random.Next(0, 10);
            bool isPlus = random.Next(0, 2) == 0;

            if (isPlus)
            {
                correctAnswer = num1 + num2;
                lblOperator.Text = "+";
            }
            else
            {
                correctAnswer = num1 - num2;
                lblOperator.Text = "-";
            }

            lblFirstNum.Text = num1.ToString();
            lblSecondNum.Text = num2.ToString();
            txtAnswer.Clear();
        }

        /// <summary>
        /// If the setting cannot be converted, or gives an interval below 1 ms that Timer rejects,
        /// the catch only writes to the console. The form then stays open until Submit.
        /// </summary>
        private void StartAutoCloseTimer()
        {
            try
            {
                int popupSeconds = Convert.ToInt32(SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.DisappearQuestionPopupTime));

                autoCloseTimer = new System.Windows.Forms.Timer
                {
                    Interval = popupSeconds * 1000
                };

                autoCloseTimer.Tick += (s, e) =>
                {
                    // Stopping first makes the tick run only once, since Close follows.
                    autoCloseTimer.Stop();

                    createUserAttentivenessLogDto.AnswerType = AnswerTypeEnum.NoResponse;
                    // The log's activity type comes from the idle state when the system is idle,
                    // otherwise from the current app mode.
                    if (IdleTimeDetectionHelper.CheckSystemIsIdle())
                    {
                        UpdateUserAttentivenessLogTable(IdleTimeDetectionHelper.GetIdleEnum());
                    }
                    else
                    {
                        UpdateUserAttentivenessLogTable(SharedTimer.CurrentAppMode);
                    }
                    // UpdateUserAttentivenessLogTable is async void, so Close runs once it reaches
                    // its await. UserId, TimeTaken and ActivityType are already set by then.
                    this.Close();
                };

                autoCloseTimer.Start();
            }
            catch (Exception ex)
            {
                Console.WriteLine("Auto close timer failed: " + ex.Message);
            }
        }

        /// <summary>
        /// Callers cannot await this method. Every failure ends in the catch and is logged, and the
        /// caller is never notified.
        /// </summary>
        private async void UpdateUserAttentivenessLogTable(Elbeto.Admin.TrackerApplication.LogForEnum logFor)
        {
            try
            {
                createUserAttentivenessLogDto.UserId = DBHandlerService.UserDetailsService.GetUserId();
                // Truncated to whole seconds since Load; a 12.8 s answer logs 12.
                createUserAttentivenessLogDto.TimeTaken = (int)(DateTime.Now - createUserAttentivenessLogDto.QuestionShownAt).TotalSeconds;
                createUserAttentivenessLogDto.ActivityType = SharedTimer.GetActivityType(logFor);

                var apiResponse = await APIRequestHelper.PostAPI(createUserAttentivenessLogDto,
                  "api/services/app/DesktopUserAttentivenessLog/Create", "Create UserAttentiveness Log");

                if (apiResponse.IsSuccessStatusCode)
                {
                    // Public, so a caller can read after the form closes whether the post
                    // succeeded, provided the await has finished by then.
                    isSubmitted = true;
                }
                else
                {
                    isSubmitted = false;
                }
                {
                    LoggerService.logger.Info($"[UpdateUserAttentivenessLogTable] API Response: {apiResponse.StatusCode}, Reason: {apiResponse.ReasonPhrase}");
                }

                var sqliteHelper = new SQLiteOperationHelper();
                var logService = new UserAttentivenessLogService(sqliteHelper);

                // The row is stored locally whether or not the post succeeded, flagged by
                // isSubmitted. If PostAPI throws, the catch skips this save.
                logService.InsertOrUpdateLog(createUserAttentivenessLogDto, isSubmitted);

                LoggerService.logger.Info($"[UpdateUserAttentivenessLogTable] Log saved locally for UserId={createUserAttentivenessLogDto.UserId}");

            }
            catch (Exception ex)
            {
                LoggerService.logger.Error(ex, "[UpdateUserAttentivenessLogTable] Failed. Reason: " + ex.Message);
            }
        }



        private void btnSumbit_Click(object sender, EventArgs e)
        {

            int userAnswer;
            // Empty or non-numeric input fails TryParse and counts as wrong; "-3" parses but can
            // never match.
            if (int.TryParse(txtAnswer.Text.Trim(), out userAnswer) && userAnswer == correctAnswer)
            {
                createUserAttentivenessLogDto.AnswerType = AnswerTypeEnum.CorrectAnswer;
            }
            else
            {
                createUserAttentivenessLogDto.AnswerType = AnswerTypeEnum.WrongAnswer;
            }

            // Disposing the auto-close timer before logging stops its Tick from also recording a
            // NoResponse after the user has submitted. There is none when the popup time setting
            // could not start it.
            autoCloseTimer?.Dispose();
            autoCloseTimer = null;

            UpdateUserAttentivenessLogTable(SharedTimer.CurrentAppMode);
            this.Close();
        }

        private void UserAttentiveness_Load(object sender, EventArgs e)
        {
            // Set here rather than in the constructor, so TimeTaken counts from when the form is
            // shown.
            createUserAttentivenessLogDto.QuestionShownAt = DateTime.Now;
            var scaleImage = WindowHelper.GetWindowScaleImageSize(this);
            imgUserAttentiveness.Image = WindowHelper.TryGetScaledImage(DesktopTrackerVariable.ImgUserAttentivenessPromt, scaleImage, false);
            StartAutoCloseTimer();
            StartSimpleCountdown();
        }

        private void StartSimpleCountdown()
        {
            // Reads the same setting as the auto-close timer but runs on its own; for example, 90
            // shows "Time left: 01:30".
            remainingSeconds = Convert.ToInt32(SettingPropertyHelper.GetListProperties(SettingPropertyHelper.GetProperties().ScreenShotSettingList, DesktopTrackerVariable.DisappearQuestionPopupTime));
            lbl_secs.Text = "Time left: " + TimeSpan.FromSeconds(remainingSeconds).ToString(@"mm\:ss");

            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = 1000;

            t.Tick += (s, e) =>
            {
                // Counts down once a second and stops at zero, when the auto-close tick is due to
                // fire as well.
                remainingSeconds--;
                lbl_secs.Text = "Time left: " + TimeSpan.FromSeconds(remainingSeconds).ToString(@"mm\:ss");
                if (remainingSeconds <= 0)
                {
                    t.Stop();
                }
            };

            t.Start();
            // Released with the form, also when the answer comes before the countdown ends.
            FormClosed += (s, e) => t.Dispose();
        }
    }
}
