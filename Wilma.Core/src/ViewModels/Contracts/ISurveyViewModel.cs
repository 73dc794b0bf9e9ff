/*
 * Builds a survey URL for a locale and exposes a date limit text. It keeps two survey flags,
 * visited and hidden or dismissed, and each flag has its own method to remove its key.
 */
using Wilma.Core.Services.Contracts;

namespace Wilma.Core.ViewModels.Contracts
{
    public interface ISurveyViewModel
    {
        ISessionService SessionService { get; }
        string DateLimitText { get; }
        string GetSurveyUrl(string locale);
        Task<bool> IsSurveyPageVisited();
        Task SetSurveyPageVisited(bool hasKey);
        Task SurveyVisitedRemoveKey();
        Task<bool> IsSurveyHidden();
        Task DismissSurvey();
        Task SurveyRemoveKey();
    }
}
