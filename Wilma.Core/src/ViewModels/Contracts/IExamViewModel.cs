/*
 * Declares the exam view-model contract. Initialize takes a UserModel. Callers can read one exam
 * by mItemId and v, mark an exam as read, and fetch future or past exams from cache or from the
 * server, for all courses or for one courseID. A list of exams can then be split into unseen and
 * seen parts.
 */
using Wilma.Core.Services.Contracts;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface IExamViewModel
    {
        ISessionService SessionService { get; }
        void Initialize(UserModel userModel);
        Task<ExamModel> ReadExam(string mItemId, bool v);
        Task MarkExamAsRead(ExamModel model);
        Task<List<ExamModel>> GetAllFutureExamsFromCache();
        Task<List<ExamModel>> GetAllFutureExamsFromServer();
        Task<List<ExamModel>> GetAllPastExamsFromCache();
        Task<List<ExamModel>> GetAllPastExamsFromServer();
        Task<List<ExamModel>> GetPastExamsFromServer(int courseID);
        Task<List<ExamModel>> GetFutureExamsFromServer(int courseID);
        Task<List<ExamModel>> GetPastExamsFromCache(int courseID);
        Task<List<ExamModel>> GetFutureExamsFromCache(int courseID);
        (List<ExamModel> unseen, List<ExamModel> seen) GetUnseenAndSeenExams(List<ExamModel> exams);
    }
}
