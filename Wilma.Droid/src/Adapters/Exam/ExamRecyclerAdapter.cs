/*
 * Lists exams in a RecyclerView with unseen exams first and, optionally, a header row before each
 * group. Header rows are synthetic ExamModel entries whose Id is HEADERID, held in the same list
 * as real exams, so ItemCount, GetItemViewType and binding all index one list. Binding stores each
 * item's position in its view Tag; OnClick reads it back and raises OnItemSelected with the model
 * at that position.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using System;
using System.Collections.Generic;
using System.Linq;
using Wilma.Core.ViewModels;
using Wilma.Lib.V2.Helpers;
using Wilma.Lib.V2.Models.Exams;
using Wilma.Utils.Crashlytics.Crashes;

namespace Wilma.Droid.Adapters.Exam
{
  public class ExamRecyclerAdapter : RecyclerView.Adapter, View.IOnClickListener
  {
    private List<ExamModel> _original;
    private Context _context;

    /// <summary>
    /// Only item rows register the click listener, so header rows never raise this event.
    /// </summary>
    public EventHandler<ItemSelectedEventArgs> OnItemSelected;

    /// <summary>
    /// Read only by AddAll. The constructor calls AddAll before the property can be set, so headers
    /// appear only after AddAll runs again with this set to true.
    /// </summary>
    public bool ShowHeaders { get; set; } = false;

    const int ITEM = 0;
    const int HEADER = 1;

    /// <summary>
    /// Any entry with this Id is drawn as a header, whether it is synthetic or a real exam.
    /// </summary>
    const int HEADERID = -99;

    public override int ItemCount => _original.Count;

    public void Clear()
    {
      _original.Clear();
      NotifyDataSetChanged();
    }

    /// <summary>
    /// If AddAll throws, for example on a null list, _original has already been replaced with an
    /// empty list, so ItemCount stays 0 and the error is only tracked.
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

    /// <summary>
    /// Replaces the contents rather than appending, and keeps the input order within each group.
    /// Example: 2 unseen and 3 seen exams with ShowHeaders gives [header(unseen), u1, u2,
    /// header(seen), s1, s2, s3], 7 rows. A header is added only when both groups are non-empty.
    /// </summary>
    public void AddAll(List<ExamModel> list)
    {
      _original = new List<ExamModel>();
      var unseen = list.Where(x => x.Unseen);
      var other = list.Where(x => !x.Unseen);

      if (unseen.Any())
      {
        if (ShowHeaders && other.Any())
          _original.Add(new ExamModel
          {
            Unseen = true,
            Id = HEADERID
          });
        _original.AddRange(unseen);
      }

      if (other.Any())
      {
        if (ShowHeaders && unseen.Any())
          _original.Add(new ExamModel
          {
            Unseen = false,
            Id = HEADERID
          });
        _original.AddRange(other);
      }
      NotifyDataSetChanged();
    }

    public override int GetItemViewType(int position) => _original[position].Id == HEADERID ? HEADER : ITEM;

    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
      if (holder is ExamItemViewHolder item)
      {
        var exam = _original[position];
        item.tvCaption.Text = exam.CourseName;
        item.tvText.Text = exam.Name;
        string timestamp = ExamViewModel.ExamDateAndTime(exam.StartTime, exam.EndTime, exam.Timestamp);
        item.tvTimestamp.Text = timestamp;
        // The numeric grade wins; the verbal grade is used only when Grade is null or empty.
        // tvGrade shows the chosen grade, and its visibility follows either grade.
        string chosenGrade = string.IsNullOrEmpty(exam.Grade) ? exam.VerbalGrade : exam.Grade;
        // Accessibility text; the grade label and grade lines are empty when neither grade is set.
        item.Root.ContentDescription = $"{exam.CourseName} \r\n{exam.Name}\r\n{timestamp}\r\n{(string.IsNullOrEmpty(chosenGrade) ? string.Empty : LocalizationHelper.GetLocalizedText("exam_grade"))} " +
                                $"\r\n{(string.IsNullOrEmpty(chosenGrade) ? string.Empty : chosenGrade)}\r\n{LocalizationHelper.GetLocalizedText("click_for_details")}";

        // Bold keeps the current typeface, while the else branch resets to the default, because
        // recycled views may still carry bold from an earlier bind.
        if (exam.Unseen)
        {
          item.tvCaption.SetTypeface(item.tvCaption.Typeface, TypefaceStyle.Bold);
          item.tvText.SetTypeface(item.tvText.Typeface, TypefaceStyle.Bold);
          item.tvTimestamp.SetTypeface(item.tvTimestamp.Typeface, TypefaceStyle.Bold);
        }
        else
        {
          item.tvCaption.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
          item.tvText.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
          item.tvTimestamp.SetTypeface(Typeface.Default, TypefaceStyle.Normal);
        }
        item.tvGrade.Text = chosenGrade;
        // Invisible rather than Gone keeps the grade's space in the layout.
        item.tvGrade.Visibility = string.IsNullOrEmpty(chosenGrade) ? ViewStates.Invisible : ViewStates.Visible;

        item.ItemView.SetOnClickListener(this);
        // Overwrites the Tag set in the holder's constructor. OnClick casts it back to int, which
        // holds because only item views get this listener.
        item.ItemView.Tag = position;
      }
      else if (holder is ExamHeaderViewHolder header)
      {
        // The synthetic header's Unseen flag picks its caption.
        header.Header.Text = _original[position].Unseen
            ? LocalizationHelper.GetLocalizedText("exam_title_waiting_for_seen")
            : LocalizationHelper.GetLocalizedText("exam_title_other");
        header.ItemView.Tag = position;
      }
    }

    public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
    {
      // Any view type other than ITEM inflates the header layout.
      if (viewType == ITEM) // Jos viewType syötteenä on halutu, luo lisäämämme layout.
      {
        View itemView = LayoutInflater.From(_context)?.Inflate(Resource.Layout.layout_exam_item, parent, false);
        return new ExamItemViewHolder(itemView);
      }
      else
      {
        View itemView = LayoutInflater.From(_context)?.Inflate(Resource.Layout.layout_exam_header, parent, false);
        return new ExamHeaderViewHolder(itemView);
      }
    }

    public void OnClick(View v)
    {
      int position = (int)v.Tag;
      var item = _original[position];
      OnItemSelected?.Invoke(this, new ItemSelectedEventArgs(item));
    }
  }

  class ExamHeaderViewHolder : RecyclerView.ViewHolder
  {
    public TextView Header { get; set; }

    public ExamHeaderViewHolder(View itemView) : base(itemView)
    {
      Header = itemView.FindViewById<TextView>(Resource.Id.tvExamHeaderCaption);

      // Replaced by the position in OnBindViewHolder.
      itemView.Tag = itemView;
    }
  }

  class ExamItemViewHolder : RecyclerView.ViewHolder, View.IOnClickListener
  {
    public View Root { get; set; }
    public TextView tvText { get; set; }
    public TextView tvTimestamp { get; set; }
    public TextView tvCaption { get; set; }
    public TextView tvGrade { get; set; }

    public ExamItemViewHolder(View itemView) : base(itemView)
    {
      Root = itemView.FindViewById<View>(Resource.Id.messageItemRoot);
      tvCaption = itemView.FindViewById<TextView>(Resource.Id.tvCaption);
      tvText = itemView.FindViewById<TextView>(Resource.Id.tvText);
      tvTimestamp = itemView.FindViewById<TextView>(Resource.Id.tvTimestamp);
      tvGrade = itemView.FindViewById<TextView>(Resource.Id.tvGrade);
      itemView.Tag = itemView;
    }

    public void OnClick(View v)
    {
    }
  }
}
