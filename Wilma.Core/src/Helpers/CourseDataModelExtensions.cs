/*
 * Picks the date for a course data row: the homework date first, else the diary date. A missing or
 * default date counts as absent, so the result can be null.
 */
namespace Wilma.Core.Helpers
{
    using Wilma.Core.Model;

    public static class CourseDataModelExtensions
    {
        public static DateTime? GetDiaryDate(this CourseDataModel courseDataModel)
        {
            return (courseDataModel?.Homework?.Date != null && courseDataModel.Homework.Date != default) ?
                courseDataModel.Homework.Date :
                ((courseDataModel?.Diary?.Date != null && courseDataModel.Diary.Date != default) ? courseDataModel.Diary.Date : null);
        }
    }
}
