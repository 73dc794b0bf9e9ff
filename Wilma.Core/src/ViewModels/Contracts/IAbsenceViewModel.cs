namespace Wilma.Core.ViewModels.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Wilma.Lib.V2.Models;
    using Wilma.Lib.V2.Models.EarlyEdu;

    /// <summary>
    /// Handles reporting of absence.
    /// </summary>
    public interface IAbsenceViewModel
    {
        /// <summary>
        /// Gets the absence report.
        /// </summary>
        /// <returns>A task and the absence report.</returns>
        Task<AbsenceReportModel> GetAbsenceReportAsync();

        /// <summary>
        /// Saves specified absence report: its date, text and the excuse marked selected.
        /// </summary>
        /// <param name="absenceReport">The absence report to save.</param>
        /// <returns>Task.</returns>
        Task SaveAbsenceReport(AbsenceReportModel absenceReport);

        /// <summary>
        /// Gets entries about daycare observation.
        /// </summary>
        /// <param name="date">The date to get daycare reported absences.</param>
        /// <returns>Task with collection of daycare absences.</returns>
        Task<List<DaycareAbsenceModel>> GetDaycareAbasencesAsync(DateTime date);

        /// <summary>
        /// Gets Daycare absence types from the server.
        /// </summary>
        /// <returns>Task with list absence types.</returns>
        Task<List<AbsenceTypeModel>> GetDaycareAbsenceTypesAsync();

        /// <summary>
        /// Determine if absence can be saved.
        /// </summary>
        /// <param name="date">The date the absence is tried to save.</param>
        /// <returns>Task, and the indication of saving possibility.</returns>
        Task<bool> CanSaveAbsenceAsync(DateTime date);

        /// <summary>
        /// Gets the text which notifies the Wilma date limit for absence saving.
        /// </summary>
        /// <returns>The text containing the current day's hour limit for reporting an absence.</returns>
        string GetAbsenceDateMessageText();

        /// <summary>
        /// Get heading for Absence report page.
        /// </summary>
        /// <returns>Heading text.</returns>
        string GetAbsenceHeadingText();

        /// <summary>
        /// Determine if the user is able to view absence info for daycare.
        /// </summary>
        /// <returns>The indication about the view.</returns>
        bool IsDaycareReservationFeatureVisible();

        /// <summary>
        /// Save the requested absence.
        /// </summary>
        /// <param name="absenceDataModel">The absence data model.</param>
        /// <returns>Task.</returns>
        Task SaveDaycareAbsenceAsync(AbsenceDataModel absenceDataModel);
    }
}
