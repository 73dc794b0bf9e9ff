/*
 * Feeds a RecyclerView with message recipients and uses DiffUtil so that only changed rows are
 * redrawn. The adapter keeps the list it was given and edits it in place. MyDiffCallback treats
 * rows with the same RoleGuid as the same recipient and compares their content by record equality.
 * Every holder receives the edit flag and thread creation time given at construction.
 */
using AndroidX.RecyclerView.Widget;

namespace Wilma.Droid.Adapters.Message.V2;

public class RecipientAdapter : RecyclerView.Adapter
{

    private List<RecipientAdapterModel> _data;
    private readonly bool _allowEdit;
    private readonly DateTime _creationTime;


        public RecipientAdapter(List<RecipientAdapterModel> data, bool allowEdit, DateTime creationTime)
        {
            _data = data;
            _allowEdit = allowEdit;
            _creationTime = creationTime;
        }

        /// <summary>
        /// The diff must be calculated before the list is cleared, because the callback holds a
        /// reference to _data itself, not a copy; clearing first would compare against an empty
        /// list.
        /// </summary>
        public void UpdateData(List<RecipientAdapterModel> newData)
        {
            var diffResult = DiffUtil.CalculateDiff(new MyDiffCallback(_data, newData));
            _data.Clear();
            _data.AddRange(newData);
            diffResult.DispatchUpdatesTo(this);
        }

    /// <summary>
    /// Raises a full refresh, since there is no new list to diff against.
    /// </summary>
    public void Clear()
    {
        _data.Clear();
        NotifyDataSetChanged();
    }

    /// <summary>
    /// As a record, it compares all six properties for equality, which is what AreContentsTheSame
    /// relies on.
    /// </summary>
    public record RecipientAdapterModel(string RoleGuid, string Name, string ExtraInfo, string RoleType, string NameAbbreviation, DateTime? DateAdded);
    //getItemCount
        public override int ItemCount => _data.Count;

        // onCreateViewHolder
        public override RecyclerView.ViewHolder OnCreateViewHolder(Android.Views.ViewGroup parent, int viewType)
        {
            var itemView = Android.Views.LayoutInflater.From(parent.Context).Inflate(Resource.Layout.ListItem_Recipient, parent, false);
            return new RecipientViewHolder(itemView, _allowEdit, _creationTime);
        }

        // onBindViewHolder
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            if (holder is RecipientViewHolder dataHolder)
            {
                var item = _data[position];
                dataHolder.Bind(item, position);
            }
        }
    }


    public class MyDiffCallback : DiffUtil.Callback
    {
        private readonly List<RecipientAdapter.RecipientAdapterModel> oldList;
        private readonly List<RecipientAdapter.RecipientAdapterModel> newList;

        public MyDiffCallback(List<RecipientAdapter.RecipientAdapterModel> oldList, List<RecipientAdapter.RecipientAdapterModel> newList)
        {
            this.oldList = oldList;
            this.newList = newList;
        }

        public override int OldListSize => oldList.Count;

        public override int NewListSize => newList.Count;

        /// <summary>
        /// Identity is RoleGuid alone, so a recipient whose name or role text changed counts as the
        /// same row with changed content.
        /// </summary>
        public override bool AreItemsTheSame(int oldItemPosition, int newItemPosition)
        {
            return oldList[oldItemPosition].RoleGuid == newList[newItemPosition].RoleGuid;
        }

        public override bool AreContentsTheSame(int oldItemPosition, int newItemPosition)
        {
            return oldList[oldItemPosition].Equals(newList[newItemPosition]);
        }
    }
