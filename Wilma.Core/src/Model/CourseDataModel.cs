using Wilma.Lib.V2.Models;

namespace Wilma.Core.Model;

/// <summary>
/// Represents the course data model in the Wilma application.
/// Row number is the row number where the data is displayed in the grid
/// </summary>
public class CourseDataModel
{
    /// <summary>
    /// Zero-based or one-based numbering follows the source rows, and the extension sorts these
    /// rows in descending order.
    /// </summary>
    public int RowNumber { get; set; }
    public HomeworkModel? Homework { get; set; }
    public CourseGroupDiaryModel? Diary { get; set; }
}
