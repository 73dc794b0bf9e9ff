/*
 * Merges a course group's homework and diary entries into one CourseDataModel per row number,
 * pairing entries that share a row.
 */
using Wilma.Lib.V2.Models;
using Wilma.Core.Model;

namespace Wilma.Core.Helpers;

public static class CourseGroupModelExtensions
{
    public static List<CourseDataModel> GetCourseDataModel(this CourseGroupModel group)
    {
        if (group is null) return new List<CourseDataModel>();

        // Entries with empty text are dropped first; ToDictionary throws if two kept entries share
        // a row number.
        var homeWorkByRow = (group.Homework ?? new List<HomeworkModel>())
            .Where(x => !string.IsNullOrEmpty(x.Homework))
            .ToDictionary(h => h.RowNumber);

        var diaryByRow = (group.Diary ?? new List<CourseGroupDiaryModel>())
            .Where(x => !string.IsNullOrEmpty(x.Note))
            .ToDictionary(d => d.RowNumber);

        var rowNumbers = new HashSet<int>(homeWorkByRow?.Keys);
        rowNumbers.UnionWith(diaryByRow.Keys);

        // Example: homework rows {1,3} and diary rows {3,5} give rows 5, 3, 1, where row 3 holds
        // both entries and the other rows leave one side null.
        return rowNumbers.OrderByDescending(n => n).Select(rowNum =>
        {
           return new CourseDataModel
            {
                RowNumber = rowNum,
                Homework = homeWorkByRow.GetValueOrDefault(rowNum),
                Diary = diaryByRow.GetValueOrDefault(rowNum)
            };
        }).ToList();
    }
}
