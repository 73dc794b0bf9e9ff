/*
 * Presents a user's exams to the UI, reading single exams or whole lists either from the exam
 * service's cache or from the server. Server calls are wrapped by the session service so it can
 * log in again if that is required. Initialize must run before any read or mark call, because
 * every service call passes the stored user. Lists are split into future and past by comparing
 * each timestamp with the start of today, future sorted ascending and past descending. The
 * per-course methods filter those lists again, and the static helpers format dates and times for
 * display.
 */
using Wilma.Core.Services.Contracts;
using Wilma.Core.ViewModels.Contracts;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Lib.V2.Services.Contracts;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Core.ViewModels;

public class ExamViewModel : IExamViewModel
{
    private UserModel _userModel;
    private readonly IExamService _examService;
    public ISessionService SessionService { get; }

    /// <summary>
    /// Clock read by the future and past filters. It can be replaced to fix the current time, and
    /// only its date part is used.
    /// </summary>
    public Func<DateTime> Now = () => DateTime.Now;

    public ExamViewModel(
        IExamService examService, 
        ISessionService sessionService)
    {
        _examService = examService;
        SessionService = sessionService;
    }

    public void Initialize(UserModel userModel)
    {
        _userModel = userModel;
    }

    public static string Timestamp(ExamModel exam)
    {
        // A timestamp exactly at midnight prints as day, month and year. Any other prints day and
        // month in parentheses, followed by hour and minute.
        return exam.Timestamp == exam.Timestamp.Date
                   ? exam.Timestamp.ToString("dd.MM.yyyy")
                   : exam.Timestamp.ToString("(dd.MM.) HH:mm");
    }

    public static List<CategoryGradeModel> CategoryGrades(ExamModel exam)
    {
        // A null grade collection becomes an empty list. Each call returns a new list.
        return (exam.CategoryGrades ?? []).ToList();
    } 

    public async Task<ExamModel> ReadExam(string id, bool useCache)
    {
        // The cache path skips the relogin wrapper, because no server call is made.
        if (useCache)
        {
            return await _examService.GetFromCache(id, _userModel).ConfigureAwait(false);
        }
        return await SessionService.ApiCallTryReloginIfRequiredAsync(() => _examService.GetFromServer(id, _userModel)).ConfigureAwait(false);
    }
    
    public async Task MarkExamAsRead(ExamModel model)
    {
        // Exams already seen return at once, with no server call.
        if (!model.Unseen)
        {
            return;
        }

        await SessionService.ApiCallTryReloginIfRequiredAsync(() => _examService.MarkAsRead(model, _userModel)).ConfigureAwait(false);
    }

    public static string ExamTime(DateTime startTime, DateTime endTime)
    {
        // Both times must be later than DateTime.MinValue. If either is unset, the result is
        // empty.
        if (startTime > DateTime.MinValue && endTime > DateTime.MinValue) {
            return $"{startTime:HH:mm} - {endTime:HH:mm}";
        }
        return string.Empty;
    }

    public static string ExamDateAndTime(ExamModel exam)
    {
        return ExamDateAndTime(exam.StartTime, exam.EndTime, exam.Timestamp);
    }
    
    public static string ExamDateAndTime(DateTime startTime, DateTime endTime, DateTime timestamp)
    {
        // Only all three values being MinValue yields an empty string. A MinValue timestamp with
        // set times still gets formatted.
        if (
            (startTime.Equals(DateTime.MinValue) &&
             endTime.Equals(DateTime.MinValue)) && timestamp.Equals(DateTime.MinValue))
        {
            return string.Empty;
        }
        
        try
        {
            // With both times set, the output is the date, a localized connector text, then the
            // ExamTime range. Otherwise it is the date alone.
            return startTime > DateTime.MinValue && endTime > DateTime.MinValue
                       ? $"{timestamp:dd.MM.yyyy} {LocalizationHelper.GetLocalizedText("TimeAtLocalized")} {ExamTime(startTime, endTime)}"
                       : $"{timestamp:dd.MM.yyyy}";
        }
        catch (Exception e)
        {
            // If formatting or the localized lookup throws, the three values are reported and a
            // culture-dependent short date and time form is returned instead.
            Crashes.TrackError(e, new Dictionary<string, string>
            {
                { "Datetime", $"startTime {startTime} endTime {endTime} timestamp {timestamp}" }
            });
            return $"{timestamp.ToShortDateString()} {startTime.ToShortTimeString()} - {endTime.ToShortTimeString()}";
        }
    }

