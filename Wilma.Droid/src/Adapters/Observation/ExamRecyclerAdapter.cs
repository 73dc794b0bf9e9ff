/*
 * Shows a student's exams in a RecyclerView, unseen exams first and then seen ones, optionally
 * split by header rows. A header is an ExamModel placeholder whose Id is HEADERID.
 * GetItemViewType, OnBindViewHolder and OnClick all index that one mixed list, and GetItemViewType
 * picks the header or item layout from it. A tap on an item is reported through OnItemSelected
 * with its model, found by the position stored in the view's Tag. ExamModelEqualityComparer
 * compares exams field by field.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Wilma.Core.ViewModels;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Exams;
using Microsoft.AppCenter.Crashes;

namespace Wilma.Droid.Adapters.Observation;

/// <summary>
/// Carries the tapped exam to OnItemSelected handlers.
/// </summary>
public class ItemSelectedEventArgs : EventArgs
{
    public ExamModel Model { get; set; }

    public ItemSelectedEventArgs(ExamModel model)
    {
        Model = model;
    }
}

/// <summary>
/// Two exams are equal only when they have the same runtime type and matching Id, Timestamp,
/// VerbalGrade, Grade, Unseen and ExamID. GetHashCode combines the same six fields, so equal exams
/// hash alike.
/// </summary>
internal class ExamModelEqualityComparer : IEqualityComparer<ExamModel>
{
    public bool Equals(ExamModel x, ExamModel y)
    {
        if (ReferenceEquals(x, y)) return true;
        if (ReferenceEquals(x, null)) return false;
        if (ReferenceEquals(y, null)) return false;
        if (x.GetType() != y.GetType()) return false;
        return x.Id == y.Id &&
               x.Timestamp.Equals(y.Timestamp) &&
               x.VerbalGrade == y.VerbalGrade &&
               x.Grade == y.Grade &&
               x.Unseen == y.Unseen &&
               x.ExamID == y.ExamID;
    }

    public int GetHashCode(ExamModel obj)
    {
        return HashCode.Combine(obj.Id, obj.Timestamp, obj.VerbalGrade, obj.Grade, obj.Unseen, obj.ExamID);
    }
}

public class ExamRecyclerAdapter : RecyclerView.Adapter, View.IOnClickListener
{
    /// <summary>
    /// Only AddAll reads this. The constructor's AddAll runs while it is still false, so headers
    /// appear only after a later AddAll call.
    /// </summary>
    public bool ShowHeaders { get; set; }

    private List<ExamModel> _original;
    private Context _context;
    public EventHandler<ItemSelectedEventArgs>? OnItemSelected;

    public override int ItemCount => _original.Count;
    private const int ITEM = 0;
    private const int HEADER = 1;
    /// <summary>
    /// Id that marks a header placeholder row; any model with this Id is drawn as a header.
    /// </summary>
    private const int HEADERID = -99;

    /// <summary>
    /// An exception from building the list is reported to App Center Crashes and swallowed instead
    /// of propagating to the caller.
    /// </summary>
    public ExamRecyclerAdapter(Context context, List<ExamModel> list)
    {
        try
        {
            AddAll(list);
        }
        catch (Exception ex)
        {
            Crashes.TrackError(ex);
        }
        _context = context;
    }
    public void Clear()
    {
        _original.Clear();
        NotifyDataSetChanged();
    }

    /// <summary>
    /// Rebuilds the list from scratch. Headers are added only when ShowHeaders is set and both
    /// groups are non-empty. With 2 unseen and 3 seen exams the list becomes [unseen header, u1,
    /// u2, seen header, s1, s2, s3], seven rows; with only the 3 seen exams it holds just those
    /// three.
    /// </summary>
    public void AddAll(List<ExamModel> list)
    {
        _original = new List<ExamModel>();
        var unseen = list.Where(x=>x.Unseen);
        var seen = list.Where(x=>!x.Unseen);
        if (unseen.Any())
        {
            if (ShowHeaders && seen.Any())
            {
                _original.Add(new ExamModel{Unseen = true, Id = HEADERID});
            }
            _original.AddRange(unseen);
        }
        if (seen.Any())
        {
            if (ShowHeaders && unseen.Any())
            {
                _original.Add(new ExamModel { Unseen = false, Id = HEADERID });
            }
            _original.AddRange(seen);
        }
        NotifyDataSetChanged();
    }

    public override int GetItemViewType(int position)
    {
        return _original[position].Id == HEADERID ? HEADER : ITEM;
    }
    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        // Set the data
        if (holder is ExamItemViewHolder viewHolder)
        {
            var model = _original[position];
            (viewHolder).tvCaption.Text = model.CourseName;
            (viewHolder).tvText.Text = model.Name;
            var date = ExamViewModel.ExamDateAndTime(model.StartTime, model.EndTime, model.Timestamp);
            (viewHolder).tvTimestamp.Text = date;
            
            // The numeric grade wins; the verbal grade is used only when Grade is null or empty.
            string grade = string.IsNullOrEmpty(model.Grade) ? model.VerbalGrade : model.Grade;
            
            (viewHolder).Root.ContentDescription = $"{model.CourseName} \r\n{model.Name}\r\n{date}\r\n{(string.IsNullOrEmpty(grade) ? string.Empty : LocalizationHelper.GetLocalizedText("exam_grade"))} " +
                                                   $"\r\n{(string.IsNullOrEmpty(grade) ? string.Empty : grade)}\r\n{LocalizationHelper.GetLocalizedText("click_for_details")}";
            // Both branches set the typeface because holders are recycled; without the reset, a
            // seen exam could keep an unseen row's bold text.
            if (model.Unseen)
            {
                (viewHolder).tvCaption.SetTypeface(viewHolder.tvCaption.Typeface, TypefaceStyle.Bold);
                (viewHolder).tvText.SetTypeface(viewHolder.tvText.Typeface, TypefaceStyle.Bold);
                (viewHolder).tvTimestamp.SetTypeface(viewHolder.tvTimestamp.Typeface, TypefaceStyle.Bold);
            }
            else
            {
                (viewHolder).tvCaption.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
                (viewHolder).tvText.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
                (viewHolder).tvTimestamp.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
            }
            (viewHolder).tvGrade.Text = model.Grade;
            (viewHolder).tvGrade.Visibility = !string.IsNullOrEmpty(grade) ? ViewStates.Visible : ViewStates.Invisible;

            //Attach a click listener to the View itself
            viewHolder.ItemView.SetOnClickListener(this);
            //Set the View's tag to the position in the codeHolder list that this particular View needs to represent
            viewHolder.ItemView.Tag = position;
        }
        else if (holder is ExamHeaderViewHolder header)
        {
            // The placeholder's Unseen flag picks which of the two header titles is shown.
            header.Header.Text = _original[position].Unseen
                ? LocalizationHelper.GetLocalizedText("exam_title_waiting_for_seen") 
                : LocalizationHelper.GetLocalizedText("exam_title_other");
            // Set the View's tag to the position in the codeHolder list that this particular View needs to represent
            header.ItemView.Tag = position;
        }
    }

    /// <summary>
    /// Any view type other than ITEM gets the header layout.
    /// </summary>
    public override RecyclerView.ViewHolder? OnCreateViewHolder(ViewGroup parent, int viewType)
    {
        if (viewType == ITEM)
        {
            var view = LayoutInflater.From(_context)?.Inflate(Resource.Layout.list_item_exam, parent, false);
            return new ExamItemViewHolder(view);
        }

        var header = LayoutInflater.From(_context)?.Inflate(Resource.Layout.header_exam, parent, false);
        return new ExamHeaderViewHolder(header);
    }

    /// <summary>
    /// Only item rows get this listener, so only they reach this method. The Tag holds the position
    /// written in OnBindViewHolder.
    /// </summary>
    public void OnClick(View v)
    {
        // We'll use the View's tag value to know the exact item that the user clicked in the collection
        var position = (int)v.Tag;

        var model = _original[position];
        OnItemSelected?.Invoke(this, new ItemSelectedEventArgs(model));
    }
}
