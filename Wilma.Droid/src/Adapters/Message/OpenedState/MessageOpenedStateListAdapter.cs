/*
 * Shows one RecyclerView row per MessageOpenedStateItemModel, with a name line and a details line.
 * The adapter keeps the list object it was given, so Clear and AddAll change the caller's list as
 * well. AddAll replaces the contents and redraws everything, while Clear only empties the list.
 * Rows are inflated from ListItem_RecipientOpenedState and filled by the nested holder.
 */
using Android.App;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using Wilma.Lib.V2.Models.Messaging.V2;
using Wilma.Lib.V2.Helpers;

namespace Wilma.Droid.Adapters.Message.OpenedState;

public class MessageOpenedStateListAdapter : RecyclerView.Adapter
{
    private List<MessageOpenedStateItemModel>? _items;
    public MessageOpenedStateListAdapter(Activity context, List<MessageOpenedStateItemModel> list)
    {
        _items = list;
    }

    /// <summary>
    /// Ids are just positions, so the same id can refer to another item after the list is replaced.
    /// </summary>
    public override long GetItemId(int position)
    {
        return position;
    }

    public MessageOpenedStateItemModel? GetItem(int position)
    {
        return _items[position];
    }

    /// <summary>
    /// No change notification is raised here.
    /// </summary>
    public void Clear()
    {
        _items?.Clear();
    }

    public void AddAll(IEnumerable<MessageOpenedStateItemModel> models)
    {
        _items?.Clear();
        _items?.AddRange(models);
        NotifyDataSetChanged();
    }



    public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
    {
        if (holder is not MessageOpenedStateViewHolder dataHolder)
            return;

        var item = _items[position];

        dataHolder.Bind(item);

}

    public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
    {
        var itemView = Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ListItem_RecipientOpenedState, parent, false);
        return new MessageOpenedStateViewHolder(itemView);

    }

    public override int ItemCount => _items?.Count ?? 0;

    private class MessageOpenedStateViewHolder : RecyclerView.ViewHolder
    {
        private readonly TextView _textViewName;
        private readonly TextView _textViewDetails;

        public MessageOpenedStateViewHolder(Android.Views.View itemView)
            : base(itemView)
        {
            _textViewName = itemView.FindViewById<TextView>(Resource.Id.recipientName);
            _textViewDetails = itemView.FindViewById<TextView>(Resource.Id.recipientDetails);
        }

        /// <summary>
        /// Blank parts are dropped before joining with ", ": a name "A" with an empty abbreviation
        /// gives "A", and both present give "A, B". Details are built the same way from the
        /// localized role type, class caption and extra info.
        /// </summary>
        public void Bind(MessageOpenedStateItemModel item)
        {
            _textViewName.Text = string.Join(", ", new[] { item.Name, item.NameAbbreviation }.Where(s => !string.IsNullOrWhiteSpace(s)));
            _textViewDetails.Text = string.Join(", ", new[] { LocalizationHelper.GetLocalizedRoleType(item.RoleType), item.ClassCaption, item.ExtraInfo }.Where(s => !string.IsNullOrWhiteSpace(s)));
        }
    }

}