    private bool FilterFutureExams(ExamModel exam)
    {
        // Comparing against today's midnight counts exams from earlier today as future. The two
        // filters together place every exam in exactly one group.
        return exam.Timestamp >= Now().Date;
    }

    private bool FilterPastExams(ExamModel exam)
    {
        return exam.Timestamp < Now().Date;
    }
    
    /*
     * ALL
     */
    public async Task<List<ExamModel>> GetAllFutureExamsFromCache()
    {
        // The whole cached list is fetched on each call and then filtered here.
        return (from exam in await _examService.GetAllFromCache(_userModel).ConfigureAwait(false)
            where FilterFutureExams(exam)
            orderby exam.Timestamp
            select exam).ToList();
    }
    
    public async Task<List<ExamModel>> GetAllFutureExamsFromServer()
    {
        // The full server list is requested on every call.
        return (from exam in await SessionService.ApiCallTryReloginIfRequiredAsync(() => _examService.GetAllFromServer(_userModel)).ConfigureAwait(false)
            where FilterFutureExams(exam)
            orderby exam.Timestamp
            select exam).ToList();
    }

    public async Task<List<ExamModel>> GetAllPastExamsFromCache()
    {
        return (from exam in await _examService.GetAllFromCache(_userModel).ConfigureAwait(false)
            where FilterPastExams(exam)
            orderby exam.Timestamp descending
            select exam).ToList();
    }
    
    public async Task<List<ExamModel>> GetAllPastExamsFromServer()
    {
        return (from exam in await SessionService.ApiCallTryReloginIfRequiredAsync(() => _examService.GetAllFromServer(_userModel)).ConfigureAwait(false)
            where FilterPastExams(exam)
            orderby exam.Timestamp descending
            select exam).ToList();
    }
    
    /*
     * Course/subject
     */
    public async Task<List<ExamModel>> GetPastExamsFromServer(int courseID)
    {
        // Keeps exams whose Id equals the given value. Each per-course method calls its all-exams
        // counterpart, so a server variant makes one full server fetch.
        return (from exam in await GetAllPastExamsFromServer().ConfigureAwait(false)
            where exam.Id == courseID
            select exam).ToList();
    }

    public async Task<List<ExamModel>> GetFutureExamsFromServer(int courseID)
    {
        return (from exam in await GetAllFutureExamsFromServer().ConfigureAwait(false)
            where exam.Id == courseID
            select exam).ToList();
    }

    public async Task<List<ExamModel>> GetPastExamsFromCache(int courseID)
    {
        return (from exam in await GetAllPastExamsFromCache().ConfigureAwait(false)
            where exam.Id == courseID
            select exam).ToList();
    }
    
    public async Task<List<ExamModel>> GetFutureExamsFromCache(int courseID)
    {
        return (from exam in await GetAllFutureExamsFromCache().ConfigureAwait(false)
            where exam.Id == courseID
            select exam).ToList();
    }

    public (List<ExamModel> unseen, List<ExamModel> seen) GetUnseenAndSeenExams(List<ExamModel> exams)
    {
        // Two passes over the same list put each exam in exactly one result and keep the input
        // order.
        var unseen = exams.Where(x => x.Unseen).ToList();
        var seen = exams.Where(x => !x.Unseen).ToList();
        return (unseen, seen);
    }
}
