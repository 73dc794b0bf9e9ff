/*
 * Supplies event arguments that carry one selected exam model, and an equality comparer that
 * treats two exam models as equal when id, timestamp, verbal grade, grade, unseen flag and exam id
 * all match.
 */
using Android.Graphics;
using Android.Views;
using Wilma.Lib.V2.Models.Exams;
using static Wilma.Core.ViewModels.ExamViewModel;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Android.Content.Res;
using AndroidX.Core.Content;

namespace Wilma.Droid.Adapters.Exam;



// create event args
public class ItemSelectedEventArgs : EventArgs
{
    public ExamModel Model { get; set; }
    public ItemSelectedEventArgs(ExamModel model)
    {
        Model = model;
    }
}
internal class ExamModelEqualityComparer : IEqualityComparer<ExamModel>
{
    public bool Equals(ExamModel x, ExamModel y)
    {
        if (ReferenceEquals(x, y)) return true;
        if (ReferenceEquals(x, null)) return false;
        if (ReferenceEquals(y, null)) return false;
        // Models of different runtime types never count as equal, even when every compared field
        // matches.
        if (x.GetType() != y.GetType()) return false;
        return x.Id == y.Id && x.Timestamp.Equals(y.Timestamp) && x.VerbalGrade == y.VerbalGrade && x.Grade == y.Grade &&
               x.Unseen == y.Unseen && x.ExamID == y.ExamID;
    }

    public int GetHashCode(ExamModel obj)
    {
        // Hashes exactly the fields Equals compares, so equal models get equal hashes.
        return HashCode.Combine(obj.Id, obj.Timestamp, obj.VerbalGrade, obj.Grade, obj.Unseen, obj.ExamID);
    }
}
